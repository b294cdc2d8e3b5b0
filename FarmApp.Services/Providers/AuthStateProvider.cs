/*
 * Holds the circuit's signed-in user and subscription flag. The user starts anonymous; SignIn
 * swaps in a named identity and notifies auth state listeners. SetSubscription updates the flag
 * and raises its own event only when the flag changes.
 */
using System.Security.Claims;
using FarmApp.ViewModels.Payments;
using Microsoft.AspNetCore.Components.Authorization;

namespace FarmApp.Services.Providers;

public class AuthStateProvider : AuthenticationStateProvider
{
    private ClaimsPrincipal _user = new(new ClaimsIdentity());

    public bool IsSubscribed { get; private set; }
    public DateTime? SubscriptionDate { get; private set; }
    public event Action? OnSubscriptionStatusChanged;

    public override Task<AuthenticationState> GetAuthenticationStateAsync() =>
        Task.FromResult(new AuthenticationState(_user));

    public void SignIn(string phoneNumber)
    {
        // A non-empty authentication type makes IsAuthenticated true; the phone number becomes the
        // Name claim.
        _user = new ClaimsPrincipal(new ClaimsIdentity([new Claim(ClaimTypes.Name, phoneNumber)], "FarmApi"));
        NotifyAuthenticationStateChanged(GetAuthenticationStateAsync());
    }

    public void SetSubscription(SubscriptionModel? subscription)
    {
        // Only Active counts; null or any other status, Trial included, means not subscribed.
        var isSubscribed = subscription?.Status == SubscriptionStatus.Active;
        // The page shows it as the date of the last charge.
        SubscriptionDate = isSubscribed ? subscription!.Created : null;
        if (isSubscribed == IsSubscribed)
            return;
        IsSubscribed = isSubscribed;
        OnSubscriptionStatusChanged?.Invoke();
    }
}
