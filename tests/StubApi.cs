/*
 * Hosts the backend in-process and captures its log in memory. ConfigureWebHost writes the given
 * data to a temporary file and routes every log category to this object. Its Log method queues
 * each formatted message, which CodeFor and SmsCount then search.
 */
extern alias FarmApi;
using System.Collections.Concurrent;
using System.Text.RegularExpressions;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Mvc.Testing;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;

namespace FarmApp.Tests;

// The backend stand-in hosted in-process on the given data file; its log is kept so that tests read the SMS codes.
public class StubApi(string data) : WebApplicationFactory<FarmApi::Program>, ILoggerProvider, ILogger
{
    /// <summary>
    /// A concurrent queue, because the server can log from request threads while a test reads.
    /// </summary>
    private readonly ConcurrentQueue<string> _log = new();
    private readonly string _dataPath = Path.GetTempFileName();

    public FarmApi::Store Store => Services.GetRequiredService<FarmApi::Store>();

    /// <summary>
    /// Takes the last matching SMS line, so the latest code sent wins; with no match at all, Last
    /// throws.
    /// </summary>
    public string CodeFor(string phone) =>
        _log.Select(m => Regex.Match(m, $@"SMS to {Regex.Escape(phone)}: FarmApp code (\d+)")).Last(m => m.Success).Groups[1].Value;

    public int SmsCount(string phone) => _log.Count(m => m.StartsWith($"SMS to {phone}:"));

    protected override void ConfigureWebHost(IWebHostBuilder builder)
    {
        // The file must exist before the host starts, since only its path is handed over through
        // the "data" setting.
        File.WriteAllText(_dataPath, data);
        builder.UseSetting("data", _dataPath).ConfigureLogging(l => l.AddProvider(this));
    }

    ILogger ILoggerProvider.CreateLogger(string categoryName) => this;
    IDisposable? ILogger.BeginScope<TState>(TState state) => null;
    bool ILogger.IsEnabled(LogLevel logLevel) => true;
    void ILogger.Log<TState>(LogLevel logLevel, EventId eventId, TState state, Exception? exception, Func<TState, Exception?, string> formatter) =>
        _log.Enqueue(formatter(state, exception));
}
