/*
 * Business object for one V_ExaminationSolution row: a named solution with notes, the adding user
 * as text and an add time. The static factories route through the CSLA DataPortal: New checks
 * rules on a blank object locally, Get fills it from the row whose ID matches using the lite ORM,
 * and Delete goes through the portal's delete. Setters go through CSLA managed properties, so
 * changes are tracked and rule-checked per property.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Reflection;
using Csla;
using Csla.Core;
using Csla.Data;
using Csla.Validation;
using BRARORIA.Common;
using lite;
using BRARORIA.DBModule;


namespace BRARORIA.EHR.Library
{
	     /// <summary>
		/// 积分方案(V_ExaminationSolution)
		/// </summary>
		[Serializable]
		[BRARORIA.DBModule.Table("V_ExaminationSolution", "ID")]
		[lite.Table(Name = "V_ExaminationSolution") ]
		public class V_ExaminationSolution : BaseEntity
		{
			#region Business Methods
	
			private static PropertyInfo<Guid> IDProperty =RegisterProperty<Guid>(typeof(V_ExaminationSolution), new PropertyInfo<Guid>("ID"));
			/// <summary>
			/// ID is the key for three mappings at once: data-bound designers through
			/// DataObjectField, the lite ORM through lite.PK, and the DBModule Table attribute
			/// above.
			/// </summary>
			[System.ComponentModel.DataObjectField(true, true)]
			[lite.Column]
			[lite.PK]
			public Guid ID
			{
				get { return GetProperty<Guid>(IDProperty); }
				set { SetProperty<Guid>(IDProperty, value); }
			}
	
			private static PropertyInfo<string> SolutionNameProperty =RegisterProperty<string>(typeof(V_ExaminationSolution), new PropertyInfo<string>("SolutionName"));
			[lite.Column]
			public string SolutionName
			{
				get { return GetProperty<string>(SolutionNameProperty); }
				set { SetProperty<string>(SolutionNameProperty, value); }
			}
	
			private static PropertyInfo<string> NotesProperty =RegisterProperty<string>(typeof(V_ExaminationSolution), new PropertyInfo<string>("Notes"));
			[lite.Column]
			public string Notes
			{
				get { return GetProperty<string>(NotesProperty); }
				set { SetProperty<string>(NotesProperty, value); }
			}
	
			private static PropertyInfo<string> AddUserProperty =RegisterProperty<string>(typeof(V_ExaminationSolution), new PropertyInfo<string>("AddUser"));
			[lite.Column]
			public string AddUser
			{
				get { return GetProperty<string>(AddUserProperty); }
				set { SetProperty<string>(AddUserProperty, value); }
			}
	
			private static PropertyInfo<DateTime> AddTimeProperty =RegisterProperty<DateTime>(typeof(V_ExaminationSolution), new PropertyInfo<DateTime>("AddTime"));
			[lite.Column]
			public DateTime AddTime
			{
				get { return GetProperty<DateTime>(AddTimeProperty); }
				set { SetProperty<DateTime>(AddTimeProperty, value); }
			}
	
			#endregion
		#region 业务规则
		protected override void AddBusinessRules()
		{
			// Three string fields are required and capped: SolutionName at 50, Notes at 500,
			// AddUser at 30. A Notes value of 501 characters breaks its rule, and an empty Notes
			// is broken as well. AddTime carries no rule, so its default DateTime value passes.
			base.ValidationRules.AddRule(CommonRules.StringRequired, "SolutionName");
			base.ValidationRules.AddRule(CommonRules.StringMaxLength,
				new CommonRules.MaxLengthRuleArgs("SolutionName", 50));
			base.ValidationRules.AddRule(CommonRules.StringRequired, "Notes");
			base.ValidationRules.AddRule(CommonRules.StringMaxLength,
				new CommonRules.MaxLengthRuleArgs("Notes", 500));
			base.ValidationRules.AddRule(CommonRules.StringRequired, "AddUser");
			base.ValidationRules.AddRule(CommonRules.StringMaxLength,
				new CommonRules.MaxLengthRuleArgs("AddUser", 30));
		}
		#endregion
		
		#region Factory Method
	
		public V_ExaminationSolution()
		{ }
	
		public static V_ExaminationSolution New()
		{
			return DataPortal.Create<V_ExaminationSolution>();
		}
	
		public static V_ExaminationSolution Get(Guid ID)
		{
			return DataPortal.Fetch<V_ExaminationSolution>(new Csla.SingleLazyCriteria<V_ExaminationSolution, Guid>(ID));
		}
	
		public static void Delete(Guid ID)
		{
			DataPortal.Delete<V_ExaminationSolution>(ID);
		}
		#endregion
		
		#region DataPortal Methods

		[RunLocal]
		protected override void DataPortal_Create()
		{
			// A new object fails all three required-string rules right away, so IsValid is false
			// until each of them has text.
			base.ValidationRules.CheckRules();
		}
	
		private void DataPortal_Fetch(Guid ID)
		{
            // The connection is taken by setting name and shared within the context until the
            // using block closes.
            using (var ctx = ConnectionManager<SqlConnection>.GetManager("ConnString"))
            {
                lite.IDb db = OpenExpressApp.ORM.DbFactory.Instance.GetDb(ctx.Connection);
                lite.IQuery q = db.Query();
                q.Constrain("ID").Equal(ID);
                // Reads the first row the ID filter returns and copies its five columns in,
                // without marking the object changed.
                BRARORIA.EHR.Library.V_ExaminationSolution Item = db.Select<BRARORIA.EHR.Library.V_ExaminationSolution>(q)[0];

                LoadProperty<Guid>(IDProperty, Item.ID);
                LoadProperty<string>(SolutionNameProperty, Item.SolutionName);
                LoadProperty<string>(NotesProperty, Item.Notes);
                LoadProperty<string>(AddUserProperty, Item.AddUser);
                LoadProperty<DateTime>(AddTimeProperty, Item.AddTime);
            }

        }
	
		/// <summary>
		/// The attribute wraps the self-delete in a TransactionScope, so an exception leaves no
		/// partial delete committed.
		/// </summary>
		[Transactional(TransactionalTypes.TransactionScope)]
		protected override void DataPortal_DeleteSelf()
		{
            DataPortal_Delete(IDProperty);
		}
		#endregion
	}
}
