/*
 * Holds one employee overtime bill read from the V_wkEmployeeOvertimeWorkBill view and exposes its
 * columns as CSLA managed properties. Two sets of ORM attributes map the class and its columns.
 * The static New, Get and Delete methods go through the CSLA data portal. Create only runs the
 * rules locally, while Fetch queries the view by ID over a pooled SQL connection and copies each
 * column into this instance. AddBusinessRules makes every string column required and caps its
 * length; Guid, date and decimal columns carry no rules.
 */
using System;
using Csla;
using Csla.Data;
using System.Data.SqlClient;
using BRARORIA.DBModule;
using OpenExpressApp.ORM;
using Csla.Validation;
using System.ComponentModel;

namespace BRARORIA.EHR.Library
{
    /// <summary>
    /// 员工加班单V_wkEmployeeOvertimeWorkBill(View)
    /// </summary>
    [TableAttribute("V_wkEmployeeOvertimeWorkBill", "ID")]
    [Serializable()]
	[lite.TableAttribute(Name = "V_wkEmployeeOvertimeWorkBill")]
	public class V_wkEmployeeOvertimeWorkBill : BaseEntity
    {
		#region Property

		/// <summary>
		/// Each property is registered once per type as a static PropertyInfo. The name string
		/// passed here is the name that the rules in AddBusinessRules refer to, so renaming a
		/// property means changing its string here and in the rules.
		/// </summary>
		private static Csla.PropertyInfo<Guid> IDProperty = RegisterProperty<Guid>(typeof(V_wkEmployeeOvertimeWorkBill), new Csla.PropertyInfo<Guid>("ID"));
        /// <summary>
        /// 单据ID
        /// </summary>
        [lite.PKAttribute]
        [DataObjectField(true, true)]
		[lite.ColumnAttribute]
		public Guid ID
		{
			// GetProperty reads the value from CSLA's field manager. A Guid that was never loaded
			// reads as Guid.Empty.
			get { return GetProperty<Guid>(IDProperty); }
            // SetProperty runs the property's rules, marks the object dirty and raises change
            // notification, unlike the LoadProperty calls used when fetching.
            set { SetProperty<Guid>(IDProperty, value); }
		}

		/// <summary>
		/// Required, and limited to 100 characters by AddBusinessRules.
		/// </summary>
		private static Csla.PropertyInfo<String> BillCodeProperty = RegisterProperty<String>(typeof(V_wkEmployeeOvertimeWorkBill), new Csla.PropertyInfo<String>("BillCode"));
        /// <summary>
        /// BillCode
        /// </summary>
		[lite.ColumnAttribute]
		public String BillCode
		{
			get { return GetProperty<String>(BillCodeProperty); }
            set { SetProperty<String>(BillCodeProperty, value); }
		}

		/// <summary>
		/// No rule checks this Guid, so Guid.Empty passes validation.
		/// </summary>
		private static Csla.PropertyInfo<Guid> BillTypeIDProperty = RegisterProperty<Guid>(typeof(V_wkEmployeeOvertimeWorkBill), new Csla.PropertyInfo<Guid>("BillTypeID"));
        /// <summary>
        /// 单据类型ID
        /// </summary>
		[lite.ColumnAttribute]
		public Guid BillTypeID
		{
			get { return GetProperty<Guid>(BillTypeIDProperty); }
            set { SetProperty<Guid>(BillTypeIDProperty, value); }
		}

		/// <summary>
		/// PhraseText, PhraseID and PhraseValue are loaded side by side from the view. Only the two
		/// strings are validated: up to 100 characters for the text and 50 for the value.
		/// </summary>
		private static Csla.PropertyInfo<String> PhraseTextProperty = RegisterProperty<String>(typeof(V_wkEmployeeOvertimeWorkBill), new Csla.PropertyInfo<String>("PhraseText"));
        /// <summary>
        /// PhraseText
        /// </summary>
		[lite.ColumnAttribute]
		public String PhraseText
		{
			get { return GetProperty<String>(PhraseTextProperty); }
            set { SetProperty<String>(PhraseTextProperty, value); }
		}

		private static Csla.PropertyInfo<Guid> PhraseIDProperty = RegisterProperty<Guid>(typeof(V_wkEmployeeOvertimeWorkBill), new Csla.PropertyInfo<Guid>("PhraseID"));
        /// <summary>
        /// PhraseID
        /// </summary>
		[lite.ColumnAttribute]
		public Guid PhraseID
		{
			get { return GetProperty<Guid>(PhraseIDProperty); }
            set { SetProperty<Guid>(PhraseIDProperty, value); }
		}

