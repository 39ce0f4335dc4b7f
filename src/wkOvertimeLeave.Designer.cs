using System;
using System.ComponentModel;
using System.Data.SqlClient;
using Csla;
using Csla.Data;
using Csla.Validation;
using OpenExpressApp.ORM;
using OpenExpressApp.Utility.Validation;
using lite;
using BRARORIA.DBModule;

namespace BRARORIA.EHR.Library
{
	/// <summary>
	///This is a generated <see cref="wkOvertimeLeave"/> business object.
	///This class is a root object.
	///</summary>
	[System.Serializable]
	[BRARORIA.DBModule.Table("wkOvertimeLeave","ID")]
	[lite.Table(Name = "wkOvertimeLeave")]
	public class wkOvertimeLeave : BRARORIA.DBModule.BaseEntity
	{
		#region 属性

		private static PropertyInfo<Guid> IDProperty = RegisterProperty<Guid>(typeof(wkOvertimeLeave), new PropertyInfo<Guid>("ID"));
		[lite.Column]
		[DataObjectField(true, true)]
		[lite.PK]
		public Guid ID
		{
			get { return GetProperty(IDProperty); }
			set { SetProperty(IDProperty, value); }
		}

		private static PropertyInfo<Guid> EmployeeIDProperty = RegisterProperty<Guid>(typeof(wkOvertimeLeave), new PropertyInfo<Guid>("EmployeeID"));
		[lite.Column]
		public Guid EmployeeID
		{
			get { return GetProperty(EmployeeIDProperty); }
			set { SetProperty(EmployeeIDProperty, value); }
		}

		private static PropertyInfo<Guid> WorkBillIDProperty = RegisterProperty<Guid>(typeof(wkOvertimeLeave), new PropertyInfo<Guid>("WorkBillID"));
		[lite.Column]
		public Guid WorkBillID
		{
			get { return GetProperty(WorkBillIDProperty); }
			set { SetProperty(WorkBillIDProperty, value); }
		}

		private static PropertyInfo<Guid> WorkFlowInsIdProperty = RegisterProperty<Guid>(typeof(wkOvertimeLeave), new PropertyInfo<Guid>("WorkFlowInsId"));
		[lite.Column]
		public Guid WorkFlowInsId
		{
			get { return GetProperty(WorkFlowInsIdProperty); }
			set { SetProperty(WorkFlowInsIdProperty, value); }
		}

		private static PropertyInfo<string> WorkFlowNoProperty = RegisterProperty<string>(typeof(wkOvertimeLeave), new PropertyInfo<string>("WorkFlowNo"));
		[lite.Column]
		public string WorkFlowNo
		{
			get { return GetProperty(WorkFlowNoProperty); }
			set { SetProperty(WorkFlowNoProperty, value); }
		}

		private static PropertyInfo<string> FlowTypeProperty = RegisterProperty<string>(typeof(wkOvertimeLeave), new PropertyInfo<string>("FlowType"));
		[lite.Column]
		public string FlowType
		{
			get { return GetProperty(FlowTypeProperty); }
			set { SetProperty(FlowTypeProperty, value); }
		}

		private static PropertyInfo<DateTime> FlowEndTimeProperty = RegisterProperty<DateTime>(typeof(wkOvertimeLeave), new PropertyInfo<DateTime>("FlowEndTime"));
		[lite.Column]
		public DateTime FlowEndTime
		{
			get { return GetProperty(FlowEndTimeProperty); }
			set { SetProperty(FlowEndTimeProperty, value); }
		}

		private static PropertyInfo<DateTime> BeginTimeProperty = RegisterProperty<DateTime>(typeof(wkOvertimeLeave), new PropertyInfo<DateTime>("BeginTime"));
		[lite.Column]
		public DateTime BeginTime
		{
			get { return GetProperty(BeginTimeProperty); }
			set { SetProperty(BeginTimeProperty, value); }
		}

		private static PropertyInfo<DateTime> EndimeProperty = RegisterProperty<DateTime>(typeof(wkOvertimeLeave), new PropertyInfo<DateTime>("Endime"));
		[lite.Column]
		public DateTime Endime
		{
			get { return GetProperty(EndimeProperty); }
			set { SetProperty(EndimeProperty, value); }
		}

		private static PropertyInfo<decimal> WorkDayOverTimeProperty = RegisterProperty<decimal>(typeof(wkOvertimeLeave), new PropertyInfo<decimal>("WorkDayOverTime"));
		[lite.Column]
		public decimal WorkDayOverTime
		{
			get { return GetProperty(WorkDayOverTimeProperty); }
			set { SetProperty(WorkDayOverTimeProperty, value); }
		}

		private static PropertyInfo<decimal> WeekendOverTimeProperty = RegisterProperty<decimal>(typeof(wkOvertimeLeave), new PropertyInfo<decimal>("WeekendOverTime"));
		[lite.Column]
		public decimal WeekendOverTime
		{
			get { return GetProperty(WeekendOverTimeProperty); }
			set { SetProperty(WeekendOverTimeProperty, value); }
		}

		private static PropertyInfo<decimal> HolidayOverTimeProperty = RegisterProperty<decimal>(typeof(wkOvertimeLeave), new PropertyInfo<decimal>("HolidayOverTime"));
		[lite.Column]
		public decimal HolidayOverTime
		{
			get { return GetProperty(HolidayOverTimeProperty); }
			set { SetProperty(HolidayOverTimeProperty, value); }
		}

