/*
 * Sign-up request: phone number, password and the IsAccepted flag.
 */
namespace FarmApp.ViewModels.Accounts;

public class SignUpRequestModel
{
    public string PhoneNumber { get; set; } = string.Empty;
    public string Password { get; set; } = string.Empty;
    public bool IsAccepted { get; set; }
}
