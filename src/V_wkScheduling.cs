/*
 * Wraps one row of V_wkScheduling, keyed by ID, as a CSLA business object with eighteen managed
 * properties; EmployeeID, DeptID and WorkTimeID are ordinary columns beside the key. New goes
 * through the data portal to DataPortal_Create, which runs locally and only checks rules.
 * DataPortal_Fetch finds the row whose ID equals the requested key with the lite query API and
 * copies each column in with LoadProperty. Every text column has both a required rule and a length
 * cap; Guid and DateTime columns have none.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.ComponentModel;

using Csla;
using Csla.Data;
using Csla.Serialization;
using Csla.Serialization.Mobile;

using lite;
using OpenExpressApp.ORM;
using Csla.Validation;
using BRARORIA.DBModule;

namespace BRARORIA.EHR.Library
{
    /// <summary>
    ///  (V_wkScheduling)
    /// </summary>
    [Serializable]
    [lite.Table(Name = "V_wkScheduling")]
    [BRARORIA.DBModule.TableAttribute("V_wkScheduling","ID")] 
    public class V_wkScheduling : BaseEntity
    {
        #region Business Properties

        /// <summary>
        /// The registered name strings must match the public property names exactly, since the
        /// rules and change notifications find properties by these strings.
        /// </summary>
        private static PropertyInfo<Guid> IDProperty = RegisterProperty<Guid>(typeof(V_wkScheduling), new PropertyInfo<Guid>("ID"));
        private static PropertyInfo<Guid> EmployeeIDProperty = RegisterProperty<Guid>(typeof(V_wkScheduling), new PropertyInfo<Guid>("EmployeeID"));
        private static PropertyInfo<string> EmpNameProperty = RegisterProperty<string>(typeof(V_wkScheduling), new PropertyInfo<string>("EmpName"));
        private static PropertyInfo<string> EmployeeCodeProperty = RegisterProperty<string>(typeof(V_wkScheduling), new PropertyInfo<string>("EmployeeCode"));
        private static PropertyInfo<Guid> DeptIDProperty = RegisterProperty<Guid>(typeof(V_wkScheduling), new PropertyInfo<Guid>("DeptID"));
        private static PropertyInfo<string> DeptNameProperty = RegisterProperty<string>(typeof(V_wkScheduling), new PropertyInfo<string>("DeptName"));
        private static PropertyInfo<string> DeptPathProperty = RegisterProperty<string>(typeof(V_wkScheduling), new PropertyInfo<string>("DeptPath"));
        private static PropertyInfo<string> PostNameProperty = RegisterProperty<string>(typeof(V_wkScheduling), new PropertyInfo<string>("PostName"));
        private static PropertyInfo<Guid> WorkTimeIDProperty = RegisterProperty<Guid>(typeof(V_wkScheduling), new PropertyInfo<Guid>("WorkTimeID"));
        /// <summary>
        /// Spelled WokrTimeName in the PropertyInfo, the property, the fetch and the rule strings;
        /// renaming any one alone detaches it from the others.
        /// </summary>
        private static PropertyInfo<string> WokrTimeNameProperty = RegisterProperty<string>(typeof(V_wkScheduling), new PropertyInfo<string>("WokrTimeName"));
        /// <summary>
        /// WorkDate is held as text, not DateTime, so validation only checks that it is present and
        /// at most 100 characters; no date format is enforced here.
        /// </summary>
        private static PropertyInfo<string> WorkDateProperty = RegisterProperty<string>(typeof(V_wkScheduling), new PropertyInfo<string>("WorkDate"));
        /// <summary>
        /// AddTime and EditDate are non-nullable DateTime values, so an unset one reads as
        /// DateTime.MinValue rather than null.
        /// </summary>
        private static PropertyInfo<DateTime> AddTimeProperty = RegisterProperty<DateTime>(typeof(V_wkScheduling), new PropertyInfo<DateTime>("AddTime"));
        private static PropertyInfo<Guid> AddUserIdProperty = RegisterProperty<Guid>(typeof(V_wkScheduling), new PropertyInfo<Guid>("AddUserId"));
        private static PropertyInfo<string> AddUserNameProperty = RegisterProperty<string>(typeof(V_wkScheduling), new PropertyInfo<string>("AddUserName"));
        private static PropertyInfo<Guid> EditWhoIdProperty = RegisterProperty<Guid>(typeof(V_wkScheduling), new PropertyInfo<Guid>("EditWhoId"));
        private static PropertyInfo<string> EditWhoNameProperty = RegisterProperty<string>(typeof(V_wkScheduling), new PropertyInfo<string>("EditWhoName"));
        private static PropertyInfo<DateTime> EditDateProperty = RegisterProperty<DateTime>(typeof(V_wkScheduling), new PropertyInfo<DateTime>("EditDate"));
        private static PropertyInfo<Guid> AddUserProperty = RegisterProperty<Guid>(typeof(V_wkScheduling), new PropertyInfo<Guid>("AddUser"));

		/// <summary>
		/// ID, not EmployeeID, is the primary key here: DataObjectField marks it as key and
		/// identity for data-binding tools, and lite.PK marks it for the mapper.
		/// </summary>
		[System.ComponentModel.DataObjectField(true, true)]
		[lite.Column]
		[lite.PK]  
		public Guid ID
		{
			// As with every property here, SetProperty records a changed value, marks the object
			// dirty and reruns only this property's rules, while GetProperty returns the stored
			// value.
			get { return GetProperty<Guid>(IDProperty);}
			set { SetProperty<Guid>(IDProperty, value);} 
		}

		[lite.Column] 
		public Guid EmployeeID
		{
			get { return GetProperty<Guid>(EmployeeIDProperty);}
			set { SetProperty<Guid>(EmployeeIDProperty, value);} 
		}

		[lite.Column] 
		public string EmpName
		{
			get { return GetProperty<string>(EmpNameProperty);}
			set { SetProperty<string>(EmpNameProperty, value);} 
		}

		[lite.Column] 
		public string EmployeeCode
		{
			get { return GetProperty<string>(EmployeeCodeProperty);}
			set { SetProperty<string>(EmployeeCodeProperty, value);} 
		}

		[lite.Column] 
		public Guid DeptID
		{
			get { return GetProperty<Guid>(DeptIDProperty);}
			set { SetProperty<Guid>(DeptIDProperty, value);} 
		}

		[lite.Column] 
		public string DeptName
		{
			get { return GetProperty<string>(DeptNameProperty);}
			set { SetProperty<string>(DeptNameProperty, value);} 
		}

		[lite.Column] 
		public string DeptPath
		{
			get { return GetProperty<string>(DeptPathProperty);}
			set { SetProperty<string>(DeptPathProperty, value);} 
		}

		[lite.Column] 
		public string PostName
		{
			get { return GetProperty<string>(PostNameProperty);}
			set { SetProperty<string>(PostNameProperty, value);} 
		}

		[lite.Column] 
		public Guid WorkTimeID
		{
			get { return GetProperty<Guid>(WorkTimeIDProperty);}
			set { SetProperty<Guid>(WorkTimeIDProperty, value);} 
		}

		[lite.Column] 
		public string WokrTimeName
		{
			get { return GetProperty<string>(WokrTimeNameProperty);}
			set { SetProperty<string>(WokrTimeNameProperty, value);} 
		}

		[lite.Column] 
		public string WorkDate
		{
			get { return GetProperty<string>(WorkDateProperty);}
			set { SetProperty<string>(WorkDateProperty, value);} 
		}

		[lite.Column] 
		public DateTime AddTime
		{
			get { return GetProperty<DateTime>(AddTimeProperty);}
			set { SetProperty<DateTime>(AddTimeProperty, value);} 
		}

		[lite.Column] 
		public Guid AddUserId
		{
			get { return GetProperty<Guid>(AddUserIdProperty);}
			set { SetProperty<Guid>(AddUserIdProperty, value);} 
		}

		[lite.Column] 
		public string AddUserName
		{
			get { return GetProperty<string>(AddUserNameProperty);}
			set { SetProperty<string>(AddUserNameProperty, value);} 
		}

		[lite.Column] 
		public Guid EditWhoId
		{
			get { return GetProperty<Guid>(EditWhoIdProperty);}
			set { SetProperty<Guid>(EditWhoIdProperty, value);} 
		}

		[lite.Column] 
		public string EditWhoName
		{
			get { return GetProperty<string>(EditWhoNameProperty);}
			set { SetProperty<string>(EditWhoNameProperty, value);} 
		}

		[lite.Column] 
		public DateTime EditDate
		{
			get { return GetProperty<DateTime>(EditDateProperty);}
			set { SetProperty<DateTime>(EditDateProperty, value);} 
		}

		[lite.Column] 
		public Guid AddUser
		{
			get { return GetProperty<Guid>(AddUserProperty);}
			set { SetProperty<Guid>(AddUserProperty, value);} 
        }

        #endregion
        #region 业务规则

        /// <summary>
        /// 业务规则
        /// </summary>
        protected override void AddBusinessRules()
        {
            // Each required rule breaks on null or empty text and each max-length rule on text
            // longer than its limit; a broken rule of either kind makes IsValid false.
            ValidationRules.AddRule(Csla.Validation.CommonRules.StringRequired, "EmpName");
            // EmpName is capped at 20 characters: a 20-character name passes, 21 breaks the rule.
            ValidationRules.AddRule(Csla.Validation.CommonRules.StringMaxLength, new Csla.Validation.CommonRules.MaxLengthRuleArgs("EmpName", 20));
            ValidationRules.AddRule(Csla.Validation.CommonRules.StringRequired, "EmployeeCode");
            ValidationRules.AddRule(Csla.Validation.CommonRules.StringMaxLength, new Csla.Validation.CommonRules.MaxLengthRuleArgs("EmployeeCode", 20));
            ValidationRules.AddRule(Csla.Validation.CommonRules.StringRequired, "DeptName");
            // DeptName and DeptPath are both capped at 50 characters.
            ValidationRules.AddRule(Csla.Validation.CommonRules.StringMaxLength, new Csla.Validation.CommonRules.MaxLengthRuleArgs("DeptName", 50));
            ValidationRules.AddRule(Csla.Validation.CommonRules.StringRequired, "DeptPath");
            ValidationRules.AddRule(Csla.Validation.CommonRules.StringMaxLength, new Csla.Validation.CommonRules.MaxLengthRuleArgs("DeptPath", 50));
            ValidationRules.AddRule(Csla.Validation.CommonRules.StringRequired, "PostName");
            ValidationRules.AddRule(Csla.Validation.CommonRules.StringMaxLength, new Csla.Validation.CommonRules.MaxLengthRuleArgs("PostName", 50));
            ValidationRules.AddRule(Csla.Validation.CommonRules.StringRequired, "WokrTimeName");
            ValidationRules.AddRule(Csla.Validation.CommonRules.StringMaxLength, new Csla.Validation.CommonRules.MaxLengthRuleArgs("WokrTimeName", 50));
            ValidationRules.AddRule(Csla.Validation.CommonRules.StringRequired, "WorkDate");
            // The 100-character cap is the widest in this class, applied to the text WorkDate.
            ValidationRules.AddRule(Csla.Validation.CommonRules.StringMaxLength, new Csla.Validation.CommonRules.MaxLengthRuleArgs("WorkDate", 100));
            ValidationRules.AddRule(Csla.Validation.CommonRules.StringRequired, "AddUserName");
            // AddUserName and EditWhoName are required, so a new object stays invalid until both
            // names are set, even before anyone has edited it.
            ValidationRules.AddRule(Csla.Validation.CommonRules.StringMaxLength, new Csla.Validation.CommonRules.MaxLengthRuleArgs("AddUserName", 30));
            ValidationRules.AddRule(Csla.Validation.CommonRules.StringRequired, "EditWhoName");
            ValidationRules.AddRule(Csla.Validation.CommonRules.StringMaxLength, new Csla.Validation.CommonRules.MaxLengthRuleArgs("EditWhoName", 30));
        }

        #endregion


    
    #region 构造函数

    public V_wkScheduling()
    {
    }

    #endregion

    #region 工厂方法

    /// <summary>
    /// 创建	 Csla对象
    /// </summary>
    /// <returns>V_wkScheduling</returns>
    public static V_wkScheduling New()
    {
        // Creation goes through the data portal so DataPortal_Create can check rules before the
        // caller receives the object.
        return DataPortal.Create<V_wkScheduling>();
    }

    /// <summary>
    /// 获取	 Csla对象
    /// </summary>
    /// <returns>V_wkScheduling</returns>
    public static V_wkScheduling Get(System.Guid ID)
    {
        // The lookup key is the row ID, not EmployeeID; each call returns a new instance read from
        // the database.
        return DataPortal.Fetch<V_wkScheduling>(new SingleLazyCriteria<V_wkScheduling, System.Guid>(ID, false));
    }

    /// <summary>
    /// 删除	Csla对象
    /// </summary>
    public static void Delete(System.Guid ID)
    {
        // Deletes by row ID without fetching the object first.
        DataPortal.Delete<V_wkScheduling>(ID);
    }

    #endregion

    #region 数据门户

    #region 创建

    /// <summary>
    /// 创建
    /// </summary>
    [RunLocal]
    protected override void DataPortal_Create()
    {
        // RunLocal keeps this on the calling side with no database access; CheckRules marks all
        // nine required text columns as broken until they are filled.
        ValidationRules.CheckRules();
    }

    #endregion

    #region 读取

    /// <summary>
    /// 获取	 Csla对象
    /// </summary>
    private void DataPortal_Fetch(System.Guid ID)
    {
        // ConnectionManager resolves the connection string named ConnString and reuses an already
        // open connection of that name; disposing releases this call's reference.
        using (var ctx = ConnectionManager<SqlConnection>.GetManager("ConnString")) 
        { 
            IDb db = DbFactory.Instance.GetDb(ctx.Connection);
		    IQuery q= db.Query();

		    // The constraint compares the ID column for equality, so only rows carrying that key
		    // are returned.
		    q.Constrain("ID").Equal(ID);

            // Only the first row is used; the key is expected to match at least one row.
            V_wkScheduling V_wkSchedulingDO = db.Select<V_wkScheduling>(q)[0];

            // LoadProperty writes straight into the field store without rules or dirty tracking,
            // so the fetched object starts unchanged; the order of these calls does not matter
            // because each sets a separate field.
            LoadProperty<Guid>(IDProperty, V_wkSchedulingDO.ID);
            LoadProperty<Guid>(EmployeeIDProperty, V_wkSchedulingDO.EmployeeID);
            LoadProperty<string>(EmpNameProperty, V_wkSchedulingDO.EmpName);
            LoadProperty<string>(EmployeeCodeProperty, V_wkSchedulingDO.EmployeeCode);
            LoadProperty<Guid>(DeptIDProperty, V_wkSchedulingDO.DeptID);
            LoadProperty<string>(DeptNameProperty, V_wkSchedulingDO.DeptName);
            LoadProperty<string>(DeptPathProperty, V_wkSchedulingDO.DeptPath);
            LoadProperty<string>(PostNameProperty, V_wkSchedulingDO.PostName);
            LoadProperty<Guid>(WorkTimeIDProperty, V_wkSchedulingDO.WorkTimeID);
            LoadProperty<string>(WokrTimeNameProperty, V_wkSchedulingDO.WokrTimeName);
            LoadProperty<string>(WorkDateProperty, V_wkSchedulingDO.WorkDate);
            LoadProperty<DateTime>(AddTimeProperty, V_wkSchedulingDO.AddTime);
            LoadProperty<Guid>(AddUserIdProperty, V_wkSchedulingDO.AddUserId);
            LoadProperty<string>(AddUserNameProperty, V_wkSchedulingDO.AddUserName);
            LoadProperty<Guid>(EditWhoIdProperty, V_wkSchedulingDO.EditWhoId);
            LoadProperty<string>(EditWhoNameProperty, V_wkSchedulingDO.EditWhoName);
            // DateTime values are copied as read; no conversion or time-zone handling happens
            // here.
            LoadProperty<DateTime>(EditDateProperty, V_wkSchedulingDO.EditDate);
            LoadProperty<Guid>(AddUserProperty, V_wkSchedulingDO.AddUser);
        } 
    }

    #endregion

    #region 删除

    /// <summary>
    /// 删除	 Csla对象
    /// </summary>
    [Transactional(TransactionalTypes.TransactionScope)]
    protected override void DataPortal_DeleteSelf()
    {
        // The TransactionScope attribute has the data portal wrap this deletion in a
        // System.Transactions scope, rolled back if an exception escapes.
        DataPortal_Delete(IDProperty);
    }

    #endregion
    #endregion
    }
}
