using System;
using System.ComponentModel;
using System.Linq;
using System.Data;
using Csla;
using Csla.Data;
using Csla.Validation;
using lite;
using BRARORIA.DBModule;

namespace BRARORIA.EHR.Library
{
	/// <summary>
	/// V_wkWorkResultSalMonth业务对象类本类型已继承自BusinessBase类型，您应当添加设计时使用特性声明，以便能在设计时进行相应操作。
	/// 例如在Web Form中进行绑定时，应当在支持设计时将类型声明为DataObject如下所示: [DataObject] public partial class V_wkWorkResultSalMonth:BusinessBase<V_wkWorkResultSalMonth>{}.该类型为基本业务类型。
	/// </summary>
	[Serializable]
	[lite.Table(Name="V_wkWorkResultSalMonth")]
	[BRARORIA.DBModule.Table("V_wkWorkResultSalMonth","ID")]
	public class V_wkWorkResultSalMonth : BaseEntity
	{
		/// <summary>
		/// 键值的属性成员
		/// </summary>
		private static PropertyInfo<System.Guid> IDProperty = RegisterProperty<System.Guid>(typeof(V_wkWorkResultSalMonth), new PropertyInfo<System.Guid>("ID"));
		/// <summary>
		/// 员工ID 的属性成员
		/// </summary>
		private static PropertyInfo<System.Guid> EmployeeIDProperty = RegisterProperty<System.Guid>(typeof(V_wkWorkResultSalMonth), new PropertyInfo<System.Guid>("EmployeeID"));
		/// <summary>
		/// 姓名 的属性成员
		/// </summary>
		private static PropertyInfo<string> EmpNameProperty = RegisterProperty<string>(typeof(V_wkWorkResultSalMonth), new PropertyInfo<string>("EmpName"));
		/// <summary>
		/// 工号 的属性成员
		/// </summary>
		private static PropertyInfo<string> EmployeeCodeProperty = RegisterProperty<string>(typeof(V_wkWorkResultSalMonth), new PropertyInfo<string>("EmployeeCode"));
		/// <summary>
		/// 部门ID 的属性成员
		/// </summary>
		private static PropertyInfo<System.Guid> DeptIDProperty = RegisterProperty<System.Guid>(typeof(V_wkWorkResultSalMonth), new PropertyInfo<System.Guid>("DeptID"));
		/// <summary>
		/// 部门路径 的属性成员
		/// </summary>
		private static PropertyInfo<string> DeptPathProperty = RegisterProperty<string>(typeof(V_wkWorkResultSalMonth), new PropertyInfo<string>("DeptPath"));
		/// <summary>
		/// 部门 的属性成员
		/// </summary>
		private static PropertyInfo<string> DeptNameProperty = RegisterProperty<string>(typeof(V_wkWorkResultSalMonth), new PropertyInfo<string>("DeptName"));
		/// <summary>
		/// 所属职位 的属性成员
		/// </summary>
		private static PropertyInfo<System.Guid> PostIDProperty = RegisterProperty<System.Guid>(typeof(V_wkWorkResultSalMonth), new PropertyInfo<System.Guid>("PostID"));
		/// <summary>
		/// 所属职位 的属性成员
		/// </summary>
		private static PropertyInfo<string> PostNameProperty = RegisterProperty<string>(typeof(V_wkWorkResultSalMonth), new PropertyInfo<string>("PostName"));
		/// <summary>
		/// 年月 的属性成员
		/// </summary>
		private static PropertyInfo<string> YearMonthProperty = RegisterProperty<string>(typeof(V_wkWorkResultSalMonth), new PropertyInfo<string>("YearMonth"));
		/// <summary>
		/// 迟到次数 的属性成员
		/// </summary>
		private static PropertyInfo<int> LateCountProperty = RegisterProperty<int>(typeof(V_wkWorkResultSalMonth), new PropertyInfo<int>("LateCount"));
		/// <summary>
		/// 早退次数 的属性成员
		/// </summary>
		private static PropertyInfo<int> AdvancedCountProperty = RegisterProperty<int>(typeof(V_wkWorkResultSalMonth), new PropertyInfo<int>("AdvancedCount"));
		/// <summary>
		/// 迟到早退次数 的属性成员
		/// </summary>
		private static PropertyInfo<int> LateAdvancedCountProperty = RegisterProperty<int>(typeof(V_wkWorkResultSalMonth), new PropertyInfo<int>("LateAdvancedCount"));
		/// <summary>
		/// 旷工时间 的属性成员
		/// </summary>
		private static PropertyInfo<decimal> AbsenceTimeProperty = RegisterProperty<decimal>(typeof(V_wkWorkResultSalMonth), new PropertyInfo<decimal>("AbsenceTime"));
		/// <summary>
		/// 计算后旷工时间 的属性成员
		/// </summary>
		private static PropertyInfo<decimal> CalcAbsenceTimeProperty = RegisterProperty<decimal>(typeof(V_wkWorkResultSalMonth), new PropertyInfo<decimal>("CalcAbsenceTime"));
		/// <summary>
		/// 总旷工时间 的属性成员
		/// </summary>
		private static PropertyInfo<decimal> TotalAbsenceTimeProperty = RegisterProperty<decimal>(typeof(V_wkWorkResultSalMonth), new PropertyInfo<decimal>("TotalAbsenceTime"));
		/// <summary>
		/// 计划工作时间 的属性成员
		/// </summary>
		private static PropertyInfo<decimal> PlanWkTimeProperty = RegisterProperty<decimal>(typeof(V_wkWorkResultSalMonth), new PropertyInfo<decimal>("PlanWkTime"));
		/// <summary>
		/// 实际工作时间 的属性成员
		/// </summary>
		private static PropertyInfo<decimal> ActualWkTimeProperty = RegisterProperty<decimal>(typeof(V_wkWorkResultSalMonth), new PropertyInfo<decimal>("ActualWkTime"));
		/// <summary>
		/// 统计日期 的属性成员
		/// </summary>
		private static PropertyInfo<System.DateTime> StatDateProperty = RegisterProperty<System.DateTime>(typeof(V_wkWorkResultSalMonth), new PropertyInfo<System.DateTime>("StatDate"));
		#region "业务属性及方法"
        /// <summary>
        /// These two backing fields are plain members, not registered CSLA properties. They get no
        /// change tracking and no rules.
        /// </summary>
        decimal shiJiaTime = 0;
        decimal binJiaTime = 0;
		/// <summary>
		/// 获取或设置 键值。
		/// </summary>
		[System.ComponentModel.DataObjectField(true,true)]
		[Column]
		[PK]
		public System.Guid ID
		{
            get { return GetProperty<System.Guid>(IDProperty); }
			set { SetProperty<System.Guid>(IDProperty, value); }
		}
		/// <summary>
		/// 获取或设置 员工ID。
		/// </summary>
		[Column]
		public System.Guid EmployeeID
		{
            get { return GetProperty<System.Guid>(EmployeeIDProperty); }
			set { SetProperty<System.Guid>(EmployeeIDProperty, value); }
		}
		/// <summary>
		/// 获取或设置 姓名。
		/// </summary>
		[Column]
		public string EmpName
		{
            get { return GetProperty<string>(EmpNameProperty); }
			set { SetProperty<string>(EmpNameProperty, value); }
		}
		/// <summary>
		/// 获取或设置 工号。
		/// </summary>
		[Column]
		public string EmployeeCode
		{
            get { return GetProperty<string>(EmployeeCodeProperty); }
			set { SetProperty<string>(EmployeeCodeProperty, value); }
		}
		/// <summary>
		/// 获取或设置 部门ID。
		/// </summary>
		[Column]
		public System.Guid DeptID
		{
            get { return GetProperty<System.Guid>(DeptIDProperty); }
			set { SetProperty<System.Guid>(DeptIDProperty, value); }
		}
		/// <summary>
		/// 获取或设置 部门路径。
		/// </summary>
		[Column]
		public string DeptPath
		{
            get { return GetProperty<string>(DeptPathProperty); }
			set { SetProperty<string>(DeptPathProperty, value); }
		}
		/// <summary>
		/// 获取或设置 部门。
		/// </summary>
		[Column]
		public string DeptName
		{
            get { return GetProperty<string>(DeptNameProperty); }
			set { SetProperty<string>(DeptNameProperty, value); }
		}
		/// <summary>
		/// 获取或设置 所属职位。
		/// </summary>
		[Column]
		public System.Guid PostID
		{
            get { return GetProperty<System.Guid>(PostIDProperty); }
			set { SetProperty<System.Guid>(PostIDProperty, value); }
		}
		/// <summary>
		/// 获取或设置 所属职位。
		/// </summary>
		[Column]
		public string PostName
		{
            get { return GetProperty<string>(PostNameProperty); }
			set { SetProperty<string>(PostNameProperty, value); }
		}
		/// <summary>
		/// 获取或设置 年月。
		/// </summary>
		[Column]
		public string YearMonth
		{
            get { return GetProperty<string>(YearMonthProperty); }
			set { SetProperty<string>(YearMonthProperty, value); }
		}
		/// <summary>
		/// 获取或设置 迟到次数。
		/// </summary>
		[Column]
		public int LateCount
		{
            get { return GetProperty<int>(LateCountProperty); }
			set { SetProperty<int>(LateCountProperty, value); }
		}
		/// <summary>
		/// 获取或设置 早退次数。
		/// </summary>
		[Column]
		public int AdvancedCount
		{
            get { return GetProperty<int>(AdvancedCountProperty); }
			set { SetProperty<int>(AdvancedCountProperty, value); }
		}
		/// <summary>
		/// 获取或设置 迟到早退次数。
		/// </summary>
		[Column]
		public int LateAdvancedCount
		{
            get { return GetProperty<int>(LateAdvancedCountProperty); }
			set { SetProperty<int>(LateAdvancedCountProperty, value); }
		}
		/// <summary>
		/// 获取或设置 旷工时间。
		/// </summary>
		[Column]
		public decimal AbsenceTime
		{
            get { return GetProperty<decimal>(AbsenceTimeProperty); }
			set { SetProperty<decimal>(AbsenceTimeProperty, value); }
		}
		/// <summary>
		/// 获取或设置 计算后旷工时间。
		/// </summary>
		[Column]
		public decimal CalcAbsenceTime
		{
            get { return GetProperty<decimal>(CalcAbsenceTimeProperty); }
			set { SetProperty<decimal>(CalcAbsenceTimeProperty, value); }
		}
		/// <summary>
		/// 获取或设置 总旷工时间。
		/// </summary>
		[Column]
		public decimal TotalAbsenceTime
		{
            get { return GetProperty<decimal>(TotalAbsenceTimeProperty); }
			set { SetProperty<decimal>(TotalAbsenceTimeProperty, value); }
		}
		/// <summary>
		/// 获取或设置 计划工作时间。
		/// </summary>
		[Column]
		public decimal PlanWkTime
		{
            get { return GetProperty<decimal>(PlanWkTimeProperty); }
			set { SetProperty<decimal>(PlanWkTimeProperty, value); }
		}
		/// <summary>
		/// 获取或设置 实际工作时间。
		/// </summary>
		[Column]
		public decimal ActualWkTime
		{
            get { return GetProperty<decimal>(ActualWkTimeProperty); }
			set { SetProperty<decimal>(ActualWkTimeProperty, value); }
		}
		/// <summary>
		/// 获取或设置 统计日期。
		/// </summary>
		[Column]
		public System.DateTime StatDate
		{
            get { return GetProperty<System.DateTime>(StatDateProperty); }
			set { SetProperty<System.DateTime>(StatDateProperty, value); }
		}
		/// <summary>
		/// 获取或设置 事假时长。
		/// </summary>
		[Column]
		public decimal ShiJiaTime
		{
            // Reads and writes the field directly. Setting it never marks the object dirty and
            // never triggers validation, unlike the registered properties above.
            get => shiJiaTime;
			set => shiJiaTime = value;
		}
		/// <summary>
		/// 获取或设置 病假时长。
		/// </summary>
		[Column]
		public decimal BinJiaTime
		{
            // Like ShiJiaTime, this bypasses the property manager. A value set here is not
            // reflected in IsDirty.
            get => binJiaTime;
			set => binJiaTime = value;
		}


