/*
 * Renders one product card, showing name, price and period, and a single action whose choice
 * depends on whether the given subscription belongs to this product. For a matching subscription
 * that is Pending or Processing with a link lifetime, initialization starts a once-per-second
 * countdown of the seconds left on the payment link. When the countdown reaches zero it invokes
 * OnUpdate so the parent page reloads. Buy, cancel and update actions are passed up through
 * callbacks; this component calls the subscription service itself nowhere.
 */
using System;
using System.Threading.Tasks;
using FarmApp.Services.Services.Interfaces;
using FarmApp.ViewModels.Payments;
using FarmApp.ViewModels.Products;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;

namespace FarmApp.Components.Pages.Subscription.SubscriptionProduct;

public class SubscriptionProductComponent : ComponentBase, IDisposable
{
    /// <summary>
    /// -1 means no countdown is running, and the button text then omits the number.
    /// </summary>
    private int _secondsCounter = -1;
    
    [Inject] private ISubscriptionService SubscriptionService { get; set; } = null!;

    [Parameter] public ProductModel Product { get; set; } = null!;

    [Parameter] public SubscriptionModel? Subscription { get; set; } = null!;

    [Parameter] public EventCallback<ProductModel> OnBuyClicked { get; set; }

    [Parameter] public EventCallback OnUpdate { get; set; } 

    [Parameter] public EventCallback OnCancelClicked { get; set; }

    protected override async Task OnInitializedAsync()
    {
        // The "is" pattern binds tighter than &&, so this reads: status is Pending or Processing,
        // and the subscription belongs to this product.
        if (Subscription?.Status is SubscriptionStatus.Pending or SubscriptionStatus.Processing && Subscription.ProductId == Product.Id)
        {
            if (Subscription.LinkLifetime != null)
            {
                var passedSeconds = (int) (Subscription.CurrentTime - Subscription.Created).TotalSeconds;
                // Remaining seconds plus one, since the loop decrements before the first visible
                // tick. Example: lifetime 600, created 100 s before CurrentTime, gives 501, shown
                // as 500 after the first second.
                _secondsCounter = Subscription.LinkLifetime.Value - passedSeconds + 1;
                StateHasChanged();
                // Awaited inside initialization, so OnInitializedAsync does not complete until the
                // countdown ends or the component is disposed.
                await DecreaseCounterAsync();
            }
        }
    }

    private async Task DecreaseCounterAsync()
    {
        // A do-while runs at least once, so an already-expired link still waits one second,
        // decrements, and then triggers OnUpdate.
        do
        {
            await Task.Delay(1000);
            // The flag is checked after every delay so a removed component stops ticking without
            // calling StateHasChanged on a disposed instance.
            if (_disposed)
            {
                break;
            }
            _secondsCounter--;
            StateHasChanged();
        } while (_secondsCounter > 0);

        if (_disposed)
        {
            return;
        }
        // Runs when the counter reaches zero or below; the parent's refresh recreates state for
        // this product.
        await OnUpdate.InvokeAsync();
    }


    private string GetStatusColor()
    {
        // Cards for other products, or when no subscription exists, get no color class.
        if (Subscription == null || Subscription.ProductId != Product.Id)
        {
            return string.Empty;
        }

        var status = Subscription.LastRecurringPaymentStatus ?? Subscription.Status;
        return status switch
        {
            SubscriptionStatus.Pending => "yellow",
            SubscriptionStatus.Processing => "yellow",
            SubscriptionStatus.Active => "green",
            _ => "red"
        };
    }

    /// <summary>
    /// Set only by Dispose; read by the countdown loop to stop it.
    /// </summary>
    private bool _disposed;

    public void Dispose()
    {
        _disposed = true;
    }

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenElement(0, "div");
        builder.AddAttribute(1, "class", "subscription-item " + GetStatusColor());

        builder.OpenElement(2, "div");
        builder.AddAttribute(3, "class", "subscription-details");
        builder.OpenElement(4, "div");
        builder.AddAttribute(5, "class", "subscription-description");
        builder.AddContent(6, Product.Name);
        builder.CloseElement();
        builder.OpenElement(7, "div");
        builder.AddAttribute(8, "class", "price-details");
        builder.OpenElement(9, "label");
        builder.AddAttribute(10, "class", "subscription-price");
        // An HTML character entity placed before the price as a currency sign.
        builder.AddMarkupContent(11, "&#8372;");
        builder.AddContent(12, Product.Price);
        builder.CloseElement();
        builder.OpenElement(13, "label");
        builder.AddAttribute(14, "class", "subscription-duration");
        builder.AddContent(15, "/ ");
        builder.AddContent(16, Product.DurationCount);
        builder.AddContent(17, " ");
        builder.AddContent(18, Product.Duration);
        builder.CloseElement();
        builder.CloseElement();
        builder.CloseElement();

        builder.OpenElement(19, "div");
        builder.AddAttribute(20, "class", "subscribe-action");
        // Any product other than the subscribed one gets the buy button, and clicking it passes
        // this card's Product up to the page.
        if (Subscription == null || Subscription.ProductId != Product.Id)
        {
            builder.OpenElement(21, "div");
            builder.AddAttribute(22, "class", "subscribe-button");
            builder.AddAttribute(23, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, async () => await OnBuyClicked.InvokeAsync(Product)));
            builder.CloseElement();
        }
        else
        {
            // This switch uses Status alone, while the card color prefers
            // LastRecurringPaymentStatus, so an active subscription with a failed renewal shows a
            // red card with the cancel button.
            switch (Subscription.Status)
            {
                case SubscriptionStatus.Processing:
                    builder.OpenElement(24, "button");
                    builder.AddAttribute(25, "class", "processing-button");
                    builder.AddContent(26, "Обробка ");
                    builder.AddContent(27, _secondsCounter > -1 ? _secondsCounter.ToString() : "");
                    builder.CloseElement();
                    break;
                case SubscriptionStatus.Pending:
                    builder.OpenElement(28, "button");
                    builder.AddAttribute(29, "class", "created-button");
                    builder.AddContent(30, "Створено ");
                    builder.AddContent(31, _secondsCounter > -1 ? _secondsCounter.ToString() : "");
                    builder.CloseElement();
                    break;
                default:
                    builder.OpenElement(32, "button");
                    builder.AddAttribute(33, "class", "cancel-button");
                    builder.AddAttribute(34, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => OnCancelClicked.InvokeAsync()));
                    builder.AddContent(35, "Скасувати");
                    builder.CloseElement();
                    break;
            }
        }
        builder.CloseElement();

        builder.CloseElement();
    }
}
