/*
 * Integration tests that run the app's account, subscription, note and state services over HTTP
 * against an in-process StubApi. The stub is seeded from JSON with one product and one property,
 * and that property has one note and belongs to Api.Owner. Api is a class fixture, so its store is
 * shared by every test in the class. Each test therefore signs up its own phone number.
 * Confirmation codes come from api.CodeFor, and tests change subscriptions directly through
 * api.Store.
 */
using Device;
using FarmApp.Services.Providers;
using FarmApp.Services.Services;
using FarmApp.Tests;
using FarmApp.ViewModels.Accounts;
using FarmApp.ViewModels.Payments;
using FarmApp.ViewModels.PropertyNotes;

namespace FarmApp.Services.Tests;

/// <summary>
/// In this $$ raw string, {{Owner}} is interpolated and single braces stay literal JSON.
/// </summary>
public class Api() : StubApi($$"""
    { "products": [ { "id": "p1", "name": "Місяць", "price": 99, "durationCount": 1, "duration": "міс." } ],
      "properties": [ { "ownerPhoneNumber": "{{Owner}}", "id": "f1", "name": "Поле",
        "notes": [ { "id": "n1", "date": "2026-05-01", "header": "Посів", "text": "" } ] } ] }
    """)
{
    public const string Owner = "+380500000004";
}

public class BackendTests(Api api) : IClassFixture<Api>
{
    private readonly HttpService _http = new(api.CreateClient());
    private readonly AuthStateProvider _auth = new();
    /// <summary>
    /// A new AuthenticationService is built on every access. Sign-in state lives only in the shared
    /// _http (its Token) and _auth.
    /// </summary>
    private AuthenticationService Accounts => new(_http, _auth);

    /// <summary>
    /// Signs up with the terms accepted and checks the answer: Ttl must be 2, and the code's sent
    /// time must not be after the server's current time. It then confirms with the code the stub
    /// issued and returns the token, or null if confirmation fails.
    /// </summary>
    private async Task<TokenModel?> SignUpAsync(string phone, string password = "secret")
    {
        var answer = await Accounts.SignUpAsync(new SignUpRequestModel { PhoneNumber = phone, Password = password, IsAccepted = true });
        Assert.True(answer is { Ttl: 2 } && answer.CodeSentTime <= answer.CurrentTime);
        return await Accounts.ConfirmPhoneNumberAsync(new ConfirmPhoneNumberRequestModel { PhoneNumber = phone, Code = api.CodeFor(phone) });
    }

    [Fact]
    public async Task SignUpConfirmAndSignIn()
    {
        await Accounts.SignUpAsync(new SignUpRequestModel { PhoneNumber = "+380500000001", Password = "secret" });
        // A wrong code gives null and leaves the user unauthenticated. The helper below then signs
        // up the same unconfirmed number again, and its Ttl check requires that to succeed.
        Assert.Null(await Accounts.ConfirmPhoneNumberAsync(new ConfirmPhoneNumberRequestModel { PhoneNumber = "+380500000001", Code = "0" }));
        Assert.False((await _auth.GetAuthenticationStateAsync()).User.Identity!.IsAuthenticated);

        var token = await SignUpAsync("+380500000001");
        Assert.False(string.IsNullOrEmpty(token?.AccessToken));
        // The confirmed token is the same object that HttpService keeps for later requests.
        Assert.Same(token, _http.Token);
        Assert.True((await _auth.GetAuthenticationStateAsync()).User.Identity!.IsAuthenticated);

        // Once a number is confirmed, signing it up again returns null, even with another
        // password.
        Assert.Null(await Accounts.SignUpAsync(new SignUpRequestModel { PhoneNumber = "+380500000001", Password = "other" }));
        Assert.Null(await Accounts.SignInAsync(new SignInRequestModel { PhoneNumber = "+380500000001", Password = "wrong" }));
        Assert.NotNull(await Accounts.SignInAsync(new SignInRequestModel { PhoneNumber = "+380500000001", Password = "secret" }));
    }

    [Fact]
    public async Task ForgotAndResetPassword()
    {
        const string phone = "+380500000002";
        await SignUpAsync(phone);
        // An unknown number gives null, while a registered one gets an answer with Ttl 2.
        Assert.Null(await Accounts.ForgotPasswordAsync(new ForgotPasswordRequestModel { PhoneNumber = "+380500009999" }));
        Assert.True(await Accounts.ForgotPasswordAsync(new ForgotPasswordRequestModel { PhoneNumber = phone }) is { Ttl: 2 });
        var reset = new ResetPasswordRequestModel { PhoneNumber = phone, Code = "0", Password = "new", ConfirmPassword = "new" };
        // A wrong code makes the reset fail. The last assertion shows the old password was
        // replaced only after the right code.
        Assert.False(await Accounts.ResetPasswordAsync(reset));

        reset.Code = api.CodeFor(phone);
        Assert.True(await Accounts.ResetPasswordAsync(reset));
        Assert.NotNull(await Accounts.SignInAsync(new SignInRequestModel { PhoneNumber = phone, Password = "new" }));
        Assert.Null(await Accounts.SignInAsync(new SignInRequestModel { PhoneNumber = phone, Password = "secret" }));
    }

