/*
 * Labelled multi-line text field, bound two-way through Value and ValueChanged like the input
 * component.
 */
using Microsoft.AspNetCore.Components;

namespace FarmApp.Components.Components.TextArea;

public partial class TextAreaComponent : ComponentBase
{
    [Parameter] public string Label { get; set; } = string.Empty;

    [Parameter] public string Value { get; set; } = string.Empty;

    [Parameter] public EventCallback<string> ValueChanged { get; set; }

    [Parameter] public bool ReadOnly { get; set; }

    /// <summary>
    /// A null event value goes out as an empty string.
    /// </summary>
    private Task OnInputAsync(ChangeEventArgs e) => ValueChanged.InvokeAsync(e.Value?.ToString() ?? string.Empty);
}
