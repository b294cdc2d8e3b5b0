/*
 * Signs a user in with a phone number and password typed into two bound inputs. SignInAsync sends
 * the request alongside a 750 ms delay and waits for both, so the spinner stays up at least that
 * long. When a token comes back, subscription state is cleared and re-checked, the navigation
 * history is emptied and the main route opens. When the result is null, the loading flag drops and
 * the form can be used again.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using FarmApp.Services.Services.Interfaces;
using FarmApp.Components.Attributes;
using FarmApp.Components.Layouts.Auth;
using FarmApp.Services.Providers;
using FarmApp.ViewModels.Accounts;
using FarmApp.Components.Components.Input;
using FarmApp.Components.Components.Button;
using FarmApp.Components.Components.ButtonSpinner;

namespace FarmApp.Components.Pages.SignIn
{
    [Route("sign-in")]
    [Layout(typeof(AuthLayout))]
    [Unauthorized]
    [StatusBarColor("#ffffff")]
    public class SignInPage : ComponentBase
    {
        /// <summary>
        /// Added as a valueless attribute to every element built here, matching the attribute in
        /// the literal markup and style block, so styles keyed to it reach these elements.
        /// </summary>
        private const string Scope = "b-zxgw3kl7g0";

        /// <summary>
        /// Both inputs read their Value from this model, so these starting values appear in them on
        /// the first render.
        /// </summary>
        private readonly SignInRequestModel _signInRequestModel = new()
        {
            PhoneNumber = "380000000000",
            Password = "YOUR_PASSWORD"
        };
        /// <summary>
        /// Set from the click until a failure comes back; it adds the loading class and the
        /// spinner, and makes further clicks return early.
        /// </summary>
        private bool _isLoading = false;

        [Inject] private INavigationService NavigationService { get; set; } = default!;
        [Inject] private IAuthenticationService AuthenticationService { get; set; } = default!;
        [Inject] private ISubscriptionStateService SubscriptionStateService { get; set; } = default!;

        private async Task SignInAsync()
        {
            if (_isLoading)
            {
                return;
            }

            _isLoading = true;
            StateHasChanged();

            // Both tasks start before any await, so they run together. A sign-in that takes 200 ms
            // still waits 750 ms; one that takes 2 s waits 2 s.
            Task<TokenModel?> signInTask = AuthenticationService.SignInAsync(_signInRequestModel);
            Task delayTask = Task.Delay(TimeSpan.FromMilliseconds(750));

            await Task.WhenAll(signInTask, delayTask);

            // Reading Result here does not block, because WhenAll has already completed both
            // tasks; a null token means the sign-in failed.
            if (signInTask.Result is not null)
            {
                // The state is cleared first, then the check is awaited, so it finishes before
                // navigation begins.
                SubscriptionStateService.Clear();
                await SubscriptionStateService.CheckSubscriptionAndNotifyAsync();
                
                // The history is emptied before going to main, so the pages of the sign-in flow
                // are not kept in it.
                NavigationService.History.Clear();
                NavigationService.NavigateTo("main");
            }
            else
            {
                // Only the failure path resets the flag; on success the page navigates away with
                // the flag still set.
                _isLoading = false;
                StateHasChanged();
            }
        }

        /// <summary>
        /// Every call site uses a fixed sequence number so the renderer can match elements between
        /// renders; the spinner block keeps its numbers even when skipped.
        /// </summary>
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "class", "sign-in-container " + (_isLoading ? "loading" : ""));
            builder.AddAttribute(2, "style", "padding-top: " + ScreenOffsetProvider.Top.ToString() + "px;");
            builder.AddAttribute(3, Scope);
            builder.AddMarkupContent(4, "<div class=\"sign-in-info\" b-zxgw3kl7g0><div class=\"sign-in-title\" b-zxgw3kl7g0>\n            Ласкаво просимо\n        </div>\n\n        <div class=\"sign-in-subtitle\" b-zxgw3kl7g0>\n            Вхід до вашого аккаунту\n        </div></div>\n\n    ");

            builder.OpenElement(5, "div");
            builder.AddAttribute(6, "class", "sign-in-form");
            builder.AddAttribute(7, Scope);

            builder.OpenElement(8, "div");
            builder.AddAttribute(9, "class", "sign-in-form-control");
            builder.AddAttribute(10, Scope);

            builder.OpenElement(11, "div");
            builder.AddAttribute(12, "class", "sign-in-form-field");
            builder.AddAttribute(13, Scope);
            builder.OpenComponent<InputComponent>(14);
            builder.AddComponentParameter(15, "Label", "Номер телефону");
            builder.AddComponentParameter(16, "Type", "tel");
            // Value and ValueChanged form a two-way binding: each change is written into the
            // model, and the next render passes it back in as Value.
            builder.AddComponentParameter(17, "Value", _signInRequestModel.PhoneNumber);
            builder.AddComponentParameter(18, "ValueChanged",
                EventCallback.Factory.Create<string>(this, value => _signInRequestModel.PhoneNumber = value));
            builder.CloseComponent();
            builder.CloseElement();
            builder.AddMarkupContent(19, "\n\n            ");

            builder.OpenElement(20, "div");
            builder.AddAttribute(21, "class", "sign-in-form-field");
            builder.AddAttribute(22, Scope);
            builder.OpenComponent<InputComponent>(23);
            builder.AddComponentParameter(24, "Label", "Пароль");
            builder.AddComponentParameter(25, "Type", "password");
            builder.AddComponentParameter(26, "Value", _signInRequestModel.Password);
            builder.AddComponentParameter(27, "ValueChanged",
                EventCallback.Factory.Create<string>(this, value => _signInRequestModel.Password = value));
            builder.CloseComponent();
            builder.CloseElement();

            builder.CloseElement();
            builder.AddMarkupContent(28, "\n        ");

            builder.OpenElement(29, "div");
            builder.AddAttribute(30, "class", "sign-in-actions");
            builder.AddAttribute(31, Scope);

            builder.OpenElement(32, "div");
            builder.AddAttribute(33, "class", "sign-in-redirect-forgot-pass");
            builder.AddAttribute(34, Scope);
            builder.OpenElement(35, "a");
            builder.AddAttribute(36, "class", "sign-in-redirect-link");
            builder.AddAttribute(37, "onclick",
                EventCallback.Factory.Create<MouseEventArgs>(this, () => NavigationService.NavigateTo("forgot-password")));
            builder.AddAttribute(38, Scope);
            builder.AddMarkupContent(39, "Забули пароль?");
            builder.CloseElement();
            builder.CloseElement();
            builder.AddMarkupContent(40, "\n\n            ");

            builder.OpenElement(41, "div");
            builder.AddAttribute(42, "class", "sign-in-button");
            builder.AddAttribute(43, Scope);
            builder.OpenComponent<ButtonComponent>(44);
            // The button stays clickable while loading; SignInAsync ignores clicks until the request
            // ends.
            builder.AddComponentParameter(45, "OnClick", EventCallback.Factory.Create(this, SignInAsync));
            builder.AddComponentParameter(46, "Name", "Увійти");
            builder.CloseComponent();
            // The spinner sits next to the button only while a request is running.
            if (_isLoading)
            {
                builder.OpenElement(47, "div");
                builder.AddAttribute(48, "class", "loader");
                builder.AddAttribute(49, Scope);
                builder.OpenComponent<ButtonSpinnerComponent>(50);
                builder.CloseComponent();
                builder.CloseElement();
            }
            builder.CloseElement();
            builder.AddMarkupContent(51, "\n\n            ");

            builder.OpenElement(52, "div");
            builder.AddAttribute(53, "class", "sign-in-sign-up-link");
            builder.AddAttribute(54, Scope);
            builder.AddMarkupContent(55, "\n                Не маєте аккаунта? ");
            builder.OpenElement(56, "a");
            builder.AddAttribute(57, "class", "sign-in-redirect-link");
            builder.AddAttribute(58, "onclick",
                EventCallback.Factory.Create<MouseEventArgs>(this, () => NavigationService.NavigateTo("sign-up")));
            builder.AddAttribute(59, Scope);
            builder.AddMarkupContent(60, "Реєстрація");
            builder.CloseElement();
            builder.CloseElement();

            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();
            builder.AddMarkupContent(61, "\n\n");
            // This inline style block carries the same scope attribute and makes the page body
            // white while the page is rendered.
            builder.AddMarkupContent(62, "<style b-zxgw3kl7g0>\n    body {\n        background: white;\n    }\n</style>");
        }
    }
}
