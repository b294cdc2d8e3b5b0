/*
 * Collects a new password twice, then starts the forgot-password flow for the phone number given
 * as a route parameter. On Continue, it asks the authentication service for a code. On a non-null
 * response it navigates to reset-password, carrying the phone number, the code timing values and
 * both typed passwords. The _isLoading flag blocks repeated clicks while a request is in flight,
 * and it also adds the loading class and the spinner. The two input components write back into
 * _password and _confirmPassword through their ValueChanged callbacks.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using FarmApp.Components.Attributes;
using FarmApp.Components.Components.Button;
using FarmApp.Components.Components.ButtonSpinner;
using FarmApp.Components.Components.Input;
using FarmApp.Services.Providers;
using FarmApp.Services.Services.Interfaces;
using FarmApp.ViewModels.Accounts;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;

namespace FarmApp.Components.Pages.TypePassword;

[Route("type-password")]
[Layout(typeof(Layouts.Auth.AuthLayout))]
[Unauthorized]
[StatusBarColor("#ffffff")]
public class TypePasswordPage : ComponentBase
{
    private const string CssScope = "b-6kot294eff";

    private const string InfoMarkup =
        "<div class=\"type-password-info\" b-6kot294eff>" +
        "<div class=\"type-password-title\" b-6kot294eff>\n            Ласкаво просимо\n        </div>\n\n        " +
        "<div class=\"type-password-subtitle\" b-6kot294eff>\n            Введення нового паролю\n        </div>" +
        "</div>\n\n    ";

    private const string PageStyleMarkup =
        "<style b-6kot294eff>\n    body {\n        background: white;\n    }\n</style>";

    [Inject]
    private INavigationService NavigationService { get; set; } = null!;

    [Inject]
    private IAuthenticationService AuthenticationService { get; set; } = null!;

    /// <summary>
    /// Copied into the request model on every click, so a changed parameter is picked up by the
    /// next request.
    /// </summary>
    [Parameter]
    public string PhoneNumber { get; set; } = string.Empty;

    /// <summary>
    /// A single request model is reused across clicks. Only its PhoneNumber is set here.
    /// </summary>
    private readonly ForgotPasswordRequestModel _forgotPasswordRequestModel = new();
    
    private string _password = string.Empty;
    private string _confirmPassword = string.Empty;
    
    private bool _isLoading;

    /// <summary>
    /// Runs the request and a minimum display delay together, then either navigates or restores the
    /// form for another try.
    /// </summary>
    private async Task OnResetClickedAsync()
    {
        // The flag is set before the first await, so a second click during the wait returns here
        // at once.
        if (_isLoading)
        {
            return;
        }

        _forgotPasswordRequestModel.PhoneNumber = PhoneNumber;
        _isLoading = true;
        // Re-renders before awaiting so the loading class and the spinner appear while the request
        // runs.
        StateHasChanged();
        var forgotTask = AuthenticationService.ForgotPasswordAsync(_forgotPasswordRequestModel);
        // Running the delay alongside the request keeps the spinner up for at least 750 ms. A 200
        // ms answer still waits 750 ms, while a 2 s answer waits 2 s.
        var delayTask = Task.Delay(TimeSpan.FromMilliseconds(750));
        await Task.WhenAll(forgotTask, delayTask);

        // Reading Result here does not block, because WhenAll has already completed. A faulted
        // request would have thrown from WhenAll instead.
        var forgotPasswordResponse = forgotTask.Result;
        
        // A null response counts as failure. On success _isLoading is left true, since the page
        // navigates away.
        if (forgotPasswordResponse != null)
        {
            // Ttl, NowDate and LastSentDate are filled from the response's Ttl, CurrentTime and
            // CodeSentTime. Both typed passwords are passed on as they are.
            NavigationService.NavigateTo("reset-password", new Dictionary<string, object>()
            {
                {nameof(PhoneNumber), PhoneNumber},
                {"Ttl", forgotPasswordResponse.Ttl},
                {"NowDate", forgotPasswordResponse.CurrentTime},
                {"LastSentDate", forgotPasswordResponse.CodeSentTime},
                {"Password", _password},
                {"ConfirmPassword", _confirmPassword},
            });
        }
        else
        {
            // Clears loading and re-renders so the button can be pressed again.
            _isLoading = false;
            StateHasChanged();
        }
    }

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenElement(0, "div");
        // Adds the loading class while a request runs; otherwise only a trailing space follows the
        // base class.
        builder.AddAttribute(1, "class", "type-password-container " + (_isLoading ? "loading" : ""));
        builder.AddAttribute(2, "style", $"padding-top: {ScreenOffsetProvider.Top}px;");
        builder.AddAttribute(3, CssScope);
        builder.AddMarkupContent(4, InfoMarkup);

        builder.OpenElement(5, "div");
        builder.AddAttribute(6, "class", "type-password-form");
        builder.AddAttribute(7, CssScope);

        builder.OpenElement(8, "div");
        builder.AddAttribute(9, "class", "type-password-form-control");
        builder.AddAttribute(10, CssScope);

        builder.OpenElement(11, "div");
        builder.AddAttribute(12, "class", "type-password-form-field");
        builder.AddAttribute(13, CssScope);
        builder.OpenComponent<InputComponent>(14);
        builder.AddComponentParameter(15, "Label", "Введіть пароль");
        builder.AddComponentParameter(16, "Type", "password");
        builder.AddComponentParameter(17, "Value", _password);
        // The callback stores each typed value. Because it is created with this as receiver, the
        // page re-renders after each change.
        builder.AddComponentParameter(18, "ValueChanged",
            EventCallback.Factory.Create<string>(this, value => _password = value));
        builder.CloseComponent();
        builder.CloseElement();

        builder.AddMarkupContent(19, "\n\n            ");

        builder.OpenElement(20, "div");
        builder.AddAttribute(21, "class", "type-password-form-field");
        builder.AddAttribute(22, CssScope);
        builder.OpenComponent<InputComponent>(23);
        builder.AddComponentParameter(24, "Label", "Введіть пароль ще раз");
        builder.AddComponentParameter(25, "Type", "password");
        builder.AddComponentParameter(26, "Value", _confirmPassword);
        builder.AddComponentParameter(27, "ValueChanged",
            EventCallback.Factory.Create<string>(this, value => _confirmPassword = value));
        builder.CloseComponent();
        builder.CloseElement();

        builder.CloseElement();

        builder.AddMarkupContent(28, "\n        ");

        builder.OpenElement(29, "div");
        builder.AddAttribute(30, "class", "type-password-actions");
        builder.AddAttribute(31, CssScope);

        builder.OpenElement(32, "div");
        builder.AddAttribute(33, "class", "type-password-button");
        builder.AddAttribute(34, CssScope);
        builder.OpenComponent<ButtonComponent>(35);
        // The EventCallback awaits the async handler and re-renders the page when it completes.
        builder.AddComponentParameter(36, "OnClick", EventCallback.Factory.Create(this, OnResetClickedAsync));
        builder.AddComponentParameter(37, "Name", "Продовжити");
        builder.CloseComponent();

        // The spinner exists only while loading. Its fixed sequence numbers let the diff add and
        // remove it cleanly.
        if (_isLoading)
        {
            builder.OpenElement(38, "div");
            builder.AddAttribute(39, "class", "loader");
            builder.AddAttribute(40, CssScope);
            builder.OpenComponent<ButtonSpinnerComponent>(41);
            builder.CloseComponent();
            builder.CloseElement();
        }

        builder.CloseElement();

        builder.AddMarkupContent(42, "\n\n            ");

        builder.OpenElement(43, "div");
        builder.AddAttribute(44, "class", "type-password-sign-in-link");
        builder.AddAttribute(45, CssScope);
        builder.AddMarkupContent(46, "\n                Бажаєте повернутись? ");
        builder.OpenElement(47, "a");
        builder.AddAttribute(48, "class", "sign-in-redirect-link");
        // Unlike the welcome page's handlers, this one navigates to sign-in without clearing the
        // navigation history.
        builder.AddAttribute(49, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () =>
        {
            NavigationService.NavigateTo("sign-in");
        }));
        builder.AddAttribute(50, CssScope);
        builder.AddMarkupContent(51, "Увійти");
        builder.CloseElement();
        builder.CloseElement();

        builder.CloseElement();
        builder.CloseElement();
        builder.CloseElement();

        builder.AddMarkupContent(52, "\n\n");
        builder.AddMarkupContent(53, PageStyleMarkup);
    }
}
