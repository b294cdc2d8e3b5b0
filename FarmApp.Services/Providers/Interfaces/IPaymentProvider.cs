/*
 * Pays a payment order and returns a string result.
 */
using FarmApp.ViewModels.Payments;

namespace FarmApp.Services.Providers.Interfaces;

public interface IPaymentProvider
{
    Task<string> PayAsync(PaymentOrderModel order);
}