		private static Csla.PropertyInfo<String> PhraseValueProperty = RegisterProperty<String>(typeof(V_wkEmployeeOvertimeWorkBill), new Csla.PropertyInfo<String>("PhraseValue"));
        /// <summary>
        /// PhraseValue
        /// </summary>
		[lite.ColumnAttribute]
		public String PhraseValue
		{
			get { return GetProperty<String>(PhraseValueProperty); }
            set { SetProperty<String>(PhraseValueProperty, value); }
		}

		/// <summary>
		/// Has the same summary as AddUserId below, but it maps to its own column and is loaded
		/// separately.
		/// </summary>
		private static Csla.PropertyInfo<Guid> proposerIDProperty = RegisterProperty<Guid>(typeof(V_wkEmployeeOvertimeWorkBill), new Csla.PropertyInfo<Guid>("proposerID"));
        /// <summary>
        /// 申请人ID
        /// </summary>
		[lite.ColumnAttribute]
		public Guid proposerID
		{
			get { return GetProperty<Guid>(proposerIDProperty); }
            set { SetProperty<Guid>(proposerIDProperty, value); }
		}

		/// <summary>
		/// Required, and at most 20 characters.
		/// </summary>
		private static Csla.PropertyInfo<String> proposerProperty = RegisterProperty<String>(typeof(V_wkEmployeeOvertimeWorkBill), new Csla.PropertyInfo<String>("proposer"));
        /// <summary>
        /// 申请人姓名
        /// </summary>
		[lite.ColumnAttribute]
		public String proposer
		{
			get { return GetProperty<String>(proposerProperty); }
            set { SetProperty<String>(proposerProperty, value); }
		}

		/// <summary>
		/// Required, and at most 20 characters, the same cap as proposer.
		/// </summary>
		private static Csla.PropertyInfo<String> EmployeeCodeProperty = RegisterProperty<String>(typeof(V_wkEmployeeOvertimeWorkBill), new Csla.PropertyInfo<String>("EmployeeCode"));
        /// <summary>
        /// 工号
        /// </summary>
		[lite.ColumnAttribute]
		public String EmployeeCode
		{
			get { return GetProperty<String>(EmployeeCodeProperty); }
            set { SetProperty<String>(EmployeeCodeProperty, value); }
		}

		/// <summary>
		/// DeptName and PostName are each required and capped at 50 characters.
		/// </summary>
		private static Csla.PropertyInfo<String> DeptNameProperty = RegisterProperty<String>(typeof(V_wkEmployeeOvertimeWorkBill), new Csla.PropertyInfo<String>("DeptName"));
        /// <summary>
        /// 部门名称
        /// </summary>
		[lite.ColumnAttribute]
		public String DeptName
		{
			get { return GetProperty<String>(DeptNameProperty); }
            set { SetProperty<String>(DeptNameProperty, value); }
		}

		private static Csla.PropertyInfo<String> PostNameProperty = RegisterProperty<String>(typeof(V_wkEmployeeOvertimeWorkBill), new Csla.PropertyInfo<String>("PostName"));
        /// <summary>
        /// 职位名称
        /// </summary>
		[lite.ColumnAttribute]
		public String PostName
		{
			get { return GetProperty<String>(PostNameProperty); }
            set { SetProperty<String>(PostNameProperty, value); }
		}

		/// <summary>
		/// The date is kept as a DateTime, while the time of day sits in the separate string
		/// BeginTime. Both are needed to place the start of the overtime.
		/// </summary>
		private static Csla.PropertyInfo<DateTime> BeginWorkDateProperty = RegisterProperty<DateTime>(typeof(V_wkEmployeeOvertimeWorkBill), new Csla.PropertyInfo<DateTime>("BeginWorkDate"));
        /// <summary>
        /// 开始加班日期
        /// </summary>
		[lite.ColumnAttribute]
		public DateTime BeginWorkDate
		{
			get { return GetProperty<DateTime>(BeginWorkDateProperty); }
            set { SetProperty<DateTime>(BeginWorkDateProperty, value); }
		}

		/// <summary>
		/// Held as text rather than a time value. Being required with a five-character cap is the
		/// only check made on its format.
		/// </summary>
		private static Csla.PropertyInfo<String> BeginTimeProperty = RegisterProperty<String>(typeof(V_wkEmployeeOvertimeWorkBill), new Csla.PropertyInfo<String>("BeginTime"));
        /// <summary>
        /// 加班开始时间
        /// </summary>
		[lite.ColumnAttribute]
		public String BeginTime
		{
			get { return GetProperty<String>(BeginTimeProperty); }
            set { SetProperty<String>(BeginTimeProperty, value); }
		}

