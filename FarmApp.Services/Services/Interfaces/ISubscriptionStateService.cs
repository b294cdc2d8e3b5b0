/*
 * Cached current subscription, cleared on demand and pushed to the auth state when checked.
 */
using FarmApp.ViewModels.Payments;

namespace FarmApp.Services.Services.Interfaces;

public interface ISubscriptionStateService
{
    SubscriptionModel? SubscriptionModel { get; }
    void Clear();
    Task CheckSubscriptionAndNotifyAsync(CancellationToken cancellationToken = default);
}
