/*
 * Plain data holder for one row of the salSalaryReissue table, which pairs the year and month a
 * salary belonged to with the year and month it is paid again. Each field has a getter and setter
 * with no logic. The key column named in the DBModule TableAttribute is reissueId. Of all the
 * fields, only Flag has an explicit starting value.
 */
using System;

namespace BRARORIA.EHR.Library
{
    /// <summary>
    /// 工资实体
    /// 重发工资表
    /// </summary>
    [BRARORIA.DBModule.TableAttribute("salSalaryReissue", "reissueId")]
    [Serializable()]
    [lite.TableAttribute(Name = "salSalaryReissue")]
    public class salSalaryReissue : BRARORIA.DBModule.BaseEntity
    {
        #region Members

        /// <summary>
        /// ID
        /// </summary>
        private Guid _reissueId;
        /// <summary>
        /// 员工ID
        /// </summary>
        private Guid _EmployeeId;
        /// <summary>
        /// 原本工资年份
        /// </summary>
        private int _year;
        /// <summary>
        /// 原本工资月份 
        /// </summary>
        private int _month;
        /// <summary>
        /// 重发工资年份
        /// </summary>
        private int _reissueYear;
        /// <summary>
        /// 重发工资月份
        /// </summary>
        private int _reissueMonth;
        /// <summary>
        /// 重发工资合计
        /// </summary>
        private string _reissueSum;
        /// <summary>
        /// 重发状态 0未审核
        /// </summary>
        private int _Flag=0;
        /// <summary>
        /// 说明
        /// </summary>
        private string _Des;
        /// <summary>
        /// 添加人
        /// </summary>
        private Guid _AddUser;
        /// <summary>
        /// 添加时间
        /// </summary>
        private DateTime _AddTime;

        #endregion

        #region Constructors
        /// <summary>
        /// A parameterless constructor, so the mapper can build rows. Flag is set to 0 by its
        /// initializer, and every other field starts at its type default.
        /// </summary>
        public salSalaryReissue()
        { }
        #endregion
        #region Public Properties
        /// <summary>
        /// ID
        /// </summary>
        [lite.ColumnAttribute]
        public Guid reissueId
        {
            // The key column named in the DBModule TableAttribute. It is not generated here, so it
            // must be set before a row is inserted.
            get { return _reissueId; }
            set { _reissueId = value; }
        }
        /// <summary>
        /// 员工ID
        /// </summary>
        [lite.ColumnAttribute]
        public Guid EmployeeId
        {
            // Stored as given, with no check that the employee exists.
            get { return _EmployeeId; }
            set { _EmployeeId = value; }
        }
        /// <summary>
        /// 原本工资年份
        /// </summary>
        [lite.ColumnAttribute]
        public int year
        {
            // The four period fields are plain ints with no range checks, so a month outside 1 to
            // 12 or a reissue period earlier than the original is accepted without error.
            get { return _year; }
            set { _year = value; }
        }
        /// <summary>
        /// 原本工资月份
        /// </summary>
        [lite.ColumnAttribute]
        public int month
        {
            get { return _month; }
            set { _month = value; }
        }
        /// <summary>
        /// 重发工资年份
        /// </summary>
        [lite.ColumnAttribute]
        public int reissueYear
        {
            // Together with reissueMonth, this gives the period in which the reissued amount is
            // paid. It is kept apart from year and month, which give the original period.
            get { return _reissueYear; }
            set { _reissueYear = value; }
        }
        /// <summary>
        /// 重发工资月份
        /// </summary>
        [lite.ColumnAttribute]
        public int reissueMonth
        {
            get { return _reissueMonth; }
            set { _reissueMonth = value; }
        }
        /// <summary>
        /// 重发工资合计
        /// </summary>
        [lite.ColumnAttribute]
        public string reissueSum
        {
            // Held as a string, so this class neither computes nor checks the total. Parsing or
            // summing it falls to whatever reads it.
            get { return _reissueSum; }
            set { _reissueSum = value; }
        }
        /// <summary>
        /// 重发状态
        /// </summary>
        [lite.ColumnAttribute]
        public int Flag
        {
            // Any int is accepted. The only state given a meaning in this file is the initial 0.
            get { return _Flag; }
            set { _Flag = value; }
        }
        /// <summary>
        /// 说明
        /// </summary>
        [lite.ColumnAttribute]
        public string Des
        {
            get { return _Des; }
            set { _Des = value; }
        }
        /// <summary>
        /// 添加人
        /// </summary>
        [lite.ColumnAttribute]
        public Guid AddUser
        {
            // A Guid taken as given, left at Guid.Empty unless it is set.
            get { return _AddUser; }
            set { _AddUser = value; }
        }
        /// <summary>
        /// 添加时间
        /// </summary>
        [lite.ColumnAttribute]
        public DateTime AddTime
        {
            // Not filled in automatically. It stays at DateTime.MinValue unless the caller sets
            // it.
            get { return _AddTime; }
            set { _AddTime = value; }
        }
        #endregion
    }
}
