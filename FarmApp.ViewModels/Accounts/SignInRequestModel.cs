/*
 * Phone number and password sent to sign in.
 */
namespace FarmApp.ViewModels.Accounts;

public class SignInRequestModel
{
    public string PhoneNumber { get; set; } = string.Empty;
    public string Password { get; set; } = string.Empty;
}
