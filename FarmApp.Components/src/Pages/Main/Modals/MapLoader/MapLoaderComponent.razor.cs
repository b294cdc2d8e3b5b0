/*
 * Renders a loader div that wraps a tractor animation 70px wide. The div gets an id that is unique
 * to each component instance.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using FarmApp.Components.Components.TractorAnimation;

namespace FarmApp.Components.Pages.Main.Modals.MapLoader;

public class MapLoaderComponent : ComponentBase
{
    /// <summary>
    /// A new GUID for each instance keeps ids distinct when several loaders are on the page at the
    /// same time.
    /// </summary>
    private readonly string _id = $"_id_{Guid.NewGuid()}";

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenElement(0, "div");
        builder.AddAttribute(1, "id", _id);
        builder.AddAttribute(2, "class", "loader");
        builder.AddAttribute(3, "b-xid88xkp5j");
        builder.OpenComponent<TractorAnimationComponent>(4);
        builder.AddComponentParameter(5, "Width", "70px");
        builder.CloseComponent();
        builder.CloseElement();
    }
}
