/*
 * Holds one overtime-fee record for an employee for a given year and month, mapped to the
 * salOvertimeFee table. Each property is a plain get/set over a private field, with no registered
 * CSLA properties, rules or data-portal methods in this class. The lite.Column attributes tell the
 * mapper which properties to read and write.
 */
using System;
using BRARORIA.DBModule;

namespace BRARORIA.EHR.Library
{
         [Serializable]
        [BRARORIA.DBModule.Table("salOvertimeFee", "ID")]
        [lite.Table(Name = "salOvertimeFee")]
        public class salOvertimeFee : BaseEntity
    {
        /// <summary>
        /// A public parameterless constructor lets the mapper create instances before filling their
        /// columns.
        /// </summary>
        public salOvertimeFee()
        { }

        #region 成员变量

        /// <summary>
        /// The DBModule Table attribute names "ID" as the key column, but no lite.PK marks it, and
        /// nothing here assigns a value, so a new record keeps the empty Guid until a caller sets
        /// one.
        /// </summary>
        private System.Guid _ID;

        [lite.Column()]
        public System.Guid ID
        {
            get { return _ID; }
            set { _ID = value; }
        }
        private System.Guid _EmployeeID;

        [lite.Column()]
        public System.Guid EmployeeID
        {
            get { return _EmployeeID; }
            set { _EmployeeID = value; }
        }
        /// <summary>
        /// All the fee amounts, including the total, are stored as strings. overtimeFeeTotal is not
        /// worked out from the other fees here, so it holds whatever is assigned.
        /// </summary>
        private string _workDayOvertimeFee;

        [lite.Column()]
        public string workDayOvertimeFee
        {
            get { return _workDayOvertimeFee; }
            set { _workDayOvertimeFee = value; }
        }
        private string _weekDayOvertimeFee;

        [lite.Column()]
        public string weekDayOvertimeFee
        {
            get { return _weekDayOvertimeFee; }
            set { _weekDayOvertimeFee = value; }
        }
        private string _holidayOvertimeFee;

        [lite.Column()]
        public string holidayOvertimeFee
        {
            get { return _holidayOvertimeFee; }
            set { _holidayOvertimeFee = value; }
        }
        private string _dutyFee;

        [lite.Column()]
        public string dutyFee
        {
            get { return _dutyFee; }
            set { _dutyFee = value; }
        }
        private string _meetingsOvertimeFee;

        [lite.Column()]
        public string meetingsOvertimeFee
        {
            get { return _meetingsOvertimeFee; }
            set { _meetingsOvertimeFee = value; }
        }
        private string _overtimeFeeTotal;

        [lite.Column()]
        public string overtimeFeeTotal
        {
            get { return _overtimeFeeTotal; }
            set { _overtimeFeeTotal = value; }
        }
        /// <summary>
        /// The year and month are separate ints with no range check, so 0 or 13 for the month is
        /// accepted.
        /// </summary>
        private int _year;

        [lite.Column()]
        public int year
        {
            get { return _year; }
            set { _year = value; }
        }
        private int _month;

        [lite.Column()]
        public int month
        {
            get { return _month; }
            set { _month = value; }
        }
        private System.DateTime _AddTime;

        [lite.Column()]
        public System.DateTime AddTime
        {
            get { return _AddTime; }
            set { _AddTime = value; }
        }
        private System.Guid _AddUser;

        [lite.Column()]
        public System.Guid AddUser
        {
            get { return _AddUser; }
            set { _AddUser = value; }
        }
        private string _des;

        [lite.Column()]
        public string des
        {
            get { return _des; }
            set { _des = value; }
        }
        #endregion
    }
}
