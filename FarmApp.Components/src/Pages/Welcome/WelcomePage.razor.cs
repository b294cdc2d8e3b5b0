/*
 * Renders the root-route landing page with the app name, a tagline and two buttons. The first
 * button leads to sign-in and the second to main as a guest. Both handlers clear the navigation
 * service's history and then navigate. The page keeps no state; its only dependency is the
 * injected navigation service.
 */
using FarmApp.Components.Attributes;
using FarmApp.Services.Services.Interfaces;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;

namespace FarmApp.Components.Pages.Welcome;

[Route("")]
[StatusBarColor("#ffffff")]
[Layout(typeof(Layouts.Empty.EmptyLayout))]
public class WelcomePage : ComponentBase
{
    /// <summary>
    /// Every element and markup string carries this attribute so that scoped CSS selectors match
    /// them. Change all occurrences together.
    /// </summary>
    private const string CssScope = "b-8tvsr2i1gy";

    private const string AppInfoMarkup =
        "<div class=\"welcome-app-info\" b-8tvsr2i1gy>" +
        "<div class=\"welcome-title\" b-8tvsr2i1gy>\n            FarmerApp\n        </div>\n\n        " +
        "<div class=\"welcome-subtitle\" b-8tvsr2i1gy>\n            Записуй миті, керуй ефективністю.\n        </div>" +
        "</div>\n\n    ";

    private const string PageStyleMarkup =
        "<style b-8tvsr2i1gy>\n    body {\n        background: white;\n    }\n</style>";

    [Inject]
    private INavigationService NavigationService { get; set; } = null!;

    /// <summary>
    /// Clears history, then navigates, for the sign-in button.
    /// </summary>
    private void OnClickLogin()
    {
        NavigationService.History.Clear();
        NavigationService.NavigateTo("sign-in");
    }

    /// <summary>
    /// Same pattern as the login handler, but it leads to main for guest mode.
    /// </summary>
    private void OnClickGuestMode()
    {
        NavigationService.History.Clear();
        NavigationService.NavigateTo("main");
    }

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        // Sequence numbers are fixed per source position for render diffing. Keep them constant
        // and increasing.
        builder.OpenElement(0, "div");
        builder.AddAttribute(1, "class", "welcome-container");
        builder.AddAttribute(2, CssScope);
        builder.AddMarkupContent(3, AppInfoMarkup);

        builder.OpenElement(4, "div");
        builder.AddAttribute(5, "class", "buttons-wrapper");
        builder.AddAttribute(6, CssScope);

        builder.OpenElement(7, "div");
        builder.AddAttribute(8, "class", "welcome-get-started");
        builder.AddAttribute(9, CssScope);
        builder.OpenElement(10, "button");
        // Wrapping the handler in an EventCallback bound to this page re-renders the page after a
        // click.
        builder.AddAttribute(11, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, OnClickLogin));
        builder.AddAttribute(12, CssScope);
        builder.AddMarkupContent(13, "Почати");
        builder.CloseElement();
        builder.CloseElement();

        builder.AddMarkupContent(14, "\n\n        ");

        builder.OpenElement(15, "div");
        builder.AddAttribute(16, "class", "welcome-get-started");
        builder.AddAttribute(17, CssScope);
        builder.OpenElement(18, "button");
        builder.AddAttribute(19, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, OnClickGuestMode));
        builder.AddAttribute(20, CssScope);
        builder.AddMarkupContent(21, "Увійти як гість");
        builder.CloseElement();
        builder.CloseElement();

        builder.CloseElement();
        builder.CloseElement();

        builder.AddMarkupContent(22, "\n\n");
        // Injects a style block that sets the body background to white while this page is shown.
        builder.AddMarkupContent(23, PageStyleMarkup);
    }
}
