/*
 * Plain data pairing a calendar date with an IsOtherDay flag, with no behavior.
 */
using System;

namespace FarmApp.Components.ViewModels.Calendar;

public class WeekDay
{
    public DateTime Date { get; set; }
    public bool IsOtherDay { get; set; }
}
