/*
 * Product id sent to get a payment order; it is also the reply type.
 */
namespace FarmApp.ViewModels.Payments;

public class PaymentOrderModel
{
    public string ProductId { get; set; } = string.Empty;
}
