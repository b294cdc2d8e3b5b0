/*
 * Wraps the API HttpClient: each call sends any body as JSON along with the stored bearer token,
 * and turns failures into default instead of exceptions. UpdateRefreshAsync swaps the stored token
 * for a fresh one through the refresh endpoint.
 */
using System.Net;
using System.Net.Http.Headers;
using System.Net.Http.Json;
using System.Text.Json;
using FarmApp.Services.Services.Interfaces;
using FarmApp.ViewModels.Accounts;

namespace FarmApp.Services.Services;

public class HttpService(HttpClient httpClient) : IHttpService
{
    public TokenModel? Token { get; set; }

    public async Task UpdateRefreshAsync(CancellationToken cancellationToken = default)
    {
        // Keeps the old token when the refresh fails or when there is no token yet.
        if (Token != null && await SendAsync<TokenModel>(HttpMethod.Post, "accounts/refresh", new TokenModel { RefreshToken = Token.RefreshToken }, cancellationToken) is { } token)
            Token = token;
    }

    // T = bool answers whether the call succeeded; a failed call gives default.
    public async Task<T?> SendAsync<T>(HttpMethod method, string url, object? body = null, CancellationToken cancellationToken = default)
    {
        try
        {
            using var request = new HttpRequestMessage(method, url) { Content = body == null ? null : JsonContent.Create(body) };
            if (Token != null)
                request.Headers.Authorization = new AuthenticationHeaderValue("Bearer", Token.AccessToken);
            using var response = await httpClient.SendAsync(request, cancellationToken);
            // A 204 has no body, so it returns default too: null, or false for T = bool.
            if (!response.IsSuccessStatusCode || response.StatusCode == HttpStatusCode.NoContent)
                return default;
            return typeof(T) == typeof(bool) ? (T)(object)true : await response.Content.ReadFromJsonAsync<T>(cancellationToken);
        }
        catch (Exception e) when (e is HttpRequestException or JsonException or NotSupportedException or OperationCanceledException)
        {
            // Cancellation is swallowed here as well, so callers get default rather than an
            // exception.
            return default;
        }
    }
}
