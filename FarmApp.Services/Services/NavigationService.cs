/*
 * Navigation history as a list whose last entry is the current page. NavigateTo appends, Back
 * removes, and each raises OnChanged.
 */
using FarmApp.Services.Services.Interfaces;

namespace FarmApp.Services.Services;

public class NavigationService : INavigationService
{
    public List<NavigationEntry> History { get; } = [];
    public NavigationEntry? Current => History.LastOrDefault();
    public event Action? OnChanged;

    public void NavigateTo(string route) => NavigateTo(route, []);

    public void NavigateTo(string route, Dictionary<string, object> parameters)
    {
        History.Add(new NavigationEntry(route, parameters));
        OnChanged?.Invoke();
    }

    public void Back()
    {
        // Back never drops the last entry, and in that case raises no event.
        if (History.Count < 2)
        {
            return;
        }

        History.RemoveAt(History.Count - 1);
        OnChanged?.Invoke();
    }
}
