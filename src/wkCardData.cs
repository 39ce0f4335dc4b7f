/*
 * Defines a CSLA editable object for one row of the wkCardData table, keyed by the Guid ID,
 * holding an employee's card date and time, machine number and flag. Callers use the static New,
 * Get and Delete methods, which go through the DataPortal; it in turn invokes DataPortal_Create,
 * DataPortal_Fetch or the delete path. Each field is a registered PropertyInfo, so reads and
 * writes pass through CSLA's property manager, and AddBusinessRules ties the string fields to
 * required and maximum length checks. Fetch fills the object from one database row found through
 * the ORM query object.
 */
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
	/// wkCardData业务对象类本类型已继承自BusinessBase类型，您应当添加设计时使用特性声明，以便能在设计时进行相应操作。
	/// 例如在Web Form中进行绑定时，应当在支持设计时将类型声明为DataObject如下所示: [DataObject] public partial class wkCardData:BusinessBase<wkCardData>{}.该类型为基本业务类型。
	/// </summary>
	[Serializable]
	[lite.Table(Name="wkCardData")]
	[BRARORIA.DBModule.Table("wkCardData","ID")]
	public class wkCardData : BaseEntity
	{
		/// <summary>
		/// 键值的属性成员
		/// </summary>
		private static PropertyInfo<System.Guid> IDProperty = RegisterProperty<System.Guid>(typeof(wkCardData), new PropertyInfo<System.Guid>("ID"));
		/// <summary>
		/// 员工工号的表单ID 的属性成员
		/// </summary>
		private static PropertyInfo<string> txtEmployeeIDProperty = RegisterProperty<string>(typeof(wkCardData), new PropertyInfo<string>("txtEmployeeID"));
		/// <summary>
		/// 关联员工工号的属性成员
		/// </summary>
		private static PropertyInfo<System.Guid> EmployeeIDProperty = RegisterProperty<System.Guid>(typeof(wkCardData), new PropertyInfo<System.Guid>("EmployeeID"));
		/// <summary>
		/// 员工工号姓名 冗余的属性成员
		/// </summary>
		private static PropertyInfo<string> EmployeeCodeProperty = RegisterProperty<string>(typeof(wkCardData), new PropertyInfo<string>("EmployeeCode"));
		/// <summary>
		/// 签卡日期 的属性成员
		/// </summary>
		private static PropertyInfo<System.DateTime> CardDateProperty = RegisterProperty<System.DateTime>(typeof(wkCardData), new PropertyInfo<System.DateTime>("CardDate"));
		/// <summary>
		/// 签卡时间 的属性成员
		/// </summary>
		private static PropertyInfo<string> CardTimeProperty = RegisterProperty<string>(typeof(wkCardData), new PropertyInfo<string>("CardTime"));
		/// <summary>
		/// 考勤机器编号 的属性成员
		/// </summary>
		private static PropertyInfo<string> MachineNOProperty = RegisterProperty<string>(typeof(wkCardData), new PropertyInfo<string>("MachineNO"));
		/// <summary>
		/// 是否补签 的属性成员
		/// </summary>
		private static PropertyInfo<string> IsRejiggerProperty = RegisterProperty<string>(typeof(wkCardData), new PropertyInfo<string>("IsRejigger"));
		#region "业务属性及方法"

		
		/// <summary>
		/// 获取或设置 键值。
		/// </summary>
		[System.ComponentModel.DataObjectField(true,true)]
		[PK]
		[Column]
		public System.Guid ID
		{
            get { return GetProperty<System.Guid>(IDProperty); }
			// SetProperty marks the object dirty and reruns any rules registered for the property;
			// no rules are registered for ID, so only dirty tracking applies.
			set { SetProperty<System.Guid>(IDProperty, value); }
		}
		/// <summary>
		/// 获取或设置 员工工号的表单ID。
		/// </summary>
		[Column]
		public string txtEmployeeID
		{
            get { return GetProperty<string>(txtEmployeeIDProperty); }
			set { SetProperty<string>(txtEmployeeIDProperty, value); }
		}
		/// <summary>
		/// 获取或设置 关联员工工号。
		/// </summary>
		[Column]
		public System.Guid EmployeeID
		{
            get { return GetProperty<System.Guid>(EmployeeIDProperty); }
			set { SetProperty<System.Guid>(EmployeeIDProperty, value); }
		}
		/// <summary>
		/// 获取或设置 员工工号姓名。
		/// </summary>
		[Column]
		public string EmployeeCode
		{
            get { return GetProperty<string>(EmployeeCodeProperty); }
			set { SetProperty<string>(EmployeeCodeProperty, value); }
		}
		/// <summary>
		/// 获取或设置 签卡日期。
		/// </summary>
		[Column]
		public System.DateTime CardDate
		{
            get { return GetProperty<System.DateTime>(CardDateProperty); }
			set { SetProperty<System.DateTime>(CardDateProperty, value); }
		}
		/// <summary>
		/// 获取或设置 签卡时间。
		/// </summary>
		[Column]
		public string CardTime
		{
            get { return GetProperty<string>(CardTimeProperty); }
			set { SetProperty<string>(CardTimeProperty, value); }
		}
		/// <summary>
		/// 获取或设置 考勤机器编号。
		/// </summary>
		[Column]
		public string MachineNO
		{
            get { return GetProperty<string>(MachineNOProperty); }
			set { SetProperty<string>(MachineNOProperty, value); }
		}
		/// <summary>
		/// 获取或设置 是否补签。
		/// </summary>
		[Column]
		public string IsRejigger
		{
            get { return GetProperty<string>(IsRejiggerProperty); }
			set { SetProperty<string>(IsRejiggerProperty, value); }
		}


		/// <summary>
		/// 添加业务规则。
		/// 如果类型的属性有业务规则要应用。您应当重载本方法。
		/// 参阅Using Business Rules章节.
		/// </summary>
		protected override void AddBusinessRules()
		{

			// Each string field gets a pair of rules, required first and maximum length second;
			// EmployeeID and CardDate have no rules at all.
			ValidationRules.AddRule(CommonRules.StringRequired, "txtEmployeeID");
			ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("txtEmployeeID", 100));
			ValidationRules.AddRule(CommonRules.StringRequired, "EmployeeCode");
			// The limit counts characters, so an EmployeeCode of 11 characters such as
			// "AB123456789" breaks this rule while one of 10 passes.
			ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("EmployeeCode", 10));
			ValidationRules.AddRule(CommonRules.StringRequired, "CardTime");
			// CardTime is kept as text, not as a time value, and must fit in 10 characters.
			ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("CardTime", 10));
			ValidationRules.AddRule(CommonRules.StringRequired, "MachineNO");
			ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("MachineNO", 100));
			ValidationRules.AddRule(CommonRules.StringRequired, "IsRejigger");
			// With a limit of 1, IsRejigger holds a single character, and any longer value leaves
			// a broken rule.
			ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("IsRejigger", 1));
		}

		#endregion
		#region "构造器及方法"
		/// <summary>
		/// 本类型的构造器。
		/// 类型初始化的时候进行.
		/// </summary>
		public wkCardData()
		{
		}
		/// <summary>
		///  建立一个新对象。
		/// </summary>
		public static wkCardData New()
		{
            // DataPortal.Create builds the object and calls DataPortal_Create below; because that
            // method is marked RunLocal, it runs in the caller's process.
            return DataPortal.Create<wkCardData>();
		}
		/// <summary>
		///  根据提供的主键获取wkCardData。
		/// </summary>
		/// <param name="ID">主键.</param>
		public static wkCardData Get(System.Guid ID)
		{
            return DataPortal.Fetch<wkCardData>(new SingleLazyCriteria<wkCardData, System.Guid>(ID, false));
		}
		/// <summary>
		///  根据提供的主键删除wkCardData。
		/// </summary>
		/// <param name="ID">主键.</param>
		public static void Delete(System.Guid ID)
		{
            // Deletes by key without loading the object first.
            DataPortal.Delete<wkCardData>(ID);
		}
		/// <summary>
		/// Creates a new object.
		/// </summary>
		[RunLocal]
		protected override void DataPortal_Create()
		{
			// Running every rule on a fresh object records its broken rules at once, so while the
			// required string fields are unset the object reports itself invalid until they are
			// filled.
			ValidationRules.CheckRules();

		}
		/// <summary>
		/// 方法被约定为被.netCSLA Remoting用来获取业务。
		/// </summary>
		/// <param name="ID">主键.</param>
		private void DataPortal_Fetch(System.Guid ID)
		{
			// The connection comes from the manager for the "ConnString" key and is released when
			// the using block ends.
			using (var cm = ConnectionManager<System.Data.SqlClient.SqlConnection>.GetManager("ConnString"))
			{
				var db = OpenExpressApp.ORM.DbFactory.Instance.GetDb(cm.Connection);
				var query = db.Query();
				query.Constrain("ID").Equal(ID);
				// The query constrains ID to equal the key and the first element of the result is
				// taken, so this relies on a matching row existing.
				var result1 = db.Select<wkCardData>(query)[0];
				// LoadProperty copies each value without marking the object dirty or running
				// rules, so a freshly fetched object is not flagged as changed.
				LoadProperty<System.Guid>(IDProperty, result1.ID);
				LoadProperty<string>(txtEmployeeIDProperty, result1.txtEmployeeID);
				LoadProperty<System.Guid>(EmployeeIDProperty, result1.EmployeeID);
				LoadProperty<string>(EmployeeCodeProperty, result1.EmployeeCode);
				LoadProperty<System.DateTime>(CardDateProperty, result1.CardDate);
				LoadProperty<string>(CardTimeProperty, result1.CardTime);
				LoadProperty<string>(MachineNOProperty, result1.MachineNO);
				LoadProperty<string>(IsRejiggerProperty, result1.IsRejigger);
			}
		}
		/// <summary>
		/// 方法被约定为被.netCSLA Remoting用来删除自身业务.
		/// </summary>
		[Csla.Transactional(Csla.TransactionalTypes.TransactionScope)]
		protected override void DataPortal_DeleteSelf()
		{
			// The Transactional attribute runs this delete inside a TransactionScope.
			this.DataPortal_Delete(IDProperty);
		}
		#endregion
	}
}
