using FarmApp;

var builder = WebApplication.CreateBuilder(args);
// Serves blazor.web.js and the components' stylesheet from the build output in any environment.
builder.WebHost.UseStaticWebAssets();
builder.Services.AddRazorComponents().AddInteractiveServerComponents();
builder.Services.AddFarmApp(_ => new HttpClient { BaseAddress = new Uri(builder.Configuration["ApiUrl"]!) });

var app = builder.Build();
app.UseAntiforgery();
app.MapStaticAssets();
app.MapRazorComponents<App>().AddInteractiveServerRenderMode();
app.Run();
