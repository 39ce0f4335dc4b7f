/*
 * Holds one salBaseSalary row as a plain data object in which each public property wraps a private
 * field and carries a lite Column attribute. The DBModule Table attribute names the table and
 * makes ID its key. There are no managed properties, validation rules or data-portal methods, so
 * values are kept exactly as assigned.
 */
using System;
using lite;

namespace BRARORIA.EHR.Library
{
    [Serializable]
    [Table(Name = "salBaseSalary")]
    [BRARORIA.DBModule.Table("salBaseSalary", "ID")]
    public class salBaseSalary : BRARORIA.DBModule.BaseEntity
    {

        private System.Guid _EmployeeID;
        private DateTime _AddTime;
        /// <summary>
        /// The salary amounts are kept as strings, so no numeric format or range is enforced on
        /// them.
        /// </summary>
        private string _BaseSalary;
        private string _BaseSalaryHou;
        private System.Guid _ID;
        private System.Guid _AddUser;
        private DateTime _EffectDate;
        private DateTime _ExpireDate;
        /// <summary>
        /// CommissionCoff is the only decimal field, and it is 0 on a new object until set.
        /// </summary>
        private decimal _CommissionCoff;

        [Column]
        public System.Guid EmployeeID
        {
            get
            {
                return _EmployeeID;
            }
            set
            {
                _EmployeeID = value;
            }
        }
        [Column]
        public DateTime AddTime
        {
            get
            {
                return _AddTime;
            }
            set
            {
                _AddTime = value;
            }
        }
        [Column]
        public string BaseSalary
        {
            get
            {
                return _BaseSalary;
            }
            set
            {
                _BaseSalary = value;
            }
        }
        [Column]
        public string BaseSalaryHou
        {
            get
            {
                return _BaseSalaryHou;
            }
            set
            {
                _BaseSalaryHou = value;
            }
        }

        /// <summary>
        /// This property is backed by _PositiveBaseSalary, which is declared at the end of the
        /// class.
        /// </summary>
        [Column]
        public string PositiveBaseSalary { get {return _PositiveBaseSalary; } set { _PositiveBaseSalary = value; } }
        [Column]
        public System.Guid ID
        {
            get
            {
                return _ID;
            }
            set
            {
                _ID = value;
            }
        }
        [Column]
        public System.Guid AddUser
        {
            get
            {
                return _AddUser;
            }
            set
            {
                _AddUser = value;
            }
        }

        /// <summary>
        /// EffectDate and ExpireDate are never compared with each other, and both are
        /// DateTime.MinValue until set.
        /// </summary>
        [Column]
        public DateTime EffectDate
        {
            get
            {
                return _EffectDate;
            }
            set
            {
                _EffectDate = value;
            }
        }
        [Column]
        public DateTime ExpireDate
        {
            get
            {
                return _ExpireDate;
            }
            set
            {
                _ExpireDate = value;
            }
        }
        [Column]
        public decimal CommissionCoff
        {
            get
            {
                return _CommissionCoff;
            }
            set
            {
                _CommissionCoff = value;
            }
        }








        private string _PositiveBaseSalary;


    }

}
