/*
 * Reset request: phone number, code, and the new password entered twice, as Password and
 * ConfirmPassword.
 */
namespace FarmApp.ViewModels.Accounts;

public class ResetPasswordRequestModel
{
    public string PhoneNumber { get; set; } = string.Empty;
    public string Code { get; set; } = string.Empty;
    public string Password { get; set; } = string.Empty;
    public string ConfirmPassword { get; set; } = string.Empty;
}
