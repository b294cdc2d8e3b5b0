/*
 * Gives the calendar page its route, empty layout, authorization requirement and white status bar,
 * and supplies the state service and parameters that the rendering code reads.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Authorization;
using FarmApp.Components.Attributes;

namespace FarmApp.Components.Pages.PropertyCalendar;

[Route("/property-calendar")]
[Layout(typeof(Layouts.Empty.EmptyLayout))]
[Authorize]
[StatusBarColor("#ffffff")]
public partial class PropertyCalendarPage : ComponentBase
{
    #region injects
    
    [Inject] private Services.Services.Interfaces.IStateService StateService { get; set; } = null!;
    #endregion
    #region parameters
    [Parameter] public string PropertyId { get; set; } = string.Empty;

    /// <summary>
    /// Falls back to the current local time when no date is passed.
    /// </summary>
    [Parameter] public DateTime Date { get; set; } = DateTime.Now;
    #endregion
}
