/*
 * Picks and shows the page for the current navigation entry. Route templates in the page assembly
 * are mapped to page types once. Each navigation change runs ShowAsync, which checks sign-in and
 * redirects refused entries. It then sets the page, its layout, its parameters and its status bar
 * color from the page's attributes.
 */
using System.Reflection;
using FarmApp.Components.Attributes;
using FarmApp.Components.Layouts.TabLayout;
using FarmApp.Components.Pages.Welcome;
using FarmApp.Services.Providers;
using FarmApp.Services.Services.Interfaces;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Components;

namespace FarmApp;

public partial class Root : ComponentBase, IDisposable
{
    /// <summary>
    /// Leading slashes are trimmed, so "/guide" and "guide" both key as "guide"; two pages with the
    /// same route make ToDictionary throw.
    /// </summary>
    private static readonly Dictionary<string, Type> Pages = typeof(WelcomePage).Assembly.GetTypes()
        .SelectMany(t => t.GetCustomAttributes<RouteAttribute>().Select(r => (Route: r.Template.TrimStart('/'), Type: t)))
        .ToDictionary(x => x.Route, x => x.Type);

    private Type? _page;
    private Type _layout = typeof(TabLayout);
    private IDictionary<string, object>? _parameters;
    private string _color = "#ffffff";

    [Inject]
    private INavigationService NavigationService { get; set; } = null!;

    [Inject]
    private AuthStateProvider AuthStateProvider { get; set; } = null!;

    protected override Task OnInitializedAsync()
    {
        // Subscribed before the NavigateTo below, whose OnChanged is what shows the first page.
        NavigationService.OnChanged += OnNavigationChanged;

        if (NavigationService.Current == null)
        {
            NavigationService.NavigateTo(string.Empty);
            return Task.CompletedTask;
        }

        return ShowAsync();
    }

    private void OnNavigationChanged() => _ = InvokeAsync(ShowAsync);

    private async Task ShowAsync()
    {
        var entry = NavigationService.Current;
        // An unknown route leaves the page already shown in place.
        if (entry == null || !Pages.TryGetValue(entry.Route.TrimStart('/'), out var page))
        {
            return;
        }

        var state = await AuthStateProvider.GetAuthenticationStateAsync();
        // A navigation during the await has made this call stale; the newer call shows the newer
        // entry.
        if (entry != NavigationService.Current)
        {
            return;
        }

        var signedIn = state.User.Identity?.IsAuthenticated == true;
        var redirect = page.IsDefined(typeof(AuthorizeAttribute)) && !signedIn ? "sign-in"
            : page.IsDefined(typeof(UnauthorizedAttribute)) && signedIn ? "main" : null;
        if (redirect != null)
        {
            // The refused entry is replaced, so Back does not return to it.
            NavigationService.History.RemoveAt(NavigationService.History.Count - 1);
            NavigationService.NavigateTo(redirect);
            return;
        }

        _page = page;
        // Pages without a Layout attribute use TabLayout: MainPage gets tabs, while GuidePage gets
        // its EmptyLayout.
        _layout = page.GetCustomAttribute<LayoutAttribute>()?.LayoutType ?? typeof(TabLayout);
        _parameters = entry.Parameters;
        _color = page.GetCustomAttribute<StatusBarColorAttribute>()?.Color ?? "#ffffff";
        StateHasChanged();
    }

    public void Dispose() => NavigationService.OnChanged -= OnNavigationChanged;
}
