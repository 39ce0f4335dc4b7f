/*
 * Defines a CSLA business object over V_DatDutyLevel rows, keyed by PhraseID. It holds phrase text
 * and value, a ClassID Guid, the flags IsPause, IsLock and IsDefault, and an integer Seq.
 * Properties are registered managed fields: edits go through SetProperty, while a fetch fills them
 * with LoadProperty. New creates locally and checks rules, Get fetches one row by key, and the
 * delete paths run in a transaction. Only the two text columns carry validation rules; the Guid,
 * flag and number columns are accepted as set.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Csla;
using Csla.Data;
using System.ComponentModel;
using lite;
using OpenExpressApp.ORM;
using BRARORIA.DBModule;

namespace BRARORIA.EHR.Library
{
	/// <summary>
	/// The lite mapping and the DBModule mapping both point at V_DatDutyLevel; the DBModule one
	/// also gives PhraseID as the key column.
	/// </summary>
	[Serializable]
	[global::lite.TableAttribute(Name = "V_DatDutyLevel")]
	[global::BRARORIA.DBModule.TableAttribute("V_DatDutyLevel", "PhraseID")]
	public class V_DatDutyLevel : BaseEntity
	{
		/// <summary>
		/// Each PropertyInfo is static, so every instance shares the one descriptor that
		/// GetProperty, SetProperty and LoadProperty key their values by.
		/// </summary>
		private static PropertyInfo<Guid> PhraseIDProperty = RegisterProperty<Guid>(typeof(V_DatDutyLevel), new PropertyInfo<Guid>("PhraseID"));
		[global::lite.ColumnAttribute, System.ComponentModel.DataObjectField(true, true), PK]
		public Guid PhraseID
		{
			get { return GetProperty<Guid>(PhraseIDProperty); }
			set { SetProperty<Guid>(PhraseIDProperty, value); }
		}

		private static PropertyInfo<string> PhraseTextProperty = RegisterProperty<string>(typeof(V_DatDutyLevel), new PropertyInfo<string>("PhraseText"));
		[global::lite.ColumnAttribute]
		public string PhraseText
		{
			get { return GetProperty<string>(PhraseTextProperty); }
			set { SetProperty<string>(PhraseTextProperty, value); }
		}

		private static PropertyInfo<string> PhraseValueProperty = RegisterProperty<string>(typeof(V_DatDutyLevel), new PropertyInfo<string>("PhraseValue"));
		[global::lite.ColumnAttribute]
		public string PhraseValue
		{
			get { return GetProperty<string>(PhraseValueProperty); }
			set { SetProperty<string>(PhraseValueProperty, value); }
		}

		private static PropertyInfo<Guid> ClassIDProperty = RegisterProperty<Guid>(typeof(V_DatDutyLevel), new PropertyInfo<Guid>("ClassID"));
		[global::lite.ColumnAttribute]
		public Guid ClassID
		{
			get { return GetProperty<Guid>(ClassIDProperty); }
			set { SetProperty<Guid>(ClassIDProperty, value); }
		}

		private static PropertyInfo<bool> IsPauseProperty = RegisterProperty<bool>(typeof(V_DatDutyLevel), new PropertyInfo<bool>("IsPause"));
		[global::lite.ColumnAttribute]
		public bool IsPause
		{
			get { return GetProperty<bool>(IsPauseProperty); }
			set { SetProperty<bool>(IsPauseProperty, value); }
		}

		private static PropertyInfo<bool> IsLockProperty = RegisterProperty<bool>(typeof(V_DatDutyLevel), new PropertyInfo<bool>("IsLock"));
		[global::lite.ColumnAttribute]
		public bool IsLock
		{
			get { return GetProperty<bool>(IsLockProperty); }
			set { SetProperty<bool>(IsLockProperty, value); }
		}

		private static PropertyInfo<int> SeqProperty = RegisterProperty<int>(typeof(V_DatDutyLevel), new PropertyInfo<int>("Seq"));
		[global::lite.ColumnAttribute]
		public int Seq
		{
			get { return GetProperty<int>(SeqProperty); }
			set { SetProperty<int>(SeqProperty, value); }
		}

		private static PropertyInfo<bool> IsDefaultProperty = RegisterProperty<bool>(typeof(V_DatDutyLevel), new PropertyInfo<bool>("IsDefault"));
		[global::lite.ColumnAttribute]
		public bool IsDefault
		{
			get { return GetProperty<bool>(IsDefaultProperty); }
			set { SetProperty<bool>(IsDefaultProperty, value); }
		}

        /// <summary>
        /// 添加验证规则
        /// </summary>
        protected override void AddBusinessRules()
        {
            // PhraseText may hold up to 100 characters and PhraseValue only 50, so a 60-character
            // value fails while the same text in PhraseText passes; both must be non-empty.
            ValidationRules.AddRule(Csla.Validation.CommonRules.StringRequired, "PhraseText");
            ValidationRules.AddRule(Csla.Validation.CommonRules.StringMaxLength,
                new Csla.Validation.CommonRules.MaxLengthRuleArgs("PhraseText", 100));
            ValidationRules.AddRule(Csla.Validation.CommonRules.StringRequired, "PhraseValue");
            ValidationRules.AddRule(Csla.Validation.CommonRules.StringMaxLength,
                new Csla.Validation.CommonRules.MaxLengthRuleArgs("PhraseValue", 50));
        }

		public V_DatDutyLevel() { }

		public static V_DatDutyLevel New()
		{
			return DataPortal.Create<V_DatDutyLevel>();
		}

		public static V_DatDutyLevel Get(Guid PhraseID)
		{
			return DataPortal.Fetch<V_DatDutyLevel>(new SingleLazyCriteria<V_DatDutyLevel, Guid>(PhraseID, false));
		}

		public static void Delete(Guid PhraseID)
		{
			DataPortal.Delete<V_DatDutyLevel>(PhraseID);
		}

		/// <summary>
		/// 新建方法
		/// </summary>
		[RunLocal]
		protected override void DataPortal_Create()
		{
			// Running every rule when the object is created puts the required-text violations on a
			// new instance immediately, so callers can test IsValid before any field is entered.
			ValidationRules.CheckRules();
		}

		/// <summary>
		/// 提取数据
		/// </summary>
		private void DataPortal_Fetch(Guid PhraseID)
		{
			// The connection comes from the manager registered under the name ConnString, and
			// leaving the using block disposes that manager even on an exception.
			using (var ctx = ConnectionManager<SqlConnection>.GetManager("ConnString"))
			{
				IDb db = DbFactory.Instance.GetDb(ctx.Connection);
				IQuery q = db.Query();
				q.Constrain("PhraseID").Equal(PhraseID);
				// Indexes the first result, so this expects at least one row with that PhraseID;
				// with several, only the first is read.
				V_DatDutyLevel loadInfo = db.Select<V_DatDutyLevel>(q)[0];
				// All eight columns are copied from the queried instance with LoadProperty, so the
				// fetched object carries no pending edits and no rule re-run is triggered.
				LoadProperty<Guid>(PhraseIDProperty, loadInfo.PhraseID);
                LoadProperty<string>(PhraseTextProperty, loadInfo.PhraseText);
                LoadProperty<string>(PhraseValueProperty, loadInfo.PhraseValue);
                LoadProperty<Guid>(ClassIDProperty, loadInfo.ClassID);
                LoadProperty<bool>(IsPauseProperty, loadInfo.IsPause);
                LoadProperty<bool>(IsLockProperty, loadInfo.IsLock);
                LoadProperty<int>(SeqProperty, loadInfo.Seq);
                LoadProperty<bool>(IsDefaultProperty, loadInfo.IsDefault);
			}
		}

		/// <summary>
		/// 删除数据
		/// </summary>
		[Transactional(TransactionalTypes.TransactionScope)]
		protected override void DataPortal_DeleteSelf()
		{
            // Runs inside a TransactionScope because of the attribute above, so the removal
            // commits only if the whole call completes.
            DataPortal_Delete(PhraseIDProperty);
		}
	}
}
