/*
 * Business object for one row of V_DatDutyGrade: a phrase with text and value, a class id, pause,
 * lock and default flags, and a sort number, held in CSLA managed properties. The static factories
 * go through the CSLA DataPortal. New runs DataPortal_Create locally to check rules on a blank
 * object, Get runs DataPortal_Fetch to read the row by PhraseID through the lite ORM, and Delete
 * takes the portal's delete path. Values written through the public setters are tracked and
 * validated by CSLA, while Fetch writes them with LoadProperty.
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
using BRARORIA.DBModule;


namespace BRARORIA.EHR.Library
{
	     /// <summary>
		/// 类别(V_DatDutyGrade)
		/// </summary>
		[Serializable]
		[BRARORIA.DBModule.Table("V_DatDutyGrade", "PhraseID")]
		[lite.Table(Name = "V_DatDutyGrade") ]
		public class V_DatDutyGrade : BaseEntity
		{
			#region Business Methods
	
			private static PropertyInfo<Guid> PhraseIDProperty =RegisterProperty<Guid>(typeof(V_DatDutyGrade), new PropertyInfo<Guid>("PhraseID"));
			/// <summary>
			/// DataObjectField(true, true) marks PhraseID as key and identity for data-bound
			/// designers. lite.PK marks it as the lite ORM key, matching the key column named in
			/// the DBModule Table attribute.
			/// </summary>
			[System.ComponentModel.DataObjectField(true, true)]
			[lite.Column]
			[lite.PK]
			public Guid PhraseID
			{
				get { return GetProperty<Guid>(PhraseIDProperty); }
				set { SetProperty<Guid>(PhraseIDProperty, value); }
			}
	
			private static PropertyInfo<string> PhraseTextProperty =RegisterProperty<string>(typeof(V_DatDutyGrade), new PropertyInfo<string>("PhraseText"));
			[lite.Column]
			public string PhraseText
			{
				get { return GetProperty<string>(PhraseTextProperty); }
				set { SetProperty<string>(PhraseTextProperty, value); }
			}
	
			private static PropertyInfo<string> PhraseValueProperty =RegisterProperty<string>(typeof(V_DatDutyGrade), new PropertyInfo<string>("PhraseValue"));
			[lite.Column]
			public string PhraseValue
			{
				get { return GetProperty<string>(PhraseValueProperty); }
				set { SetProperty<string>(PhraseValueProperty, value); }
			}
	
			private static PropertyInfo<Guid> ClassIDProperty =RegisterProperty<Guid>(typeof(V_DatDutyGrade), new PropertyInfo<Guid>("ClassID"));
			[lite.Column]
			public Guid ClassID
			{
				get { return GetProperty<Guid>(ClassIDProperty); }
				set { SetProperty<Guid>(ClassIDProperty, value); }
			}
	
			private static PropertyInfo<bool> IsPauseProperty =RegisterProperty<bool>(typeof(V_DatDutyGrade), new PropertyInfo<bool>("IsPause"));
			[lite.Column]
			public bool IsPause
			{
				get { return GetProperty<bool>(IsPauseProperty); }
				set { SetProperty<bool>(IsPauseProperty, value); }
			}
	
			private static PropertyInfo<bool> IsLockProperty =RegisterProperty<bool>(typeof(V_DatDutyGrade), new PropertyInfo<bool>("IsLock"));
			[lite.Column]
			public bool IsLock
			{
				get { return GetProperty<bool>(IsLockProperty); }
				set { SetProperty<bool>(IsLockProperty, value); }
			}
	
			private static PropertyInfo<int> SeqProperty =RegisterProperty<int>(typeof(V_DatDutyGrade), new PropertyInfo<int>("Seq"));
			[lite.Column]
			public int Seq
			{
				get { return GetProperty<int>(SeqProperty); }
				set { SetProperty<int>(SeqProperty, value); }
			}
	
			private static PropertyInfo<bool> IsDefaultProperty =RegisterProperty<bool>(typeof(V_DatDutyGrade), new PropertyInfo<bool>("IsDefault"));
			[lite.Column]
			public bool IsDefault
			{
				get { return GetProperty<bool>(IsDefaultProperty); }
				set { SetProperty<bool>(IsDefaultProperty, value); }
			}
	
	
			#endregion
		#region 业务规则
		protected override void AddBusinessRules()
		{
			// Rules are keyed by the property name strings, so renaming a property means renaming
			// these too. StringRequired fails on null or empty text, and StringMaxLength fails on
			// text over the count: a PhraseText of 100 characters passes, 101 breaks it. Seq and
			// the flags have no rules.
			base.ValidationRules.AddRule(CommonRules.StringRequired, "PhraseText");
			base.ValidationRules.AddRule(CommonRules.StringMaxLength,
				new CommonRules.MaxLengthRuleArgs("PhraseText", 100));
			base.ValidationRules.AddRule(CommonRules.StringRequired, "PhraseValue");
			base.ValidationRules.AddRule(CommonRules.StringMaxLength,
				new CommonRules.MaxLengthRuleArgs("PhraseValue", 50));
		}
		#endregion
		
		#region Factory Method
	
		public V_DatDutyGrade()
		{ }
	
		public static V_DatDutyGrade New()
		{
			return DataPortal.Create<V_DatDutyGrade>();
		}
	
		public static V_DatDutyGrade Get(Guid PhraseID)
		{
			return DataPortal.Fetch<V_DatDutyGrade>(new Csla.SingleLazyCriteria<V_DatDutyGrade, Guid>(PhraseID));
		}
	
		public static void Delete(Guid PhraseID)
		{
			DataPortal.Delete<V_DatDutyGrade>(PhraseID);
		}
		#endregion
		
		#region DataPortal Methods

		/// <summary>
		/// RunLocal keeps creation on the calling side, since creating a blank object touches no
		/// database.
		/// </summary>
		[RunLocal]
		protected override void DataPortal_Create()
		{
			// Checking every rule on a blank object puts both required strings in the broken list
			// at once, so IsValid stays false until PhraseText and PhraseValue are set.
			base.ValidationRules.CheckRules();
		}
	
		private void DataPortal_Fetch(Guid PhraseID)
		{
            // ConnectionManager shares one open connection per setting name within the context and
            // releases it when the using block ends.
            using (var ctx = ConnectionManager<SqlConnection>.GetManager("ConnString"))
            {
                lite.IDb db = OpenExpressApp.ORM.DbFactory.Instance.GetDb(ctx.Connection);
                lite.IQuery q = db.Query();
                q.Constrain("PhraseID").Equal(PhraseID);
                // Only the first row matched by the key filter is read, so PhraseID is relied on
                // to pick out a single row.
                BRARORIA.EHR.Library.V_DatDutyGrade Item = db.Select<BRARORIA.EHR.Library.V_DatDutyGrade>(q)[0];

                // LoadProperty stores values without marking the object changed or running rules,
                // so a freshly fetched object starts clean.
                LoadProperty<Guid>(PhraseIDProperty, Item.PhraseID);
                LoadProperty<string>(PhraseTextProperty, Item.PhraseText);
                LoadProperty<string>(PhraseValueProperty, Item.PhraseValue);
                LoadProperty<Guid>(ClassIDProperty, Item.ClassID);
                LoadProperty<bool>(IsPauseProperty, Item.IsPause);
                LoadProperty<bool>(IsLockProperty, Item.IsLock);
                LoadProperty<int>(SeqProperty, Item.Seq);
                LoadProperty<bool>(IsDefaultProperty, Item.IsDefault);
            }

        }
	
		/// <summary>
		/// Runs the delete inside one System.Transactions scope, which is rolled back if the call
		/// throws.
		/// </summary>
		[Transactional(TransactionalTypes.TransactionScope)]
		protected override void DataPortal_DeleteSelf()
		{
            DataPortal_Delete(PhraseIDProperty);
		}
		#endregion
	}
}