		/// <summary>
		/// Pairs with the string EndTime in the same way that BeginWorkDate pairs with BeginTime.
		/// </summary>
		private static Csla.PropertyInfo<DateTime> EndWorkDateProperty = RegisterProperty<DateTime>(typeof(V_wkEmployeeOvertimeWorkBill), new Csla.PropertyInfo<DateTime>("EndWorkDate"));
        /// <summary>
        /// 结束加班日期
        /// </summary>
		[lite.ColumnAttribute]
		public DateTime EndWorkDate
		{
			get { return GetProperty<DateTime>(EndWorkDateProperty); }
            set { SetProperty<DateTime>(EndWorkDateProperty, value); }
		}

		/// <summary>
		/// Held as text, required, and at most five characters, like BeginTime.
		/// </summary>
		private static Csla.PropertyInfo<String> EndTimeProperty = RegisterProperty<String>(typeof(V_wkEmployeeOvertimeWorkBill), new Csla.PropertyInfo<String>("EndTime"));
        /// <summary>
        /// 加班结束时间
        /// </summary>
		[lite.ColumnAttribute]
		public String EndTime
		{
			get { return GetProperty<String>(EndTimeProperty); }
            set { SetProperty<String>(EndTimeProperty, value); }
		}

		/// <summary>
		/// Decimal hours read from the view. Nothing in this class derives it from the begin and
		/// end values or checks it against them.
		/// </summary>
		private static Csla.PropertyInfo<Decimal> TimeLengthProperty = RegisterProperty<Decimal>(typeof(V_wkEmployeeOvertimeWorkBill), new Csla.PropertyInfo<Decimal>("TimeLength"));
        /// <summary>
        /// 加班时长（小时）
        /// </summary>
		[lite.ColumnAttribute]
		public Decimal TimeLength
		{
			get { return GetProperty<Decimal>(TimeLengthProperty); }
            set { SetProperty<Decimal>(TimeLengthProperty, value); }
		}

		/// <summary>
		/// A DateTime that is never loaded stays at DateTime.MinValue. No rule checks it.
		/// </summary>
		private static Csla.PropertyInfo<DateTime> AddTimeProperty = RegisterProperty<DateTime>(typeof(V_wkEmployeeOvertimeWorkBill), new Csla.PropertyInfo<DateTime>("AddTime"));
        /// <summary>
        /// 申请时间
        /// </summary>
		[lite.ColumnAttribute]
		public DateTime AddTime
		{
			get { return GetProperty<DateTime>(AddTimeProperty); }
            set { SetProperty<DateTime>(AddTimeProperty, value); }
		}

		/// <summary>
		/// Like AddTime, this is read as stored and is not validated.
		/// </summary>
		private static Csla.PropertyInfo<DateTime> EditDateProperty = RegisterProperty<DateTime>(typeof(V_wkEmployeeOvertimeWorkBill), new Csla.PropertyInfo<DateTime>("EditDate"));
        /// <summary>
        /// 修改时间
        /// </summary>
		[lite.ColumnAttribute]
		public DateTime EditDate
		{
			get { return GetProperty<DateTime>(EditDateProperty); }
            set { SetProperty<DateTime>(EditDateProperty, value); }
		}

		/// <summary>
		/// Required like the other strings, so an empty remark makes the object invalid. Its cap of
		/// 2000 characters is the largest here.
		/// </summary>
		private static Csla.PropertyInfo<String> RemarkProperty = RegisterProperty<String>(typeof(V_wkEmployeeOvertimeWorkBill), new Csla.PropertyInfo<String>("Remark"));
        /// <summary>
        /// 备注
        /// </summary>
		[lite.ColumnAttribute]
		public String Remark
		{
			get { return GetProperty<String>(RemarkProperty); }
            set { SetProperty<String>(RemarkProperty, value); }
		}

		/// <summary>
		/// A separate column from proposerID even though both have the same summary.
		/// </summary>
		private static Csla.PropertyInfo<Guid> AddUserIdProperty = RegisterProperty<Guid>(typeof(V_wkEmployeeOvertimeWorkBill), new Csla.PropertyInfo<Guid>("AddUserId"));
        /// <summary>
        /// 申请人ID
        /// </summary>
		[lite.ColumnAttribute]
		public Guid AddUserId
		{
			get { return GetProperty<Guid>(AddUserIdProperty); }
            set { SetProperty<Guid>(AddUserIdProperty, value); }
		}

