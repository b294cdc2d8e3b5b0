/*
 * End-to-end bUnit tests that render the whole app, a HeadOutlet plus Root, with the services from
 * AddFarmApp, whose HttpClient comes from the Stub fixture. Helpers find elements by CSS selector
 * and visible text. They type through labelled inputs, and they wait up to five seconds because
 * pages load and re-render asynchronously after each action. Assertions check both the markup and
 * the stub's store, which is shared across all tests of the class, so each test uses its own phone
 * number or seeded account. The extern alias reaches the backend's Account type for seeding.
 */
extern alias FarmApi;
using Bunit;
using Bunit.Rendering;
using FarmApp.Services.Providers.Interfaces;
using FarmApp.Services.Services.Interfaces;
using FarmApp.ViewModels.Payments;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.Extensions.DependencyInjection;

namespace FarmApp.Tests;

/// <summary>
/// Seeds two products, a property of Owner with a note dated today, so it lands in the calendar's
/// current month, and an empty property of Subscriber. Inside the $$ raw string, {{...}} is
/// interpolated and the date is formatted as yyyy-MM-dd.
/// </summary>
public class Stub() : StubApi($$"""
    { "products": [ { "id": "month", "name": "Місяць", "price": 99, "durationCount": 1, "duration": "міс." },
                    { "id": "year", "name": "Рік", "price": 990, "durationCount": 12, "duration": "міс." } ],
      "properties": [ { "ownerPhoneNumber": "{{Owner}}", "id": "f1", "name": "Поле біля річки",
        "notes": [ { "id": "n1", "date": "{{DateTime.Today:yyyy-MM-dd}}", "header": "Посів", "text": "5 га" } ] },
        { "ownerPhoneNumber": "{{Subscriber}}", "id": "f2", "name": "Город", "notes": [] } ] }
    """)
{
    public const string Owner = "380501112233", Subscriber = "380501112244", Password = "secret";

    /// <summary>
    /// The account is stored already confirmed, so sign-in works without the SMS step. Calling it
    /// again for the same number overwrites the entry.
    /// </summary>
    public void AddAccount(string phone) => Store.Accounts[phone] = new FarmApi::Account { Password = Password, Confirmed = true };

    // Only a test makes a subscription active; nothing in the app or the stand-ins does.
    public void Subscribe(string phone) =>
        Store.Subscriptions[phone] = new SubscriptionModel { ProductId = "month", Status = SubscriptionStatus.Active, Created = DateTime.Today.AddDays(-3) };
}

public class AppTests : BunitContext, IClassFixture<Stub>
{
    private static readonly TimeSpan Wait = TimeSpan.FromSeconds(5);
    private readonly Stub _stub;
    private readonly IRenderedComponent<ContainerFragment> _app;

    public AppTests(Stub stub)
    {
        _stub = stub;
        // In loose mode, JS calls that no test has set up return default values instead of failing
        // the render.
        JSInterop.Mode = JSRuntimeMode.Loose;
        Services.AddFarmApp(_ => stub.CreateClient());
        // HeadOutlet is rendered next to Root so that head content such as the theme-color meta
        // tag shows up in the markup.
        _app = Render(b =>
        {
            b.OpenComponent<HeadOutlet>(0);
            b.CloseComponent();
            b.OpenComponent<Root>(1);
            b.CloseComponent();
        });
    }

    private INavigationService Navigation => Services.GetRequiredService<INavigationService>();

    /// <summary>
    /// Waits until the text appears anywhere in the markup, for up to five seconds, since results
    /// arrive after asynchronous loads.
    /// </summary>
    private void See(string text) => _app.WaitForAssertion(() => Assert.Contains(text, _app.Markup), Wait);

    /// <summary>
    /// The main page counts as ready only when the route is main, its container exists and no
    /// loader remains inside it.
    /// </summary>
    private void SeeMain() => _app.WaitForAssertion(() =>
    {
        Assert.Equal("main", Navigation.Current!.Route);
        Assert.NotNull(_app.Find(".main-container"));
        Assert.Empty(_app.FindAll(".main-container .loader"));
    }, Wait);

    /// <summary>
    /// NavigateTo runs on the renderer's dispatcher, and the call blocks until it has finished.
    /// </summary>
    private void Go(string route) => _app.InvokeAsync(() => Navigation.NavigateTo(route)).Wait();

    /// <summary>
    /// Clicks the last element matching the selector whose text contains the given text. With the
    /// default empty text every match qualifies, so the last match is clicked.
    /// </summary>
    private Task Click(string selector, string text = "") =>
        _app.FindAll(selector).Last(e => e.TextContent.Contains(text)).ClickAsync(new MouseEventArgs());

    private Task Tab(int index) => _app.FindAll(".tab-container")[index].ClickAsync(new MouseEventArgs());

