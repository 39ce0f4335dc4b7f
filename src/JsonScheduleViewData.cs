using System;
using System.Collections.Generic;

namespace BRARORIA.EHR.Library
{
    /// <summary>
    /// 定义 JSON 对象，以满足 jQuery DayPilot 组件的要求
    /// </summary>
    /// <see href="http://javascriptgallery.com/using-web-forms-developers-wrote-an-updating-asp-net-events-calendar-view" />
    /// <example>
    /// {"events":[{"id":"1","text":"aa","type":"Workshop","start":"2012-11-1T210:00:00","end":"2012-05-02T18:00:00"}],
    /// "start":"2012-02-01T00:00:00",
    /// "end":"2012-03-01T00:00:00"
    /// }
    /// </example>
    public class JsonScheduleViewData
    {
        /// <summary>
        /// 辅助函数 ，转换为Jsoner的数组对象
        /// </summary>
        /// <param name="list"></param>
        /// <returns></returns>
        public static List<object[]> ConvertToStringArray(ICollection<wkCalendar> list)
        {
            List<object[]> results = new List<object[]>();
            // A null or empty list gives an empty result list rather than null, so callers can
            // always serialize events.
            if (list != null && list.Count>0)
            {
                foreach (wkCalendar s in list)
                {
                    // This field order forms the positional array the schedule view reads, so
                    // reordering it shifts every column on the client side.
                    results.Add(new object[] { s.ID, s.Holiday, s.SolutionID, s.DayType, s.AddUser, s.AddTime, s.RecID });
                }
            }

            return results;
        }

        /// <summary>
        /// 初始化新实例
        /// </summary>
        /// <param name="eventList">JSON 事件列表 </param>
        /// <param name="startDate"></param>
        /// <param name="endDate"></param>
        public JsonScheduleViewData(List<object[]> eventList, DateTime startDate, DateTime endDate)
        {
            // The list is stored by reference, not copied, so changes the caller makes to it
            // afterwards show up in the serialized output.
            events = eventList;
            start = startDate;
            end = endDate;
        }

        /// <summary>
        /// 初始化新实例
        /// </summary>
        /// <param name="jsonError"></param>
        public JsonScheduleViewData(string jsonError)
        {
            // This constructor leaves events null and start and end at DateTime.MinValue. Only
            // error carries meaning for this instance.
            error = jsonError;
        }

        /// <summary>
        /// 日事件列表
        /// </summary>
        public List<object[]> events { get; private set; }

        /// <summary>
        /// 日事件开始时间
        /// </summary>
        public DateTime start { get; private set; }

        /// <summary>
        /// 日事件结束时间
        /// </summary>
        public DateTime end { get; private set; }

        /// <summary>
        ///  错误字符串信息
        /// </summary>
        public string error { get; private set; }
    }
}
