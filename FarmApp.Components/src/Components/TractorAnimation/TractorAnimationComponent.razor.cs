/*
 * Tractor animation with a Width string parameter, "100%" by default.
 */
using Microsoft.AspNetCore.Components;

namespace FarmApp.Components.Components.TractorAnimation;

public partial class TractorAnimationComponent : ComponentBase
{
    [Parameter] public string Width { get; set; } = "100%";
}