    /// <summary>
    /// The label text must match exactly and uniquely. Input raises the input event, so bound
    /// values update as if typed.
    /// </summary>
    private void Type(string label, string value) =>
        _app.FindAll(".farm-input-container").Single(e => e.QuerySelector("label")!.TextContent == label).QuerySelector("input, textarea")!.Input(value);

    /// <summary>
    /// Checks that every input and textarea inside an input container has readonly, or that none
    /// has it, as requested.
    /// </summary>
    private void SeeReadOnly(bool readOnly) => _app.WaitForAssertion(() =>
        Assert.All(_app.FindAll(".farm-input-container input, .farm-input-container textarea"), e => Assert.Equal(readOnly, e.HasAttribute("readonly"))), Wait);

    private async Task SignInAsync(string phone, string password)
    {
        Type("Номер телефону", phone);
        Type("Пароль", password);
        await Click("button", "Увійти");
        SeeMain();
    }

    [Fact]
    public async Task WelcomeStartsSignInAndGuestGetsAdPromptFailureAndSignInForSubscription()
    {
        Assert.Equal("#ffffff", _app.Find("meta[name=theme-color]").GetAttribute("content"));
        await Click("button", "Почати");
        See("Вхід до вашого аккаунту");

        Go(string.Empty);
        // The guest path goes to main at once, before its data loads, so the loader and tab panel
        // must already be there.
        await Click("button", "Увійти як гість");

        Assert.NotNull(_app.Find(".tab-layout-container .main-container .loader"));
        Assert.NotNull(_app.Find(".tab-panel-container"));
        See("Переглянути рекламу");
        await Click(".ad-prompt-container .button");
        See("Не вдалося завантажити рекламу");

        // For a guest, the second tab opens sign-in instead of the subscription page, and the tab
        // panel is no longer rendered.
        await Tab(1);
        See("Вхід до вашого аккаунту");
        Assert.Equal(["main", "sign-in"], Navigation.History.Select(e => e.Route));
        Assert.Empty(_app.FindAll(".tab-panel-container"));
    }

    [Fact]
    public async Task SignUpWithLoggedCodeOpensGuideThenMain()
    {
        await Click("button", "Почати");
        await Click("a", "Реєстрація");
        await Click("a", "умови використання");
        See("Правила використання");
        await Click(".header-back");
        await Click("a", "політики конфіденційності");
        await Click(".header-back");

        Type("Номер телефону", "380990000001");
        Type("Пароль", Stub.Password);
        _app.Find(".sign-up-checkbox").Change(true);
        // Two clicks are sent at once, but only one SMS may be sent, as the count below checks, so
        // a double submit registers once.
        await Task.WhenAll(Click("button", "Зареєструватися"), Click("button", "Зареєструватися"));
        See("Підтвердження номера телефона");
        Assert.Equal(1, _stub.SmsCount("380990000001"));
        // The confirm page's counter must read a number from 100 to 119 within the wait.
        _app.WaitForAssertion(() => Assert.InRange(int.Parse(_app.Find(".confirm-phone-counter").TextContent), 100, 119), Wait);

        Type("Код підтвердження", _stub.CodeFor("380990000001"));
        await Click("button", "Відправити код");
        See("Як почати");
        await Click("button", "Почати роботу");
        SeeMain();
        // After onboarding, the history holds only main, with no way back to the sign-up pages.
        Assert.Single(Navigation.History);

        // A signed-in user who navigates to sign-in stays on main, and the sign-in page never
        // renders.
        Go("sign-in");
        Assert.Equal("main", Navigation.Current!.Route);
        Assert.DoesNotContain("Вхід до вашого аккаунту", _app.Markup);
    }

    [Fact]
    public async Task SignedInUserSeesPropertyWhoseCalendarOpensNoteReadOnly()
    {
        _stub.AddAccount(Stub.Owner);
        await Click("button", "Почати");
        await SignInAsync(Stub.Owner, Stub.Password);
        See("Поле біля річки");

        await Click(".map-property", "Поле біля річки");
        // Waits for the calendar-note class in the markup, because the calendar loads after the
        // page opens.
        See("calendar-note");
        await Click(".calendar-note", "Посів");
        See("Запис");
        // The owner has no subscription, so the note opens read-only and no action buttons are
        // offered.
        SeeReadOnly(true);
        Assert.Empty(_app.FindAll(".action-button"));

        await Click(".header-back");
        Assert.Equal("property-calendar", Navigation.Current!.Route);
        See("calendar-note");
    }

