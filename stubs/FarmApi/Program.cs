// Stand-in for the app's backend server: accounts with SMS codes, tokens, catalog, subscriptions, properties, notes; in memory.
using System.Security.Cryptography;
using System.Text.Json;
using FarmApp.ViewModels.Accounts;
using FarmApp.ViewModels.Payments;
using FarmApp.ViewModels.Products;
using FarmApp.ViewModels.Properties;
using FarmApp.ViewModels.PropertyNotes;

const int codeTtlMinutes = 2, linkLifetimeSeconds = 600;

var builder = WebApplication.CreateBuilder(args);
builder.Services.AddSingleton(sp => new Store(sp.GetRequiredService<IConfiguration>()["data"] ?? Path.Combine(AppContext.BaseDirectory, "data.json")));
var app = builder.Build();
var gate = new SemaphoreSlim(1);
var api = app.MapGroup("").AddEndpointFilter(async (context, next) =>
{
    await gate.WaitAsync();
    try { return await next(context); }
    finally { gate.Release(); }
});

api.MapPost("/accounts/sign-up", (SignUpRequestModel m, Store s) =>
{
    if (m.PhoneNumber == "" || m.Password == "" || s.Accounts.GetValueOrDefault(m.PhoneNumber) is { Confirmed: true })
        return Results.BadRequest();
    var account = s.Accounts[m.PhoneNumber] = new Account { Password = m.Password };
    var sent = SendCode(m.PhoneNumber, account);
    return Results.Ok(new SignUpResponseModel { Ttl = codeTtlMinutes, CurrentTime = DateTime.UtcNow, CodeSentTime = sent });
});

api.MapPost("/accounts/confirm-phone-number", (ConfirmPhoneNumberRequestModel m, Store s) =>
{
    if (s.Accounts.GetValueOrDefault(m.PhoneNumber) is not { Code: not null } account || account.Code != m.Code)
        return Results.BadRequest();
    account.Confirmed = true;
    account.Code = null;
    return Results.Ok(s.Issue(m.PhoneNumber));
});

api.MapPost("/accounts/sign-in", (SignInRequestModel m, Store s) =>
    s.Accounts.GetValueOrDefault(m.PhoneNumber) is { Confirmed: true } account && account.Password == m.Password
        ? Results.Ok(s.Issue(m.PhoneNumber))
        : Results.BadRequest());

api.MapPost("/accounts/forgot-password", (ForgotPasswordRequestModel m, Store s) =>
{
    if (s.Accounts.GetValueOrDefault(m.PhoneNumber) is not { } account)
        return Results.NotFound();
    var sent = SendCode(m.PhoneNumber, account);
    return Results.Ok(new ForgotPasswordResponseModel { Ttl = codeTtlMinutes, CurrentTime = DateTime.UtcNow, CodeSentTime = sent });
});

api.MapPost("/accounts/reset-password", (ResetPasswordRequestModel m, Store s) =>
{
    if (s.Accounts.GetValueOrDefault(m.PhoneNumber) is not { Code: not null } account || account.Code != m.Code
        || m.Password == "" || m.Password != m.ConfirmPassword)
        return Results.BadRequest();
    account.Password = m.Password;
    account.Code = null;
    return Results.Ok();
});

api.MapPost("/accounts/refresh", (TokenModel m, Store s) =>
    s.Refresh.Remove(m.RefreshToken, out var phone) ? Results.Ok(s.Issue(phone)) : Results.Unauthorized());

api.MapGet("/products", (Store s) => s.Data.Products);

api.MapGet("/subscriptions/current", (HttpContext c, Store s) =>
{
    if (s.User(c) is not { } phone)
        return Results.Unauthorized();
    if (s.Current(phone) is not { } subscription)
        return Results.NoContent();
    subscription.CurrentTime = DateTime.UtcNow;
    return Results.Ok(subscription);
});

api.MapPost("/subscriptions/payment-order", (PaymentOrderModel m, HttpContext c, Store s) =>
{
    if (s.User(c) is not { } phone)
        return Results.Unauthorized();
    if (s.Data.Products.All(p => p.Id != m.ProductId))
        return Results.NotFound();
    s.Subscriptions[phone] = new SubscriptionModel
    {
        ProductId = m.ProductId, Status = SubscriptionStatus.Pending, LinkLifetime = linkLifetimeSeconds, Created = DateTime.UtcNow
    };
    return Results.Ok(new PaymentOrderModel { ProductId = m.ProductId });
});

