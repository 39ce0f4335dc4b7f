/*
 * Represents one education record of an employee, stored in the hrEmployeeEducations table, as a
 * CSLA business object. It holds an employee link, enrollment and graduation dates, and school,
 * major and degree text. Creation runs all validation rules locally, and fetching reads the row
 * matching an ID through a lite query and loads it with LoadProperty. Deletion goes through the
 * data portal under a transaction scope. String setters rerun the required and length rules from
 * AddBusinessRules; the Guid and DateTime properties have no rules.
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

	///人员学历信息(hrEmployeeEducations)

	/// </summary>

	[lite.Table(Name= "hrEmployeeEducations")]

	[Serializable()]

	[BRARORIA.DBModule.Table("hrEmployeeEducations", "ID")]

	public class hrEmployeeEducations : BRARORIA.DBModule.BaseEntity

	{

		/// <summary>
		/// The registered name string must stay equal to the property name, because the rules and
		/// the data portal find properties by that name.
		/// </summary>
		private static PropertyInfo<System.Guid> IDProperty = RegisterProperty<System.Guid>(typeof(hrEmployeeEducations), new PropertyInfo<System.Guid>("ID"));

		[DataObjectField(true, true)]

		[lite.Column]

		[lite.PKAttribute]

		public System.Guid ID

		{

			get { return GetProperty(IDProperty); }

			set { SetProperty(IDProperty, value); }

		}

		/// <summary>
		/// EmployeeID links the record to its employee; it has no rule, so Guid.Empty is accepted.
		/// </summary>
		private static PropertyInfo<System.Guid> EmployeeIDProperty = RegisterProperty<System.Guid>(typeof(hrEmployeeEducations), new PropertyInfo<System.Guid>("EmployeeID"));

		[lite.Column]

		public System.Guid EmployeeID

		{

			get { return GetProperty(EmployeeIDProperty); }

			set { SetProperty(EmployeeIDProperty, value); }

		}

		/// <summary>
		/// Neither date has a rule, and nothing here checks that GraduateDate falls after
		/// EnterDate. An unset date stays at DateTime.MinValue.
		/// </summary>
		private static PropertyInfo<System.DateTime> EnterDateProperty = RegisterProperty<System.DateTime>(typeof(hrEmployeeEducations), new PropertyInfo<System.DateTime>("EnterDate"));

		[lite.Column]

		public System.DateTime EnterDate

		{

			get { return GetProperty(EnterDateProperty); }

			set { SetProperty(EnterDateProperty, value); }

		}

		private static PropertyInfo<System.DateTime> GraduateDateProperty = RegisterProperty<System.DateTime>(typeof(hrEmployeeEducations), new PropertyInfo<System.DateTime>("GraduateDate"));

		[lite.Column]

		public System.DateTime GraduateDate

		{

			get { return GetProperty(GraduateDateProperty); }

			set { SetProperty(GraduateDateProperty, value); }

		}

		private static PropertyInfo<System.String> SchoolNameProperty = RegisterProperty<System.String>(typeof(hrEmployeeEducations), new PropertyInfo<System.String>("SchoolName"));

		[lite.Column]

		public System.String SchoolName

		{

			get { return GetProperty(SchoolNameProperty); }

			set { SetProperty(SchoolNameProperty, value); }

		}

		private static PropertyInfo<System.String> MajorProperty = RegisterProperty<System.String>(typeof(hrEmployeeEducations), new PropertyInfo<System.String>("Major"));

		[lite.Column]

		public System.String Major

		{

			get { return GetProperty(MajorProperty); }

			set { SetProperty(MajorProperty, value); }

		}

		private static PropertyInfo<System.String> MajorDescProperty = RegisterProperty<System.String>(typeof(hrEmployeeEducations), new PropertyInfo<System.String>("MajorDesc"));

		[lite.Column]

		public System.String MajorDesc

		{

			get { return GetProperty(MajorDescProperty); }

			set { SetProperty(MajorDescProperty, value); }

		}

		private static PropertyInfo<System.String> MainCourseProperty = RegisterProperty<System.String>(typeof(hrEmployeeEducations), new PropertyInfo<System.String>("MainCourse"));

		[lite.Column]

		public System.String MainCourse

		{

			get { return GetProperty(MainCourseProperty); }

			set { SetProperty(MainCourseProperty, value); }

		}

		private static PropertyInfo<System.String> GraduatedProperty = RegisterProperty<System.String>(typeof(hrEmployeeEducations), new PropertyInfo<System.String>("Graduated"));

		[lite.Column]

		public System.String Graduated

		{

			get { return GetProperty(GraduatedProperty); }

			set { SetProperty(GraduatedProperty, value); }

		}

		private static PropertyInfo<System.String> DegreeProperty = RegisterProperty<System.String>(typeof(hrEmployeeEducations), new PropertyInfo<System.String>("Degree"));

		[lite.Column]

		public System.String Degree

		{

			get { return GetProperty(DegreeProperty); }

			set { SetProperty(DegreeProperty, value); }

		}

		#region 自定义业务方法


		#endregion

		/// <summary>
		/// All six string properties are required and length-limited. StringRequired treats an
		/// empty string as missing, so a new instance is invalid until each one is filled. Rule
		/// targets are property-name literals that must track any rename.
		/// </summary>
		protected override void AddBusinessRules()

		{

			ValidationRules.AddRule(CommonRules.StringRequired, "SchoolName");

			ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("SchoolName",50));

			ValidationRules.AddRule(CommonRules.StringRequired, "Major");

			ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("Major",50));

			ValidationRules.AddRule(CommonRules.StringRequired, "MajorDesc");

			ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("MajorDesc",200));

			ValidationRules.AddRule(CommonRules.StringRequired, "MainCourse");

			ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("MainCourse",256));

			ValidationRules.AddRule(CommonRules.StringRequired, "Graduated");

			// Graduated and Degree share the tightest limit: a 12-character value passes, while a
			// 13-character value breaks the rule and leaves IsValid false.
			ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("Graduated",12));

			ValidationRules.AddRule(CommonRules.StringRequired, "Degree");

			ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("Degree",12));


		}



		/// <summary>

		///创建实体

		/// </summary>

		public hrEmployeeEducations()

		{ }



		/// <summary>

		///创建hrEmployeeEducations实例 

		/// </summary>

		/// <returns>一个新的实例.</returns>

		public static hrEmployeeEducations New()

		{

			// Creation goes through the data portal so DataPortal_Create runs and applies the
			// rules before the caller sees the object.
			return DataPortal.Create<hrEmployeeEducations>();

		}



		/// <summary>

		///加载hrEmployeeEducations

		/// </summary>

		public static hrEmployeeEducations Get(System.Guid ID)

		{

			// The ID is wrapped in a criteria object for the data portal; an exception during the
			// fetch reaches the caller wrapped in a DataPortalException.
			return DataPortal.Fetch<hrEmployeeEducations>(new SingleLazyCriteria<hrEmployeeEducations, System.Guid>(ID, false));

		}



		/// <summary>

		///删除hrEmployeeEducations

		/// </summary>

		public static void Delete(System.Guid ID)

		{

			// Removes the record by ID through the data portal without loading it first.
			DataPortal.Delete<hrEmployeeEducations>(ID);

		}



		[RunLocal]

		protected override void DataPortal_Create()

		{

			// Checking all rules up front makes the broken required-string rules visible on a
			// fresh instance.
			ValidationRules.CheckRules();

		}



		private void DataPortal_Fetch(System.Guid ID)

		{

			// An open connection already registered under this name in the current context is
			// reused, and it is released when the using block ends.
			using (var mgr = ConnectionManager<SqlConnection>.GetManager("ConnString"))

			{

				lite.IDb db = OpenExpressApp.ORM.DbFactory.Instance.GetDb(mgr.Connection);

				lite.IQuery query = db.Query();

				query.Constrain("ID").Equal(ID);

				// With no matching row the [0] index throws; with several, only the first is used.
				hrEmployeeEducations dbo = db.Select<hrEmployeeEducations>(query)[0];

				// LoadProperty copies each column without running rules or marking the object
				// dirty, so stored values are not revalidated and the fetched object is not seen
				// as changed.
				LoadProperty(IDProperty, dbo.ID);

				LoadProperty(EmployeeIDProperty, dbo.EmployeeID);

				LoadProperty(EnterDateProperty, dbo.EnterDate);

				LoadProperty(GraduateDateProperty, dbo.GraduateDate);

				LoadProperty(SchoolNameProperty, dbo.SchoolName);

				LoadProperty(MajorProperty, dbo.Major);

				LoadProperty(MajorDescProperty, dbo.MajorDesc);

				LoadProperty(MainCourseProperty, dbo.MainCourse);

				LoadProperty(GraduatedProperty, dbo.Graduated);

				LoadProperty(DegreeProperty, dbo.Degree);




			}

		}



		/// <summary>
		/// Runs the delete inside a TransactionScope, which is committed only if the method
		/// completes without an exception.
		/// </summary>
		[Transactional(TransactionalTypes.TransactionScope)]

		protected override void DataPortal_DeleteSelf()

		{

			DataPortal_Delete(IDProperty);


		}


	}
}
