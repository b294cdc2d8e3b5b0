/*
 * Request body naming the phone number whose password is to be reset.
 */
namespace FarmApp.ViewModels.Accounts;

public class ForgotPasswordRequestModel
{
    public string PhoneNumber { get; set; } = string.Empty;
}
