/*
 * Holds one salSalarylErrorLog row: an error message, the class, method and module names it came
 * from, and when it happened. Each value is kept in a private field behind a [Column] property,
 * and the DBModule Table attribute names ID as the key column.
 */
namespace BRARORIA.EHR.Library
{
    using System;
    using BRARORIA.DBModule;
    using lite;

    [Serializable]
    [BRARORIA.DBModule.Table("salSalarylErrorLog", "ID")]
    [lite.Table(Name="salSalarylErrorLog")]
    public class salSalarylErrorLog : BaseEntity
    {
        /// <summary>
        /// Neither ID nor errDate is generated here. A caller that leaves them unset stores
        /// Guid.Empty and DateTime.MinValue, and the name and message strings stay null.
        /// </summary>
        private System.Guid _ID;
        private System.DateTime _errDate;
        private string _errMsg;
        private string _methodName;
        private string _moduleName;
        private string _className;

        public salSalarylErrorLog()
        {
        }

        [Column]
        public string className
        {
            get
            {
                return this._className;
            }
            set
            {
                this._className = value;
            }
        }

        [Column]
        public System.DateTime errDate
        {
            get
            {
                return this._errDate;
            }
            set
            {
                this._errDate = value;
            }
        }

        /// <summary>
        /// errMsg has no length limit or trimming in this class, so long messages pass through
        /// unchanged.
        /// </summary>
        [Column]
        public string errMsg
        {
            get
            {
                return this._errMsg;
            }
            set
            {
                this._errMsg = value;
            }
        }

        [Column]
        public System.Guid ID
        {
            get
            {
                return this._ID;
            }
            set
            {
                this._ID = value;
            }
        }

        [Column]
        public string methodName
        {
            get
            {
                return this._methodName;
            }
            set
            {
                this._methodName = value;
            }
        }

        [Column]
        public string moduleName
        {
            get
            {
                return this._moduleName;
            }
            set
            {
                this._moduleName = value;
            }
        }
    }
}
