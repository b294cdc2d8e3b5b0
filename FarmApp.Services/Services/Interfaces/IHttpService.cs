/*
 * API access with a settable bearer token, a generic JSON send and token refresh.
 */
using FarmApp.ViewModels.Accounts;

namespace FarmApp.Services.Services.Interfaces;

public interface IHttpService
{
    TokenModel? Token { get; set; }
    Task<T?> SendAsync<T>(HttpMethod method, string url, object? body = null, CancellationToken cancellationToken = default);
    Task UpdateRefreshAsync(CancellationToken cancellationToken = default);
}
