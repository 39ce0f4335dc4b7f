namespace BRARORIA.EHR.Library
{
    /// <summary>
    /// 日程类别
    /// </summary>
    public enum CalendarViewType
    {
        /// <summary>
        /// 日
        /// </summary>
        day,
        /// <summary>
        /// 周
        /// </summary>
        week,
        /// <summary>
        /// 工作周
        /// </summary>
        workweek,
        /// <summary>
        /// 月
        /// </summary>
        month,
    }
}