		/// <summary>
		/// 添加业务规则。
		/// 如果类型的属性有业务规则要应用。您应当重载本方法。
		/// 参阅Using Business Rules章节.
		/// </summary>
		protected override void AddBusinessRules()
		{

			// Only the string fields carry rules. The counts, hours and dates are value types, and
			// any number, including negatives or zero, passes.
			ValidationRules.AddRule(CommonRules.StringRequired, "EmpName");
			ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("EmpName", 20));
			ValidationRules.AddRule(CommonRules.StringRequired, "EmployeeCode");
			ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("EmployeeCode", 20));
			ValidationRules.AddRule(CommonRules.StringRequired, "DeptPath");
			ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("DeptPath", 50));
			ValidationRules.AddRule(CommonRules.StringRequired, "DeptName");
			ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("DeptName", 50));
			ValidationRules.AddRule(CommonRules.StringRequired, "PostName");
			ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("PostName", 50));
			// YearMonth is required and capped at 7 characters, which fits a four-digit year, a
			// separator and a two-digit month, as in 2020-03. The format itself is not checked, so
			// a shorter or differently shaped string also passes.
			ValidationRules.AddRule(CommonRules.StringRequired, "YearMonth");
			ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("YearMonth", 7));
		}

		#endregion
		#region "构造器及方法"
		/// <summary>
		/// 本类型的构造器。
		/// 类型初始化的时候进行.
		/// </summary>
		public V_wkWorkResultSalMonth()
		{
		}
		/// <summary>
		///  建立一个新对象。
		/// </summary>
		public static V_wkWorkResultSalMonth New()
		{
            // The data portal calls DataPortal_Create, so rules are checked before the object is
            // returned.
            return DataPortal.Create<V_wkWorkResultSalMonth>();
		}
		/// <summary>
		///  根据提供的主键获取V_wkWorkResultSalMonth。
		/// </summary>
		/// <param name="ID">主键.</param>
		public static V_wkWorkResultSalMonth Get(System.Guid ID)
		{
            // The key is wrapped in lazy criteria and handed to the data portal, which calls
            // DataPortal_Fetch with it.
            return DataPortal.Fetch<V_wkWorkResultSalMonth>(new SingleLazyCriteria<V_wkWorkResultSalMonth, System.Guid>(ID, false));
		}
		/// <summary>
		///  根据提供的主键删除V_wkWorkResultSalMonth。
		/// </summary>
		/// <param name="ID">主键.</param>
		public static void Delete(System.Guid ID)
		{
            // Deletes by key without loading the object.
            DataPortal.Delete<V_wkWorkResultSalMonth>(ID);
		}
		/// <summary>
		/// Creates a new object.
		/// </summary>
		[RunLocal]
		protected override void DataPortal_Create()
		{
			// Checks all rules at once on the blank object. Every required string starts empty, so
			// New returns an object that is not valid until those fields are set.
			ValidationRules.CheckRules();

		}
		/// <summary>
		/// 方法被约定为被.netCSLA Remoting用来获取业务。
		/// </summary>
		/// <param name="ID">主键.</param>
		private void DataPortal_Fetch(System.Guid ID)
		{
			// Uses the ConnString connection. Disposing the manager at the end of the block
			// releases it unless an outer caller still holds it.
			using (var cm = ConnectionManager<System.Data.SqlClient.SqlConnection>.GetManager("ConnString"))
			{
				var db = OpenExpressApp.ORM.DbFactory.Instance.GetDb(cm.Connection);
				var query = db.Query();
				query.Constrain("ID").Equal(ID);
				// Only the first matching row is used. If the key matches nothing, indexing the
				// first element throws.
				var result1 = db.Select<V_wkWorkResultSalMonth>(query)[0];
				// Copies each registered value without raising rules or dirty flags.
				LoadProperty<System.Guid>(IDProperty, result1.ID);
				LoadProperty<System.Guid>(EmployeeIDProperty, result1.EmployeeID);
				LoadProperty<string>(EmpNameProperty, result1.EmpName);
				LoadProperty<string>(EmployeeCodeProperty, result1.EmployeeCode);
				LoadProperty<System.Guid>(DeptIDProperty, result1.DeptID);
				LoadProperty<string>(DeptPathProperty, result1.DeptPath);
				LoadProperty<string>(DeptNameProperty, result1.DeptName);
				LoadProperty<System.Guid>(PostIDProperty, result1.PostID);
				LoadProperty<string>(PostNameProperty, result1.PostName);
				LoadProperty<string>(YearMonthProperty, result1.YearMonth);
				// LateAdvancedCount is loaded as its own stored value, not derived here from
				// LateCount and AdvancedCount. This class never checks that it equals their sum.
				LoadProperty<int>(LateCountProperty, result1.LateCount);
				LoadProperty<int>(AdvancedCountProperty, result1.AdvancedCount);
				LoadProperty<int>(LateAdvancedCountProperty, result1.LateAdvancedCount);
				// AbsenceTime, CalcAbsenceTime and TotalAbsenceTime are three separate stored
				// values. No relation between them is computed or enforced in this class.
				LoadProperty<decimal>(AbsenceTimeProperty, result1.AbsenceTime);
				LoadProperty<decimal>(CalcAbsenceTimeProperty, result1.CalcAbsenceTime);
				LoadProperty<decimal>(TotalAbsenceTimeProperty, result1.TotalAbsenceTime);
				LoadProperty<decimal>(PlanWkTimeProperty, result1.PlanWkTime);
				LoadProperty<decimal>(ActualWkTimeProperty, result1.ActualWkTime);
				LoadProperty<System.DateTime>(StatDateProperty, result1.StatDate);
				shiJiaTime = result1.ShiJiaTime;
				binJiaTime = result1.BinJiaTime;
			}
		}
		/// <summary>
		/// 方法被约定为被.netCSLA Remoting用来删除自身业务.
		/// </summary>
		[Csla.Transactional(Csla.TransactionalTypes.TransactionScope)]
		protected override void DataPortal_DeleteSelf()
		{
			// Transactional: the delete runs in a TransactionScope, so it is rolled back if the
			// save fails.
			this.DataPortal_Delete(IDProperty);
		}
		#endregion
	}
}