api.MapPost("/subscriptions/cancel", (HttpContext c, Store s) =>
{
    if (s.User(c) is not { } phone)
        return Results.Unauthorized();
    if (s.Current(phone) is not { } subscription)
        return Results.NotFound();
    subscription.Status = SubscriptionStatus.Cancelled;
    return Results.Ok(subscription);
});

api.MapGet("/properties", (HttpContext c, Store s) => s.User(c) is { } phone
    ? Results.Ok(s.Data.Properties.Where(p => p.OwnerPhoneNumber == phone).Cast<PropertyPreviewModel>().ToList())
    : Results.Unauthorized());

api.MapPost("/property-notes", (CreatePropertyNoteModel m, HttpContext c, Store s) =>
{
    if (s.Subscriber(c) is not { } properties)
        return Results.StatusCode(403);
    if (properties.FirstOrDefault(p => p.Id == m.PropertyId) is not { } property)
        return Results.NotFound();
    var note = new PropertyNotePreviewModel { Id = Guid.NewGuid().ToString("N"), PropertyId = property.Id, Date = m.Date, Header = m.Header, Text = m.Text };
    property.Notes.Add(note);
    return Results.Ok(note);
});

api.MapPut("/property-notes/{id}", (string id, UpdatePropertyNoteModel m, HttpContext c, Store s) =>
{
    if (s.Subscriber(c) is not { } properties)
        return Results.StatusCode(403);
    if (properties.SelectMany(p => p.Notes).FirstOrDefault(n => n.Id == id) is not { } note)
        return Results.NotFound();
    note.Header = m.Header;
    note.Text = m.Text;
    return Results.Ok(note);
});

app.Run();

DateTime SendCode(string phone, Account account)
{
    account.Code = RandomNumberGenerator.GetInt32(1000, 10000).ToString();
    app.Logger.LogInformation("SMS to {Phone}: FarmApp code {Code}", phone, account.Code);
    return DateTime.UtcNow;
}

public partial class Program;

public class Account
{
    public string Password { get; set; } = "";
    public bool Confirmed { get; set; }
    public string? Code { get; set; }
}

public class StoredProperty : PropertyPreviewModel
{
    public string OwnerPhoneNumber { get; set; } = "";
}

public class Data
{
    public List<ProductModel> Products { get; set; } = [];
    public List<StoredProperty> Properties { get; set; } = [];
}

public class Store
{
    public Store(string path)
    {
        Data = JsonSerializer.Deserialize<Data>(File.ReadAllText(path), new JsonSerializerOptions(JsonSerializerOptions.Web) { ReadCommentHandling = JsonCommentHandling.Skip })!;
        foreach (var property in Data.Properties)
            property.Notes.ForEach(n => n.PropertyId = property.Id);
    }

    public Data Data { get; }
    public Dictionary<string, Account> Accounts { get; } = [];
    public Dictionary<string, string> Access { get; } = [];
    public Dictionary<string, string> Refresh { get; } = [];
    public Dictionary<string, SubscriptionModel> Subscriptions { get; } = [];

    public TokenModel Issue(string phone)
    {
        var token = new TokenModel { AccessToken = NewToken(), RefreshToken = NewToken() };
        Access[token.AccessToken] = phone;
        Refresh[token.RefreshToken] = phone;
        return token;
    }

    public string? User(HttpContext c) =>
        c.Request.Headers.Authorization.ToString() is var h && h.StartsWith("Bearer ") ? Access.GetValueOrDefault(h[7..]) : null;

    public SubscriptionModel? Current(string phone)
    {
        if (Subscriptions.GetValueOrDefault(phone) is { Status: SubscriptionStatus.Pending } s && s.Created.AddSeconds(s.LinkLifetime ?? 0) < DateTime.UtcNow)
            Subscriptions.Remove(phone);
        return Subscriptions.GetValueOrDefault(phone);
    }

    public IEnumerable<StoredProperty>? Subscriber(HttpContext c) =>
        User(c) is { } phone && Current(phone) is { Status: SubscriptionStatus.Active } ? Data.Properties.Where(p => p.OwnerPhoneNumber == phone) : null;

    private static string NewToken() => Convert.ToHexString(RandomNumberGenerator.GetBytes(24));
}
