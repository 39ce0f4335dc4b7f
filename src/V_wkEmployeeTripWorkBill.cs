/*
 * Represents one row of the V_wkEmployeeTripWorkBill view, keyed by the ID column, as a CSLA
 * business object. Each column has a statically registered PropertyInfo, and the public properties
 * read and write through CSLA's field manager, so setting a value records the change and re-runs
 * any rules added in AddBusinessRules. The static New, Get and Delete methods send requests
 * through Csla.DataPortal, which calls back into DataPortal_Create, DataPortal_Fetch or the delete
 * handlers. Fetching runs a lite query over the connection named "ConnString" and copies every
 * column into the object with LoadProperty, which skips rules and change tracking.
 */
using System;
using System.Data.SqlClient;
using Csla;

namespace BRARORIA.EHR.Library
{

	/// <summary>
	/// 员工出差申请。
	/// </summary>
    [Serializable]
    [BRARORIA.DBModule.Table("V_wkEmployeeTripWorkBill", "ID")]
    [lite.Table(Name = "V_wkEmployeeTripWorkBill")]
	public class V_wkEmployeeTripWorkBill : BRARORIA.DBModule.BaseEntity
	{

		#region 业务方法

		/// <summary>
		/// Each PropertyInfo is registered once per type, and the string passed in is the name CSLA
		/// uses for the property. It must equal the public property name, because the validation
		/// rules below refer to properties by these same strings, for example "BillCode".
		/// </summary>
		private static PropertyInfo<Guid> IDProperty = RegisterProperty<Guid>(typeof(V_wkEmployeeTripWorkBill), new PropertyInfo<Guid>("ID"));
		private static PropertyInfo<String> BillCodeProperty = RegisterProperty<String>(typeof(V_wkEmployeeTripWorkBill), new PropertyInfo<String>("BillCode"));
		private static PropertyInfo<Guid> BillTypeIDProperty = RegisterProperty<Guid>(typeof(V_wkEmployeeTripWorkBill), new PropertyInfo<Guid>("BillTypeID"));
		private static PropertyInfo<String> PhraseTextProperty = RegisterProperty<String>(typeof(V_wkEmployeeTripWorkBill), new PropertyInfo<String>("PhraseText"));
		private static PropertyInfo<Guid> PhraseIDProperty = RegisterProperty<Guid>(typeof(V_wkEmployeeTripWorkBill), new PropertyInfo<Guid>("PhraseID"));
		private static PropertyInfo<String> PhraseValueProperty = RegisterProperty<String>(typeof(V_wkEmployeeTripWorkBill), new PropertyInfo<String>("PhraseValue"));
		private static PropertyInfo<Guid> proposerIDProperty = RegisterProperty<Guid>(typeof(V_wkEmployeeTripWorkBill), new PropertyInfo<Guid>("proposerID"));
		private static PropertyInfo<String> proposerProperty = RegisterProperty<String>(typeof(V_wkEmployeeTripWorkBill), new PropertyInfo<String>("proposer"));
		private static PropertyInfo<String> EmployeeCodeProperty = RegisterProperty<String>(typeof(V_wkEmployeeTripWorkBill), new PropertyInfo<String>("EmployeeCode"));
		private static PropertyInfo<String> DeptNameProperty = RegisterProperty<String>(typeof(V_wkEmployeeTripWorkBill), new PropertyInfo<String>("DeptName"));
		private static PropertyInfo<String> PostNameProperty = RegisterProperty<String>(typeof(V_wkEmployeeTripWorkBill), new PropertyInfo<String>("PostName"));
		private static PropertyInfo<DateTime> BeginWorkDateProperty = RegisterProperty<DateTime>(typeof(V_wkEmployeeTripWorkBill), new PropertyInfo<DateTime>("BeginWorkDate"));
		private static PropertyInfo<String> BeginTimeProperty = RegisterProperty<String>(typeof(V_wkEmployeeTripWorkBill), new PropertyInfo<String>("BeginTime"));
		private static PropertyInfo<DateTime> EndWorkDateProperty = RegisterProperty<DateTime>(typeof(V_wkEmployeeTripWorkBill), new PropertyInfo<DateTime>("EndWorkDate"));
		private static PropertyInfo<String> EndTimeProperty = RegisterProperty<String>(typeof(V_wkEmployeeTripWorkBill), new PropertyInfo<String>("EndTime"));
		private static PropertyInfo<decimal> TimeLengthProperty = RegisterProperty<decimal>(typeof(V_wkEmployeeTripWorkBill), new PropertyInfo<decimal>("TimeLength"));
		private static PropertyInfo<DateTime> AddTimeProperty = RegisterProperty<DateTime>(typeof(V_wkEmployeeTripWorkBill), new PropertyInfo<DateTime>("AddTime"));
		private static PropertyInfo<DateTime> EditDateProperty = RegisterProperty<DateTime>(typeof(V_wkEmployeeTripWorkBill), new PropertyInfo<DateTime>("EditDate"));
		private static PropertyInfo<Guid> AddUserIdProperty = RegisterProperty<Guid>(typeof(V_wkEmployeeTripWorkBill), new PropertyInfo<Guid>("AddUserId"));
		private static PropertyInfo<String> AddUserNameProperty = RegisterProperty<String>(typeof(V_wkEmployeeTripWorkBill), new PropertyInfo<String>("AddUserName"));
		private static PropertyInfo<Guid> EditWhoIdProperty = RegisterProperty<Guid>(typeof(V_wkEmployeeTripWorkBill), new PropertyInfo<Guid>("EditWhoId"));
		private static PropertyInfo<String> EditWhoNameProperty = RegisterProperty<String>(typeof(V_wkEmployeeTripWorkBill), new PropertyInfo<String>("EditWhoName"));
		private static PropertyInfo<Guid> AddUserProperty = RegisterProperty<Guid>(typeof(V_wkEmployeeTripWorkBill), new PropertyInfo<Guid>("AddUser"));

