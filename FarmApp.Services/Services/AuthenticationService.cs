/*
 * Account calls to the API. Sign-up and forgot-password return the server's reply as it is.
 * Confirming a phone number and signing in both go through KeepTokenAsync, which keeps the token
 * on the HTTP service and marks the user signed in.
 */
using FarmApp.Services.Providers;
using FarmApp.Services.Services.Interfaces;
using FarmApp.ViewModels.Accounts;

namespace FarmApp.Services.Services;

public class AuthenticationService(IHttpService httpService, AuthStateProvider authStateProvider) : IAuthenticationService
{
    public Task<SignUpResponseModel?> SignUpAsync(SignUpRequestModel model) =>
        httpService.SendAsync<SignUpResponseModel>(HttpMethod.Post, "accounts/sign-up", model);

    public Task<TokenModel?> ConfirmPhoneNumberAsync(ConfirmPhoneNumberRequestModel model) =>
        KeepTokenAsync("accounts/confirm-phone-number", model, model.PhoneNumber);

    public Task<TokenModel?> SignInAsync(SignInRequestModel model) =>
        KeepTokenAsync("accounts/sign-in", model, model.PhoneNumber);

    public Task<ForgotPasswordResponseModel?> ForgotPasswordAsync(ForgotPasswordRequestModel model) =>
        httpService.SendAsync<ForgotPasswordResponseModel>(HttpMethod.Post, "accounts/forgot-password", model);

    /// <summary>
    /// True only on a success status other than 204; any failure gives false.
    /// </summary>
    public Task<bool> ResetPasswordAsync(ResetPasswordRequestModel model) =>
        httpService.SendAsync<bool>(HttpMethod.Post, "accounts/reset-password", model);

    private async Task<TokenModel?> KeepTokenAsync(string url, object model, string phoneNumber)
    {
        var token = await httpService.SendAsync<TokenModel>(HttpMethod.Post, url, model);
        if (token != null)
        {
            // The token goes in first, so anything reacting to the sign-in already sends the
            // bearer header.
            httpService.Token = token;
            authStateProvider.SignIn(phoneNumber);
        }
        return token;
    }
}