    [Fact]
    public async Task PaymentOrderStaysUnpaidAndCancels()
    {
        const string phone = "+380500000003";
        await SignUpAsync(phone);
        var subscriptions = new SubscriptionService(_http);
        var state = new SubscriptionStateService(_http, _auth);
        var changes = 0;
        // Counts status-change events. The final assertion expects none, because this account
        // never reaches an active status.
        _auth.OnSubscriptionStatusChanged += () => changes++;

        var product = Assert.Single((await subscriptions.GetProductsAsync())!);
        Assert.Equal(("p1", "Місяць", 99m), (product.Id, product.Name, product.Price));
        var order = await subscriptions.GetPaymentOrderAsync(product.Id);
        Assert.NotEqual("complete", await new PaymentProvider().PayAsync(order!));
        await state.CheckSubscriptionAndNotifyAsync();
        // A pending order has a link lifetime of 600, and a non-subscriber cannot create notes on
        // the seeded property, as the null below shows.
        Assert.True(state.SubscriptionModel is { Status: SubscriptionStatus.Pending, LinkLifetime: 600, ProductId: "p1" });
        Assert.Null(await new PropertyNoteService(_http).CreateAsync(new CreatePropertyNoteModel { PropertyId = "f1" }));

        // Clear runs before each re-check, so the status read afterwards is the one the fresh
        // check loaded.
        Assert.True(await subscriptions.CancelAsync());
        state.Clear();
        await state.CheckSubscriptionAndNotifyAsync();
        Assert.Equal(SubscriptionStatus.Cancelled, state.SubscriptionModel?.Status);

        await subscriptions.GetPaymentOrderAsync(product.Id);
        // The new order is back-dated by 601 seconds, one more than the 600 lifetime. After that
        // the check finds no subscription at all, and the user stays unsubscribed.
        api.Store.Subscriptions[phone].Created = DateTime.UtcNow.AddSeconds(-601);
        state.Clear();
        await state.CheckSubscriptionAndNotifyAsync();
        Assert.Null(state.SubscriptionModel);
        Assert.False(_auth.IsSubscribed);
        Assert.Equal(0, changes);
    }

    [Fact]
    public async Task ActiveSubscriberWritesNotesAndLoadsProperties()
    {
        await SignUpAsync(Api.Owner);
        var created = DateTime.UtcNow.AddDays(-3);
        // The active subscription is written straight into the stub's store, and its Created date
        // is then expected to come back as _auth.SubscriptionDate.
        api.Store.Subscriptions[Api.Owner] = new SubscriptionModel { ProductId = "p1", Status = SubscriptionStatus.Active, Created = created };
        var changes = 0;
        _auth.OnSubscriptionStatusChanged += () => changes++;
        await new SubscriptionStateService(_http, _auth).CheckSubscriptionAndNotifyAsync();
        Assert.True(_auth.IsSubscribed);
        Assert.Equal(created, _auth.SubscriptionDate);
        // Turning active raises exactly one status-change event.
        Assert.Equal(1, changes);

        var notes = new PropertyNoteService(_http);
        var note = await notes.CreateAsync(new CreatePropertyNoteModel { PropertyId = "f1", Date = new DateTime(2026, 5, 2), Header = "Полив", Text = "вранці" });
        Assert.True(note is { PropertyId: "f1", Header: "Полив" });
        var updated = await notes.UpdateAsync(note!.Id, new UpdatePropertyNoteModel { Header = "Полив двічі", Text = "" });
        Assert.Equal((note.Id, "Полив двічі"), (updated?.Id, updated?.Header));

        var stateService = new StateService(_http);
        await stateService.LoadPropertiesAsync();
        var property = Assert.Single(stateService.Properties);
        // The loaded property lists the seeded note first and the created one second. The created
        // note keeps the header from the update. The seeded date string is read as midnight of
        // that day.
        Assert.Equal(["Посів", "Полив двічі"], property.Notes.Select(n => n.Header));
        Assert.Equal(new DateTime(2026, 5, 1), property.Notes[0].Date);
    }
}