       /// <summary>
       /// DataObjectField(true, true) tells data-bound designers that ID is the primary key and an
       /// identity column. lite.PK marks it as the key column for the lite mapper, and
       /// DataPortal_Fetch filters on it.
       /// </summary>
       [System.ComponentModel.DataObjectField(true, true)]
       [lite.Column,lite.PK]
		public Guid ID
		{
			// GetProperty returns the value held in CSLA's field manager for this registered
			// property, which is whatever SetProperty or LoadProperty stored last.
			get { return GetProperty(IDProperty); }
			// SetProperty stores the value, marks the object dirty and re-checks the rules
			// attached to "ID". No rule is added for ID, so only change tracking applies.
			set { SetProperty(IDProperty, value); }
		}
       [lite.Column]
		public String BillCode
		{
			get { return GetProperty(BillCodeProperty); }
			set { SetProperty(BillCodeProperty, value); }
		}
       [lite.Column]
		public Guid BillTypeID
		{
			get { return GetProperty(BillTypeIDProperty); }
			set { SetProperty(BillTypeIDProperty, value); }
		}
       [lite.Column]
		public String PhraseText
		{
			get { return GetProperty(PhraseTextProperty); }
			set { SetProperty(PhraseTextProperty, value); }
		}
       [lite.Column]
		public Guid PhraseID
		{
			get { return GetProperty(PhraseIDProperty); }
			set { SetProperty(PhraseIDProperty, value); }
		}
       [lite.Column]
		public String PhraseValue
		{
			get { return GetProperty(PhraseValueProperty); }
			set { SetProperty(PhraseValueProperty, value); }
		}
       [lite.Column]
		public Guid proposerID
		{
			get { return GetProperty(proposerIDProperty); }
			set { SetProperty(proposerIDProperty, value); }
		}
       [lite.Column]
		public String proposer
		{
			get { return GetProperty(proposerProperty); }
			set { SetProperty(proposerProperty, value); }
		}
       [lite.Column]
		public String EmployeeCode
		{
			get { return GetProperty(EmployeeCodeProperty); }
			set { SetProperty(EmployeeCodeProperty, value); }
		}
       [lite.Column]
		public String DeptName
		{
			get { return GetProperty(DeptNameProperty); }
			set { SetProperty(DeptNameProperty, value); }
		}
       [lite.Column]
		public String PostName
		{
			get { return GetProperty(PostNameProperty); }
			set { SetProperty(PostNameProperty, value); }
		}
       [lite.Column]
		public DateTime BeginWorkDate
		{
			get { return GetProperty(BeginWorkDateProperty); }
			set { SetProperty(BeginWorkDateProperty, value); }
		}
       /// <summary>
       /// BeginTime is text, not a TimeSpan. AddBusinessRules requires it to be non-empty and at
       /// most 5 characters, so "09:30" passes while "09:30:00" (8 characters) breaks the rule.
       /// </summary>
       [lite.Column]
		public String BeginTime
		{
			get { return GetProperty(BeginTimeProperty); }
			set { SetProperty(BeginTimeProperty, value); }
		}
       [lite.Column]
		public DateTime EndWorkDate
		{
			get { return GetProperty(EndWorkDateProperty); }
			set { SetProperty(EndWorkDateProperty, value); }
		}
       [lite.Column]
		public String EndTime
		{
			get { return GetProperty(EndTimeProperty); }
			set { SetProperty(EndTimeProperty, value); }
		}
		/// <summary>
		/// 出差时长
		/// </summary>
       [lite.Column]
		public decimal TimeLength
		{
			// No validation rule covers TimeLength, so any decimal is accepted as set, including
			// zero or a negative value.
			get { return GetProperty(TimeLengthProperty); }
			set { SetProperty(TimeLengthProperty, value); }
		}
		/// <summary>
		/// 制单时间
		/// </summary>
       [lite.Column]
		public DateTime AddTime
		{
			get { return GetProperty(AddTimeProperty); }
			set { SetProperty(AddTimeProperty, value); }
		}
       [lite.Column]
		public DateTime EditDate
		{
			get { return GetProperty(EditDateProperty); }
			set { SetProperty(EditDateProperty, value); }
		}
		/// <summary>
		/// 制单人ID
		/// </summary>
       [lite.Column]
		public Guid AddUserId
		{
			get { return GetProperty(AddUserIdProperty); }
			set { SetProperty(AddUserIdProperty, value); }
		}
		/// <summary>
		/// 制单人名字
		/// </summary>
       [lite.Column]
		public String AddUserName
		{
			get { return GetProperty(AddUserNameProperty); }
			set { SetProperty(AddUserNameProperty, value); }
		}
		/// <summary>
		/// 修改人ID
		/// </summary>
       [lite.Column]
		public Guid EditWhoId
		{
			get { return GetProperty(EditWhoIdProperty); }
			set { SetProperty(EditWhoIdProperty, value); }
		}
		/// <summary>
		/// 修改人
		/// </summary>
       [lite.Column]
		public String EditWhoName
		{
			get { return GetProperty(EditWhoNameProperty); }
			set { SetProperty(EditWhoNameProperty, value); }
		}
       [lite.Column]
		public Guid AddUser
		{
			get { return GetProperty(AddUserProperty); }
			set { SetProperty(AddUserProperty, value); }
		}

