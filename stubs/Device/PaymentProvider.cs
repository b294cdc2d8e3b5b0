// Stand-in for the phone's billing (payment) provider: opens nothing and answers unpaid.
using FarmApp.Services.Providers.Interfaces;
using FarmApp.ViewModels.Payments;

namespace Device;

public class PaymentProvider : IPaymentProvider
{
    // Only a test sets another answer.
    public string Result { get; set; } = "unpaid";

    public Task<string> PayAsync(PaymentOrderModel order) => Task.FromResult(Result);
}
