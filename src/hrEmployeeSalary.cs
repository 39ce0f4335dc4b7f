/*
 * Represents an employee's salary base record from hrEmployeeSalary as a CSLA business object. It
 * holds base salary plus traffic, dinner and house allowances, each paired with a Pre-prefixed
 * field. It also holds a status byte, validity and report dates, a remark, and who added the
 * record and when. Setters go through SetProperty, while fetching copies the row matched by ID in
 * with LoadProperty. Only Remark carries validation rules, so amounts, dates and Guids are
 * accepted as set, including zero or negative amounts. New, Get and Delete route through the CSLA
 * DataPortal, with deletion under a transaction scope.
 */
using System;

using System.Data;

using System.Data.SqlClient;

using System.Data.Common;

using Csla;

using Csla.Data;

using System.ComponentModel;

using Csla.Validation;




namespace BRARORIA.EHR.Library



{
	/// <summary>

	///人员工资基础信息(hrEmployeeSalary)

	/// </summary>

	[lite.Table(Name= "hrEmployeeSalary")]

	[Serializable()]

	[BRARORIA.DBModule.Table("hrEmployeeSalary", "ID")]

	public class hrEmployeeSalary : BRARORIA.DBModule.BaseEntity

	{

		/// <summary>
		/// The registered name must match the property name, since CSLA resolves managed properties
		/// and rule targets by that string.
		/// </summary>
		private static PropertyInfo<System.Guid> IDProperty = RegisterProperty<System.Guid>(typeof(hrEmployeeSalary), new PropertyInfo<System.Guid>("ID"));

		[DataObjectField(true, true)]

		[lite.PKAttribute]

		[lite.Column]

		public System.Guid ID

		{

			get { return GetProperty(IDProperty); }

			set { SetProperty(IDProperty, value); }

		}

		private static PropertyInfo<System.Guid> EmployeeIDProperty = RegisterProperty<System.Guid>(typeof(hrEmployeeSalary), new PropertyInfo<System.Guid>("EmployeeID"));

		[lite.Column]

		public System.Guid EmployeeID

		{

			get { return GetProperty(EmployeeIDProperty); }

			set { SetProperty(EmployeeIDProperty, value); }

		}

		/// <summary>
		/// PreBaseSalary and BaseSalary are independent decimals; nothing here derives one from the
		/// other or compares them.
		/// </summary>
		private static PropertyInfo<System.Decimal> PreBaseSalaryProperty = RegisterProperty<System.Decimal>(typeof(hrEmployeeSalary), new PropertyInfo<System.Decimal>("PreBaseSalary"));

		[lite.Column]

		public System.Decimal PreBaseSalary

		{

			get { return GetProperty(PreBaseSalaryProperty); }

			set { SetProperty(PreBaseSalaryProperty, value); }

		}

		private static PropertyInfo<System.Decimal> BaseSalaryProperty = RegisterProperty<System.Decimal>(typeof(hrEmployeeSalary), new PropertyInfo<System.Decimal>("BaseSalary"));

		[lite.Column]

		public System.Decimal BaseSalary

		{

			get { return GetProperty(BaseSalaryProperty); }

			set { SetProperty(BaseSalaryProperty, value); }

		}

		private static PropertyInfo<System.Decimal> PreTrafficAllowanceProperty = RegisterProperty<System.Decimal>(typeof(hrEmployeeSalary), new PropertyInfo<System.Decimal>("PreTrafficAllowance"));

		[lite.Column]

		public System.Decimal PreTrafficAllowance

		{

			get { return GetProperty(PreTrafficAllowanceProperty); }

			set { SetProperty(PreTrafficAllowanceProperty, value); }

		}

		private static PropertyInfo<System.Decimal> TrafficAllowanceProperty = RegisterProperty<System.Decimal>(typeof(hrEmployeeSalary), new PropertyInfo<System.Decimal>("TrafficAllowance"));

		[lite.Column]

		public System.Decimal TrafficAllowance

		{

			get { return GetProperty(TrafficAllowanceProperty); }

			set { SetProperty(TrafficAllowanceProperty, value); }

		}

		private static PropertyInfo<System.Decimal> PreDinnerAllowanceProperty = RegisterProperty<System.Decimal>(typeof(hrEmployeeSalary), new PropertyInfo<System.Decimal>("PreDinnerAllowance"));

