/*
 * Layout that shows the shared tab bar for as long as a page using it is alive. On init it
 * switches tab visibility on and hands the service a fragment rendering TabPanelComponent, but
 * only when the service reports the tabs are not yet rendered. Disposal hides the tabs again.
 */
using Microsoft.AspNetCore.Components;
using FarmApp.Services.Services.Interfaces;
using FarmApp.Components.Layouts.TabLayout.TabPanel;

namespace FarmApp.Components.Layouts.TabLayout;

public partial class TabLayout : LayoutComponentBase, IDisposable
{
    [Inject]
    private ITabsService TabsService { get; set; } = null!;

    protected override void OnInitialized()
    {
        TabsService.SwitchVisibility(true);
        
        if (TabsService.TabsAreRendered)
        {
            return;
        }
        
        TabsService.RenderTabs(builder =>
        {
            builder.OpenComponent<TabPanelComponent>(0);
            builder.CloseComponent();
        });
    }

    public void Dispose()
    {
        TabsService.SwitchVisibility(false);
    }
}
