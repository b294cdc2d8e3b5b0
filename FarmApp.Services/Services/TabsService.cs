/*
 * Stores the tab fragment and its visibility for whatever renders the tab bar, raising OnChanged
 * on every set, even when the value is unchanged; IsVisible starts false.
 */
using FarmApp.Services.Services.Interfaces;
using Microsoft.AspNetCore.Components;

namespace FarmApp.Services.Services;

public class TabsService : ITabsService
{
    public RenderFragment? Tabs { get; private set; }
    public bool TabsAreRendered => Tabs != null;
    public bool IsVisible { get; private set; }
    public event Action? OnChanged;

    public void RenderTabs(RenderFragment tabs)
    {
        Tabs = tabs;
        OnChanged?.Invoke();
    }

    public void SwitchVisibility(bool isVisible)
    {
        IsVisible = isVisible;
        OnChanged?.Invoke();
    }
}
