/*
 * Holds one row of the salEmployeeSalaryResult table as plain get/set properties; the lite.Column
 * attributes map each property to a column, and the two table attributes bind the class to that
 * table with ID as the key column.
 */
using System;
using BRARORIA.DBModule;

namespace BRARORIA.EHR.Library
{
    /// <summary>
    /// 表salEmployeeSalaryResult的实体兑现。
    /// </summary>
    [Serializable]
    [lite.Table(Name="salEmployeeSalaryResult")]
    [Table("salEmployeeSalaryResult", "ID")]
    public class EmployeeSalaryResult : BaseEntity
    {
	
        /// <summary>
        /// YearMonth is free text; nothing here checks its format or ties it to BeginDate and
        /// EndDate.
        /// </summary>
        private  String _YearMonth;
        [lite.Column]
        public  String YearMonth
        {
            get { return _YearMonth; }
            set { _YearMonth = value; }
        }


        private  System.Guid _EmployeeID;
        [lite.Column]
        public  System.Guid EmployeeID
        {
            get { return _EmployeeID; }
            set { _EmployeeID = value; }
        }


        private  System.DateTime _BeginDate;
        [lite.Column]
        public  System.DateTime BeginDate
        {
            get { return _BeginDate; }
            set { _BeginDate = value; }
        }


        /// <summary>
        /// The key is never generated here, so it stays Guid.Empty until a caller assigns it.
        /// </summary>
        private  System.Guid _ID;
        [lite.Column]
        public  System.Guid ID
        {
            get { return _ID; }
            set { _ID = value; }
        }


        private  System.DateTime _CalDate;
        [lite.Column]
        public  System.DateTime CalDate
        {
            get { return _CalDate; }
            set { _CalDate = value; }
        }


        private  System.DateTime _EndDate;
        [lite.Column]
        public  System.DateTime EndDate
        {
            get { return _EndDate; }
            set { _EndDate = value; }
        }
    }
}