		/// <summary>
		/// Required, and at most 30 characters.
		/// </summary>
		private static Csla.PropertyInfo<String> AddUserNameProperty = RegisterProperty<String>(typeof(V_wkEmployeeOvertimeWorkBill), new Csla.PropertyInfo<String>("AddUserName"));
        /// <summary>
        /// 申请人姓名
        /// </summary>
		[lite.ColumnAttribute]
		public String AddUserName
		{
			get { return GetProperty<String>(AddUserNameProperty); }
            set { SetProperty<String>(AddUserNameProperty, value); }
		}

		/// <summary>
		/// EditWhoId and EditWhoName are loaded as a pair. Only the name is validated: required,
		/// with at most 30 characters.
		/// </summary>
		private static Csla.PropertyInfo<Guid> EditWhoIdProperty = RegisterProperty<Guid>(typeof(V_wkEmployeeOvertimeWorkBill), new Csla.PropertyInfo<Guid>("EditWhoId"));
        /// <summary>
        /// 修改人ID
        /// </summary>
		[lite.ColumnAttribute]
		public Guid EditWhoId
		{
			get { return GetProperty<Guid>(EditWhoIdProperty); }
            set { SetProperty<Guid>(EditWhoIdProperty, value); }
		}

		private static Csla.PropertyInfo<String> EditWhoNameProperty = RegisterProperty<String>(typeof(V_wkEmployeeOvertimeWorkBill), new Csla.PropertyInfo<String>("EditWhoName"));
        /// <summary>
        /// 修改人姓名
        /// </summary>
		[lite.ColumnAttribute]
		public String EditWhoName
		{
			get { return GetProperty<String>(EditWhoNameProperty); }
            set { SetProperty<String>(EditWhoNameProperty, value); }
		}

		/// <summary>
		/// A Guid column of its own, distinct from AddUserId. It is loaded from the view and is not
		/// validated.
		/// </summary>
		private static Csla.PropertyInfo<Guid> AddUserProperty = RegisterProperty<Guid>(typeof(V_wkEmployeeOvertimeWorkBill), new Csla.PropertyInfo<Guid>("AddUser"));
        /// <summary>
        /// AddUser
        /// </summary>
		[lite.ColumnAttribute]
		public Guid AddUser
		{
			get { return GetProperty<Guid>(AddUserProperty); }
            set { SetProperty<Guid>(AddUserProperty, value); }
		}

		#endregion

		#region Validation Rules


		/// <summary>
		/// Pairs a StringRequired rule with a StringMaxLength rule for each string column.
		/// StringRequired fails on null or empty text, and the length cap counts characters. A
		/// rule's property name must match the registered PropertyInfo name for the rule to attach.
		/// </summary>
		protected override void AddBusinessRules()
		{
			// Each property takes the required rule first and then the length rule, so a missing
			// value and an over-long value are reported as separate broken rules.
			ValidationRules.AddRule(CommonRules.StringRequired, "BillCode");
			ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("BillCode", 100));

			ValidationRules.AddRule(CommonRules.StringRequired, "PhraseText");
			ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("PhraseText", 100));

