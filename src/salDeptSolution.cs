/*
 * A plain serializable entity for one row of the salDeptSolution table that links a department to
 * a salary solution and records who added the link, when it was added, and an integer flag. Every
 * property is a bare get/set over a private field with no validation or change tracking, so values
 * are stored exactly as they are set.
 */
using System;  


namespace BRARORIA.EHR.Library
{
	/// <summary>
	/// 部门和薪资方案对应表
	/// </summary>
	[global::System.Serializable]
	[BRARORIA.DBModule.Table("salDeptSolution", "ID")]
	[lite.Table(Name = "salDeptSolution")]
	public class salDeptSolution:BRARORIA.DBModule.BaseEntity
	{
		#region 构造函数

		/// <summary>
		/// Leaves every field at its type default, for example Flag at 0 and AddTime at
		/// DateTime.MinValue, so callers assign each value before the row is saved.
		/// </summary>
		public salDeptSolution()
		{ 
		}

		#endregion

        #region 属性

        private Guid _AddUser;
        /// <summary>
        /// _AddUser
        /// </summary>
		[lite.Column]
        public Guid AddUser
        {
            get { return _AddUser; }
            set { _AddUser = value; }
        }

        private Guid _SolutionID;
        /// <summary>
        /// 薪资方案，对应wkf_Solution的ID
        /// </summary>
		[lite.Column]
        public Guid SolutionID
        {
            get { return _SolutionID; }
            set { _SolutionID = value; }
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

        private DateTime _AddTime;
        /// <summary>
        /// _AddTime
        /// </summary>
		[lite.Column]
        public DateTime AddTime
        {
            get { return _AddTime; }
            set { _AddTime = value; }
        }

        private Guid _DeptID;
        /// <summary>
        /// 部门编号，对行hrO_Department的ID
        /// </summary>
		[lite.Column]
        public Guid DeptID
        {
            get { return _DeptID; }
            set { _DeptID = value; }
        }

        private int _Flag;
        /// <summary>
        /// 标记，默认为0,是根据排序做的标记
        /// </summary>
		[lite.Column]
        public int Flag
        {
            get { return _Flag; }
            set { _Flag = value; }
        }

		#endregion

    }
}
