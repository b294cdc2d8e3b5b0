/*
 * Subscription as the API reports it: only a Status of Active counts as subscribed, and Created
 * becomes SubscriptionDate.
 */
namespace FarmApp.ViewModels.Payments;

public class SubscriptionModel
{
    public string ProductId { get; set; } = string.Empty;
    public SubscriptionStatus Status { get; set; }
    public SubscriptionStatus? LastRecurringPaymentStatus { get; set; }
    public int? LinkLifetime { get; set; }
    public DateTime Created { get; set; }
    public DateTime CurrentTime { get; set; }
}