		/// <summary>
		/// 验证规则
		/// </summary>
		protected override void AddBusinessRules()
		{		
			//单据编码。验证：不允许为空，限制长度不允许超过100

			ValidationRules.AddRule(Csla.Validation.CommonRules.StringRequired, "BillCode");
			// Each string column gets a pair of rules: StringRequired breaks when the text is
			// empty, and StringMaxLength breaks when its length exceeds the limit. A 101-character
			// BillCode passes the first rule but breaks the second. The Guid, DateTime and decimal
			// properties get no rules here.
			ValidationRules.AddRule(Csla.Validation.CommonRules.StringMaxLength, new Csla.Validation.CommonRules.MaxLengthRuleArgs("BillCode", 100));
			//PhraseText。验证：不允许为空，限制长度不允许超过100

			ValidationRules.AddRule(Csla.Validation.CommonRules.StringRequired, "PhraseText");
			ValidationRules.AddRule(Csla.Validation.CommonRules.StringMaxLength, new Csla.Validation.CommonRules.MaxLengthRuleArgs("PhraseText", 100));
			//PhraseValue。验证：不允许为空，限制长度不允许超过50

			ValidationRules.AddRule(Csla.Validation.CommonRules.StringRequired, "PhraseValue");
			ValidationRules.AddRule(Csla.Validation.CommonRules.StringMaxLength, new Csla.Validation.CommonRules.MaxLengthRuleArgs("PhraseValue", 50));
			//申请人。验证：不允许为空，限制长度不允许超过20

			ValidationRules.AddRule(Csla.Validation.CommonRules.StringRequired, "proposer");
			ValidationRules.AddRule(Csla.Validation.CommonRules.StringMaxLength, new Csla.Validation.CommonRules.MaxLengthRuleArgs("proposer", 20));
			//员工编码。验证：不允许为空，限制长度不允许超过20

			ValidationRules.AddRule(Csla.Validation.CommonRules.StringRequired, "EmployeeCode");
			ValidationRules.AddRule(Csla.Validation.CommonRules.StringMaxLength, new Csla.Validation.CommonRules.MaxLengthRuleArgs("EmployeeCode", 20));
			//部门。验证：不允许为空，限制长度不允许超过50

			ValidationRules.AddRule(Csla.Validation.CommonRules.StringRequired, "DeptName");
			ValidationRules.AddRule(Csla.Validation.CommonRules.StringMaxLength, new Csla.Validation.CommonRules.MaxLengthRuleArgs("DeptName", 50));
			//职位。验证：不允许为空，限制长度不允许超过50

			ValidationRules.AddRule(Csla.Validation.CommonRules.StringRequired, "PostName");
			ValidationRules.AddRule(Csla.Validation.CommonRules.StringMaxLength, new Csla.Validation.CommonRules.MaxLengthRuleArgs("PostName", 50));
			//出差开始时间。验证：不允许为空，限制长度不允许超过5

			ValidationRules.AddRule(Csla.Validation.CommonRules.StringRequired, "BeginTime");
			// Five characters fits an hour:minute text such as "18:00".
			ValidationRules.AddRule(Csla.Validation.CommonRules.StringMaxLength, new Csla.Validation.CommonRules.MaxLengthRuleArgs("BeginTime", 5));
			//出差结束时间。验证：不允许为空，限制长度不允许超过5

			ValidationRules.AddRule(Csla.Validation.CommonRules.StringRequired, "EndTime");
			ValidationRules.AddRule(Csla.Validation.CommonRules.StringMaxLength, new Csla.Validation.CommonRules.MaxLengthRuleArgs("EndTime", 5));
			//制单人名字。验证：不允许为空，限制长度不允许超过30

			ValidationRules.AddRule(Csla.Validation.CommonRules.StringRequired, "AddUserName");
			// AddUserName and EditWhoName share a 30-character limit. Both are required, so the
			// object stays invalid until the editor's name is also filled in.
			ValidationRules.AddRule(Csla.Validation.CommonRules.StringMaxLength, new Csla.Validation.CommonRules.MaxLengthRuleArgs("AddUserName", 30));
			//修改人。验证：不允许为空，限制长度不允许超过30

			ValidationRules.AddRule(Csla.Validation.CommonRules.StringRequired, "EditWhoName");
			ValidationRules.AddRule(Csla.Validation.CommonRules.StringMaxLength, new Csla.Validation.CommonRules.MaxLengthRuleArgs("EditWhoName", 30));
		}

