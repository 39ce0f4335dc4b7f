/*
 * Defines a lite-mapped entity for the salLargeClassBonus table whose eight columns are plain
 * private fields behind get and set properties. Unlike the CSLA-style entities, it registers no
 * managed properties, defines no rules and has no data portal methods, so setting a value here
 * runs no validation or change notification.
 */
using System;
using BRARORIA.DBModule;
using lite;

namespace BRARORIA.EHR.Library
{
    [Serializable()]
    [BRARORIA.DBModule.TableAttribute("salLargeClassBonus", "ID")]
    [lite.TableAttribute(Name = "salLargeClassBonus")]
    public class salLargeClassBonus : BRARORIA.DBModule.BaseEntity
    {
        /// <summary>
        /// The backing fields hold column values directly, so a new instance starts with empty
        /// Guids, zero year and month, null des and largeClassBonus, and DateTime.MinValue.
        /// </summary>
        private Guid _ID;
        private Guid _EmployeeID;
        private string _largeClassBonus;
        private int _year;
        private int _month;
        private DateTime _AddTime;
        private Guid _AddUser;
        private string _des;

        public salLargeClassBonus()
        {
        }

        #region  BusinessProperties 
        /// <summary>
        /// ID carries only lite Column here and no PK attribute, while the table attribute above
        /// names ID as the key column.
        /// </summary>
        [lite.Column()]
        public Guid ID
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
        [lite.Column()]
        public Guid EmployeeID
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
        /// <summary>
        /// largeClassBonus is stored as text, so no numeric check happens on assignment.
        /// </summary>
        [lite.Column()]
        public string largeClassBonus
        {
            get
            {
                return _largeClassBonus;
            }
            set
            {
                _largeClassBonus = value;
            }
        }
        [lite.Column()]
        public int year
        {
            get
            {
                return _year;
            }
            set
            {
                _year = value;
            }
        }
        [lite.Column()]
        public int month
        {
            get
            {
                return _month;
            }
            set
            {
                _month = value;
            }
        }
        [lite.Column()]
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
        [lite.Column()]
        public Guid AddUser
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
        [lite.Column()]
        public string des
        {
            get
            {
                return _des;
            }
            set
            {
                _des = value;
            }
        }
        #endregion
    }
}
