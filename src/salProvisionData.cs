/*
 * A plain serializable entity for one row of the salProvisionData table: the product it belongs
 * to, an effective year, a category code, a condition in plain, expression and JSON forms, notes,
 * and who added the row and when. All properties are simple get/set wrappers over private fields
 * with no checks, so a null string or any year value is stored as given.
 */
using System;  


namespace BRARORIA.EHR.Library
{
	/// <summary>
	/// 存放基础数据
	/// </summary>
	[global::System.Serializable]
	[lite.Table(Name = "salProvisionData")]
	[BRARORIA.DBModule.Table("salProvisionData", "ID")]
	public class salProvisionData:BRARORIA.DBModule.BaseEntity
	{
		#region 构造函数

		public salProvisionData()
		{ 
		}

		#endregion

        #region 属性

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

        /// <summary>
        /// ProductName and ProdcutID are independent fields, and nothing here keeps the name in
        /// step with the ID.
        /// </summary>
        private string _ProductName;
        /// <summary>
        /// _ProductName
        /// </summary>
		[lite.Column]
        public string ProductName
        {
            get { return _ProductName; }
            set { _ProductName = value; }
        }

        private Guid _ProdcutID;
        /// <summary>
        /// _ProdcutID
        /// </summary>
		[lite.Column]
        public Guid ProdcutID
        {
            get { return _ProdcutID; }
            set { _ProdcutID = value; }
        }

        /// <summary>
        /// A plain int with no range check, so zero or negative years are accepted.
        /// </summary>
        private int _EffectYear;
        /// <summary>
        /// _EffectYear
        /// </summary>
		[lite.Column]
        public int EffectYear
        {
            get { return _EffectYear; }
            set { _EffectYear = value; }
        }

        /// <summary>
        /// Held as a string, so the codes listed in the summary are not enforced and any text can
        /// be stored.
        /// </summary>
        private string _Category;
        /// <summary>
        /// 类型：1:职级 2:部门 3:细分
        /// </summary>
		[lite.Column]
        public string Category
        {
            get { return _Category; }
            set { _Category = value; }
        }

        private string _Condition;
        /// <summary>
        /// _Condition
        /// </summary>
		[lite.Column]
        public string Condition
        {
            get { return _Condition; }
            set { _Condition = value; }
        }

        /// <summary>
        /// ConditionExp is kept separately from Condition, and setting one does not update the
        /// other.
        /// </summary>
        private string _ConditionExp;
        /// <summary>
        /// _ConditionExp
        /// </summary>
		[lite.Column]
        public string ConditionExp
        {
            get { return _ConditionExp; }
            set { _ConditionExp = value; }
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

        /// <summary>
        /// Stored as raw text; nothing here parses it or checks that it agrees with Condition and
        /// ConditionExp.
        /// </summary>
        private string _ConditionJson;
        /// <summary>
        /// 部门等各种数据
        /// </summary>
		[lite.Column]
        public string ConditionJson
        {
            get { return _ConditionJson; }
            set { _ConditionJson = value; }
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
