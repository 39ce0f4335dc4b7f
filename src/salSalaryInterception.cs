/*
 * Holds one salSalaryInterception row as a plain data object. Each public property reads and
 * writes its own private field and is marked [Column]. The DBModule Table attribute names
 * InterceptionId next to the table name, as the other entity classes name their ID column. Unlike
 * the CSLA-style entities, values go straight into fields with no business rules, no change
 * tracking and no data access in this class.
 */
namespace BRARORIA.EHR.Library
{
    using System;
    using BRARORIA.DBModule;
    using lite;

    [Serializable]
    [lite.Table(Name="salSalaryInterception")]
    [BRARORIA.DBModule.Table("salSalaryInterception", "InterceptionId")]
    public class salSalaryInterception : BaseEntity
    {
        /// <summary>
        /// Until set, the Guid fields stay Guid.Empty, the ints 0, the strings null and _AddTime
        /// DateTime.MinValue, because no constructor or initializer assigns them.
        /// </summary>
        private System.Guid _InterceptionId;
        private System.Guid _EmployeeId;
        private int _year;
        private int _month;
        /// <summary>
        /// The sum is kept as text, so this class does no numeric parsing, range check or rounding
        /// on it.
        /// </summary>
        private string _InterceptionSum;
        private int _Flag;
        private string _Des;
        private System.Guid _AddUser;
        private System.DateTime _AddTime;

        public salSalaryInterception()
        {
        }

        [Column]
        public System.Guid AddUser
        {
            get
            {
                return this._AddUser;
            }
            set
            {
                this._AddUser = value;
            }
        }

        [Column]
        public System.DateTime AddTime
        {
            get
            {
                return this._AddTime;
            }
            set
            {
                this._AddTime = value;
            }
        }

        [Column]
        public System.Guid EmployeeId
        {
            get
            {
                return this._EmployeeId;
            }
            set
            {
                this._EmployeeId = value;
            }
        }

        [Column]
        public string Des
        {
            get
            {
                return this._Des;
            }
            set
            {
                this._Des = value;
            }
        }

        [Column]
        public int Flag
        {
            get
            {
                return this._Flag;
            }
            set
            {
                this._Flag = value;
            }
        }

        [Column]
        public string InterceptionSum
        {
            get
            {
                return this._InterceptionSum;
            }
            set
            {
                this._InterceptionSum = value;
            }
        }

        [Column]
        public System.Guid InterceptionId
        {
            get
            {
                return this._InterceptionId;
            }
            set
            {
                this._InterceptionId = value;
            }
        }

        /// <summary>
        /// Any int is accepted, for example 0 or 13, because neither month nor year has a range
        /// check here.
        /// </summary>
        [Column]
        public int month
        {
            get
            {
                return this._month;
            }
            set
            {
                this._month = value;
            }
        }

        [Column]
        public int year
        {
            get
            {
                return this._year;
            }
            set
            {
                this._year = value;
            }
        }
    }
}