			ValidationRules.AddRule(CommonRules.StringRequired, "PhraseValue");
			ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("PhraseValue", 50));

			ValidationRules.AddRule(CommonRules.StringRequired, "proposer");
			ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("proposer", 20));

			ValidationRules.AddRule(CommonRules.StringRequired, "EmployeeCode");
			ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("EmployeeCode", 20));

			ValidationRules.AddRule(CommonRules.StringRequired, "DeptName");
			ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("DeptName", 50));

			ValidationRules.AddRule(CommonRules.StringRequired, "PostName");
			ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("PostName", 50));

			// The time strings take the tightest caps in the class, five characters each.
			ValidationRules.AddRule(CommonRules.StringRequired, "BeginTime");
			ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("BeginTime", 5));

			ValidationRules.AddRule(CommonRules.StringRequired, "EndTime");
			ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("EndTime", 5));

			ValidationRules.AddRule(CommonRules.StringRequired, "Remark");
			ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("Remark", 2000));

			ValidationRules.AddRule(CommonRules.StringRequired, "AddUserName");
			ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("AddUserName", 30));

			ValidationRules.AddRule(CommonRules.StringRequired, "EditWhoName");
			ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("EditWhoName", 30));
		}

        #endregion

        #region Factory Methods

        /// <summary>
        /// A public parameterless constructor, available to the data portal and to the ORM's
        /// Select, which builds instances of this type.
        /// </summary>
        public V_wkEmployeeOvertimeWorkBill()
		{ }

        /// <summary>
        /// 创建
        /// </summary>
		public static V_wkEmployeeOvertimeWorkBill New()
		{
            // Goes to DataPortal_Create, which is marked RunLocal and so runs where it is called.
            return DataPortal.Create<V_wkEmployeeOvertimeWorkBill>();
		}

        /// <summary>
        /// 获取
        /// </summary>
        /// <param name="ID">单据ID</param>
        public static V_wkEmployeeOvertimeWorkBill Get(Guid ID)
		{
            // Wraps the ID in a criteria object for the data portal, which selects the fetch
            // routine from that criteria.
            return DataPortal.Fetch<V_wkEmployeeOvertimeWorkBill>(new Csla.SingleLazyCriteria<V_wkEmployeeOvertimeWorkBill,Guid>(ID, false));
		}

        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="ID">单据ID</param>
        public static void Delete(Guid ID)
		{
            // Passes the raw Guid to the data portal as the delete criteria.
            DataPortal.Delete<V_wkEmployeeOvertimeWorkBill>(ID);
        }
        #endregion

        #region DataAccess



        #region Create
        /// <summary>
        /// RunLocal keeps creation on the calling side, because creating the object needs no
        /// database work.
        /// </summary>
        [RunLocal]
        protected override void DataPortal_Create()
		{
			// Runs all rules at once, so a new object reports broken rules for any required string
			// that starts out empty, before any setter has been called.
			ValidationRules.CheckRules();
		}


        #endregion


        #region Fetch
        /// <summary>
        /// 加载
        /// </summary>
        /// <param name="ID">单据ID</param>
        private void DataPortal_Fetch(Guid ID)
        {
            // Takes the connection named "ConnString" from CSLA's ConnectionManager, which shares
            // one connection per context. The using block releases this use of it when the fetch
            // ends.
            using (var mgr = ConnectionManager<SqlConnection>.GetManager("ConnString"))
            {
                var db = DbFactory.Instance.GetDb(mgr.Connection);

                // Builds a query whose only filter is an equality match on the ID column.
                var query = db.Query();
                query.Constrain("ID").Equal(ID);

                // The ORM returns rows as new instances of this class. Only the first match is
                // used, so a row with this ID must exist in the view.
                var value = db.Select<V_wkEmployeeOvertimeWorkBill>(query)[0];

                // LoadProperty copies each column without running rules or marking the object
                // dirty, so a fetched bill starts out clean. Using SetProperty here would do both.
                LoadProperty<Guid>(IDProperty, value.ID);
                LoadProperty<String>(BillCodeProperty, value.BillCode);
                LoadProperty<Guid>(BillTypeIDProperty, value.BillTypeID);
                LoadProperty<String>(PhraseTextProperty, value.PhraseText);
                LoadProperty<Guid>(PhraseIDProperty, value.PhraseID);
                LoadProperty<String>(PhraseValueProperty, value.PhraseValue);
                LoadProperty<Guid>(proposerIDProperty, value.proposerID);
                LoadProperty<String>(proposerProperty, value.proposer);
                LoadProperty<String>(EmployeeCodeProperty, value.EmployeeCode);
                LoadProperty<String>(DeptNameProperty, value.DeptName);
                LoadProperty<String>(PostNameProperty, value.PostName);
                LoadProperty<DateTime>(BeginWorkDateProperty, value.BeginWorkDate);
                LoadProperty<String>(BeginTimeProperty, value.BeginTime);
                LoadProperty<DateTime>(EndWorkDateProperty, value.EndWorkDate);
                LoadProperty<String>(EndTimeProperty, value.EndTime);
                LoadProperty<Decimal>(TimeLengthProperty, value.TimeLength);
                LoadProperty<DateTime>(AddTimeProperty, value.AddTime);
                LoadProperty<DateTime>(EditDateProperty, value.EditDate);
                LoadProperty<String>(RemarkProperty, value.Remark);
                LoadProperty<Guid>(AddUserIdProperty, value.AddUserId);
                LoadProperty<String>(AddUserNameProperty, value.AddUserName);
                LoadProperty<Guid>(EditWhoIdProperty, value.EditWhoId);
                LoadProperty<String>(EditWhoNameProperty, value.EditWhoName);
                // Every registered property is copied. A new property needs its own LoadProperty
                // line here or it will stay at its default after a fetch.
                LoadProperty<Guid>(AddUserProperty, value.AddUser);
            }
        }

        /// <summary>
        /// Runs the delete inside a TransactionScope, so its database work commits or rolls back as
        /// a single unit.
        /// </summary>
        [Transactional(TransactionalTypes.TransactionScope)]
        protected override void DataPortal_DeleteSelf()
        {
            DataPortal_Delete(IDProperty);
        }

        #endregion

        #endregion
    }
}