    [Fact]
    public async Task SubscriberCreatesNoteOnEmptyDayEditsItAndCloseSendsNothing()
    {
        _stub.AddAccount(Stub.Subscriber);
        _stub.Subscribe(Stub.Subscriber);
        await Click("button", "Почати");
        await SignInAsync(Stub.Subscriber, Stub.Password);
        await Click(".map-property", "Город");
        See("calendar-week");
        // The first cell without other-day is the 1st of the current month, which is the date the
        // created note must carry.
        await _app.FindAll(".calendar-day:not(.other-day)")[0].ClickAsync(new MouseEventArgs());
        See("Запис");
        // A new note starts editable and has no close button, only the save action.
        Assert.Empty(_app.FindAll(".action-button.close"));
        Type("Назва", "Полив");
        Type("Замітка", "вранці");
        await Click(".action-button");

        _app.WaitForAssertion(() => Assert.Contains("Полив", _app.FindAll(".calendar-day:not(.other-day)")[0].TextContent), Wait);
        // The note is read from the stub's store. Its object is the same one later saves update in
        // place, which the header checks below rely on.
        var note = Assert.Single(_stub.Store.Data.Properties.Single(p => p.Id == "f2").Notes);
        Assert.Equal((new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1), "Полив", "вранці"), (note.Date, note.Header, note.Text));

        await Click(".calendar-note", "Полив");
        SeeReadOnly(true);
        // An existing note opens read-only, with one action button in read mode. The first click
        // makes the form editable, and the second saves it and returns to the calendar.
        Assert.NotNull(_app.Find(".action-button.read-mode:not(.close)"));
        await Click(".action-button:not(.close)");
        SeeReadOnly(false);
        Type("Назва", "Полив двічі");
        await Click(".action-button:not(.close)");
        See("Полив двічі");
        Assert.Equal(("property-calendar", "Полив двічі"), (Navigation.Current!.Route, note.Header));

        await Click(".calendar-note", "Полив двічі");
        await Click(".action-button:not(.close)");
        SeeReadOnly(false);
        Type("Назва", "Інше");
        // Close throws away the typed header: the form goes back to read-only and stays on the
        // note page, and the stored header is unchanged.
        await Click(".action-button.close");
        SeeReadOnly(true);
        Assert.Equal(("property-note-create", "Полив двічі"), (Navigation.Current!.Route, note.Header));
    }

    [Fact]
    public async Task SubscriberSeesActiveSubscriptionAndCancelsIt()
    {
        _stub.AddAccount("380990000007");
        _stub.Subscribe("380990000007");
        await Click("button", "Почати");
        await SignInAsync("380990000007", Stub.Password);
        await Tab(1);
        See("Активовано");
        // The page shows the subscription's Created date, three days before today, in dd.MM.yyyy
        // format.
        Assert.Contains(DateTime.Today.AddDays(-3).ToString("dd.MM.yyyy"), _app.Markup);

        await Click(".cancel-button", "Скасувати");
        See("Відмінено");
        // Cancelling changes the status in the stub's store, not only on the page.
        Assert.Equal(SubscriptionStatus.Cancelled, _stub.Store.Subscriptions["380990000007"].Status);
    }

    [Fact]
    public async Task SubscriptionListsCatalogUnpaidBuyShowsOrderWhenReopenedAndCompletedBuyReloadsAtOnce()
    {
        _stub.AddAccount("380990000003");
        await Click("button", "Почати");
        await SignInAsync("380990000003", Stub.Password);
        await Tab(1);
        See("Рік");
        Assert.Contains("Місяць", _app.Markup);

        // The billing stand-in answers unpaid, so the page shows the order when opened again.
        await Click(".subscribe-button");
        // Right after the unpaid purchase no created-order button is shown. Switching tabs away
        // and back reloads the page, and then it shows the order.
        Assert.Empty(_app.FindAll(".created-button"));
        await Tab(0);
        await Tab(1);
        _app.WaitForAssertion(() => Assert.Matches(@"Створено \d{3}", _app.Find(".created-button").TextContent), Wait);

        // A completed payment reloads the page at once with the new order.
        ((Device.PaymentProvider)Services.GetRequiredService<IPaymentProvider>()).Result = "complete";
        await Click(".subscribe-button");
        // After a completed payment the page reloads without any tab switch. It highlights the
        // bought product and shows the created order.
        _app.WaitForAssertion(() => Assert.Equal("Місяць", _app.Find(".yellow .subscription-description").TextContent), Wait);
        Assert.Matches(@"Створено \d{3}", _app.Find(".created-button").TextContent);
    }

    [Fact]
    public async Task ForgotPasswordWithLoggedCodeChangesPassword()
    {
        _stub.AddAccount("380990000005");
        await Click("button", "Почати");
        await Click("a", "Забули пароль?");
        Type("Номер телефону", "380990000005");
        await Click("button", "Продовжити");
        Type("Введіть пароль", "new-secret");
        Type("Введіть пароль ще раз", "new-secret");
        // A double submit of the new password must still send only one SMS.
        await Task.WhenAll(Click("button", "Продовжити"), Click("button", "Продовжити"));
        See("Код підтвердження");
        Assert.Equal(1, _stub.SmsCount("380990000005"));

        Type("Код підтвердження", _stub.CodeFor("380990000005"));
        await Click("button", "Відправити код");
        // After the reset the app returns to sign-in, where the new password then works.
        See("Вхід до вашого аккаунту");
        await SignInAsync("380990000005", "new-secret");
    }
}
