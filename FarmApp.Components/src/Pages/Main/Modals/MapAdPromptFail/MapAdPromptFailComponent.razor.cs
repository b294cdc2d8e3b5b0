/*
 * Renders only fixed markup: an empty text box, then a message saying the advertisement failed to
 * load and to try again later. It has no parameters or state, so every render gives the same
 * output.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;

namespace FarmApp.Components.Pages.Main.Modals.MapAdPromptFail;

public class MapAdPromptFailComponent : ComponentBase
{
    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.AddMarkupContent(0,
            "<div class=\"ad-prompt-fail-container\" b-6cvzjgm6b7><div class=\"text\" b-6cvzjgm6b7></div></div>\n\n");
        builder.AddMarkupContent(1,
            "<div class=\"ad-prompt-container\" b-6cvzjgm6b7><div class=\"data\" b-6cvzjgm6b7><div class=\"line\" b-6cvzjgm6b7><div class=\"value\" b-6cvzjgm6b7>\n                Не вдалося завантажити рекламу, спробуйте пізніше\n            </div></div></div></div>");
    }
}
