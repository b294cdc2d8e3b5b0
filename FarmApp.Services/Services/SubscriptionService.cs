/*
 * Subscription calls to the API: GET the product list, POST a product id for a payment order, and
 * POST a cancellation. Failures give null, or false for the cancellation.
 */
using FarmApp.Services.Services.Interfaces;
using FarmApp.ViewModels.Payments;
using FarmApp.ViewModels.Products;

namespace FarmApp.Services.Services;

public class SubscriptionService(IHttpService httpService) : ISubscriptionService
{
    public Task<List<ProductModel>?> GetProductsAsync(CancellationToken cancellationToken = default) =>
        httpService.SendAsync<List<ProductModel>>(HttpMethod.Get, "products", null, cancellationToken);

    /// <summary>
    /// The request reuses PaymentOrderModel, filled with only the product id.
    /// </summary>
    public Task<PaymentOrderModel?> GetPaymentOrderAsync(string productId) =>
        httpService.SendAsync<PaymentOrderModel>(HttpMethod.Post, "subscriptions/payment-order", new PaymentOrderModel { ProductId = productId });

    public Task<bool> CancelAsync(CancellationToken cancellationToken = default) =>
        httpService.SendAsync<bool>(HttpMethod.Post, "subscriptions/cancel", null, cancellationToken);
}
