/*
 * Maps one row of the V_wkEmpMonthWorkResult database view onto a CSLA business object that holds
 * an employee's monthly attendance totals, with CName as the lookup key. Each value is registered
 * as a CSLA property, so setters go through SetProperty and fetch code goes through LoadProperty.
 * New builds an empty object on the client and checks its string rules at once. Get opens the
 * "ConnString" connection, queries the view by CName and copies the first matching row field by
 * field into the instance. Delete and DataPortal_DeleteSelf go through the data portal by the same
 * key.
 */
using Csla;
using Csla.Validation;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using lite;

namespace BRARORIA.EHR.Library
{
	//说明：
	//1，如果实体确定不需要可序列化，请去掉[Serializable]这个Attribute，请参考CSLA.Net的详细说明；
	//2，如果实体类型在同类父类类型相同时需要在列表中排序，请参考[SortedList]Attribute属性；
	//3，如果实体需要数据库关系映射，可以设置实体类型的[Table]属性（Attribute）；
	//4，如果实体是树形继承结构，可以参考[RelationType,MapInfo]属性（Attribute）。
	/// <summary>
	/// 人力组考勤统计视图
	/// </summary>
	[Serializable]
	[Table(Name = "V_wkEmpMonthWorkResult")]
    [BRARORIA.DBModule.Table("V_wkEmpMonthWorkResult", "CName")]
	public class V_wkEmpMonthWorkResult : BRARORIA.DBModule.BaseEntity
	{
		#region 属性集

		/// <summary>
		/// The name string given to PropertyInfo must equal the property name, because CSLA and the
		/// string-keyed rules in AddBusinessRules find the value through it. CName is the key for
		/// this view in three places: the PK and DataObjectField attributes, the DBModule Table
		/// attribute, and the Get/Delete factory methods. If two rows share a name,
		/// DataPortal_Fetch loads only the first row the query returns.
		/// </summary>
		private static PropertyInfo<string> CNameProperty = RegisterProperty<string>(typeof(V_wkEmpMonthWorkResult), new PropertyInfo<string>("CName"));
		/// <summary>
		/// 姓名
		/// </summary>
		[Column, PK, DataObjectField(true, true)]
		public string CName
		{
			get { return GetProperty<string>(CNameProperty); }
			// SetProperty marks the object dirty, raises change notification and reruns the rules
			// tied to "CName". DataPortal_Fetch uses LoadProperty for the same field so that
			// loading a row does none of this.
			set { SetProperty<string>(CNameProperty, value); }
		}
		/// <summary>
		/// ID is mapped as an ordinary column here and plays no part in lookups or deletes. Those
		/// go by CName.
		/// </summary>
		private static PropertyInfo<Guid> IDProperty = RegisterProperty<Guid>(typeof(V_wkEmpMonthWorkResult), new PropertyInfo<Guid>("ID"));
		/// <summary>
		/// ID
		/// </summary>
		[Column]
		public Guid ID
		{
			get { return GetProperty<Guid>(IDProperty); }
			set { SetProperty<Guid>(IDProperty, value); }
		}
		private static PropertyInfo<string> EmployeeCodeProperty = RegisterProperty<string>(typeof(V_wkEmpMonthWorkResult), new PropertyInfo<string>("EmployeeCode"));
		/// <summary>
		/// 工号
		/// </summary>
		[Column]
		public string EmployeeCode
		{
			get { return GetProperty<string>(EmployeeCodeProperty); }
			set { SetProperty<string>(EmployeeCodeProperty, value); }
		}
		private static PropertyInfo<Guid> DeptIDProperty = RegisterProperty<Guid>(typeof(V_wkEmpMonthWorkResult), new PropertyInfo<Guid>("DeptID"));
		/// <summary>
		/// DeptID
		/// </summary>
		[Column]
		public Guid DeptID
		{
			get { return GetProperty<Guid>(DeptIDProperty); }
			set { SetProperty<Guid>(DeptIDProperty, value); }
		}

