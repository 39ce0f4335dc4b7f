/*
 * Computes the span of dates a calendar view covers for a given day: the day itself, the week that
 * contains it, or a month grid of five or six whole weeks that starts on the chosen first weekday.
 * All of the work happens in the constructor. A view type with no case leaves both dates at
 * DateTime's default.
 */
using System;

namespace BRARORIA.EHR.Library
{
    /// <summary>
    /// 视图格式；判断日，周，月；开始结束时间
    /// </summary>
    public class ScheduleViewFormat
    {
        public ScheduleViewFormat(CalendarViewType viewType, DateTime showday, DayOfWeek weekStartDay)
        {
            switch (viewType)
            {
                case CalendarViewType.day:
                    StartDate = showday.Date;
                    EndDate = showday.Date.AddHours(23).AddMinutes(59).AddSeconds(59);
                    break;
                case CalendarViewType.week:
                    // Gives the offset back to the week start. For example, with Monday (1) as the
                    // start and showday a Sunday (0), v is 1, so it becomes -6 and the week runs
                    // from the previous Monday.
                    int v = weekStartDay.GetHashCode() - showday.DayOfWeek.GetHashCode();
                    if (v > 0) v -= 7;
                    StartDate = showday.AddDays(v).Date;
                    EndDate = StartDate.AddDays(6).AddHours(23).AddMinutes(59).AddSeconds(59);
                    break;
                case CalendarViewType.month:
                    DateTime monthStartDate = new DateTime(showday.Year, showday.Month, 1);
                    int vv = weekStartDay.GetHashCode() - monthStartDate.DayOfWeek.GetHashCode();
                    if (vv > 0)
                        vv -= 7;
                    StartDate = monthStartDate.AddDays(vv).Date;
                    EndDate = StartDate.AddDays(34);

                    // A sixth row is added only when five rows leave days of the month out. For
                    // example, in a 31-day month whose 1st is a Saturday, with Monday-start weeks,
                    // the grid ends on the 30th, so one more week is added.
                    if (EndDate.Year == showday.Year && EndDate.Month == showday.Month && (EndDate.AddDays(1).Month == EndDate.Month))
                        EndDate = EndDate.AddDays(7);
                    EndDate = EndDate.AddHours(23).AddMinutes(59).AddSeconds(59);
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// 开始时间
        /// </summary>
        public DateTime StartDate { get; private set; }
        /// <summary>
        /// 结束时间
        /// </summary>
        public DateTime EndDate { get; private set; }
    }
}
