/*
 * Maps one row of the V_wkHandwork database view onto a CSLA business object with an employee's
 * overtime and time-off-in-lieu figures, keyed by the ID Guid. It follows the same pattern as the
 * monthly result view: registered properties, string rules checked on creation, and a fetch that
 * queries by key and copies the first row into the instance.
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
	/// 人力组出勤明细视图
	/// </summary>
	[Serializable]
	[Table(Name = "V_wkHandwork")]
    [BRARORIA.DBModule.Table("V_wkHandwork", "ID")]
	public class V_wkHandwork : BRARORIA.DBModule.BaseEntity
	{
		#region 属性集

		/// <summary>
		/// ID is the key for this view in the PK and DataObjectField attributes and in the DBModule
		/// Table attribute. Get, Delete and DataPortal_Fetch all look rows up by this Guid.
		/// </summary>
		private static PropertyInfo<Guid> IDProperty = RegisterProperty<Guid>(typeof(V_wkHandwork), new PropertyInfo<Guid>("ID"));
		/// <summary>
		/// ID
		/// </summary>
		[Column, DataObjectField(true, true), PK]
		public Guid ID
		{
			get { return GetProperty<Guid>(IDProperty); }
			set { SetProperty<Guid>(IDProperty, value); }
		}
		private static PropertyInfo<Guid> EmployeeIDProperty = RegisterProperty<Guid>(typeof(V_wkHandwork), new PropertyInfo<Guid>("EmployeeID"));
		/// <summary>
		/// EmployeeID
		/// </summary>
		[Column]
		public Guid EmployeeID
		{
			get { return GetProperty<Guid>(EmployeeIDProperty); }
			set { SetProperty<Guid>(EmployeeIDProperty, value); }
		}
		private static PropertyInfo<string> CNameProperty = RegisterProperty<string>(typeof(V_wkHandwork), new PropertyInfo<string>("CName"));
		/// <summary>
		/// 姓名
		/// </summary>
		[Column]
		public string CName
		{
			get { return GetProperty<string>(CNameProperty); }
			set { SetProperty<string>(CNameProperty, value); }
		}
		private static PropertyInfo<string> EmployeeCodeProperty = RegisterProperty<string>(typeof(V_wkHandwork), new PropertyInfo<string>("EmployeeCode"));
		/// <summary>
		/// 工号
		/// </summary>
		[Column]
		public string EmployeeCode
		{
			get { return GetProperty<string>(EmployeeCodeProperty); }
			set { SetProperty<string>(EmployeeCodeProperty, value); }
		}
		private static PropertyInfo<string> PostNameProperty = RegisterProperty<string>(typeof(V_wkHandwork), new PropertyInfo<string>("PostName"));
		/// <summary>
		/// 职位
		/// </summary>
		[Column]
		public string PostName
		{
			get { return GetProperty<string>(PostNameProperty); }
			set { SetProperty<string>(PostNameProperty, value); }
		}
		/// <summary>
		/// Deadline holds a full DateTime even though it stands for a month, and no rule limits it.
		/// Any day and time the view supplies are kept as they are.
		/// </summary>
		private static PropertyInfo<DateTime> DeadlineProperty = RegisterProperty<DateTime>(typeof(V_wkHandwork), new PropertyInfo<DateTime>("Deadline"));
		/// <summary>
		/// 月份
		/// </summary>
		[Column]
		public DateTime Deadline
		{
			get { return GetProperty<DateTime>(DeadlineProperty); }
			set { SetProperty<DateTime>(DeadlineProperty, value); }
		}
		private static PropertyInfo<decimal> TiaoxiuTimeProperty = RegisterProperty<decimal>(typeof(V_wkHandwork), new PropertyInfo<decimal>("TiaoxiuTime"));
		/// <summary>
		/// 调休时间
		/// </summary>
		[Column]
		public decimal TiaoxiuTime
		{
			get { return GetProperty<decimal>(TiaoxiuTimeProperty); }
			set { SetProperty<decimal>(TiaoxiuTimeProperty, value); }
		}
		/// <summary>
		/// RemTiaoxiuTime and TotalOverTime are read as stored in the view. Nothing in this class
		/// works them out from TiaoxiuTime or from the three overtime columns, and no rule checks
		/// that the total equals their sum.
		/// </summary>
		private static PropertyInfo<decimal> RemTiaoxiuTimeProperty = RegisterProperty<decimal>(typeof(V_wkHandwork), new PropertyInfo<decimal>("RemTiaoxiuTime"));
		/// <summary>
		/// 剩余调休时间
		/// </summary>
		[Column]
		public decimal RemTiaoxiuTime
		{
			get { return GetProperty<decimal>(RemTiaoxiuTimeProperty); }
			set { SetProperty<decimal>(RemTiaoxiuTimeProperty, value); }
		}
		private static PropertyInfo<decimal> TotalOverTimeProperty = RegisterProperty<decimal>(typeof(V_wkHandwork), new PropertyInfo<decimal>("TotalOverTime"));
		/// <summary>
		/// 总加班时间
		/// </summary>
		[Column]
		public decimal TotalOverTime
		{
			get { return GetProperty<decimal>(TotalOverTimeProperty); }
			set { SetProperty<decimal>(TotalOverTimeProperty, value); }
		}
		private static PropertyInfo<decimal> WorkDayOverTimeProperty = RegisterProperty<decimal>(typeof(V_wkHandwork), new PropertyInfo<decimal>("WorkDayOverTime"));
		/// <summary>
		/// 工作日加班
		/// </summary>
		[Column]
		public decimal WorkDayOverTime
		{
			get { return GetProperty<decimal>(WorkDayOverTimeProperty); }
			set { SetProperty<decimal>(WorkDayOverTimeProperty, value); }
		}
		private static PropertyInfo<decimal> WeekendOverTimeProperty = RegisterProperty<decimal>(typeof(V_wkHandwork), new PropertyInfo<decimal>("WeekendOverTime"));
		/// <summary>
		/// 休息日加班
		/// </summary>
		[Column]
		public decimal WeekendOverTime
		{
			get { return GetProperty<decimal>(WeekendOverTimeProperty); }
			set { SetProperty<decimal>(WeekendOverTimeProperty, value); }
		}
		private static PropertyInfo<decimal> HolidayOverTimeProperty = RegisterProperty<decimal>(typeof(V_wkHandwork), new PropertyInfo<decimal>("HolidayOverTime"));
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
		/// Unlike the monthly result view, CName is required here and limited to 20 characters. The
		/// rules are tied to properties by name strings, so renaming a property means renaming it
		/// here too.
		/// </summary>
		protected override void AddBusinessRules()
		{
            ValidationRules.AddRule(CommonRules.StringRequired, "CName");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("CName", 20));
            ValidationRules.AddRule(CommonRules.StringRequired, "EmployeeCode");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("EmployeeCode", 20));
            ValidationRules.AddRule(CommonRules.StringRequired, "PostName");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("PostName", 50));
		}
	
		#endregion

		#region 构造
		//如果确持留默认构造函数，请把它设为私有（private）
		public V_wkHandwork() { }
		#endregion

		#region Factory Methods

		public static V_wkHandwork New()
		{
			return DataPortal.Create<V_wkHandwork>();
		}

		/// <summary>
		/// The Guid is wrapped in a SingleLazyCriteria for the data portal. DataPortal_Fetch then
		/// loads the single view row with that ID.
		/// </summary>
		public static V_wkHandwork Get(Guid ID)
		{
			return DataPortal.Fetch<V_wkHandwork>(new SingleLazyCriteria<V_wkHandwork, Guid>(ID, false));
		}

		public static void Delete(Guid ID)
		{
			DataPortal.Delete<V_wkHandwork>(ID);
		}
		#endregion

		#region 数据连接
        /// <summary>
        /// RunLocal keeps creation on the client without touching the database. CheckRules flags
        /// CName, EmployeeCode and PostName as broken on a new object until each is filled.
        /// </summary>
        [RunLocal]
        protected override void DataPortal_Create()
        {
            ValidationRules.CheckRules();
        }

		/// <summary>
		/// Opens or reuses the "ConnString" connection through CSLA's ConnectionManager, queries
		/// the view by ID, and copies each column of the result into this instance with
		/// LoadProperty. The object is therefore not marked dirty and no rules run. A new property
		/// needs its own load line here.
		/// </summary>
		private void DataPortal_Fetch(Guid ID)
		{
			using (var ctx = Csla.Data.ConnectionManager<System.Data.SqlClient.SqlConnection>.GetManager("ConnString"))
			{
				IDb db = OpenExpressApp.ORM.DbFactory.Instance.GetDb(ctx.Connection);

				IQuery q = db.Query();
				q.Constrain("ID").Equal(ID);
				// Indexing [0] assumes at least one row has this ID.
				V_wkHandwork data = db.Select<V_wkHandwork>(q)[0];
                this.LoadProperty<Guid>(IDProperty, data.ID);
                this.LoadProperty<Guid>(EmployeeIDProperty, data.EmployeeID);
                this.LoadProperty<string>(CNameProperty, data.CName);
                this.LoadProperty<string>(EmployeeCodeProperty, data.EmployeeCode);
                this.LoadProperty<string>(PostNameProperty, data.PostName);
                this.LoadProperty<DateTime>(DeadlineProperty, data.Deadline);
                this.LoadProperty<decimal>(TiaoxiuTimeProperty, data.TiaoxiuTime);
                this.LoadProperty<decimal>(RemTiaoxiuTimeProperty, data.RemTiaoxiuTime);
                this.LoadProperty<decimal>(TotalOverTimeProperty, data.TotalOverTime);
                this.LoadProperty<decimal>(WorkDayOverTimeProperty, data.WorkDayOverTime);
                this.LoadProperty<decimal>(WeekendOverTimeProperty, data.WeekendOverTime);
                this.LoadProperty<decimal>(HolidayOverTimeProperty, data.HolidayOverTime);
			}
		}

		/// <summary>
		/// Runs inside a TransactionScope when a loaded object that is marked as deleted is saved.
		/// It passes the registered ID property on to the base DataPortal_Delete.
		/// </summary>
		[Transactional(TransactionalTypes.TransactionScope)]
		protected override void DataPortal_DeleteSelf()
		{
			DataPortal_Delete(IDProperty);
		}
		#endregion
	}
}
