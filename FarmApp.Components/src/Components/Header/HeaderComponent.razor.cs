/*
 * Header component taking a title parameter, with the navigation service injected for its markup.
 */
using Microsoft.AspNetCore.Components;
using FarmApp.Services.Services.Interfaces;

namespace FarmApp.Components.Components.Header;

public partial class HeaderComponent : ComponentBase
{
    [Inject]
    private INavigationService NavigationService { get; set; } = null!;

    [Parameter] public string Title { get; set; } = string.Empty;
}
