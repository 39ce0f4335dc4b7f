/*
 * Holds one salSalarySolution row as a plain data object. Each property reads and writes a private
 * field and carries [Column], and the DBModule Table attribute names ID as the key column. It
 * stores a formula, a procedure name and a ValidDate-to-ExpireDate window exactly as given, with
 * no checks in any setter.
 */
namespace BRARORIA.EHR.Library
{
    using System;
    using BRARORIA.DBModule;
    using lite;

    [Serializable]
    [BRARORIA.DBModule.Table("salSalarySolution", "ID")]
    [lite.Table(Name="salSalarySolution")]
    public class salSalarySolution : BaseEntity
    {
        /// <summary>
        /// No field is initialised, so a fresh object has DateTime.MinValue for AddTime and both
        /// dates, Guid.Empty for ID and AddUser, and null for every string.
        /// </summary>
        private System.DateTime _AddTime;
        private System.Guid _AddUser;
        private string _Des;
        private string _Formula;
        private System.Guid _ID;
        /// <summary>
        /// ItemId is a string, unlike the Guid keys, so whatever text the caller passes is stored
        /// unchanged.
        /// </summary>
        private string _ItemId;
        private string _Name;
        private string _StoreProcedure;
        private System.DateTime _ValidDate;
        private System.DateTime _ExpireDate;

        public salSalarySolution()
        {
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

        /// <summary>
        /// Formula is held as plain text, and nothing in this class parses or evaluates it.
        /// </summary>
        [Column]
        public string Formula
        {
            get
            {
                return this._Formula;
            }
            set
            {
                this._Formula = value;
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
        public string ItemId
        {
            get
            {
                return this._ItemId;
            }
            set
            {
                this._ItemId = value;
            }
        }

        [Column]
        public string Name
        {
            get
            {
                return this._Name;
            }
            set
            {
                this._Name = value;
            }
        }

        /// <summary>
        /// Only the name is stored; nothing here checks that it refers to an existing procedure or
        /// calls it.
        /// </summary>
        [Column]
        public string StoreProcedure
        {
            get
            {
                return this._StoreProcedure;
            }
            set
            {
                this._StoreProcedure = value;
            }
        }

        /// <summary>
        /// ValidDate and ExpireDate are independent, so an ExpireDate earlier than ValidDate is
        /// accepted, as no setter compares the two.
        /// </summary>
        [Column]
        public DateTime ValidDate
        {
            get
            {
                return this._ValidDate;
            }
            set
            {
                this._ValidDate = value;
            }
        }
        [Column]
        public DateTime ExpireDate
        {
            get
            {
                return this._ExpireDate;
            }
            set
            {
                this._ExpireDate = value;
            }


        }
    }
}
