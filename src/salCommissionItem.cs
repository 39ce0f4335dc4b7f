/*
 * Holds one salCommissionItem row as plain fields exposed through properties marked as lite
 * columns, with no validation rules, factory methods or data access of its own.
 */
using System;


using Csla;
using Csla.Validation;
using OpenExpressApp.ORM;
using OpenExpressApp.Utility.Validation;
using lite;
using BRARORIA.DBModule;

namespace BRARORIA.EHR.Library
{
    /// <summary>
    /// Both table attributes name the same table, and the DBModule attribute gives ID as its key
    /// column.
    /// </summary>
    [Serializable()]
    [lite.Table(Name = "salCommissionItem")]
    [BRARORIA.DBModule.Table("salCommissionItem", "ID")]
    public class salCommissionItem : BRARORIA.DBModule.BaseEntity
    {
        #region 字段名
        /// <summary>
        /// The accessors read and write these fields directly. They make none of the
        /// GetProperty/SetProperty calls the other entities here use, so assignments bypass that
        /// registered-property path.
        /// </summary>
        private Guid _ID;
        private Guid _EmployeeID;
        private int _Year;
        private int _Month;
        private string _ProjectItemDisplayName;
        private string _ProjectItemSource;
        private string _ProjectItemReson;
        private decimal _ProjectItemValue;
        private string _ProjectItemDes;
        private DateTime _AddTime;
        private Guid _AddUser;
        #endregion
        #region 构造函数
        /// <summary>
        /// Leaves every field at its default: Guid.Empty for the ids, 0 for Year, Month and
        /// ProjectItemValue, null for the strings and DateTime.MinValue for AddTime.
        /// </summary>
        public salCommissionItem()
        { }
        #endregion
        #region 属性

        [lite.Column]
        public System.Guid ID
        {
            get { return _ID; }
            set { _ID = value; }
        }
        [lite.Column]
        public System.Guid EmployeeID
        {
            get { return _EmployeeID; }
            set { _EmployeeID = value; }
        }
        /// <summary>
        /// Year and Month are separate ints with no range check in this class, so any value, such
        /// as a Month of 0, is stored as given.
        /// </summary>
        [lite.Column]
        public int Year
        {
            get { return _Year; }
            set { _Year = value; }
        }
        [lite.Column]
        public int Month
        {
            get { return _Month; }
            set { _Month = value; }
        }
        [lite.Column]
        public string ProjectItemDisplayName
        {
            get { return _ProjectItemDisplayName; }
            set { _ProjectItemDisplayName = value; }
        }
        [lite.Column]
        public string ProjectItemSource
        {
            get { return _ProjectItemSource; }
            set { _ProjectItemSource = value; }
        }
        [lite.Column]
        public string ProjectItemReson
        {
            get { return _ProjectItemReson; }
            set { _ProjectItemReson = value; }
        }
        [lite.Column]
        public decimal ProjectItemValue
        {
            get { return _ProjectItemValue; }
            set { _ProjectItemValue = value; }
        }
        [lite.Column]
        public string ProjectItemDes
        {
            get { return _ProjectItemDes; }
            set { _ProjectItemDes = value; }
        }
        [lite.Column]
        public System.DateTime AddTime
        {
            get { return _AddTime; }
            set { _AddTime = value; }
        }
        [lite.Column]
        public System.Guid AddUser
        {
            get { return _AddUser; }
            set { _AddUser = value; }
        }
        #endregion
    }
}
