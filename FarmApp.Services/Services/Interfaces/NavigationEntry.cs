/*
 * One history entry: a route plus the parameters for its page.
 */
namespace FarmApp.Services.Services.Interfaces;

public record NavigationEntry(string Route, Dictionary<string, object> Parameters);
