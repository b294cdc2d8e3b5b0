/*
 * Shows the signed-in user's current subscription and the list of purchasable products, and drives
 * buying and cancelling. UpdateAsync is the single refresh path: it reloads products, re-queries
 * subscription state through the state service, and flips _isLoading around the work so the render
 * tree switches between the tractor animation and the content. Purchase and cancel handlers, plus
 * the per-product components through their OnUpdate callback, all end by calling UpdateAsync. One
 * cancellation token source is shared by every call and is cancelled on disposal, after which
 * UpdateAsync does nothing.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using FarmApp.Components.Attributes;
using FarmApp.Components.Components.Header;
using FarmApp.Components.Components.TractorAnimation;
using FarmApp.Components.Pages.Subscription.SubscriptionProduct;
using FarmApp.Services.Providers;
using FarmApp.Services.Providers.Interfaces;
using FarmApp.Services.Services.Interfaces;
using FarmApp.ViewModels.Payments;
using FarmApp.ViewModels.Products;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;

namespace FarmApp.Components.Pages.Subscription;

[Route("subscription")]
[Authorize]
[StatusBarColor("#ffffff")]
public class SubscriptionPage : ComponentBase, IDisposable
{
    /// <summary>
    /// Null until the first refresh finishes; the current-subscription block renders only once this
    /// is set.
    /// </summary>
    private SubscriptionModel? _subscriptionModel;

    /// <summary>
    /// Starts true so the first render shows the loading animation rather than an empty list.
    /// </summary>
    private bool _isLoading = true;
    /// <summary>
    /// A null value after a refresh is treated as a failed load and renders the connection-error
    /// message instead of the product list.
    /// </summary>
    private List<ProductModel>? _products = [];
    /// <summary>
    /// Shared by all service calls on this page; Dispose cancels it so pending work stops once the
    /// page is gone.
    /// </summary>
    private readonly CancellationTokenSource _cancellationTokenSource = new();

    [Inject] private ISubscriptionService SubscriptionService { get; set; } = null!;

    [Inject] private ISubscriptionStateService SubscriptionStateService { get; set; } = null!;

    [Inject] private IGlobalLoaderService GlobalLoaderService { get; set; } = null!;

    [Inject] private AuthStateProvider AuthStateProvider { get; set; } = null!;

    [Inject] private IPaymentProvider PaymentProvider { get; set; } = null!;

    [Inject] private IHttpService HttpService { get; set; } = null!;

    protected override Task OnInitializedAsync()
    {
        return UpdateAsync();
    }

    private async Task OnSubscribeClickedAsync(ProductModel productModel)
    {
        // The using keeps the global loader on until the method returns, including the early
        // return when no payment order comes back.
        using var loader = GlobalLoaderService.SwitchOn();
        var paymentOrderModel = await SubscriptionService.GetPaymentOrderAsync(productModel.Id);
        if (paymentOrderModel == null)
        {
            return;
        }

        // Turns the global loader off before the payment flow opens; only the "complete" result
        // triggers a refresh, so any other result leaves the page as it was.
        GlobalLoaderService.SwitchOffWithoutUpdate();
        var result = await PaymentProvider.PayAsync(paymentOrderModel);
        if (result == "complete")
        {
            _isLoading = true;
            StateHasChanged();
            // Subscription state is checked here and again inside UpdateAsync, which clears the
            // cached state before checking.
            await SubscriptionStateService.CheckSubscriptionAndNotifyAsync(_cancellationTokenSource.Token);
            await UpdateAsync();
            _isLoading = false;
            StateHasChanged();
        }
    }

    private async Task UpdateAsync()
    {
        // Once Dispose has cancelled the token, refreshes from late callbacks are ignored.
        if (_cancellationTokenSource.IsCancellationRequested)
        {
            return;
        }
        _isLoading = true;
        StateHasChanged();

        var productsTask = SubscriptionService.GetProductsAsync(_cancellationTokenSource.Token);
        // Waiting for both the request and a 750 ms delay keeps the loading animation visible for
        // at least that long, even when products arrive instantly.
        await Task.WhenAll(productsTask, Task.Delay(TimeSpan.FromMilliseconds(750), _cancellationTokenSource.Token));
        _products = await productsTask;
        
        // Clearing first makes the following check fetch fresh state instead of reusing the cached
        // SubscriptionModel.
        SubscriptionStateService.Clear();
        await SubscriptionStateService.CheckSubscriptionAndNotifyAsync(_cancellationTokenSource.Token);
        _subscriptionModel = SubscriptionStateService.SubscriptionModel;
        
        _isLoading = false;
        StateHasChanged();
    }

    private async Task OnCancelAsync()
    {
        _isLoading = true;
        StateHasChanged();
        // The refresh call after cancelling runs before UpdateAsync, so the reloaded subscription
        // reflects the cancellation.
        await SubscriptionService.CancelAsync(_cancellationTokenSource.Token);
        await HttpService.UpdateRefreshAsync(_cancellationTokenSource.Token);
        await UpdateAsync();
    }

    /// <summary>
    /// Pending and Processing map to yellow, Active to green, and every other status, including any
    /// added later, to red.
    /// </summary>
    private string GetStatusColor(SubscriptionStatus status)
    {
        return status switch
        {
            SubscriptionStatus.Pending => "yellow",
            SubscriptionStatus.Processing => "yellow",
            SubscriptionStatus.Active => "green",
            _ => "red",
        };
    }

    /// <summary>
    /// Prebilled and Expired share one label; Trial, Cancelled and any unlisted status share
    /// another.
    /// </summary>
    private string StatusToText(SubscriptionStatus status)
    {
        return status switch
        {
            SubscriptionStatus.Active => "Активовано",
            SubscriptionStatus.Pending => "Створено",
            SubscriptionStatus.Processing => "Обробка",
            SubscriptionStatus.Prebilled => "Помилка списання",
            SubscriptionStatus.Expired => "Помилка списання",
            SubscriptionStatus.Trial => "Відмінено",
            SubscriptionStatus.Cancelled => "Відмінено",
            _ => "Відмінено"
        };
    }

    public void Dispose()
    {
        _cancellationTokenSource.Cancel();
    }

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenElement(0, "div");
        builder.AddAttribute(1, "class", "subscription-wrapper");
        builder.AddAttribute(2, "style", $"padding-top: {ScreenOffsetProvider.Top}px;");

        builder.OpenComponent<HeaderComponent>(3);
        builder.AddComponentParameter(4, "Title", "Підписки");
        builder.CloseComponent();

        if (_subscriptionModel != null && !_isLoading && _products != null)
        {
            // The last recurring payment status, when present, takes precedence over the
            // subscription's own status, so a failed renewal shows on an otherwise active
            // subscription.
            var status = _subscriptionModel.LastRecurringPaymentStatus ?? _subscriptionModel.Status;
            builder.OpenElement(5, "div");
            builder.AddAttribute(6, "class", "current-subscription");

            builder.OpenElement(7, "div");
            builder.AddAttribute(8, "class", "item");
            builder.AddMarkupContent(9, "<div class=\"name\">Статус:</div>");
            builder.OpenElement(10, "div");
            builder.AddAttribute(11, "class", "value " + GetStatusColor(status));
            builder.AddContent(12, StatusToText(status));
            builder.CloseElement();
            builder.CloseElement();

            // A null LastRecurringPaymentStatus also satisfies the "not" pattern, so an active
            // subscription with no recurring payment yet still shows the date row.
            if (_subscriptionModel is { Status: SubscriptionStatus.Active, LastRecurringPaymentStatus: not (SubscriptionStatus.Prebilled or SubscriptionStatus.Expired) })
            {
                builder.OpenElement(13, "div");
                builder.AddAttribute(14, "class", "item");
                builder.AddMarkupContent(15, "<div class=\"name\">Попереднє списання:</div>");
                builder.OpenElement(16, "div");
                builder.AddAttribute(17, "class", "value");
                builder.AddContent(18, AuthStateProvider.SubscriptionDate?.ToString("dd.MM.yyyy"));
                builder.CloseElement();
                builder.CloseElement();
            }

            builder.CloseElement();
        }

        builder.OpenElement(19, "div");
        // The "error" class is added only when loading has finished and products came back null.
        builder.AddAttribute(20, "class", "subscriptions " + (!_isLoading && _products == null ? "error" : ""));
        if (!_isLoading)
        {
            if (_products == null)
            {
                builder.AddMarkupContent(21, "<div class=\"error\">Помилка зʼєднання</div>");
            }
            else
            {
                builder.OpenElement(22, "div");
                builder.AddAttribute(23, "class", "scroller");
                foreach (var product in _products)
                {
                    builder.OpenComponent<SubscriptionProductComponent>(24);
                    builder.AddComponentParameter(25, "Product", product);
                    builder.AddComponentParameter(26, "Subscription", _subscriptionModel);
                    builder.AddComponentParameter(27, "OnBuyClicked", EventCallback.Factory.Create<ProductModel>(this, OnSubscribeClickedAsync));
                    builder.AddComponentParameter(28, "OnCancelClicked", EventCallback.Factory.Create(this, OnCancelAsync));
                    builder.AddComponentParameter(29, "OnUpdate", EventCallback.Factory.Create(this, UpdateAsync));
                    // Keying by product keeps each product component instance, and any countdown
                    // it runs, attached to the same product across re-renders.
                    builder.SetKey(product);
                    builder.CloseComponent();
                }
                builder.OpenElement(30, "div");
                // The spacer is the bottom screen offset plus 65 px, so the last product can
                // scroll clear of bottom overlays.
                builder.AddAttribute(31, "style", $"height: calc({ScreenOffsetProvider.Bottom}px + 60px + 5px)");
                builder.CloseElement();
                builder.CloseElement();
            }
        }
        else
        {
            builder.OpenComponent<TractorAnimationComponent>(32);
            builder.AddComponentParameter(33, "Width", "35%");
            builder.CloseComponent();
        }
        builder.CloseElement();

        builder.CloseElement();

        // Emitted after the wrapper so the page body background is white while this page is shown.
        builder.AddMarkupContent(34, "<style>\n    body {\n        background: white;\n    }\n</style>");
    }
}
