/*
 * Fetches the current subscription once and reports it to AuthStateProvider on every check.
 */
using FarmApp.Services.Providers;
using FarmApp.Services.Services.Interfaces;
using FarmApp.ViewModels.Payments;

namespace FarmApp.Services.Services;

public class SubscriptionStateService(IHttpService httpService, AuthStateProvider authStateProvider) : ISubscriptionStateService
{
    public SubscriptionModel? SubscriptionModel { get; private set; }

    public void Clear() => SubscriptionModel = null;

    public async Task CheckSubscriptionAndNotifyAsync(CancellationToken cancellationToken = default)
    {
        // Fetched only while null: a failed fetch leaves null, so the next check retries, and
        // Clear forces a refetch.
        SubscriptionModel ??= await httpService.SendAsync<SubscriptionModel>(HttpMethod.Get, "subscriptions/current", null, cancellationToken);
        authStateProvider.SetSubscription(SubscriptionModel);
    }
}
