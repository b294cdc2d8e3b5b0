/*
 * Registers the HTTP client factory and every app service as scoped, so each scope shares one
 * HttpService token and one AuthStateProvider. AuthStateProvider is registered as its own type, so
 * services and pages inject that class directly.
 */
using Device;
using FarmApp.Services.Providers;
using FarmApp.Services.Providers.Interfaces;
using FarmApp.Services.Services;
using FarmApp.Services.Services.Interfaces;

namespace FarmApp;

/// <summary>
/// The client from the factory needs a BaseAddress, as every call uses a relative path such as
/// "properties".
/// </summary>
public static class FarmAppServiceCollectionExtensions
{
    // One set per browser circuit.
    public static IServiceCollection AddFarmApp(this IServiceCollection services, Func<IServiceProvider, HttpClient> createHttpClient) => services
        .AddScoped(createHttpClient)
        .AddScoped<IHttpService, HttpService>()
        .AddScoped<AuthStateProvider>()
        .AddScoped<IAuthenticationService, AuthenticationService>()
        .AddScoped<ISubscriptionStateService, SubscriptionStateService>()
        .AddScoped<ISubscriptionService, SubscriptionService>()
        .AddScoped<IPropertyNoteService, PropertyNoteService>()
        .AddScoped<IStateService, StateService>()
        .AddScoped<INavigationService, NavigationService>()
        .AddScoped<ITabsService, TabsService>()
        .AddScoped<IGlobalLoaderService, GlobalLoaderService>()
        .AddScoped<IPaymentProvider, PaymentProvider>()
        .AddScoped<IAdService, AdService>();
}
