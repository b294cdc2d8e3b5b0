/*
 * Renders one tab entry; clicking it sends the app to the tab's configured reference through the
 * navigation service. Active arrives as a parameter and is not worked out from the current
 * location here.
 */
using FarmApp.Components.ViewModels.Tabs;
using Microsoft.AspNetCore.Components;
using FarmApp.Services.Services.Interfaces;

namespace FarmApp.Components.Layouts.TabLayout.Tab;

public partial class TabComponent : ComponentBase
{
    [Inject]
    public INavigationService NavigationService { get; set; } = null!;
    
    [Parameter]
    public TabConfigModel Config { get; set; } = null!;
    
    [Parameter]
    public bool Active { get; set; } = false;
    
    private void OnTabClicked()
    {
        NavigationService.NavigateTo(Config.Reference);
    }
}
