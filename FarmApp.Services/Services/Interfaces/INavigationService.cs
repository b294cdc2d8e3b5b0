/*
 * In-app navigation as a stack of route entries, with a change event and Back.
 */
namespace FarmApp.Services.Services.Interfaces;

public interface INavigationService
{
    List<NavigationEntry> History { get; }
    NavigationEntry? Current { get; }
    event Action? OnChanged;
    void NavigateTo(string route);
    void NavigateTo(string route, Dictionary<string, object> parameters);
    void Back();
}