		[lite.Column]

		public System.Decimal PreDinnerAllowance

		{

			get { return GetProperty(PreDinnerAllowanceProperty); }

			set { SetProperty(PreDinnerAllowanceProperty, value); }

		}

		private static PropertyInfo<System.Decimal> DinnerAllowanceProperty = RegisterProperty<System.Decimal>(typeof(hrEmployeeSalary), new PropertyInfo<System.Decimal>("DinnerAllowance"));

		[lite.Column]

		public System.Decimal DinnerAllowance

		{

			get { return GetProperty(DinnerAllowanceProperty); }

			set { SetProperty(DinnerAllowanceProperty, value); }

		}

		private static PropertyInfo<System.Decimal> PreHouseAllowanceProperty = RegisterProperty<System.Decimal>(typeof(hrEmployeeSalary), new PropertyInfo<System.Decimal>("PreHouseAllowance"));

		[lite.Column]

		public System.Decimal PreHouseAllowance

		{

			get { return GetProperty(PreHouseAllowanceProperty); }

			set { SetProperty(PreHouseAllowanceProperty, value); }

		}

		private static PropertyInfo<System.Decimal> HouseAllowanceProperty = RegisterProperty<System.Decimal>(typeof(hrEmployeeSalary), new PropertyInfo<System.Decimal>("HouseAllowance"));

		[lite.Column]

		public System.Decimal HouseAllowance

		{

			get { return GetProperty(HouseAllowanceProperty); }

			set { SetProperty(HouseAllowanceProperty, value); }

		}

		/// <summary>
		/// Being a byte, AvilableStatus holds 0 through 255, and no rule narrows it further.
		/// </summary>
		private static PropertyInfo<System.Byte> AvilableStatusProperty = RegisterProperty<System.Byte>(typeof(hrEmployeeSalary), new PropertyInfo<System.Byte>("AvilableStatus"));

		[lite.Column]

		public System.Byte AvilableStatus

		{

			get { return GetProperty(AvilableStatusProperty); }

			set { SetProperty(AvilableStatusProperty, value); }

		}

		/// <summary>
		/// ValidDate and ReportDate stay at DateTime.MinValue until set and carry no rule, so an
		/// unset date passes validation.
		/// </summary>
		private static PropertyInfo<System.DateTime> ValidDateProperty = RegisterProperty<System.DateTime>(typeof(hrEmployeeSalary), new PropertyInfo<System.DateTime>("ValidDate"));

		[lite.Column]

		public System.DateTime ValidDate

		{

			get { return GetProperty(ValidDateProperty); }

			set { SetProperty(ValidDateProperty, value); }

		}

		private static PropertyInfo<System.DateTime> ReportDateProperty = RegisterProperty<System.DateTime>(typeof(hrEmployeeSalary), new PropertyInfo<System.DateTime>("ReportDate"));

		[lite.Column]

		public System.DateTime ReportDate

		{

			get { return GetProperty(ReportDateProperty); }

			set { SetProperty(ReportDateProperty, value); }

		}

		private static PropertyInfo<System.String> RemarkProperty = RegisterProperty<System.String>(typeof(hrEmployeeSalary), new PropertyInfo<System.String>("Remark"));

		[lite.Column]

		public System.String Remark

		{

			get { return GetProperty(RemarkProperty); }

			set { SetProperty(RemarkProperty, value); }

		}

		/// <summary>
		/// AddUser and AddTime are plain settable properties; nothing in this class fills them.
		/// </summary>
		private static PropertyInfo<System.Guid> AddUserProperty = RegisterProperty<System.Guid>(typeof(hrEmployeeSalary), new PropertyInfo<System.Guid>("AddUser"));

		[lite.Column]

		public System.Guid AddUser

		{

			get { return GetProperty(AddUserProperty); }

			set { SetProperty(AddUserProperty, value); }

		}

		private static PropertyInfo<System.DateTime> AddTimeProperty = RegisterProperty<System.DateTime>(typeof(hrEmployeeSalary), new PropertyInfo<System.DateTime>("AddTime"));

		[lite.Column]

		public System.DateTime AddTime

		{

			get { return GetProperty(AddTimeProperty); }

			set { SetProperty(AddTimeProperty, value); }

		}