		#endregion

		#region 构造函数

		/// <summary>
		/// Public parameterless constructor. Callers use the factory methods below, which go
		/// through the data portal instead.
		/// </summary>
		public V_wkEmployeeTripWorkBill() { }
		
		#endregion

		#region 工厂方法
		
		/// <summary>
		/// 创建 员工出差申请
		/// </summary>
		public static V_wkEmployeeTripWorkBill New()
		{
			// DataPortal.Create constructs the object and invokes DataPortal_Create. That method
			// is marked RunLocal, so it executes in the caller's process rather than on a remote
			// data portal server.
			return Csla.DataPortal.Create<V_wkEmployeeTripWorkBill>();
		} 

		/// <summary>
		/// 读取
		/// </summary>      
		public static V_wkEmployeeTripWorkBill Get(Guid ID)
		{
			// Wraps the ID in a criteria object and passes it to DataPortal.Fetch, which creates a
			// fresh instance and invokes the fetch handler on it. The returned object holds the
			// loaded row.
			return Csla.DataPortal.Fetch<V_wkEmployeeTripWorkBill>(new Csla.SingleLazyCriteria<V_wkEmployeeTripWorkBill, Guid>(ID, false));
        }
		#endregion

		#region 数据访问

		/// <summary>
		/// 删除
		/// </summary>
		public static void Delete(Guid ID)
		{
			 // Deletes by ID without loading the object first. DataPortal.Delete passes the Guid
			 // as criteria to the object's delete handler.
			 Csla.DataPortal.Delete<V_wkEmployeeTripWorkBill>(ID);
		}

