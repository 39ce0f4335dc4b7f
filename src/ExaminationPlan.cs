/*
 * Maps one ExaminationPlan table row to a CSLA business object with nine registered properties.
 * Callers use the static New, Get and Delete methods, which go through the CSLA DataPortal, and
 * the portal then calls the DataPortal_ overrides below. Fetching queries the row by ID through
 * the lite IDb layer and copies each column in with LoadProperty. Creation only runs the rules
 * declared in AddBusinessRules against the empty object.
 */
using System;
using System.ComponentModel;
using Csla;
using Csla.Core;
using Csla.Data;
using Csla.Validation;

using OpenExpressApp.ORM;

using lite;
using BRARORIA.DBModule;

namespace BRARORIA.EHR.Library
{
	/// <summary>
	/// Serializable lets the data portal move the object between client and server. Both Table
	/// attributes name the same table, one for each mapping layer, and the first also gives ID as
	/// the key column.
	/// </summary>
	[Serializable]
	[BRARORIA.DBModule.Table("ExaminationPlan", "ID")]
	[lite.Table(Name="ExaminationPlan")]
	public class ExaminationPlan : BaseEntity
	{
		/// <summary>
		/// Each property is backed by a static PropertyInfo registered once per type. The name
		/// string must match the property name, because the rules in AddBusinessRules refer to
		/// properties by that string.
		/// </summary>
		private static PropertyInfo<System.Guid> IDProperty = RegisterProperty<System.Guid>(typeof(ExaminationPlan), new PropertyInfo<System.Guid>("ID"));
		[PK]
		[DataObjectField(true, true)]
		[Column]
		public System.Guid ID
		{
			get { return GetProperty<System.Guid>(IDProperty);}
			// SetProperty goes through CSLA change tracking and re-runs the rules for the
			// property, unlike the LoadProperty calls used when fetching.
			set { SetProperty<System.Guid>(IDProperty, value);}
		}
		
		private static PropertyInfo<int> SortProperty = RegisterProperty<int>(typeof(ExaminationPlan), new PropertyInfo<int>("Sort"));
		[Column]
		public int Sort
		{
			get { return GetProperty<int>(SortProperty);}
			set { SetProperty<int>(SortProperty, value);}
		}
		
		private static PropertyInfo<string> CaptionProperty = RegisterProperty<string>(typeof(ExaminationPlan), new PropertyInfo<string>("Caption"));
		[Column]
		public string Caption
		{
			get { return GetProperty<string>(CaptionProperty);}
			set { SetProperty<string>(CaptionProperty, value);}
		}
		
		private static PropertyInfo<string> NotesProperty = RegisterProperty<string>(typeof(ExaminationPlan), new PropertyInfo<string>("Notes"));
		[Column]
		public string Notes
		{
			get { return GetProperty<string>(NotesProperty);}
			set { SetProperty<string>(NotesProperty, value);}
		}
		
		private static PropertyInfo<DateTime> BeginDateProperty = RegisterProperty<DateTime>(typeof(ExaminationPlan), new PropertyInfo<DateTime>("BeginDate"));
		[Column]
		public DateTime BeginDate
		{
			get { return GetProperty<DateTime>(BeginDateProperty);}
			set { SetProperty<DateTime>(BeginDateProperty, value);}
		}
		
		private static PropertyInfo<DateTime> EndDateProperty = RegisterProperty<DateTime>(typeof(ExaminationPlan), new PropertyInfo<DateTime>("EndDate"));
		[Column]
		public DateTime EndDate
		{
			get { return GetProperty<DateTime>(EndDateProperty);}
			set { SetProperty<DateTime>(EndDateProperty, value);}
		}
		
		private static PropertyInfo<System.Guid> SolutionIDProperty = RegisterProperty<System.Guid>(typeof(ExaminationPlan), new PropertyInfo<System.Guid>("SolutionID"));
		[Column]
		public System.Guid SolutionID
		{
			get { return GetProperty<System.Guid>(SolutionIDProperty);}
			set { SetProperty<System.Guid>(SolutionIDProperty, value);}
		}
		
