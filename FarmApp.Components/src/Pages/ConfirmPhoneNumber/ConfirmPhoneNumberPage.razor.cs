/*
 * Runs the phone-confirmation step of sign-up. A seconds countdown is derived from the Ttl minutes
 * and two timestamps, ticks once a second, and marks the code expired when it ends. Confirming
 * submits the code and, on a non-null result, refreshes subscription state, clears history and
 * opens the guide page. Resending repeats sign-up and reloads this route with new timing values.
 * _isLoading blocks overlapping requests.
 */
using FarmApp.Components.Attributes;
using FarmApp.Components.Layouts.Auth;
using Microsoft.AspNetCore.Components;
using FarmApp.Services.Services.Interfaces;
using FarmApp.ViewModels.Accounts;

namespace FarmApp.Components.Pages.ConfirmPhoneNumber;

[Route("confirm-phone-number")]
[Layout(typeof(AuthLayout))]
[Unauthorized]
[StatusBarColor("#ffffff")]
public partial class ConfirmPhoneNumberPage : ComponentBase, IDisposable
{
    private readonly ConfirmPhoneNumberRequestModel _confirmPhoneNumberRequestModel = new ();
    private bool _disposed;
    private int _secondsCounter = -1;
    private bool _expired = false;
    private bool _isLoading;
    
    [Inject]
    private INavigationService NavigationService { get; set; } = null!;
    
    [Inject]
    private IAuthenticationService AuthenticationService { get; set; } = null!;
    
    [Inject]
    private ISubscriptionStateService SubscriptionStateService { get; set; } = null!;
    
    
    [Parameter]
    public string PhoneNumber { get; set; } = string.Empty;
    
    [Parameter]
    public string Password { get; set; } = string.Empty;
    
    [Parameter]
    public int Ttl { get; set; } 
    
    [Parameter]
    public DateTime NowDate { get; set; }
    
    [Parameter]
    public DateTime LastSentDate { get; set; } 
    
    protected override async Task OnParametersSetAsync()
    {
        var difference = (int) (NowDate - LastSentDate).TotalSeconds;
        
        // Remaining seconds are the lifetime minus the time already elapsed. For example, Ttl 2
        // with the code sent 30 s before NowDate gives 120 - 30 = 90. Because the loop is
        // do-while, a value of zero or below still waits and decrements once before expiry is set.
        _secondsCounter = Ttl * 60 - difference;
        
        StateHasChanged();

        await DecreaseCounterAsync();
    }

    public void Dispose()
    {
        _disposed = true;
    }
    
    private async Task DecreaseCounterAsync()
    {
        do
        {
            await Task.Delay(1000);

            // Checked after every one-second wait, so a torn-down page stops ticking and never
            // re-renders.
            if (_disposed)
            {
                break;
            }
            
            _secondsCounter--;
            
            StateHasChanged();
            
        } while (_secondsCounter > 0);

        if (_disposed)
        {
            return;
        }

        _expired = true;

        StateHasChanged();
    }

    private async Task ConfirmPhoneNumberAsync()
    {
        if (_isLoading)
        {
            return;
        }

        _confirmPhoneNumberRequestModel.PhoneNumber = PhoneNumber;

        _isLoading = true;
        StateHasChanged();
        
        var confirmationTask = AuthenticationService.ConfirmPhoneNumberAsync(_confirmPhoneNumberRequestModel);
        // Awaiting both tasks together keeps the loading state visible for at least 750 ms, even
        // when the confirmation call returns sooner.
        var delayTask = Task.Delay(TimeSpan.FromMilliseconds(750));
        
        await Task.WhenAll(confirmationTask, delayTask);

        if (confirmationTask.Result is not null)
        {
            SubscriptionStateService.Clear();
            await SubscriptionStateService.CheckSubscriptionAndNotifyAsync();
            NavigationService.History.Clear();
            NavigationService.NavigateTo("guide");
            
            return;
        }
        
        // Only a failed (null) confirmation reaches this point, which clears the loading flag so
        // the user can try again.
        _isLoading = false;
        StateHasChanged();
    }

    private async Task ResendCodeAsync()
    {
        if (_isLoading)
        {
            return;
        }

        _isLoading = true;
        StateHasChanged();
        var result = await AuthenticationService.SignUpAsync(new SignUpRequestModel()
        {
            PhoneNumber = PhoneNumber,
            Password = Password
        });
        
        _isLoading = false;
        StateHasChanged();

        if (result is null)
        {
            return;
        }
        
        NavigationService.NavigateTo("confirm-phone-number", new Dictionary<string, object>()
        {
            { "PhoneNumber", PhoneNumber },
            { "Password", Password },
            { "Ttl", result.Ttl },
            { "NowDate", result.CurrentTime }, 
            { "LastSentDate", result.CodeSentTime }
        });
        
        _expired = false;
        StateHasChanged();
    }
}
