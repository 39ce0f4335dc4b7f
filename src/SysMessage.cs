/*
 * Defines a CSLA business object for one row of the SysMessage table: a Guid key plus four text
 * columns. Each column is a managed property registered once for the type. Setters go through
 * SetProperty, so edits mark the object changed and re-run its rules, while fetching fills values
 * quietly with LoadProperty. New builds an object locally and checks its rules at once, Get asks
 * the data portal to fetch by key, and Delete or DataPortal_DeleteSelf remove a row.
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
	/// Both table mappings name the same table, and the DBModule one also names MessageID as the
	/// key column.
	/// </summary>
	[Serializable]
	[global::BRARORIA.DBModule.TableAttribute("SysMessage", "MessageID")]
	[global::lite.TableAttribute(Name = "SysMessage")]
	public class SysMessage : BaseEntity
	{
		private static PropertyInfo<Guid> MessageIDProperty = RegisterProperty<Guid>(typeof(SysMessage), new PropertyInfo<Guid>("MessageID"));
		/// <summary>
		/// DataObjectField(true, true) marks the key as primary key and identity for data-binding
		/// tools; the PK attribute tags it for the ORM.
		/// </summary>
		[global::lite.ColumnAttribute, System.ComponentModel.DataObjectField(true, true), PK]
		public Guid MessageID
		{
			get { return GetProperty<Guid>(MessageIDProperty); }
			set { SetProperty<Guid>(MessageIDProperty, value); }
		}

		private static PropertyInfo<string> UseTypeProperty = RegisterProperty<string>(typeof(SysMessage), new PropertyInfo<string>("UseType"));
		[global::lite.ColumnAttribute]
		public string UseType
		{
			get { return GetProperty<string>(UseTypeProperty); }
			set { SetProperty<string>(UseTypeProperty, value); }
		}

		private static PropertyInfo<string> CodeProperty = RegisterProperty<string>(typeof(SysMessage), new PropertyInfo<string>("Code"));
		[global::lite.ColumnAttribute]
		public string Code
		{
			get { return GetProperty<string>(CodeProperty); }
			set { SetProperty<string>(CodeProperty, value); }
		}

		private static PropertyInfo<string> TypeProperty = RegisterProperty<string>(typeof(SysMessage), new PropertyInfo<string>("Type"));
		[global::lite.ColumnAttribute]
		public string Type
		{
			get { return GetProperty<string>(TypeProperty); }
			set { SetProperty<string>(TypeProperty, value); }
		}

		private static PropertyInfo<string> MessageContentProperty = RegisterProperty<string>(typeof(SysMessage), new PropertyInfo<string>("MessageContent"));
		[global::lite.ColumnAttribute]
		public string MessageContent
		{
			get { return GetProperty<string>(MessageContentProperty); }
			set { SetProperty<string>(MessageContentProperty, value); }
		}

        /// <summary>
        /// 添加验证规则
        /// </summary>
        protected override void AddBusinessRules()
        {
            // Each text column gets a required check plus a length cap: an empty UseType fails, a
            // 51-character one fails and a 50-character one passes.
            ValidationRules.AddRule(Csla.Validation.CommonRules.StringRequired, "UseType");
            ValidationRules.AddRule(Csla.Validation.CommonRules.StringMaxLength,
                new Csla.Validation.CommonRules.MaxLengthRuleArgs("UseType", 50));
            ValidationRules.AddRule(Csla.Validation.CommonRules.StringRequired, "Code");
            ValidationRules.AddRule(Csla.Validation.CommonRules.StringMaxLength,
                new Csla.Validation.CommonRules.MaxLengthRuleArgs("Code", 50));
            ValidationRules.AddRule(Csla.Validation.CommonRules.StringRequired, "Type");
            ValidationRules.AddRule(Csla.Validation.CommonRules.StringMaxLength,
                new Csla.Validation.CommonRules.MaxLengthRuleArgs("Type", 50));
            ValidationRules.AddRule(Csla.Validation.CommonRules.StringRequired, "MessageContent");
            ValidationRules.AddRule(Csla.Validation.CommonRules.StringMaxLength,
                new Csla.Validation.CommonRules.MaxLengthRuleArgs("MessageContent", 100));
        }

		public SysMessage() { }

		public static SysMessage New()
		{
			return DataPortal.Create<SysMessage>();
		}

		public static SysMessage Get(Guid MessageID)
		{
			return DataPortal.Fetch<SysMessage>(new SingleLazyCriteria<SysMessage, Guid>(MessageID, false));
		}

		public static void Delete(Guid MessageID)
		{
			DataPortal.Delete<SysMessage>(MessageID);
		}

		/// <summary>
		/// 新建方法
		/// </summary>
		[RunLocal]
		protected override void DataPortal_Create()
		{
			// Checking rules on create means a fresh object already reports its broken
			// required-field rules, so it stays invalid until all four text columns hold text.
			ValidationRules.CheckRules();
		}

		/// <summary>
		/// 提取数据
		/// </summary>
		private void DataPortal_Fetch(Guid MessageID)
		{
			// The using block disposes the connection manager even if the query below throws.
			using (var ctx = ConnectionManager<SqlConnection>.GetManager("ConnString"))
			{
				IDb db = DbFactory.Instance.GetDb(ctx.Connection);
				IQuery q = db.Query();
				q.Constrain("MessageID").Equal(MessageID);
				// Takes the first matching row, so the key must exist in the table; the returned
				// instance is separate, and its values are copied onto this object below.
				SysMessage loadInfo = db.Select<SysMessage>(q)[0];
				// LoadProperty bypasses rules and change tracking, so a freshly fetched object is
				// not counted as edited.
				LoadProperty<Guid>(MessageIDProperty, loadInfo.MessageID);
                LoadProperty<string>(UseTypeProperty, loadInfo.UseType);
                LoadProperty<string>(CodeProperty, loadInfo.Code);
                LoadProperty<string>(TypeProperty, loadInfo.Type);
                LoadProperty<string>(MessageContentProperty, loadInfo.MessageContent);
			}
		}

		/// <summary>
		/// 删除数据
		/// </summary>
		[Transactional(TransactionalTypes.TransactionScope)]
		protected override void DataPortal_DeleteSelf()
		{
            // The Transactional attribute wraps this call in a TransactionScope, so the delete it
            // triggers commits or rolls back as one unit.
            DataPortal_Delete(MessageIDProperty);
		}
	}
}
