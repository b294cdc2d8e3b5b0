/*
 * Renders the property calendar page as one container that sits below the screen's top inset. The
 * container holds a calendar component, which gets the page's property id, its date and the cached
 * preview of that property. A scoped style block then makes the body white and turns pointer
 * events back on for the calendar's year, day and month pickers.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Authorization;
using FarmApp.Components.Attributes;
using FarmApp.Components.Pages.PropertyCalendar.Calendar;
using Microsoft.AspNetCore.Components.Rendering;
using FarmApp.ViewModels.Properties;
#pragma warning disable CS0169
#pragma warning disable CA1050
#pragma warning disable CS0414
namespace FarmApp.Components.Pages.PropertyCalendar
{
    public partial class PropertyCalendarPage : ComponentBase
    {
        protected override void BuildRenderTree(RenderTreeBuilder __builder)
        {
        __builder.OpenElement(0, "div");
        __builder.AddAttribute(1, "class", "stead-details-container");
        // Margin and height use the same offset, so with Top 24 the container gets margin-top 24px
        // and height calc(100% - 24px), filling the space below the inset.
        __builder.AddAttribute(2, "style", "margin-top: " + FarmApp.Services.Providers.ScreenOffsetProvider.Top + "px; height: calc(100% - " + FarmApp.Services.Providers.ScreenOffsetProvider.Top + "px)");
        __builder.AddAttribute(3, "b-8ajsmn7l0v");
        __builder.OpenComponent<Pages.PropertyCalendar.Calendar.CalendarComponent>(4);
        // If the state service has no preview for PropertyId, an empty model is passed, so the
        // calendar never receives null.
        __builder.AddComponentParameter(5, "PropertyPreview", StateService.GetPropertyPreview(PropertyId) ?? new FarmApp.ViewModels.Properties.PropertyPreviewModel());
        __builder.AddComponentParameter(6, "PropertyId", PropertyId);
        __builder.AddComponentParameter(7, "Date", Date);
        __builder.CloseComponent();
        __builder.CloseElement();
        __builder.AddMarkupContent(8, "\n\n");
        __builder.AddMarkupContent(9, "<style b-8ajsmn7l0v>\n    body {\n        background: white;\n    }\n    \n    .bch-calendar-year-select,\n    .bch-calendar-days-modal-wrapper,\n    .bch-calendar-months-modal-wrapper {\n        pointer-events: all;\n    }\n</style>");
        }
    }
}
#pragma warning restore CA1050
#pragma warning restore CS0414
#pragma warning restore CS0169
