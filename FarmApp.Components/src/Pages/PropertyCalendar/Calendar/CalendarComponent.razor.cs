/*
 * Month grid for one property: the Date parameter becomes Monday-first weeks padded with days of
 * the neighbouring months. Tapping a day or a note navigates to the note page with PropertyId plus
 * either the date or the note's id.
 */
using FarmApp.Components.ViewModels.Calendar;
using Microsoft.AspNetCore.Components;
using FarmApp.Services.Services.Interfaces;
using FarmApp.ViewModels.Properties;
using FarmApp.ViewModels.PropertyNotes;

namespace FarmApp.Components.Pages.PropertyCalendar.Calendar;

public partial class CalendarComponent : ComponentBase
{
    private static readonly string[] MonthNames =
    [
        "Січень", "Лютий", "Березень", "Квітень", "Травень", "Червень",
        "Липень", "Серпень", "Вересень", "Жовтень", "Листопад", "Грудень"
    ];

    /// <summary>
    /// Monday-first to match GetWeeks; Saturday and Sunday carry IsDayOff.
    /// </summary>
    private static readonly List<NameOfDay> NamesOfDays =
    [
        new() { Name = "Пн", DayOfWeek = DayOfWeek.Monday },
        new() { Name = "Вт", DayOfWeek = DayOfWeek.Tuesday },
        new() { Name = "Ср", DayOfWeek = DayOfWeek.Wednesday },
        new() { Name = "Чт", DayOfWeek = DayOfWeek.Thursday },
        new() { Name = "Пт", DayOfWeek = DayOfWeek.Friday },
        new() { Name = "Сб", DayOfWeek = DayOfWeek.Saturday, IsDayOff = true },
        new() { Name = "Нд", DayOfWeek = DayOfWeek.Sunday, IsDayOff = true }
    ];

    private DateTime _month;

    [Inject]
    private INavigationService NavigationService { get; set; } = null!;

    [Parameter] public PropertyPreviewModel PropertyPreview { get; set; } = new();

    [Parameter] public string PropertyId { get; set; } = string.Empty;

    [Parameter] public DateTime Date { get; set; }

    protected override void OnParametersSet()
    {
        // The day and time of Date are dropped, so GetWeeks always starts from the first of the
        // month.
        _month = new DateTime(Date.Year, Date.Month, 1);
    }

    private List<List<WeekDay>> GetWeeks()
    {
        var nextMonth = _month.AddMonths(1);
        // Steps back to the Monday on or before the first: DayOfWeek counts Sunday as 0, so adding
        // 6 mod 7 gives days since Monday. 1 March 2024 is a Friday (5), (5 + 6) % 7 = 4, so the
        // grid starts on 26 February.
        var day = _month.AddDays(-(((int)_month.DayOfWeek + 6) % 7));
        var weeks = new List<List<WeekDay>>();
        // Whole weeks are added until a week reaches the next month: five weeks for March 2024,
        // ending on 31 March.
        while (day < nextMonth)
        {
            var week = new List<WeekDay>();
            for (var i = 0; i < 7; i++, day = day.AddDays(1))
            {
                week.Add(new WeekDay { Date = day, IsOtherDay = day.Month != _month.Month });
            }
            weeks.Add(week);
        }
        return weeks;
    }

    private void OnDayClicked(WeekDay day)
    {
        NavigationService.NavigateTo("property-note-create", new Dictionary<string, object>
        {
            { "PropertyId", PropertyId },
            { "Date", day.Date }
        });
    }

    private void OnNoteClicked(PropertyNotePreviewModel note)
    {
        NavigationService.NavigateTo("property-note-create", new Dictionary<string, object>
        {
            { "PropertyId", PropertyId },
            { "PropertyNoteId", note.Id }
        });
    }
}