		/// <summary>
		/// 【创建】中执行业务方法。
		/// </summary>
		[Csla.RunLocal]
		protected override void DataPortal_Create()
		{
			// Runs every rule on the new, empty object, so the broken rules are available to the
			// UI immediately. IsValid is false right after New() until required strings such as
			// BillCode and PhraseText are filled in.
			ValidationRules.CheckRules();
		}

        /// <summary>
        /// Can be private because the data portal finds fetch handlers by reflection.
        /// </summary>
        private void DataPortal_Fetch(Guid ID)
        {
            // GetManager returns a manager for the connection string named "ConnString". Nested
            // calls within the same context share one open connection, and disposing the manager
            // at the end of the using block releases it.
            using (var ctx = Csla.Data.ConnectionManager<SqlConnection>.GetManager("ConnString"))
            {
                // The lite database wrapper is built on the managed connection, so the query runs
                // on that same connection.
                lite.IDb db = OpenExpressApp.ORM.DbFactory.Instance.GetDb(ctx.Connection);
                lite.IQuery q = db.Query();
                // Filters to rows whose ID column equals the requested key.
                q.Constrain("ID").Equal(ID);

                // Only the first returned row is used. If no row matches, indexing the empty
                // result throws and the fetch fails, so an unknown ID produces an exception rather
                // than a blank object.
                var data = db.Select<V_wkEmployeeTripWorkBill>(q)[0];

                // LoadProperty writes straight into the field manager, skipping authorization
                // checks and rule runs and leaving the object unmarked as dirty. A freshly fetched
                // object therefore starts unchanged, and the order of these calls does not matter.
                LoadProperty<Guid>(IDProperty, data.ID);
                LoadProperty<String>(BillCodeProperty, data.BillCode);
                LoadProperty<Guid>(BillTypeIDProperty, data.BillTypeID);
                LoadProperty<String>(PhraseTextProperty, data.PhraseText);
                LoadProperty<Guid>(PhraseIDProperty, data.PhraseID);
                LoadProperty<String>(PhraseValueProperty, data.PhraseValue);
                LoadProperty<Guid>(proposerIDProperty, data.proposerID);
                LoadProperty<String>(proposerProperty, data.proposer);
                LoadProperty<String>(EmployeeCodeProperty, data.EmployeeCode);
                LoadProperty<String>(DeptNameProperty, data.DeptName);
                LoadProperty<String>(PostNameProperty, data.PostName);
                LoadProperty<DateTime>(BeginWorkDateProperty, data.BeginWorkDate);
                LoadProperty<String>(BeginTimeProperty, data.BeginTime);
                LoadProperty<DateTime>(EndWorkDateProperty, data.EndWorkDate);
                LoadProperty<String>(EndTimeProperty, data.EndTime);
                LoadProperty<decimal>(TimeLengthProperty, data.TimeLength);
                LoadProperty<DateTime>(AddTimeProperty, data.AddTime);
                LoadProperty<DateTime>(EditDateProperty, data.EditDate);
                LoadProperty<Guid>(AddUserIdProperty, data.AddUserId);
                LoadProperty<String>(AddUserNameProperty, data.AddUserName);
                LoadProperty<Guid>(EditWhoIdProperty, data.EditWhoId);
                LoadProperty<String>(EditWhoNameProperty, data.EditWhoName);
                // Every registered property is copied here. A column added to the class needs a
                // matching LoadProperty call, or it stays at its default value after Get.
                LoadProperty<Guid>(AddUserProperty, data.AddUser);
            }
        }

        /// <summary>
        /// 【删除】中执行业务方法。
        /// </summary>
        [Transactional(TransactionalTypes.TransactionScope)]
        protected override void DataPortal_DeleteSelf()
        {
            // Called when a loaded object is marked deleted and saved. The Transactional attribute
            // wraps the work in a TransactionScope, so the delete commits or rolls back as one
            // unit.
            DataPortal_Delete(IDProperty);
        }

		#endregion

	}

}
