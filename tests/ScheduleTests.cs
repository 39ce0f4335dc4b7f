/*
 * Checks the date window that ScheduleViewFormat computes from a view type, a reference date and a
 * first weekday. It also checks how JsonScheduleViewData.ConvertToStringArray turns calendar
 * entries into rows. Start dates fall at midnight, and end dates fall at the last second of the
 * window's final day.
 */
using System;
using System.Collections.Generic;
using BRARORIA.EHR.Library;
using Xunit;

public class ScheduleTests
{
    /// <summary>
    /// End dates are the last day plus 23:59:59.
    /// </summary>
    private static readonly TimeSpan LastSecond = new TimeSpan(23, 59, 59);

    [Fact]
    public void DayRunsFromMidnightToItsLastSecond()
    {
        // The time of day, 15:30, is dropped, so the window covers the whole of 9 December.
        var f = new ScheduleViewFormat(CalendarViewType.day, new DateTime(2026, 12, 9, 15, 30, 0), DayOfWeek.Monday);
        Assert.Equal(new DateTime(2026, 12, 9), f.StartDate);
        Assert.Equal(new DateTime(2026, 12, 9) + LastSecond, f.EndDate);
    }

    [Theory]
    [InlineData(9)]  // a Wednesday
    [InlineData(13)] // a Sunday: the week began the Monday before
    public void WeekStartsOnTheMondayOnOrBefore(int day)
    {
        // Both Wednesday the 9th and Sunday the 13th map to the week from Monday 7 to Sunday 13
        // December.
        var f = new ScheduleViewFormat(CalendarViewType.week, new DateTime(2026, 12, day, 10, 0, 0), DayOfWeek.Monday);
        Assert.Equal(new DateTime(2026, 12, 7), f.StartDate);
        Assert.Equal(new DateTime(2026, 12, 13) + LastSecond, f.EndDate);
    }

    [Fact]
    public void MonthTakesFiveRowsWhenTheyReachTheMonthsEnd()
    {
        // February 2026 starts on a Sunday: with Monday first, the grid opens on 26 January.
        var f = new ScheduleViewFormat(CalendarViewType.month, new DateTime(2026, 2, 10), DayOfWeek.Monday);
        Assert.Equal(new DateTime(2026, 1, 26), f.StartDate);
        // 35 days from 26 January reach 1 March, so five rows already cover 28 February.
        Assert.Equal(new DateTime(2026, 3, 1) + LastSecond, f.EndDate);
    }

    [Fact]
    public void MonthTakesSixRowsWhenFiveEndBeforeTheMonthDoes()
    {
        // August 2026 has 31 days and starts on a Saturday: five Sunday-first rows end on the 29th.
        var f = new ScheduleViewFormat(CalendarViewType.month, new DateTime(2026, 8, 20), DayOfWeek.Sunday);
        Assert.Equal(new DateTime(2026, 7, 26), f.StartDate);
        // 42 days from 26 July end on 5 September, because five rows would stop at 29 August,
        // before the 31st.
        Assert.Equal(new DateTime(2026, 9, 5) + LastSecond, f.EndDate);
    }

    [Fact]
    public void AViewTypeWithNoWindowLeavesBothDatesUnset()
    {
        var f = new ScheduleViewFormat(CalendarViewType.workweek, new DateTime(2026, 12, 9), DayOfWeek.Monday);
        // The workweek view sets neither date, so both stay at DateTime.MinValue.
        Assert.Equal(DateTime.MinValue, f.StartDate);
        Assert.Equal(DateTime.MinValue, f.EndDate);
    }

    [Fact]
    public void NoCalendarsGiveAnEmptyList()
    {
        // A null list and an empty list both give an empty result.
        Assert.Empty(JsonScheduleViewData.ConvertToStringArray(null));
        Assert.Empty(JsonScheduleViewData.ConvertToStringArray(new List<wkCalendar>()));
    }

    [Fact]
    public void ACalendarsFieldsComeInTheViewsOrder()
    {
        var c = wkCalendar.New();
        c.ID = Guid.NewGuid();
        c.Holiday = new DateTime(2026, 10, 1);
        c.SolutionID = Guid.NewGuid();
        c.DayType = "H";
        c.AddUser = Guid.NewGuid();
        c.AddTime = new DateTime(2026, 9, 1, 8, 0, 0);
        c.RecID = 7;

        var row = Assert.Single(JsonScheduleViewData.ConvertToStringArray(new List<wkCalendar> { c }));

        // Fields come out in the order ID, Holiday, SolutionID, DayType, AddUser, AddTime, RecID.
        Assert.Equal(new object[] { c.ID, c.Holiday, c.SolutionID, "H", c.AddUser, c.AddTime, 7 }, row);
    }
}
