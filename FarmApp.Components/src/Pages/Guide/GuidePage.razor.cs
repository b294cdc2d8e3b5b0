/*
 * Guide page for signed-in users only, shown without tabs, whose start action moves on to main.
 */
using FarmApp.Components.Attributes;
using FarmApp.Components.Layouts.Empty;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Components;
using FarmApp.Services.Services.Interfaces;

namespace FarmApp.Components.Pages.Guide;

[Route("guide")]
[Layout(typeof(EmptyLayout))]
[Authorize]
[StatusBarColor("#ffffff")]
public partial class GuidePage : ComponentBase
{
    [Inject]
    private INavigationService NavigationService { get; set; } = null!;

    private void OnStartClicked()
    {
        // Clearing first leaves main as the only entry, so Back from main does nothing.
        NavigationService.History.Clear();
        NavigationService.NavigateTo("main");
    }
}
