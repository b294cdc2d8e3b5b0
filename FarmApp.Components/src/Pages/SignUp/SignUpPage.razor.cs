/*
 * Registers an account from a phone number, a password and a ticked terms checkbox, all bound to
 * one SignUpRequestModel. SignUpAsync does nothing unless the box is ticked; otherwise it sends
 * the request alongside a 750 ms delay and waits for both. A non-null response moves to
 * confirm-phone-number with the phone, the password, and the response's code lifetime and times. A
 * null response clears the loading state so the form can be tried again. The terms and privacy
 * links navigate within the app.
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

namespace FarmApp.Components.Pages.SignUp
{
    [Route("sign-up")]
    [Layout(typeof(AuthLayout))]
    [Unauthorized]
    [StatusBarColor("#ffffff")]
    public class SignUpPage : ComponentBase
    {
        /// <summary>
        /// Added as a valueless attribute to every element built here, matching the attribute in
        /// the literal markup and style block, so styles keyed to it reach these elements.
        /// </summary>
        private const string Scope = "b-l25e5dxi4b";

        /// <summary>
        /// The two inputs and the checkbox all write into this single instance, which is sent as it
        /// stands.
        /// </summary>
        private readonly SignUpRequestModel _signUpModel = new();
        /// <summary>
        /// Set from the click until a failure comes back; it adds the loading class and the
        /// spinner, and makes further clicks return early.
        /// </summary>
        private bool _isLoading = false;

        [Inject] private INavigationService NavigationService { get; set; } = default!;
        [Inject] private IAuthenticationService AuthenticationService { get; set; } = default!;

        private async Task SignUpAsync()
        {
            // Without the terms checkbox ticked, or while a request is still running, the click does
            // nothing: no request, no spinner and no message.
            if (!_signUpModel.IsAccepted || _isLoading)
                return;

            // Set and rendered before the request starts, so the spinner shows at once.
            _isLoading = true;
            StateHasChanged();

            // Both tasks start before the await, so they run together. A 300 ms response still
            // waits 750 ms; a 2 s one waits 2 s.
            var signUpTask = AuthenticationService.SignUpAsync(_signUpModel);
            var delayTask = Task.Delay(TimeSpan.FromMilliseconds(750));

            await Task.WhenAll(signUpTask, delayTask);

            // Reading Result does not block, because WhenAll has completed the task; null is
            // treated as a failed sign-up.
            SignUpResponseModel? signUpResponse = signUpTask.Result;
            if (signUpResponse is not null)
            {
                // The keys are string literals and have to match the parameter names the target
                // page declares. Ttl, CurrentTime and CodeSentTime all come from the same
                // response, so a countdown built from the difference between the two times does
                // not depend on the device clock.
                var parameters = new Dictionary<string, object>
                {
                    { "PhoneNumber", _signUpModel.PhoneNumber },
                    { "Password", _signUpModel.Password },
                    { "Ttl", signUpResponse.Ttl },
                    { "NowDate", signUpResponse.CurrentTime },
                    { "LastSentDate", signUpResponse.CodeSentTime }
                };

                NavigationService.NavigateTo("confirm-phone-number", parameters);
            }
            else
            {
                // Only the failure path resets the flag; on success the spinner stays until the
                // page is left.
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
            builder.AddAttribute(1, "class", "sign-up-container " + (_isLoading ? "loading" : ""));
            builder.AddAttribute(2, "style", "padding-top: " + ScreenOffsetProvider.Top.ToString() + "px;");
            builder.AddAttribute(3, Scope);
            builder.AddMarkupContent(4, "<div class=\"sign-up-info\" b-l25e5dxi4b><div class=\"sign-up-title\" b-l25e5dxi4b>\n            Ласкаво просимо\n        </div>\n\n        <div class=\"sign-up-subtitle\" b-l25e5dxi4b>\n            Реєстрація вашого аккаунту\n        </div></div>\n\n    ");

            builder.OpenElement(5, "div");
            builder.AddAttribute(6, "class", "sign-up-form");
            builder.AddAttribute(7, Scope);

            builder.OpenElement(8, "div");
            builder.AddAttribute(9, "class", "sign-up-form-control");
            builder.AddAttribute(10, Scope);

            builder.OpenElement(11, "div");
            builder.AddAttribute(12, "class", "sign-up-form-field");
            builder.AddAttribute(13, Scope);
            builder.OpenComponent<InputComponent>(14);
            builder.AddComponentParameter(15, "Label", "Номер телефону");
            builder.AddComponentParameter(16, "Type", "tel");
            // Value and ValueChanged form a two-way binding: each change is written into the
            // model, and the next render passes it back in as Value.
            builder.AddComponentParameter(17, "Value", _signUpModel.PhoneNumber);
            builder.AddComponentParameter(18, "ValueChanged",
                EventCallback.Factory.Create<string>(this, value => _signUpModel.PhoneNumber = value));
            builder.CloseComponent();
            builder.CloseElement();
            builder.AddMarkupContent(19, "\n\n            ");

            builder.OpenElement(20, "div");
            builder.AddAttribute(21, "class", "sign-up-form-field");
            builder.AddAttribute(22, Scope);
            builder.OpenComponent<InputComponent>(23);
            builder.AddComponentParameter(24, "Label", "Пароль");
            builder.AddComponentParameter(25, "Type", "password");
            builder.AddComponentParameter(26, "Value", _signUpModel.Password);
            builder.AddComponentParameter(27, "ValueChanged",
                EventCallback.Factory.Create<string>(this, value => _signUpModel.Password = value));
            builder.CloseComponent();
            builder.CloseElement();

            builder.CloseElement();
            builder.AddMarkupContent(28, "\n        ");

            builder.OpenElement(29, "div");
            builder.AddAttribute(30, "class", "sign-up-actions");
            builder.AddAttribute(31, Scope);

            builder.OpenElement(32, "div");
            builder.AddAttribute(33, "class", "sign-up-agree-policy");
            builder.AddAttribute(34, Scope);
            builder.OpenElement(35, "input");
            builder.AddAttribute(36, "class", "sign-up-checkbox");
            builder.AddAttribute(37, "type", "checkbox");
            // FormatValue passes the bool through unchanged; Blazor writes the checked attribute
            // when it is true and leaves it out when it is false.
            builder.AddAttribute(38, "checked", BindConverter.FormatValue(_signUpModel.IsAccepted));
            // CreateBinder parses the change event's value as a bool and hands it to the setter,
            // which stores it in IsAccepted, the flag SignUpAsync checks first.
            builder.AddAttribute(39, "onchange",
                EventCallback.Factory.CreateBinder(this, (bool value) => _signUpModel.IsAccepted = value, _signUpModel.IsAccepted));
            // This tells the renderer that onchange updates checked, so the box the user toggled
            // and the model value stay in step across renders.
            builder.SetUpdatesAttributeName("checked");
            builder.AddAttribute(40, Scope);
            builder.CloseElement();
            builder.AddMarkupContent(41, "\n                ");

            builder.OpenElement(42, "label");
            builder.AddAttribute(43, Scope);
            builder.AddMarkupContent(44, "\n                    Реєструючись, ви приймаєте наші\n                    ");
            builder.OpenElement(45, "b");
            builder.AddAttribute(46, Scope);
            builder.OpenElement(47, "a");
            builder.AddAttribute(48, "onclick",
                EventCallback.Factory.Create<MouseEventArgs>(this, () => NavigationService.NavigateTo("terms-of-use")));
            builder.AddAttribute(49, Scope);
            builder.AddMarkupContent(50, "умови використання");
            builder.CloseElement();
            builder.CloseElement();
            builder.AddMarkupContent(51, " та\n                    ");
            builder.OpenElement(52, "b");
            builder.AddAttribute(53, Scope);
            builder.OpenElement(54, "a");
            builder.AddAttribute(55, "onclick",
                EventCallback.Factory.Create<MouseEventArgs>(this, () => NavigationService.NavigateTo("privacy-policy")));
            builder.AddAttribute(56, Scope);
            builder.AddMarkupContent(57, "політики конфіденційності");
            builder.CloseElement();
            builder.CloseElement();
            builder.AddMarkupContent(58, ".\n                ");
            builder.CloseElement();

            builder.CloseElement();
            builder.AddMarkupContent(59, "\n\n            ");

            builder.OpenElement(60, "div");
            builder.AddAttribute(61, "class", "sign-up-button");
            builder.AddAttribute(62, Scope);
            builder.OpenComponent<ButtonComponent>(63);
            // The button stays clickable while loading; SignUpAsync ignores clicks until the request
            // ends.
            builder.AddComponentParameter(64, "OnClick", EventCallback.Factory.Create(this, SignUpAsync));
            builder.AddComponentParameter(65, "Name", "Зареєструватися");
            builder.CloseComponent();
            // The spinner sits next to the button only while a request is running.
            if (_isLoading)
            {
                builder.OpenElement(66, "div");
                builder.AddAttribute(67, "class", "loader");
                builder.AddAttribute(68, Scope);
                builder.OpenComponent<ButtonSpinnerComponent>(69);
                builder.CloseComponent();
                builder.CloseElement();
            }
            builder.CloseElement();
            builder.AddMarkupContent(70, "\n\n            ");

            builder.OpenElement(71, "div");
            builder.AddAttribute(72, "class", "sign-up-sign-in-link");
            builder.AddAttribute(73, Scope);
            builder.AddMarkupContent(74, "\n                Вже маєте аккаунт? ");
            builder.OpenElement(75, "a");
            builder.AddAttribute(76, "class", "sign-in-redirect-link");
            builder.AddAttribute(77, "onclick",
                EventCallback.Factory.Create<MouseEventArgs>(this, () => NavigationService.NavigateTo("sign-in")));
            builder.AddAttribute(78, Scope);
            builder.AddMarkupContent(79, "Увійти");
            builder.CloseElement();
            builder.CloseElement();

            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();
            builder.AddMarkupContent(80, "\n\n");
            // This inline style block carries the same scope attribute and makes the page body
            // white while the page is rendered.
            builder.AddMarkupContent(81, "<style b-l25e5dxi4b>\n    body {\n        background: white;\n    }\n</style>");
        }
    }
}
