/*
 * Plain data holder for one row of the salSalaryFunction table. Each column has a private backing
 * field and a getter and setter with no logic, mapped by the lite ColumnAttribute. The table
 * attribute names ID as the key column. The Csla.Validation namespace is imported, but no rules
 * are declared here.
 */
using System;
using BRARORIA.DBModule;
using Csla.Validation;

namespace BRARORIA.EHR.Library
{
    /// <summary>
    /// 员工函数实体：salSalaryFunction
    /// </summary>
    [BRARORIA.DBModule.TableAttribute("salSalaryFunction", "ID")]
    [Serializable()]
    [lite.TableAttribute(Name = "salSalaryFunction")]
    public class salSalaryFunction : BRARORIA.DBModule.BaseEntity
    {
        #region Members
        /// <summary>
        /// 备注
        /// </summary>
        private string _Notes;

        /// <summary>
        /// 方法
        /// </summary>
        private string _Functions;

        /// <summary>
        /// 时间戳
        /// </summary>
        private DateTime _AddTime;

        /// <summary>
        /// 函数ID，数据库中是Guid类型
        /// </summary>
        private Guid _ID;

        /// <summary>
        /// Backs rsReturn. It has no summary, so its meaning rests on the column it maps to.
        /// </summary>
        private string _rsReturn;

        /// <summary>
        /// 申请人ID
        /// </summary>
        private Guid _AddUser;

        /// <summary>
        /// 函数名称
        /// </summary>
        private string _Name;
        #endregion
        #region Constructor
        /// <summary>
        /// A parameterless constructor, so the mapper can build instances. Every field starts at
        /// its type default: null strings, Guid.Empty and DateTime.MinValue.
        /// </summary>
        public salSalaryFunction()
        { }
        #endregion
        #region Public Properties
        /// <summary>
        /// 备注
        /// </summary>
        [lite.ColumnAttribute]
        public string Notes
        {
            get { return _Notes; }
            set { _Notes = value; }
        }

        /// <summary>
        /// 方法
        /// </summary>
        [lite.ColumnAttribute]
        public string Functions
        {
            get { return _Functions; }
            set { _Functions = value; }
        }

        /// <summary>
        /// 时间戳
        /// </summary>
        [lite.ColumnAttribute]
        public DateTime AddTime
        {
            get { return _AddTime; }
            set { _AddTime = value; }
        }

        /// <summary>
        /// 函数ID，数据库中是Guid类型
        /// </summary>
        [lite.ColumnAttribute]
        public Guid ID
        {
            // The key column named in the DBModule TableAttribute. It is never generated here, so
            // callers must set it before a row is inserted.
            get { return _ID; }
            set { _ID = value; }
        }

        [lite.ColumnAttribute]
        public string rsReturn
        {
            get { return _rsReturn; }
            set { _rsReturn = value; }
        }

        /// <summary>
        /// 申请人ID
        /// </summary>
        [lite.ColumnAttribute]
        public Guid AddUser
        {
            // Read and written as given, with no check that it refers to any user.
            get { return _AddUser; }
            set { _AddUser = value; }
        }

        /// <summary>
        /// 函数名称
        /// </summary>
        [lite.ColumnAttribute]
        public string Name
        {
            get { return _Name; }
            set { _Name = value; }
        }
        #endregion
    }
}
