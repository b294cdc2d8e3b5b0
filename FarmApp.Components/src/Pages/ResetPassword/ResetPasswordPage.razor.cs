/*
 * Shows the SMS code step of a password reset. The user types the code, and the page sends it to
 * the authentication service together with the phone number and both passwords it received as
 * navigation parameters. When parameters arrive, OnParametersSetAsync turns Ttl, NowDate and
 * LastSentDate into a countdown in seconds, and DecreaseCounterAsync ticks it once a second,
 * re-rendering each time. While the countdown runs, the timer is shown and the resend block
 * carries a disabled class; at zero, _expired hides the timer and drops that class. Dispose only
 * raises a flag that the loop checks after each delay.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using FarmApp.Services.Services.Interfaces;
using FarmApp.ViewModels.Accounts;
using FarmApp.Components.Attributes;
using FarmApp.Components.Layouts.Auth;
using FarmApp.Services.Providers;
using FarmApp.Components.Components.Input;
using FarmApp.Components.Components.Button;
using FarmApp.Components.Components.ButtonSpinner;

namespace FarmApp.Components.Pages.ResetPassword
{
    [Route("reset-password")]
    [Layout(typeof(AuthLayout))]
    [Unauthorized]
    [StatusBarColor("#ffffff")]
    public class ResetPasswordPage : ComponentBase, IDisposable
    {
        /// <summary>
        /// Added as a valueless attribute to every element this page builds; the same attribute
        /// appears in the literal markup and in the closing style block, so styles keyed to it
        /// reach this page's elements.
        /// </summary>
        private const string Scope = "b-5nfqd1aedb";

        private readonly ResetPasswordRequestModel _resetPasswordRequestModel = new();
        private bool _disposed = false;
        /// <summary>
        /// -1 means no countdown has been computed yet; BuildRenderTree hides the timer while it
        /// holds this value.
        /// </summary>
        private int _secondsCounter = -1;
        /// <summary>
        /// Becomes true only when the countdown loop ends without the page being disposed; it hides
        /// the timer and removes the disabled class from the resend block.
        /// </summary>
        private bool _expired = false;
        private bool _isLoading = false;

        [Inject] private INavigationService NavigationService { get; set; } = default!;
        [Inject] private IAuthenticationService AuthenticationService { get; set; } = default!;

        /// <summary>
        /// The phone number and both passwords come from the page that navigates here and are
        /// copied into the request on click; this page has no inputs for them.
        /// </summary>
        [Parameter] public string PhoneNumber { get; set; } = string.Empty;
        [Parameter] public string Password { get; set; } = string.Empty;
        [Parameter] public string ConfirmPassword { get; set; } = string.Empty;
        [Parameter] public int Ttl { get; set; }
        /// <summary>
        /// NowDate and LastSentDate are only compared with each other, so the countdown does not
        /// use the device clock.
        /// </summary>
        [Parameter] public DateTime NowDate { get; set; }
        [Parameter] public DateTime LastSentDate { get; set; }

        protected override async Task OnParametersSetAsync()
        {
            // Example: with Ttl 2 and NowDate 45.7 seconds after LastSentDate, the int cast
            // truncates to 45, so the counter starts at 120 - 45 = 75.
            TimeSpan difference = NowDate - LastSentDate;
            int differenceInSeconds = (int)difference.TotalSeconds;
            _secondsCounter = Ttl * 60 - differenceInSeconds;

            StateHasChanged();
            // This call is awaited, so the method stays pending until the countdown ends or the
            // page is disposed.
            await DecreaseCounterAsync();
        }

        /// <summary>
        /// The pending delay is not stopped; the loop exits after its current second without
        /// changing state or rendering.
        /// </summary>
        public void Dispose() => _disposed = true;

        /// <summary>
        /// The do-while body runs at least once, so a counter that starts at zero or below still
        /// waits one second, drops by one and then expires. Example: from 3 the counter goes 2, 1,
        /// 0 over three seconds, then the page is marked expired.
        /// </summary>
        private async Task DecreaseCounterAsync()
        {
            do
            {
                await Task.Delay(1000);
                // Checked after the delay because disposal can happen while waiting; breaking here
                // keeps a disposed component from re-rendering.
                if (_disposed)
                    break;
                _secondsCounter--;
                StateHasChanged();
            } while (_secondsCounter > 0);

            if (_disposed)
                return;
            _expired = true;

            StateHasChanged();
        }

        private async Task OnResetPasswordClickedAsync()
        {
            // A second click during a running request returns without sending again.
            if (_isLoading)
                return;

            // Copied at click time, so the request combines the current parameter values with the
            // code typed into the bound input.
            _resetPasswordRequestModel.PhoneNumber = PhoneNumber;
            _resetPasswordRequestModel.Password = Password;
            _resetPasswordRequestModel.ConfirmPassword = ConfirmPassword;

            _isLoading = true;
            StateHasChanged();

            // Success is reported as a bool. On true the page navigates away with _isLoading still
            // set, so the spinner stays until it leaves; on false the flag is cleared and the
            // button can be used again.
            var isResetPasswordSuccessful = await AuthenticationService.ResetPasswordAsync(_resetPasswordRequestModel);
            if (isResetPasswordSuccessful)
            {
                NavigationService.NavigateTo("sign-in");
            }
            else
            {
                _isLoading = false;
                StateHasChanged();
            }
        }

        /// <summary>
        /// Returns to type-password with only the phone number; the passwords and timing values are
        /// not passed on.
        /// </summary>
        private void ResendCodeClicked()
        {
            var parameters = new Dictionary<string, object>
            {
                { nameof(PhoneNumber), PhoneNumber }
            };

            NavigationService.NavigateTo("type-password", parameters);
        }

        /// <summary>
        /// Every call site uses a fixed sequence number so the renderer can match elements between
        /// renders; the conditional blocks keep their own numbers even when skipped.
        /// </summary>
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "class", "reset-password-container " + (_isLoading ? "loading" : ""));
            builder.AddAttribute(2, "style", "padding-top: " + ScreenOffsetProvider.Top.ToString() + "px;");
            builder.AddAttribute(3, Scope);
            builder.AddMarkupContent(4, "<div class=\"reset-password-info\" b-5nfqd1aedb><div class=\"reset-password-title\" b-5nfqd1aedb>\n            Ласкаво просимо\n        </div>\n\n        <div class=\"reset-password-subtitle\" b-5nfqd1aedb>\n            Підтвердження номера телефона через SMS код\n        </div></div>\n\n    ");

            builder.OpenElement(5, "div");
            builder.AddAttribute(6, "class", "reset-password-form");
            builder.AddAttribute(7, Scope);

            builder.OpenElement(8, "div");
            builder.AddAttribute(9, "class", "reset-password-form-control");
            builder.AddAttribute(10, Scope);
            builder.OpenElement(11, "div");
            builder.AddAttribute(12, "class", "reset-password-form-field");
            builder.AddAttribute(13, Scope);
            builder.OpenComponent<InputComponent>(14);
            builder.AddComponentParameter(15, "Label", "Код підтвердження");
            builder.AddComponentParameter(16, "Type", "text");
            builder.AddComponentParameter(17, "Value", _resetPasswordRequestModel.Code);
            builder.AddComponentParameter(18, "ValueChanged",
                EventCallback.Factory.Create<string>(this, value => _resetPasswordRequestModel.Code = value));
            builder.CloseComponent();
            builder.CloseElement();
            builder.CloseElement();
            builder.AddMarkupContent(19, "\n        ");

            builder.OpenElement(20, "div");
            builder.AddAttribute(21, "class", "reset-password-actions");
            builder.AddAttribute(22, Scope);

            // The timer appears only after OnParametersSetAsync has set the counter and before the
            // countdown expires.
            if (_secondsCounter != -1 && !_expired)
            {
                builder.OpenElement(23, "div");
                builder.AddAttribute(24, "class", "reset-password-timer");
                builder.AddAttribute(25, Scope);
                builder.AddMarkupContent(26, "\n                    Відправлення коду знову через: ");
                builder.OpenElement(27, "b");
                builder.AddAttribute(28, "class", "reset-password-counter");
                builder.AddAttribute(29, Scope);
                builder.AddContent(30, _secondsCounter);
                builder.CloseElement();
                builder.CloseElement();
            }

            builder.OpenElement(31, "div");
            builder.AddAttribute(32, "class", "reset-password-button");
            builder.AddAttribute(33, Scope);
            builder.OpenComponent<ButtonComponent>(34);
            builder.AddComponentParameter(35, "OnClick", EventCallback.Factory.Create(this, OnResetPasswordClickedAsync));
            builder.AddComponentParameter(36, "Name", "Відправити код");
            builder.CloseComponent();
            if (_isLoading)
            {
                builder.OpenElement(37, "div");
                builder.AddAttribute(38, "class", "loader");
                builder.AddAttribute(39, Scope);
                builder.OpenComponent<ButtonSpinnerComponent>(40);
                builder.CloseComponent();
                builder.CloseElement();
            }
            builder.CloseElement();
            builder.AddMarkupContent(41, "\n\n            ");

            builder.OpenElement(42, "div");
            // The onclick handler below is attached in both states; only the class changes at
            // expiry.
            builder.AddAttribute(43, "class", "reset-password-resend-code " + (!_expired ? "disabled" : ""));
            builder.AddAttribute(44, Scope);
            builder.AddMarkupContent(45, "\n                Не надійшло SMS повідомлення? ");
            builder.OpenElement(46, "a");
            builder.AddAttribute(47, "class", "reset-password-redirect-link");
            builder.AddAttribute(48, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, ResendCodeClicked));
            builder.AddAttribute(49, Scope);
            builder.AddMarkupContent(50, "Відправити код знову");
            builder.CloseElement();
            builder.CloseElement();
            builder.AddMarkupContent(51, "\n\n            <div class=\"divider-line\" b-5nfqd1aedb></div>\n\n            ");

            builder.OpenElement(52, "div");
            builder.AddAttribute(53, "class", "reset-password-welcome-link");
            builder.AddAttribute(54, Scope);
            builder.AddMarkupContent(55, "\n                Повернутися на ");
            builder.OpenElement(56, "a");
            builder.AddAttribute(57, "class", "confirm-phone-redirect-link");
            builder.AddAttribute(58, "onclick",
                EventCallback.Factory.Create<MouseEventArgs>(this, () => NavigationService.NavigateTo("")));
            builder.AddAttribute(59, Scope);
            builder.AddMarkupContent(60, "початок");
            builder.CloseElement();
            builder.CloseElement();

            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();
            builder.AddMarkupContent(61, "\n\n");
            builder.AddMarkupContent(62, "<style b-5nfqd1aedb>\n    body {\n        background: white;\n    }\n</style>");
        }
    }
}