		private static PropertyInfo<string> DeptNameProperty = RegisterProperty<string>(typeof(V_wkEmpMonthWorkResult), new PropertyInfo<string>("DeptName"));
		
		[Column]
		public string DeptName
		{
			get { return GetProperty<string>(DeptNameProperty); }
			set { SetProperty<string>(DeptNameProperty, value); }
		}
		private static PropertyInfo<string> PostNameProperty = RegisterProperty<string>(typeof(V_wkEmpMonthWorkResult), new PropertyInfo<string>("PostName"));
		/// <summary>
		/// PostName
		/// </summary>
		[Column]
		public string PostName
		{
			get { return GetProperty<string>(PostNameProperty); }
			set { SetProperty<string>(PostNameProperty, value); }
		}
		private static PropertyInfo<string> DeptPathProperty = RegisterProperty<string>(typeof(V_wkEmpMonthWorkResult), new PropertyInfo<string>("DeptPath"));
		/// <summary>
		/// DeptPath
		/// </summary>
		[Column]
		public string DeptPath
		{
			get { return GetProperty<string>(DeptPathProperty); }
			set { SetProperty<string>(DeptPathProperty, value); }
		}
		private static PropertyInfo<Guid> AddUserProperty = RegisterProperty<Guid>(typeof(V_wkEmpMonthWorkResult), new PropertyInfo<Guid>("AddUser"));
		/// <summary>
		/// AddUser
		/// </summary>
		[Column]
		public Guid AddUser
		{
			get { return GetProperty<Guid>(AddUserProperty); }
			set { SetProperty<Guid>(AddUserProperty, value); }
		}
		private static PropertyInfo<Guid> EmployeeIDProperty = RegisterProperty<Guid>(typeof(V_wkEmpMonthWorkResult), new PropertyInfo<Guid>("EmployeeID"));
		/// <summary>
		/// EmployeeID
		/// </summary>
		[Column]
		public Guid EmployeeID
		{
			get { return GetProperty<Guid>(EmployeeIDProperty); }
			set { SetProperty<Guid>(EmployeeIDProperty, value); }
		}
		/// <summary>
		/// YearMonth is kept as text rather than a date. AddBusinessRules requires it and caps it
		/// at 10 characters, so any format longer than that fails validation.
		/// </summary>
		private static PropertyInfo<string> YearMonthProperty = RegisterProperty<string>(typeof(V_wkEmpMonthWorkResult), new PropertyInfo<string>("YearMonth"));
		/// <summary>
		/// 年月
		/// </summary>
		[Column]
		public string YearMonth
		{
			get { return GetProperty<string>(YearMonthProperty); }
			set { SetProperty<string>(YearMonthProperty, value); }
		}
		/// <summary>
		/// LateTime and AdvancedTime are int, while every other counter in this class is decimal.
		/// The matching LoadProperty calls in DataPortal_Fetch use the same generic types, so
		/// changing the type of one field means changing its registration, its property and its
		/// load line together.
		/// </summary>
		private static PropertyInfo<int> LateTimeProperty = RegisterProperty<int>(typeof(V_wkEmpMonthWorkResult), new PropertyInfo<int>("LateTime"));
		/// <summary>
		/// 迟到次数
		/// </summary>
		[Column]
		public int LateTime
		{
			get { return GetProperty<int>(LateTimeProperty); }
			set { SetProperty<int>(LateTimeProperty, value); }
		}
		private static PropertyInfo<decimal> LeaveTimeProperty = RegisterProperty<decimal>(typeof(V_wkEmpMonthWorkResult), new PropertyInfo<decimal>("LeaveTime"));
		/// <summary>
		/// 早退次数
		/// </summary>
		[Column]
		public decimal LeaveTime
		{
			get { return GetProperty<decimal>(LeaveTimeProperty); }
			set { SetProperty<decimal>(LeaveTimeProperty, value); }
		}
		private static PropertyInfo<decimal> TiaoxiuTimeProperty = RegisterProperty<decimal>(typeof(V_wkEmpMonthWorkResult), new PropertyInfo<decimal>("TiaoxiuTime"));
		/// <summary>
		/// 调休
		/// </summary>
		[Column]
		public decimal TiaoxiuTime
		{
			get { return GetProperty<decimal>(TiaoxiuTimeProperty); }
			set { SetProperty<decimal>(TiaoxiuTimeProperty, value); }
		}
		private static PropertyInfo<decimal> BinJiaTimeProperty = RegisterProperty<decimal>(typeof(V_wkEmpMonthWorkResult), new PropertyInfo<decimal>("BinJiaTime"));
		