		private static PropertyInfo<decimal> TotalOverTimeProperty = RegisterProperty<decimal>(typeof(wkOvertimeLeave), new PropertyInfo<decimal>("TotalOverTime"));
		[lite.Column]
		public decimal TotalOverTime
		{
			get { return GetProperty(TotalOverTimeProperty); }
			set { SetProperty(TotalOverTimeProperty, value); }
		}

		private static PropertyInfo<string> JiabanShiYouProperty = RegisterProperty<string>(typeof(wkOvertimeLeave), new PropertyInfo<string>("JiabanShiYou"));
		[lite.Column]
		public string JiabanShiYou
		{
			get { return GetProperty(JiabanShiYouProperty); }
			set { SetProperty(JiabanShiYouProperty, value); }
		}

		private static PropertyInfo<decimal> TiaoxiuTimeProperty = RegisterProperty<decimal>(typeof(wkOvertimeLeave), new PropertyInfo<decimal>("TiaoxiuTime"));
		[lite.Column]
		public decimal TiaoxiuTime
		{
			get { return GetProperty(TiaoxiuTimeProperty); }
			set { SetProperty(TiaoxiuTimeProperty, value); }
		}

		private static PropertyInfo<decimal> RemTimeProperty = RegisterProperty<decimal>(typeof(wkOvertimeLeave), new PropertyInfo<decimal>("RemTime"));
		[lite.Column]
		public decimal RemTime
		{
			get { return GetProperty(RemTimeProperty); }
			set { SetProperty(RemTimeProperty, value); }
		}

		#endregion

		#region 事件处理

        /// <summary>
        /// 添加领域对象业务规则。
        /// </summary>
		protected override void AddBusinessRules()
		{
            ValidationRules.AddRule(CommonRules.StringRequired, "WorkFlowNo");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("WorkFlowNo", 100));

            ValidationRules.AddRule(CommonRules.StringRequired, "FlowType");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("FlowType", 100));

            ValidationRules.AddRule(CommonRules.StringRequired, "JiabanShiYou");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("JiabanShiYou", 1000));
		}
		#endregion

		#region 工厂方法

        
        /// <summary>
        /// 创建一个新的<see cref="wkOvertimeLeave"/>对象，通过字段值默认值构造对象。
        /// </summary>
        /// <returns>创建的对象。</returns>
		public static wkOvertimeLeave New()
		{
			return DataPortal.Create<wkOvertimeLeave>();
		}

        /// <summary>
        /// 根据给定主键查询出<see cref="wkOvertimeLeave"/>对象。
        /// </summary>
        /// <param name="ID"><see cref="wkOvertimeLeave"/> 类型的Id.</param>
        /// <returns>表示指定id的对象。</returns>
		public static wkOvertimeLeave Get(Guid ID)
		{
			return DataPortal.Fetch<wkOvertimeLeave>(new SingleLazyCriteria<wkOvertimeLeave,Guid>(ID, false));
		}

        /// <summary>
        /// 删除指定Id的<see cref="wkOvertimeLeave"/>领域对象。
        /// </summary>
        /// <param name="ID">要删除对象的id。</param>
		public static void Delete(Guid ID)
		{
			DataPortal.Delete<wkOvertimeLeave>(ID);
		}

        #endregion

		#region 数据访问

		/// <summary>
		/// 由DataPortal在创建新对象时调用，用于设置新对象的默认值。
		/// </summary>
		[RunLocal]
		protected override void DataPortal_Create()
		{
			ValidationRules.CheckRules();
		}

        /// <summary>
        /// 当被派生时，允许从数据库中检索对象的数据。
        /// </summary>
        /// <param name="ID"><see cref="wkOvertimeLeave"/> 类型的id.</param>
		private void DataPortal_Fetch(Guid ID)
		{
			using (var cm = ConnectionManager<SqlConnection>.GetManager("ConnString"))
			{
				var db = DbFactory.Instance.GetDb(cm.Connection);
				var c = db.Query();
				c.Constrain("ID").Equal(ID);
				var entity = db.Select<wkOvertimeLeave>(c)[0];
				
				LoadProperty(IDProperty, entity.ID);
				LoadProperty(EmployeeIDProperty, entity.EmployeeID);
				LoadProperty(WorkBillIDProperty, entity.WorkBillID);
				LoadProperty(WorkFlowInsIdProperty, entity.WorkFlowInsId);
				LoadProperty(WorkFlowNoProperty, entity.WorkFlowNo);
				LoadProperty(FlowTypeProperty, entity.FlowType);
				LoadProperty(FlowEndTimeProperty, entity.FlowEndTime);
				LoadProperty(BeginTimeProperty, entity.BeginTime);
				LoadProperty(EndimeProperty, entity.Endime);
				LoadProperty(WorkDayOverTimeProperty, entity.WorkDayOverTime);
				LoadProperty(WeekendOverTimeProperty, entity.WeekendOverTime);
				LoadProperty(HolidayOverTimeProperty, entity.HolidayOverTime);
				LoadProperty(TotalOverTimeProperty, entity.TotalOverTime);
				LoadProperty(JiabanShiYouProperty, entity.JiabanShiYou);
				LoadProperty(TiaoxiuTimeProperty, entity.TiaoxiuTime);
				LoadProperty(RemTimeProperty, entity.RemTime);
			}
		}

		/// <summary>
		/// 在派生类中重写时，从数据库中删除领域对象信息。
		/// </summary>
		[Transactional(TransactionalTypes.TransactionScope)]
		protected override void DataPortal_DeleteSelf()
		{
			DataPortal_Delete(IDProperty);
		}

		#endregion
	}
}