		#region 自定义业务方法


		#endregion

		/// <summary>
		/// Remark is the only validated property. StringRequired fails on null or empty, and
		/// StringMaxLength fails above 255 characters, so 255 passes and 256 fails. The decimal
		/// amounts have no range rule at all.
		/// </summary>
		protected override void AddBusinessRules()

		{

			ValidationRules.AddRule(CommonRules.StringRequired, "Remark");

			ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("Remark",255));


		}



		/// <summary>

		///创建实体

		/// </summary>

		public hrEmployeeSalary()

		{ }



		/// <summary>

		///创建hrEmployeeSalary实例 

		/// </summary>

		/// <returns>一个新的实例.</returns>

		public static hrEmployeeSalary New()

		{

			// DataPortal.Create invokes DataPortal_Create, which runs locally and checks the
			// rules.
			return DataPortal.Create<hrEmployeeSalary>();

		}



		/// <summary>

		///加载hrEmployeeSalary

		/// </summary>

		public static hrEmployeeSalary Get(System.Guid ID)

		{

			// The ID is wrapped in a criteria object for the data portal; an exception during the
			// fetch comes back to the caller wrapped in a DataPortalException.
			return DataPortal.Fetch<hrEmployeeSalary>(new SingleLazyCriteria<hrEmployeeSalary, System.Guid>(ID, false));

		}



		/// <summary>

		///删除hrEmployeeSalary

		/// </summary>

		public static void Delete(System.Guid ID)

		{

			// Deletes the record by ID through the data portal without fetching it first.
			DataPortal.Delete<hrEmployeeSalary>(ID);

		}



		[RunLocal]

		protected override void DataPortal_Create()

		{

			// A new instance has an empty Remark, so this leaves IsValid false until a remark is
			// set; no other property can break a rule.
			ValidationRules.CheckRules();

		}



		private void DataPortal_Fetch(System.Guid ID)

		{

			// ConnectionManager reuses an open connection registered under this name in the
			// current context and releases it when the using block ends.
			using (var mgr = ConnectionManager<SqlConnection>.GetManager("ConnString"))

			{

				lite.IDb db = OpenExpressApp.ORM.DbFactory.Instance.GetDb(mgr.Connection);

				lite.IQuery query = db.Query();

				query.Constrain("ID").Equal(ID);

				// The first row matching the ID is used; an empty result makes the [0] index
				// throw.
				hrEmployeeSalary dbo = db.Select<hrEmployeeSalary>(query)[0];

				// LoadProperty copies all sixteen columns without rule checks or dirty marking, so
				// a fetched record counts as unchanged and its stored Remark is not revalidated.
				LoadProperty(IDProperty, dbo.ID);

				LoadProperty(EmployeeIDProperty, dbo.EmployeeID);

				LoadProperty(PreBaseSalaryProperty, dbo.PreBaseSalary);

				LoadProperty(BaseSalaryProperty, dbo.BaseSalary);

				LoadProperty(PreTrafficAllowanceProperty, dbo.PreTrafficAllowance);

				LoadProperty(TrafficAllowanceProperty, dbo.TrafficAllowance);

				LoadProperty(PreDinnerAllowanceProperty, dbo.PreDinnerAllowance);

				LoadProperty(DinnerAllowanceProperty, dbo.DinnerAllowance);

				LoadProperty(PreHouseAllowanceProperty, dbo.PreHouseAllowance);

				LoadProperty(HouseAllowanceProperty, dbo.HouseAllowance);

				LoadProperty(AvilableStatusProperty, dbo.AvilableStatus);

				LoadProperty(ValidDateProperty, dbo.ValidDate);

				LoadProperty(ReportDateProperty, dbo.ReportDate);

				LoadProperty(RemarkProperty, dbo.Remark);

				LoadProperty(AddUserProperty, dbo.AddUser);

				LoadProperty(AddTimeProperty, dbo.AddTime);




			}

		}



		/// <summary>
		/// The delete runs inside a TransactionScope that commits only if the method returns
		/// without throwing.
		/// </summary>
		[Transactional(TransactionalTypes.TransactionScope)]

		protected override void DataPortal_DeleteSelf()

		{

			DataPortal_Delete(IDProperty);


		}


	}
}
