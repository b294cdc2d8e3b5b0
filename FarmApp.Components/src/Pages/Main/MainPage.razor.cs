/*
 * Main page that checks sign-in, loads the user's properties when signed in and hands them to the
 * static draw event, while _isLoading holds up the loader. An ad can be shown on request, and
 * _adFailed records whether the ad service reported false.
 */
using FarmApp.Components.Attributes;
using Microsoft.AspNetCore.Components;
using FarmApp.Services.Providers;
using FarmApp.Services.Services.Interfaces;

namespace FarmApp.Components.Pages.Main;

[Route("main")]
[StatusBarColor("#ffffff")]
public partial class MainPage : ComponentBase
{
    private bool _isLoading = true;
    private bool _signedIn;
    private bool _adFailed;

    [Inject]
    private AuthStateProvider AuthStateProvider { get; set; } = null!;

    [Inject]
    private IStateService StateService { get; set; } = null!;

    [Inject]
    private IAdService AdService { get; set; } = null!;

    protected override async Task OnInitializedAsync()
    {
        var state = await AuthStateProvider.GetAuthenticationStateAsync();
        _signedIn = state.User.Identity?.IsAuthenticated == true;

        // As on the other pages, the loader stays up for at least 750 ms.
        var delayTask = Task.Delay(TimeSpan.FromMilliseconds(750));

        if (_signedIn)
        {
            // The delay runs alongside the load, so the two overlap: a 300 ms load still ends at
            // 750 ms, while a 1 s load ends at 1 s.
            await Task.WhenAll(StateService.LoadPropertiesAsync(), delayTask);
            IMapPropertyService.InvokeDrawProperties(StateService.Properties);
        }
        else
        {
            await delayTask;
        }

        _isLoading = false;
    }

    private async Task ShowAdAsync()
    {
        _adFailed = !await AdService.ShowAdAsync();
        StateHasChanged();
    }
}
