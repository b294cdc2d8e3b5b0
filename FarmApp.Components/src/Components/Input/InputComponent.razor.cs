/*
 * Labelled input bound two-way through Value and ValueChanged, with a Type of "text" by default.
 */
using Microsoft.AspNetCore.Components;

namespace FarmApp.Components.Components.Input;

public partial class InputComponent : ComponentBase
{
    [Parameter] public string Label { get; set; } = string.Empty;

    [Parameter] public string Type { get; set; } = "text";

    [Parameter] public string Value { get; set; } = string.Empty;

    [Parameter] public EventCallback<string> ValueChanged { get; set; }

    [Parameter] public bool ReadOnly { get; set; }

    /// <summary>
    /// A null event value goes out as an empty string, so a bound string never becomes null.
    /// </summary>
    private Task OnInputAsync(ChangeEventArgs e) => ValueChanged.InvokeAsync(e.Value?.ToString() ?? string.Empty);
}
