/*
 * Holds one row of the V_hrCoreEmpDataBase view as a CSLA business object with an ID, parent and
 * duty identifiers and names, a sequence number and a remark, each kept in a registered managed
 * property. The static New, Get and Delete methods all go through the CSLA DataPortal. Fetching
 * selects rows by ID and copies the first match in with LoadProperty, so the fetched values skip
 * validation and dirty tracking. Property setters go through SetProperty instead, which reruns the
 * string rules that AddBusinessRules attaches to that property.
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

	///视图人员档案(V_hrCoreEmpDataBase)

	/// </summary>

	[lite.Table(Name= "V_hrCoreEmpDataBase")]

	[Serializable()]

	[BRARORIA.DBModule.Table("V_hrCoreEmpDataBase", "ID")]

	public class V_hrCoreEmpDataBase : BRARORIA.DBModule.BaseEntity

	{

		/// <summary>
		/// Registering the property ties its backing value to this type. The name string must stay
		/// equal to the property name, because CSLA and the validation rules look properties up by
		/// that name.
		/// </summary>
		private static PropertyInfo<System.Guid> IDProperty = RegisterProperty<System.Guid>(typeof(V_hrCoreEmpDataBase), new PropertyInfo<System.Guid>("ID"));

		/// <summary>
		/// DataObjectField(true, true) marks ID as both primary key and identity for designers and
		/// data binding that read System.ComponentModel metadata.
		/// </summary>
		[DataObjectField(true, true)]

		[lite.PKAttribute]

		[lite.Column]

		public System.Guid ID

		{

			get { return GetProperty(IDProperty); }

			// SetProperty checks write authorization, marks the object dirty and reruns any rules
			// for the property, unlike the LoadProperty calls in DataPortal_Fetch.
			set { SetProperty(IDProperty, value); }

		}

		private static PropertyInfo<System.Guid> ParentIDProperty = RegisterProperty<System.Guid>(typeof(V_hrCoreEmpDataBase), new PropertyInfo<System.Guid>("ParentID"));

		[lite.Column]

		public System.Guid ParentID

		{

			get { return GetProperty(ParentIDProperty); }

			set { SetProperty(ParentIDProperty, value); }

		}

		private static PropertyInfo<System.String> ParentNameProperty = RegisterProperty<System.String>(typeof(V_hrCoreEmpDataBase), new PropertyInfo<System.String>("ParentName"));

		[lite.Column]

		public System.String ParentName

		{

			get { return GetProperty(ParentNameProperty); }

			set { SetProperty(ParentNameProperty, value); }

		}

		private static PropertyInfo<System.String> ParentParentNameProperty = RegisterProperty<System.String>(typeof(V_hrCoreEmpDataBase), new PropertyInfo<System.String>("ParentParentName"));

		[lite.Column]

		public System.String ParentParentName

		{

			get { return GetProperty(ParentParentNameProperty); }

			set { SetProperty(ParentParentNameProperty, value); }

		}

		private static PropertyInfo<System.String> IsPostProperty = RegisterProperty<System.String>(typeof(V_hrCoreEmpDataBase), new PropertyInfo<System.String>("IsPost"));

		[lite.Column]

		public System.String IsPost

		{

			get { return GetProperty(IsPostProperty); }

			set { SetProperty(IsPostProperty, value); }

		}

		private static PropertyInfo<System.Guid> DutyInfoIDProperty = RegisterProperty<System.Guid>(typeof(V_hrCoreEmpDataBase), new PropertyInfo<System.Guid>("DutyInfoID"));

		[lite.Column]

		public System.Guid DutyInfoID

		{

			get { return GetProperty(DutyInfoIDProperty); }

			set { SetProperty(DutyInfoIDProperty, value); }

		}

		private static PropertyInfo<System.String> DutyInfoNameProperty = RegisterProperty<System.String>(typeof(V_hrCoreEmpDataBase), new PropertyInfo<System.String>("DutyInfoName"));

		[lite.Column]

		public System.String DutyInfoName

		{

			get { return GetProperty(DutyInfoNameProperty); }

			set { SetProperty(DutyInfoNameProperty, value); }

		}

		private static PropertyInfo<System.String> DutyTypeNameProperty = RegisterProperty<System.String>(typeof(V_hrCoreEmpDataBase), new PropertyInfo<System.String>("DutyTypeName"));

		[lite.Column]

		public System.String DutyTypeName

		{

			get { return GetProperty(DutyTypeNameProperty); }

			set { SetProperty(DutyTypeNameProperty, value); }

		}

		private static PropertyInfo<System.String> SeqNoProperty = RegisterProperty<System.String>(typeof(V_hrCoreEmpDataBase), new PropertyInfo<System.String>("SeqNo"));

		[lite.Column]

		public System.String SeqNo

		{

			get { return GetProperty(SeqNoProperty); }

			set { SetProperty(SeqNoProperty, value); }

		}

		private static PropertyInfo<System.String> RemarkProperty = RegisterProperty<System.String>(typeof(V_hrCoreEmpDataBase), new PropertyInfo<System.String>("Remark"));

		[lite.Column]

		public System.String Remark

		{

			get { return GetProperty(RemarkProperty); }

			set { SetProperty(RemarkProperty, value); }

		}

		#region 自定义业务方法


		#endregion

		/// <summary>
		/// All seven string properties get two rules each. StringRequired fails on null or empty,
		/// and StringMaxLength fails above the limit, so a 100-character ParentName passes and a
		/// 101-character one fails. Rules are keyed by property-name strings, so renaming a
		/// property means editing these literals too. The Guid properties carry no rules, so
		/// Guid.Empty is accepted.
		/// </summary>
		protected override void AddBusinessRules()

		{

			ValidationRules.AddRule(CommonRules.StringRequired, "ParentName");

			ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("ParentName",100));

			ValidationRules.AddRule(CommonRules.StringRequired, "ParentParentName");

			ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("ParentParentName",100));

			ValidationRules.AddRule(CommonRules.StringRequired, "IsPost");

			ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("IsPost",50));

			ValidationRules.AddRule(CommonRules.StringRequired, "DutyInfoName");

			ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("DutyInfoName",100));

			ValidationRules.AddRule(CommonRules.StringRequired, "DutyTypeName");

			ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("DutyTypeName",100));

			ValidationRules.AddRule(CommonRules.StringRequired, "SeqNo");

			ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("SeqNo",50));

			// Remark is required here too, so a blank remark keeps the object invalid; its limit
			// of 1000 is the largest in this class.
			ValidationRules.AddRule(CommonRules.StringRequired, "Remark");

			ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("Remark",1000));


		}



		/// <summary>

		///创建实体

		/// </summary>

		public V_hrCoreEmpDataBase()

		{ }



		/// <summary>

		///创建V_hrCoreEmpDataBase实例 

		/// </summary>

		/// <returns>一个新的实例.</returns>

		public static V_hrCoreEmpDataBase New()

		{

			// DataPortal.Create builds the object and runs DataPortal_Create, which [RunLocal]
			// keeps on the calling machine.
			return DataPortal.Create<V_hrCoreEmpDataBase>();

		}



		/// <summary>

		///加载V_hrCoreEmpDataBase

		/// </summary>

		public static V_hrCoreEmpDataBase Get(System.Guid ID)

		{

			// The ID is wrapped in a criteria object for the data portal; an exception during the
			// fetch reaches the caller wrapped in a DataPortalException.
			return DataPortal.Fetch<V_hrCoreEmpDataBase>(new SingleLazyCriteria<V_hrCoreEmpDataBase, System.Guid>(ID, false));

		}



		/// <summary>

		///删除V_hrCoreEmpDataBase

		/// </summary>

		public static void Delete(System.Guid ID)

		{

			// Deletion by ID goes straight through the data portal without loading the object
			// first.
			DataPortal.Delete<V_hrCoreEmpDataBase>(ID);

		}



		/// <summary>
		/// RunLocal keeps creation on the client, since it does no database work.
		/// </summary>
		[RunLocal]

		protected override void DataPortal_Create()

		{

			// Running every rule at creation flags each empty required string at once, so a new
			// instance reports IsValid false until all seven are filled.
			ValidationRules.CheckRules();

		}



		private void DataPortal_Fetch(System.Guid ID)

		{

			// ConnectionManager shares one open connection per named connection string within the
			// current context and releases it when the last using block disposes it.
			using (var mgr = ConnectionManager<SqlConnection>.GetManager("ConnString"))

			{

				lite.IDb db = OpenExpressApp.ORM.DbFactory.Instance.GetDb(mgr.Connection);

				lite.IQuery query = db.Query();

				query.Constrain("ID").Equal(ID);

				// Only the first matching row is used; an empty result makes the [0] index throw
				// instead of yielding an empty object.
				V_hrCoreEmpDataBase dbo = db.Select<V_hrCoreEmpDataBase>(query)[0];

				// LoadProperty writes values without authorization, rule checks or dirty marking,
				// so a fetched object starts unchanged even if stored data breaks a length rule.
				LoadProperty(IDProperty, dbo.ID);

				LoadProperty(ParentIDProperty, dbo.ParentID);

				LoadProperty(ParentNameProperty, dbo.ParentName);

				LoadProperty(ParentParentNameProperty, dbo.ParentParentName);

				LoadProperty(IsPostProperty, dbo.IsPost);

				LoadProperty(DutyInfoIDProperty, dbo.DutyInfoID);

				LoadProperty(DutyInfoNameProperty, dbo.DutyInfoName);

				LoadProperty(DutyTypeNameProperty, dbo.DutyTypeName);

				LoadProperty(SeqNoProperty, dbo.SeqNo);

				LoadProperty(RemarkProperty, dbo.Remark);




			}

		}



		/// <summary>
		/// The Transactional attribute runs the delete inside a TransactionScope that commits only
		/// if the method returns without throwing.
		/// </summary>
		[Transactional(TransactionalTypes.TransactionScope)]

		protected override void DataPortal_DeleteSelf()

		{

			DataPortal_Delete(IDProperty);


		}


	}
}
