/*
 * Renders a prompt box with a line inviting the user to register and a button offering to view an
 * advertisement. Clicking the button only raises OnAdShowClicked, so the parent that binds the
 * callback decides what happens next.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;

namespace FarmApp.Components.Pages.Main.Modals.MapAdPrompt;

public class MapAdPromptComponent : ComponentBase
{
    /// <summary>
    /// Supplied by the parent. If nothing is bound, invoking it completes without doing anything.
    /// </summary>
    [Parameter]
    public EventCallback OnAdShowClicked { get; set; }

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenElement(0, "div");
        builder.AddAttribute(1, "class", "ad-prompt-container");
        // Every element here carries the same b- attribute, which ties it to this component's
        // scoped stylesheet.
        builder.AddAttribute(2, "b-0rs5jk3xha");

        builder.OpenElement(3, "div");
        builder.AddAttribute(4, "class", "data");
        builder.AddAttribute(5, "b-0rs5jk3xha");
        builder.AddMarkupContent(6,
            "<div class=\"line\" b-0rs5jk3xha><div class=\"value\" b-0rs5jk3xha>\n                Щоб переглянути інформацію без реклами, будь ласка, розгляньте можливість реєстрації\n            </div></div>\n\n        ");

        builder.OpenElement(7, "div");
        builder.AddAttribute(8, "class", "line");
        builder.AddAttribute(9, "b-0rs5jk3xha");

        builder.OpenElement(10, "div");
        builder.AddAttribute(11, "class", "button");
        // The receiver is this component, so it re-renders after a click. The task from
        // InvokeAsync is discarded, so the handler does not wait for the parent's work to finish.
        builder.AddAttribute(12, "onclick",
            EventCallback.Factory.Create<MouseEventArgs>(this, () => { _ = OnAdShowClicked.InvokeAsync(); }));
        builder.AddAttribute(13, "b-0rs5jk3xha");
        builder.AddMarkupContent(14, "\n                Переглянути рекламу\n            ");
        builder.CloseElement();

        builder.CloseElement();
        builder.CloseElement();
        builder.CloseElement();
    }
}
