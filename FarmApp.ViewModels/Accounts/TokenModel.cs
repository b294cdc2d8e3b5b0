/*
 * Access and refresh token pair kept by the HTTP service.
 */
namespace FarmApp.ViewModels.Accounts;

public class TokenModel
{
    public string AccessToken { get; set; } = string.Empty;
    public string RefreshToken { get; set; } = string.Empty;
}
