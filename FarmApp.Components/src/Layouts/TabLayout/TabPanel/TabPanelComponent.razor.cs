/*
 * Tab panel over two tab entries that re-renders on every navigation change, subscribing on init
 * and unsubscribing on dispose.
 */
using FarmApp.Components.ViewModels.Tabs;
using Microsoft.AspNetCore.Components;
using FarmApp.Services.Services.Interfaces;

namespace FarmApp.Components.Layouts.TabLayout.TabPanel;

public partial class TabPanelComponent : ComponentBase, IDisposable
{
    private readonly List<TabConfigModel> _tabs =
    [
        new() { Name = "main", Reference = "main" },
        new() { Name = "subscription", Reference = "subscription" }
    ];

    [Inject]
    private INavigationService NavigationService { get; set; } = null!;

    protected override void OnInitialized()
    {
        NavigationService.OnChanged += OnNavigationChanged;
    }

    /// <summary>
    /// InvokeAsync runs the re-render on the component's dispatcher, whatever thread raised the
    /// event.
    /// </summary>
    private void OnNavigationChanged() => InvokeAsync(StateHasChanged);

    public void Dispose()
    {
        NavigationService.OnChanged -= OnNavigationChanged;
    }
}
