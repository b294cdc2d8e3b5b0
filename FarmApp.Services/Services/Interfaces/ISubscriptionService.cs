/*
 * Subscription API calls for the product list, a payment order for a product, and cancellation,
 * with null or false on failure.
 */
using FarmApp.ViewModels.Payments;
using FarmApp.ViewModels.Products;

namespace FarmApp.Services.Services.Interfaces;

public interface ISubscriptionService
{
    Task<List<ProductModel>?> GetProductsAsync(CancellationToken cancellationToken = default);
    Task<PaymentOrderModel?> GetPaymentOrderAsync(string productId);
    Task<bool> CancelAsync(CancellationToken cancellationToken = default);
}
