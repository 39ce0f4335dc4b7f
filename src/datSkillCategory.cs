/*
 * Defines a CSLA business object for one row of datSkillCategory, keyed by a Guid ID. It carries a
 * category name, notes, a ParentID Guid, a text Seq and four audit columns for who added or
 * changed the row and when. Values live in registered managed properties; edits pass through
 * SetProperty, while DataPortal_Fetch copies a queried row in with LoadProperty. New creates the
 * object locally and checks rules at once, Get fetches by key, and deletion goes through the data
 * portal under a transaction scope.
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
	/// The DBModule attribute names the table and its key column ID, and the lite attribute maps
	/// the same table for the ORM query.
	/// </summary>
	[Serializable]
	[global::BRARORIA.DBModule.TableAttribute("datSkillCategory", "ID")]
	[global::lite.TableAttribute(Name = "datSkillCategory")]
	public class datSkillCategory : BaseEntity
	{
		private static PropertyInfo<Guid> IDProperty = RegisterProperty<Guid>(typeof(datSkillCategory), new PropertyInfo<Guid>("ID"));
		[global::lite.ColumnAttribute, System.ComponentModel.DataObjectField(true, true), PK]
		public Guid ID
		{
			get { return GetProperty<Guid>(IDProperty); }
			set { SetProperty<Guid>(IDProperty, value); }
		}

		private static PropertyInfo<string> CategoryProperty = RegisterProperty<string>(typeof(datSkillCategory), new PropertyInfo<string>("Category"));
		[global::lite.ColumnAttribute]
		public string Category
		{
			get { return GetProperty<string>(CategoryProperty); }
			set { SetProperty<string>(CategoryProperty, value); }
		}

		private static PropertyInfo<string> NotesProperty = RegisterProperty<string>(typeof(datSkillCategory), new PropertyInfo<string>("Notes"));
		[global::lite.ColumnAttribute]
		public string Notes
		{
			get { return GetProperty<string>(NotesProperty); }
			set { SetProperty<string>(NotesProperty, value); }
		}

		/// <summary>
		/// ParentID is a Guid column with no rule attached, so the object accepts any value,
		/// including Guid.Empty.
		/// </summary>
		private static PropertyInfo<Guid> ParentIDProperty = RegisterProperty<Guid>(typeof(datSkillCategory), new PropertyInfo<Guid>("ParentID"));
		[global::lite.ColumnAttribute]
		public Guid ParentID
		{
			get { return GetProperty<Guid>(ParentIDProperty); }
			set { SetProperty<Guid>(ParentIDProperty, value); }
		}

		/// <summary>
		/// Seq here is a string column, capped at 100 characters by the rules below, not a number.
		/// </summary>
		private static PropertyInfo<string> SeqProperty = RegisterProperty<string>(typeof(datSkillCategory), new PropertyInfo<string>("Seq"));
		[global::lite.ColumnAttribute]
		public string Seq
		{
			get { return GetProperty<string>(SeqProperty); }
			set { SetProperty<string>(SeqProperty, value); }
		}

		/// <summary>
		/// AddUser, AddTime, ModifyUser and ModifyTime have no rules, and the code here gives them
		/// values only when fetching a row.
		/// </summary>
		private static PropertyInfo<Guid> AddUserProperty = RegisterProperty<Guid>(typeof(datSkillCategory), new PropertyInfo<Guid>("AddUser"));
		[global::lite.ColumnAttribute]
		public Guid AddUser
		{
			get { return GetProperty<Guid>(AddUserProperty); }
			set { SetProperty<Guid>(AddUserProperty, value); }
		}

		private static PropertyInfo<DateTime> AddTimeProperty = RegisterProperty<DateTime>(typeof(datSkillCategory), new PropertyInfo<DateTime>("AddTime"));
		[global::lite.ColumnAttribute]
		public DateTime AddTime
		{
			get { return GetProperty<DateTime>(AddTimeProperty); }
			set { SetProperty<DateTime>(AddTimeProperty, value); }
		}

		private static PropertyInfo<Guid> ModifyUserProperty = RegisterProperty<Guid>(typeof(datSkillCategory), new PropertyInfo<Guid>("ModifyUser"));
		[global::lite.ColumnAttribute]
		public Guid ModifyUser
		{
			get { return GetProperty<Guid>(ModifyUserProperty); }
			set { SetProperty<Guid>(ModifyUserProperty, value); }
		}

		private static PropertyInfo<DateTime> ModifyTimeProperty = RegisterProperty<DateTime>(typeof(datSkillCategory), new PropertyInfo<DateTime>("ModifyTime"));
		[global::lite.ColumnAttribute]
		public DateTime ModifyTime
		{
			get { return GetProperty<DateTime>(ModifyTimeProperty); }
			set { SetProperty<DateTime>(ModifyTimeProperty, value); }
		}

        /// <summary>
        /// 添加验证规则
        /// </summary>
        protected override void AddBusinessRules()
        {
            // Category must be non-empty and at most 100 characters, so a 101-character name makes
            // the object invalid.
            ValidationRules.AddRule(Csla.Validation.CommonRules.StringRequired, "Category");
            ValidationRules.AddRule(Csla.Validation.CommonRules.StringMaxLength,
                new Csla.Validation.CommonRules.MaxLengthRuleArgs("Category", 100));
            // Notes is required too, so an empty note keeps the object invalid; the cap is 250,
            // giving notes the widest limit of the three text columns.
            ValidationRules.AddRule(Csla.Validation.CommonRules.StringRequired, "Notes");
            ValidationRules.AddRule(Csla.Validation.CommonRules.StringMaxLength,
                new Csla.Validation.CommonRules.MaxLengthRuleArgs("Notes", 250));
            ValidationRules.AddRule(Csla.Validation.CommonRules.StringRequired, "Seq");
            ValidationRules.AddRule(Csla.Validation.CommonRules.StringMaxLength,
                new Csla.Validation.CommonRules.MaxLengthRuleArgs("Seq", 100));
        }

		public datSkillCategory() { }

		public static datSkillCategory New()
		{
			return DataPortal.Create<datSkillCategory>();
		}

		public static datSkillCategory Get(Guid ID)
		{
			return DataPortal.Fetch<datSkillCategory>(new SingleLazyCriteria<datSkillCategory, Guid>(ID, false));
		}

		public static void Delete(Guid ID)
		{
			DataPortal.Delete<datSkillCategory>(ID);
		}

		/// <summary>
		/// 新建方法
		/// </summary>
		[RunLocal]
		protected override void DataPortal_Create()
		{
			// Checking rules as soon as the object is built records the three required-text
			// violations on a blank instance, so it is invalid until Category, Notes and Seq are
			// filled.
			ValidationRules.CheckRules();
		}

		/// <summary>
		/// 提取数据
		/// </summary>
		private void DataPortal_Fetch(Guid ID)
		{
			// The using block disposes the connection manager obtained for ConnString, also when
			// the query fails.
			using (var ctx = ConnectionManager<SqlConnection>.GetManager("ConnString"))
			{
				IDb db = DbFactory.Instance.GetDb(ctx.Connection);
				IQuery q = db.Query();
				q.Constrain("ID").Equal(ID);
				// Reads index zero of the result, so a row with this ID must exist; if several
				// match, only the first is used.
				datSkillCategory loadInfo = db.Select<datSkillCategory>(q)[0];
				// LoadProperty fills each field without marking the object dirty or running
				// validation, so a fetched row starts out unchanged.
				LoadProperty<Guid>(IDProperty, loadInfo.ID);
                LoadProperty<string>(CategoryProperty, loadInfo.Category);
                LoadProperty<string>(NotesProperty, loadInfo.Notes);
                LoadProperty<Guid>(ParentIDProperty, loadInfo.ParentID);
                LoadProperty<string>(SeqProperty, loadInfo.Seq);
                // The audit values are copied as stored, so a fetched object keeps the same user
                // Guids and times as the row.
                LoadProperty<Guid>(AddUserProperty, loadInfo.AddUser);
                LoadProperty<DateTime>(AddTimeProperty, loadInfo.AddTime);
                LoadProperty<Guid>(ModifyUserProperty, loadInfo.ModifyUser);
                LoadProperty<DateTime>(ModifyTimeProperty, loadInfo.ModifyTime);
			}
		}

		/// <summary>
		/// 删除数据
		/// </summary>
		[Transactional(TransactionalTypes.TransactionScope)]
		protected override void DataPortal_DeleteSelf()
		{
            // The Transactional attribute places this delete in a TransactionScope, so what
            // DataPortal_Delete does is committed or rolled back together.
            DataPortal_Delete(IDProperty);
		}
	}
}
