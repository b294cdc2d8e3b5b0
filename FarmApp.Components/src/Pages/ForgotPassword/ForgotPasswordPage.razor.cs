/*
 * Holds a phone number on the forgot-password screen and, on click, navigates to the type-password
 * route, passing it as the PhoneNumber parameter. The value sent is whatever _phoneNumber holds at
 * click time, starting as an empty string.
 */
using FarmApp.Components.Attributes;
using FarmApp.Components.Layouts.Auth;
using Microsoft.AspNetCore.Components;
using FarmApp.Services.Services.Interfaces;

namespace FarmApp.Components.Pages.ForgotPassword;

[Route("forgot-password")]
[Layout(typeof(AuthLayout))]
[Unauthorized]
[StatusBarColor("#ffffff")]
public partial class ForgotPasswordPage : ComponentBase
{
    private string _phoneNumber = string.Empty;
    
    [Inject]
    private INavigationService NavigationService { get; set; } = null!;
    
    private void OnForgotPasswordClicked()
    {
        NavigationService.NavigateTo("type-password", new Dictionary<string, object>()
        {
            { "PhoneNumber", _phoneNumber }
        });
    }
}
