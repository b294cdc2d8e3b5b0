/*
 * Subscription states; AuthStateProvider counts only Active as subscribed.
 */
namespace FarmApp.ViewModels.Payments;

public enum SubscriptionStatus
{
    Pending,
    Processing,
    Active,
    Prebilled,
    Expired,
    Trial,
    Cancelled
}
