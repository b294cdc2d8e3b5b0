/*
 * bUnit tests that render the calendar, tab panel and header components against one real
 * NavigationService, registered as the INavigationService singleton, and then read navigation
 * results from its History and Current entries. xUnit builds a new instance of the class for each
 * test, so each test gets its own service and an empty history. That is why a single click can be
 * checked with Assert.Single on History.
 */
using Bunit;
using FarmApp.Components.Components.Header;
using FarmApp.Components.Layouts.TabLayout.TabPanel;
using FarmApp.Components.Pages.PropertyCalendar.Calendar;
using FarmApp.Services.Services;
using FarmApp.Services.Services.Interfaces;
using FarmApp.ViewModels.Properties;
using FarmApp.ViewModels.PropertyNotes;
using Microsoft.Extensions.DependencyInjection;

namespace FarmApp.Components.Tests;

/// <summary>
/// BunitContext provides Services, Render and the DOM queries. Its Services must get the navigation
/// singleton in the constructor, before any Render call resolves it.
/// </summary>
public class NavigationComponentsTests : BunitContext
{
    private readonly NavigationService _navigation = new();

    public NavigationComponentsTests()
    {
        Services.AddSingleton<INavigationService>(_navigation);
    }

    /// <summary>
    /// The shown month comes from a Date on the 15th, not the 1st, and the one note sits on the
    /// 10th at 9:00. The tests below therefore check both that the calendar finds the month from
    /// any day in it and that the time of day does not move a note off its date.
    /// </summary>
    private IRenderedComponent<CalendarComponent> RenderCalendar()
    {
        var property = new PropertyPreviewModel { Id = "p1", Name = "Поле" };
        property.Notes.Add(new PropertyNotePreviewModel { Id = "n1", PropertyId = "p1", Date = new DateTime(2026, 3, 10, 9, 0, 0), Header = "Полив" });
        return Render<CalendarComponent>(p => p
            .Add(x => x.PropertyPreview, property)
            .Add(x => x.PropertyId, "p1")
            .Add(x => x.Date, new DateTime(2026, 3, 15)));
    }

    [Fact]
    public void CalendarPutsNoteOnItsDayAndOpensIt()
    {
        var cut = RenderCalendar();

        // Single fails if the note shows up in zero cells or in more than one. The time part of
        // the note's date must not spread it over a second cell.
        var day = cut.FindAll(".calendar-day").Single(d => d.QuerySelector(".calendar-note") != null);
        Assert.Equal("10", day.QuerySelector(".calendar-day-number")!.TextContent);
        Assert.Equal("Полив", day.QuerySelector(".calendar-note")!.TextContent);

        cut.Find(".calendar-note").Click();

        // Clicking an existing note pushes exactly one entry, and it carries both the property id
        // and the note id, so the note page opens that note.
        Assert.Single(_navigation.History);
        Assert.Equal("property-note-create", _navigation.Current!.Route);
        Assert.Equal("p1", _navigation.Current.Parameters["PropertyId"]);
        Assert.Equal("n1", _navigation.Current.Parameters["PropertyNoteId"]);
    }

    [Fact]
    public void CalendarEmptyDayOpensNewNoteForThatDate()
    {
        var cut = RenderCalendar();

        // In this month the 1st falls on a Sunday and the grid starts on Monday, so it holds 6
        // leading days, 31 days of the month and 5 trailing days of the next month. The text "11"
        // therefore matches exactly one cell, and that cell has no note.
        cut.FindAll(".calendar-day").Single(d => d.TextContent.Trim() == "11").Click();

        Assert.Equal("property-note-create", _navigation.Current!.Route);
        // The Date parameter is the clicked day at midnight. The missing PropertyNoteId is what
        // makes the note page create a new note instead of opening one.
        Assert.Equal(new DateTime(2026, 3, 11), _navigation.Current.Parameters["Date"]);
        Assert.False(_navigation.Current.Parameters.ContainsKey("PropertyNoteId"));
    }

    [Fact]
    public void CalendarMarksDaysOfOtherMonthsAndSwitchesMonth()
    {
        var cut = RenderCalendar();

        var days = cut.FindAll(".calendar-day");
        // 42 cells are six rows of seven: 6 days of the previous month, then 31 of this month,
        // then 5 of the next. That puts the 1st in cell index 6, the first cell without other-day.
        Assert.Equal(42, days.Count);
        Assert.All(days.Take(6), d => Assert.Contains("other-day", d.ClassName));
        Assert.DoesNotContain("other-day", days[6].ClassName);
        Assert.Equal("1", days[6].QuerySelector(".calendar-day-number")!.TextContent);
        Assert.Equal(2, cut.FindAll(".calendar-day-name.day-off").Count);

        cut.Find(".calendar-month-next").Click();

        // After the switch the header names the next month, and the only note, dated in the
        // earlier month, has no cell to appear in.
        Assert.Equal("Квітень 2026", cut.Find(".calendar-month-name").TextContent);
        Assert.Empty(cut.FindAll(".calendar-note"));
    }

    [Fact]
    public void TabOfCurrentRouteIsActiveAndClickNavigates()
    {
        // Navigating before rendering makes the panel mark the subscription tab from the route
        // that is current at its first render.
        _navigation.NavigateTo("subscription");
        var cut = Render<TabPanelComponent>();

        var active = cut.Find(".tab-img-container.active img");
        Assert.EndsWith("/subscription-active.svg", active.GetAttribute("src"));

        // The first tab goes to main. The active icon then moves to it, and exactly one tab keeps
        // the active class.
        cut.FindAll(".tab-container")[0].Click();

        Assert.Equal("main", _navigation.Current!.Route);
        Assert.EndsWith("/main-active.svg", cut.Find(".tab-img-container.active img").GetAttribute("src"));
        Assert.Single(cut.FindAll(".tab-img-container.active"));
    }

    [Fact]
    public void HeaderBackReturnsToPreviousEntryAndStopsAtFirst()
    {
        // Two entries are pushed, so Back first has a previous entry, with its own parameters, to
        // return to.
        _navigation.NavigateTo("property-calendar", new Dictionary<string, object> { { "PropertyId", "p1" } });
        _navigation.NavigateTo("property-note-create");
        var cut = Render<HeaderComponent>(p => p.Add(x => x.Title, "Запис"));

        cut.Find(".header-back").Click();

        Assert.Equal("property-calendar", _navigation.Current!.Route);
        Assert.Equal("p1", _navigation.Current.Parameters["PropertyId"]);

        // With one entry left, Back leaves the history as it is instead of emptying it.
        cut.Find(".header-back").Click();

        Assert.Single(_navigation.History);
    }
}
