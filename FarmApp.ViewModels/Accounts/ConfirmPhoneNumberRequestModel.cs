/*
 * Phone number and code sent to confirm a phone number.
 */
namespace FarmApp.ViewModels.Accounts;

public class ConfirmPhoneNumberRequestModel
{
    public string PhoneNumber { get; set; } = string.Empty;
    public string Code { get; set; } = string.Empty;
}
