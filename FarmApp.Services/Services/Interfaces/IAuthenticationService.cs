/*
 * Account operations for sign-up, phone confirmation, sign-in and password reset; the
 * implementation returns null or false when a call fails.
 */
using FarmApp.ViewModels.Accounts;

namespace FarmApp.Services.Services.Interfaces;

public interface IAuthenticationService
{
    Task<SignUpResponseModel?> SignUpAsync(SignUpRequestModel model);
    Task<TokenModel?> ConfirmPhoneNumberAsync(ConfirmPhoneNumberRequestModel model);
    Task<TokenModel?> SignInAsync(SignInRequestModel model);
    Task<ForgotPasswordResponseModel?> ForgotPasswordAsync(ForgotPasswordRequestModel model);
    Task<bool> ResetPasswordAsync(ResetPasswordRequestModel model);
}