		private static PropertyInfo<System.Guid> AddUserProperty = RegisterProperty<System.Guid>(typeof(ExaminationPlan), new PropertyInfo<System.Guid>("AddUser"));
		[Column]
		public System.Guid AddUser
		{
			get { return GetProperty<System.Guid>(AddUserProperty);}
			set { SetProperty<System.Guid>(AddUserProperty, value);}
		}
		
		private static PropertyInfo<DateTime> AddTimeProperty = RegisterProperty<DateTime>(typeof(ExaminationPlan), new PropertyInfo<DateTime>("AddTime"));
		[Column]
		public DateTime AddTime
		{
			get { return GetProperty<DateTime>(AddTimeProperty);}
			set { SetProperty<DateTime>(AddTimeProperty, value);}
		}
		
		/// <summary>
		/// 添加业务规则,重载此方法来添加自定义业务规则
		/// </summary>
		protected override void AddBusinessRules()
		{
			// Caption must be non-empty and at most 100 characters. A 100-character caption
			// passes, 101 characters breaks the length rule, and an empty one breaks
			// StringRequired.
			ValidationRules.AddRule(CommonRules.StringRequired, "Caption");
			ValidationRules.AddRule(CommonRules.StringMaxLength, 
				new CommonRules.MaxLengthRuleArgs("Caption", 100));

			ValidationRules.AddRule(CommonRules.StringRequired, "Notes");
			ValidationRules.AddRule(CommonRules.StringMaxLength, 
				new CommonRules.MaxLengthRuleArgs("Notes", 500));

		}
		

		public ExaminationPlan()
		{
			
		}

		public static ExaminationPlan New()
		{
			return DataPortal.Create<ExaminationPlan>();
		}
		
		
		public static ExaminationPlan Get(System.Guid ID)
		{
			// The ID is wrapped in a SingleLazyCriteria, with false as its second argument, before
			// it is handed to the data portal.
			return DataPortal.Fetch<ExaminationPlan>(new SingleLazyCriteria<ExaminationPlan, System.Guid>(ID, false));
		}
		
		public static void Delete(System.Guid ID)
		{
			DataPortal.Delete<ExaminationPlan>(ID);
		}

		/// <summary>
		/// RunLocal keeps creation on the calling side instead of a remote data portal, since this
		/// method touches no database.
		/// </summary>
		[RunLocal]
		protected override void DataPortal_Create()
		{
			// Running every rule at once marks a fresh object invalid until Caption and Notes hold
			// text, because both are required.
			ValidationRules.CheckRules();
		}
		
		private void DataPortal_Fetch(System.Guid ID)
		{
            // ConnectionManager opens or reuses the connection named ConnString and releases it
            // when the using block ends.
            using (ConnectionManager<System.Data.SqlClient.SqlConnection> cm = ConnectionManager<System.Data.SqlClient.SqlConnection>.GetManager("ConnString"))
			{
				IDb db = DbFactory.Instance.GetDb(cm.Connection);
				IQuery q = db.Query();
				q.Constrain("ID").Equal(ID);
				
				// The constraint is on the key column, and only the first returned row is read.
				ExaminationPlan data = db.Select<ExaminationPlan>(q)[0];
				
				// LoadProperty writes each value without running rules or marking the object
				// changed, so a fetched object starts unmodified.
				LoadProperty<System.Guid>(IDProperty, data.ID);
				LoadProperty<int>(SortProperty, data.Sort);
				LoadProperty<string>(CaptionProperty, data.Caption);
				LoadProperty<string>(NotesProperty, data.Notes);
				LoadProperty<DateTime>(BeginDateProperty, data.BeginDate);
				LoadProperty<DateTime>(EndDateProperty, data.EndDate);
				LoadProperty<System.Guid>(SolutionIDProperty, data.SolutionID);
				LoadProperty<System.Guid>(AddUserProperty, data.AddUser);
				LoadProperty<DateTime>(AddTimeProperty, data.AddTime);
			}
		}

		/// <summary>
		/// The deletion runs inside a System.Transactions TransactionScope.
		/// </summary>
		[Transactional(TransactionalTypes.TransactionScope)]
		protected override void DataPortal_DeleteSelf()
		{
			DataPortal_Delete(IDProperty);
		}
	}
}
