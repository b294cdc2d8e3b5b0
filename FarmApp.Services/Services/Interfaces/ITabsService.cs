/*
 * Shared tab bar fragment and visibility, with an event raised on each change.
 */
using Microsoft.AspNetCore.Components;

namespace FarmApp.Services.Services.Interfaces;

public interface ITabsService
{
    RenderFragment? Tabs { get; }
    bool TabsAreRendered { get; }
    bool IsVisible { get; }
    event Action? OnChanged;
    void RenderTabs(RenderFragment tabs);
    void SwitchVisibility(bool isVisible);
}
