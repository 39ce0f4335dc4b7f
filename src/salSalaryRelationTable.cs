/*
 * A plain serializable entity for one row of salSalaryRelationTable, describing a table or view
 * used by the salary survey: a name, the database object name, the column that holds the year and
 * month, notes, and who added the row and when. The fields are simple get/set wrappers with no
 * validation, so any string, including null, is stored unchanged.
 */
using System;  


namespace BRARORIA.EHR.Library
{
	/// <summary>
	/// 薪酬调查模块涉及到的表
	/// </summary>
	[global::System.Serializable]
	[BRARORIA.DBModule.Table("salSalaryRelationTable", "ID")]
	[lite.Table(Name = "salSalaryRelationTable")]
	public class salSalaryRelationTable:BRARORIA.DBModule.BaseEntity
	{
		#region 构造函数

		public salSalaryRelationTable()
		{ 
		}

		#endregion

        #region 属性

        private string _Name;
        /// <summary>
        /// 表名称
        /// </summary>
		[lite.Column]
        public string Name
        {
            get { return _Name; }
            set { _Name = value; }
        }

        /// <summary>
        /// Only the column name is stored here; the yyyyMM format in the summary describes the
        /// values in that column and is not checked by this class.
        /// </summary>
        private string _YearMonthField;
        /// <summary>
        /// 年月字段 采用yyyyMM 进行存放
        /// </summary>
		[lite.Column]
        public string YearMonthField
        {
            get { return _YearMonthField; }
            set { _YearMonthField = value; }
        }

        /// <summary>
        /// Name and TableName are separate strings, and nothing here derives one from the other.
        /// </summary>
        private string _TableName;
        /// <summary>
        /// 数据库表名或者视图名
        /// </summary>
		[lite.Column]
        public string TableName
        {
            get { return _TableName; }
            set { _TableName = value; }
        }

        private string _Notes;
        /// <summary>
        /// 备注
        /// </summary>
		[lite.Column]
        public string Notes
        {
            get { return _Notes; }
            set { _Notes = value; }
        }

        private DateTime _AddTime;
        /// <summary>
        /// 添加时间
        /// </summary>
		[lite.Column]
        public DateTime AddTime
        {
            get { return _AddTime; }
            set { _AddTime = value; }
        }

        private Guid _AddUser;
        /// <summary>
        /// 添加人
        /// </summary>
		[lite.Column]
        public Guid AddUser
        {
            get { return _AddUser; }
            set { _AddUser = value; }
        }

        private Guid _ID;
        /// <summary>
        /// _ID
        /// </summary>
		[lite.Column]
		public Guid ID
        {
            get { return _ID; }
            set { _ID = value; }
        }

		#endregion

    }
}