		[Column]
		public decimal BinJiaTime
		{
			get { return GetProperty<decimal>(BinJiaTimeProperty); }
			set { SetProperty<decimal>(BinJiaTimeProperty, value); }
		}
		private static PropertyInfo<decimal> ShiJiaTimeProperty = RegisterProperty<decimal>(typeof(V_wkEmpMonthWorkResult), new PropertyInfo<decimal>("ShiJiaTime"));
		/// <summary>
		/// 事假
		/// </summary>
		[Column]
		public decimal ShiJiaTime
		{
			get { return GetProperty<decimal>(ShiJiaTimeProperty); }
			set { SetProperty<decimal>(ShiJiaTimeProperty, value); }
		}
		private static PropertyInfo<decimal> NianJiaTimeProperty = RegisterProperty<decimal>(typeof(V_wkEmpMonthWorkResult), new PropertyInfo<decimal>("NianJiaTime"));
		/// <summary>
		/// 年假
		/// </summary>
		[Column]
		public decimal NianJiaTime
		{
			get { return GetProperty<decimal>(NianJiaTimeProperty); }
			set { SetProperty<decimal>(NianJiaTimeProperty, value); }
		}
		private static PropertyInfo<decimal> HunJiaTimeProperty = RegisterProperty<decimal>(typeof(V_wkEmpMonthWorkResult), new PropertyInfo<decimal>("HunJiaTime"));
		/// <summary>
		/// 婚假
		/// </summary>
		[Column]
		public decimal HunJiaTime
		{
			get { return GetProperty<decimal>(HunJiaTimeProperty); }
			set { SetProperty<decimal>(HunJiaTimeProperty, value); }
		}
		private static PropertyInfo<decimal> SangJiaTimeProperty = RegisterProperty<decimal>(typeof(V_wkEmpMonthWorkResult), new PropertyInfo<decimal>("SangJiaTime"));
		/// <summary>
		/// 丧假
		/// </summary>
		[Column]
		public decimal SangJiaTime
		{
			get { return GetProperty<decimal>(SangJiaTimeProperty); }
			set { SetProperty<decimal>(SangJiaTimeProperty, value); }
		}
		private static PropertyInfo<decimal> ChanJiaTimeProperty = RegisterProperty<decimal>(typeof(V_wkEmpMonthWorkResult), new PropertyInfo<decimal>("ChanJiaTime"));
		/// <summary>
		/// 产假
		/// </summary>
		[Column]
		public decimal ChanJiaTime
		{
			get { return GetProperty<decimal>(ChanJiaTimeProperty); }
			set { SetProperty<decimal>(ChanJiaTimeProperty, value); }
		}
		private static PropertyInfo<decimal> ChanJianJiaTimeProperty = RegisterProperty<decimal>(typeof(V_wkEmpMonthWorkResult), new PropertyInfo<decimal>("ChanJianJiaTime"));
		/// <summary>
		/// 产检假
		/// </summary>
		[Column]
		public decimal ChanJianJiaTime
		{
			get { return GetProperty<decimal>(ChanJianJiaTimeProperty); }
			set { SetProperty<decimal>(ChanJianJiaTimeProperty, value); }
		}
		private static PropertyInfo<decimal> PeiChanJiaTimeProperty = RegisterProperty<decimal>(typeof(V_wkEmpMonthWorkResult), new PropertyInfo<decimal>("PeiChanJiaTime"));
		/// <summary>
		/// 陪产假
		/// </summary>
		[Column]
		public decimal PeiChanJiaTime
		{
			get { return GetProperty<decimal>(PeiChanJiaTimeProperty); }
			set { SetProperty<decimal>(PeiChanJiaTimeProperty, value); }
		}
		private static PropertyInfo<decimal> GongshanJiaTimeProperty = RegisterProperty<decimal>(typeof(V_wkEmpMonthWorkResult), new PropertyInfo<decimal>("GongshanJiaTime"));
		/// <summary>
		/// 工伤假
		/// </summary>
		[Column]
		public decimal GongshanJiaTime
		{
			get { return GetProperty<decimal>(GongshanJiaTimeProperty); }
			set { SetProperty<decimal>(GongshanJiaTimeProperty, value); }
		}
		private static PropertyInfo<decimal> FaDingJiaTimeProperty = RegisterProperty<decimal>(typeof(V_wkEmpMonthWorkResult), new PropertyInfo<decimal>("FaDingJiaTime"));
		/// <summary>
		/// 法定假
		/// </summary>
		[Column]
		public decimal FaDingJiaTime
		{
			get { return GetProperty<decimal>(FaDingJiaTimeProperty); }
			set { SetProperty<decimal>(FaDingJiaTimeProperty, value); }
		}
		private static PropertyInfo<int> AdvancedTimeProperty = RegisterProperty<int>(typeof(V_wkEmpMonthWorkResult), new PropertyInfo<int>("AdvancedTime"));
		/// <summary>
		/// 提前下班
		/// </summary>
		[Column]
		public int AdvancedTime
		{
			get { return GetProperty<int>(AdvancedTimeProperty); }
			set { SetProperty<int>(AdvancedTimeProperty, value); }
		}
		private static PropertyInfo<decimal> AbsenceTimeProperty = RegisterProperty<decimal>(typeof(V_wkEmpMonthWorkResult), new PropertyInfo<decimal>("AbsenceTime"));
		/// <summary>
		/// 旷工
		/// </summary>
		[Column]
		public decimal AbsenceTime
		{
			get { return GetProperty<decimal>(AbsenceTimeProperty); }
			set { SetProperty<decimal>(AbsenceTimeProperty, value); }
		}
		private static PropertyInfo<decimal> TripTimeProperty = RegisterProperty<decimal>(typeof(V_wkEmpMonthWorkResult), new PropertyInfo<decimal>("TripTime"));
		/// <summary>
		/// 出差
		/// </summary>
		[Column]
		public decimal TripTime
		{
			get { return GetProperty<decimal>(TripTimeProperty); }
			set { SetProperty<decimal>(TripTimeProperty, value); }
		}
		private static PropertyInfo<decimal> OutwardTimeProperty = RegisterProperty<decimal>(typeof(V_wkEmpMonthWorkResult), new PropertyInfo<decimal>("OutwardTime"));
		/// <summary>
		/// 外出
		/// </summary>
		[Column]
		public decimal OutwardTime
		{
			get { return GetProperty<decimal>(OutwardTimeProperty); }
			set { SetProperty<decimal>(OutwardTimeProperty, value); }
		}
		private static PropertyInfo<decimal> WorkDayOverTimeProperty = RegisterProperty<decimal>(typeof(V_wkEmpMonthWorkResult), new PropertyInfo<decimal>("WorkDayOverTime"));
		/// <summary>
		/// 工作日加班
		/// </summary>
		[Column]
		public decimal WorkDayOverTime
		{
			get { return GetProperty<decimal>(WorkDayOverTimeProperty); }
			set { SetProperty<decimal>(WorkDayOverTimeProperty, value); }
		}
		private static PropertyInfo<decimal> WeekendOverTimeProperty = RegisterProperty<decimal>(typeof(V_wkEmpMonthWorkResult), new PropertyInfo<decimal>("WeekendOverTime"));
		/// <summary>
		/// 休息日加班
		/// </summary>
		[Column]
		public decimal WeekendOverTime
		{
			get { return GetProperty<decimal>(WeekendOverTimeProperty); }
			set { SetProperty<decimal>(WeekendOverTimeProperty, value); }
		}
		private static PropertyInfo<decimal> HolidayOverTimeProperty = RegisterProperty<decimal>(typeof(V_wkEmpMonthWorkResult), new PropertyInfo<decimal>("HolidayOverTime"));
		/// <summary>
		/// 法定节假日加班
		/// </summary>
		[Column]
		public decimal HolidayOverTime
		{
			get { return GetProperty<decimal>(HolidayOverTimeProperty); }
			set { SetProperty<decimal>(HolidayOverTimeProperty, value); }
		}
		#endregion

