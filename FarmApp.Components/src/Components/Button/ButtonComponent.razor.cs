/*
 * Button with a display name and a click callback for its markup.
 */
using Microsoft.AspNetCore.Components;

namespace FarmApp.Components.Components.Button;

public partial class ButtonComponent : ComponentBase
{
    [Parameter] public string Name { get; set; } = string.Empty;

    [Parameter] public EventCallback OnClick { get; set; }
}