		#region 业务规则
		/// <summary>
		/// Each rule is tied to its property by a name string, so a renamed property must be
		/// renamed here too or its rule stops applying. Only five string fields are checked. The
		/// Guid and numeric totals, and CName itself, have no rules.
		/// </summary>
		protected override void AddBusinessRules()
		{
            ValidationRules.AddRule(CommonRules.StringRequired, "EmployeeCode");
            // A max-length rule counts characters. For example, an EmployeeCode of 21 characters
            // is broken while 20 passes, and an empty one is already caught by the StringRequired
            // rule above.
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("EmployeeCode", 20));
            ValidationRules.AddRule(CommonRules.StringRequired, "DeptName");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("DeptName", 50));
            ValidationRules.AddRule(CommonRules.StringRequired, "PostName");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("PostName", 50));
            ValidationRules.AddRule(CommonRules.StringRequired, "DeptPath");
            // DeptPath shares the 50-character limit of DeptName and PostName. A deeper path
            // string that goes over 50 characters makes the object invalid even though the value
            // came from the view.
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("DeptPath", 50));
            ValidationRules.AddRule(CommonRules.StringRequired, "YearMonth");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("YearMonth", 10));
		}
	
		#endregion

		#region 构造
		//如果确持留默认构造函数，请把它设为私有（private）
		public V_wkEmpMonthWorkResult() { }
		#endregion

		#region Factory Methods

		/// <summary>
		/// DataPortal.Create leads to DataPortal_Create below. Because that method is RunLocal, the
		/// new object is built in the caller's process and comes back with its rules already
		/// evaluated.
		/// </summary>
		public static V_wkEmpMonthWorkResult New()
		{
			return DataPortal.Create<V_wkEmpMonthWorkResult>();
		}

		/// <summary>
		/// The name is wrapped in a SingleLazyCriteria before going to the data portal.
		/// DataPortal_Fetch then fills the returned instance from the view row with that name.
		/// </summary>
		public static V_wkEmpMonthWorkResult Get(string CName)
		{
			return DataPortal.Fetch<V_wkEmpMonthWorkResult>(new SingleLazyCriteria<V_wkEmpMonthWorkResult, string>(CName, false));
		}

		/// <summary>
		/// Unlike Get, the raw CName string is passed as the criteria for the data portal's delete.
		/// </summary>
		public static void Delete(string CName)
		{
			DataPortal.Delete<V_wkEmpMonthWorkResult>(CName);
		}
		#endregion

		#region 数据连接
        /// <summary>
        /// RunLocal keeps creation on the client, so no database connection is opened here.
        /// CheckRules runs every rule at once. A fresh object therefore starts with broken rules
        /// for EmployeeCode, DeptName, PostName, DeptPath and YearMonth until each is given a
        /// non-empty value.
        /// </summary>
        [RunLocal]
        protected override void DataPortal_Create()
        {
            ValidationRules.CheckRules();
        }

		/// <summary>
		/// Fills this instance from the database. It reads a separate entity built by the ORM and
		/// then copies each field across, because the data portal expects the instance it created
		/// to be populated. Any new property needs a LoadProperty line here, or it stays at its
		/// default after Get.
		/// </summary>
		private void DataPortal_Fetch(string CName)
		{
			// CSLA's ConnectionManager reuses an open connection stored under the "ConnString"
			// name within the current context. It counts its users and closes the connection when
			// the last using block disposes it.
			using (var ctx = Csla.Data.ConnectionManager<System.Data.SqlClient.SqlConnection>.GetManager("ConnString"))
			{
				IDb db = OpenExpressApp.ORM.DbFactory.Instance.GetDb(ctx.Connection);

				IQuery q = db.Query();
				// The constraint names the column "CName" as text, so it must stay in step with
				// the column name in the view.
				q.Constrain("CName").Equal(CName);
				// Indexing [0] assumes at least one row matches the name. Any further matching
				// rows are ignored.
				V_wkEmpMonthWorkResult data = db.Select<V_wkEmpMonthWorkResult>(q)[0];
                // LoadProperty writes the stored values without marking the object dirty and
                // without running rules. The loaded object is therefore not treated as changed,
                // even if a value such as a long DeptPath breaks a rule.
                this.LoadProperty<string>(CNameProperty, data.CName);
                this.LoadProperty<Guid>(IDProperty, data.ID);
                this.LoadProperty<string>(EmployeeCodeProperty, data.EmployeeCode);
                this.LoadProperty<Guid>(DeptIDProperty, data.DeptID);
                this.LoadProperty<string>(DeptNameProperty, data.DeptName);
                this.LoadProperty<string>(PostNameProperty, data.PostName);
                this.LoadProperty<string>(DeptPathProperty, data.DeptPath);
                this.LoadProperty<Guid>(AddUserProperty, data.AddUser);
                this.LoadProperty<Guid>(EmployeeIDProperty, data.EmployeeID);
                this.LoadProperty<string>(YearMonthProperty, data.YearMonth);
                this.LoadProperty<int>(LateTimeProperty, data.LateTime);
                this.LoadProperty<decimal>(LeaveTimeProperty, data.LeaveTime);
                this.LoadProperty<decimal>(TiaoxiuTimeProperty, data.TiaoxiuTime);
                this.LoadProperty<decimal>(BinJiaTimeProperty, data.BinJiaTime);
                this.LoadProperty<decimal>(ShiJiaTimeProperty, data.ShiJiaTime);
                this.LoadProperty<decimal>(NianJiaTimeProperty, data.NianJiaTime);
                this.LoadProperty<decimal>(HunJiaTimeProperty, data.HunJiaTime);
                this.LoadProperty<decimal>(SangJiaTimeProperty, data.SangJiaTime);
                this.LoadProperty<decimal>(ChanJiaTimeProperty, data.ChanJiaTime);
                this.LoadProperty<decimal>(ChanJianJiaTimeProperty, data.ChanJianJiaTime);
                this.LoadProperty<decimal>(PeiChanJiaTimeProperty, data.PeiChanJiaTime);
                this.LoadProperty<decimal>(GongshanJiaTimeProperty, data.GongshanJiaTime);
                this.LoadProperty<decimal>(FaDingJiaTimeProperty, data.FaDingJiaTime);
                this.LoadProperty<int>(AdvancedTimeProperty, data.AdvancedTime);
                this.LoadProperty<decimal>(AbsenceTimeProperty, data.AbsenceTime);
                this.LoadProperty<decimal>(TripTimeProperty, data.TripTime);
                this.LoadProperty<decimal>(OutwardTimeProperty, data.OutwardTime);
                this.LoadProperty<decimal>(WorkDayOverTimeProperty, data.WorkDayOverTime);
                this.LoadProperty<decimal>(WeekendOverTimeProperty, data.WeekendOverTime);
                this.LoadProperty<decimal>(HolidayOverTimeProperty, data.HolidayOverTime);
			}
		}

		/// <summary>
		/// The data portal runs this when a loaded object that is marked for deletion is saved. The
		/// attribute makes it run inside a System.Transactions TransactionScope. It passes the
		/// registered key property, not its value, on to the base DataPortal_Delete.
		/// </summary>
		[Transactional(TransactionalTypes.TransactionScope)]
		protected override void DataPortal_DeleteSelf()
		{
			DataPortal_Delete(CNameProperty);
		}
		#endregion
	}
}
