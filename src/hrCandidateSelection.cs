/*
 * Represents one hrCandidateSelection row as a CSLA business object, with a candidate reference,
 * four byte-typed step fields, a step date, step text fields, an audit reference, a remark and
 * add-user and add-time stamps. Instances come from the static New and Get methods, and Delete
 * removes a row by ID. All three route through the DataPortal into the DataPortal_ overrides.
 * Fetch selects the row by ID with the lite query API and copies every column in through
 * LoadProperty. Create runs the text rules from AddBusinessRules on the empty object.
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
	/// Serializable allows the data portal to carry the object across tiers. Both Table attributes
	/// name hrCandidateSelection, and the first one also declares ID as its key column.
	/// </summary>
	[Serializable]
	[BRARORIA.DBModule.Table("hrCandidateSelection", "ID")]
	[lite.Table(Name="hrCandidateSelection")]
	public class hrCandidateSelection : BaseEntity
	{
		/// <summary>
		/// Each static PropertyInfo is registered once for the type. Its name string must equal the
		/// property name, since rules look properties up by that text.
		/// </summary>
		private static PropertyInfo<System.Guid> IDProperty = RegisterProperty<System.Guid>(typeof(hrCandidateSelection), new PropertyInfo<System.Guid>("ID"));
		[DataObjectField(true, true)]
		[Column]
		[PK]
		public System.Guid ID
		{
			get { return GetProperty<System.Guid>(IDProperty);}
			// SetProperty records the change and re-runs rules for the property, whereas fetching
			// uses LoadProperty, which does neither.
			set { SetProperty<System.Guid>(IDProperty, value);}
		}
		
		private static PropertyInfo<System.Guid> CandidateIDProperty = RegisterProperty<System.Guid>(typeof(hrCandidateSelection), new PropertyInfo<System.Guid>("CandidateID"));
		[Column]
		public System.Guid CandidateID
		{
			get { return GetProperty<System.Guid>(CandidateIDProperty);}
			set { SetProperty<System.Guid>(CandidateIDProperty, value);}
		}
		
		/// <summary>
		/// StepType, StepWay, StepResult and StepOverFlag are bytes, so each holds 0 to 255. No
		/// rule narrows that range further.
		/// </summary>
		private static PropertyInfo<byte> StepTypeProperty = RegisterProperty<byte>(typeof(hrCandidateSelection), new PropertyInfo<byte>("StepType"));
		[Column]
		public byte StepType
		{
			get { return GetProperty<byte>(StepTypeProperty);}
			set { SetProperty<byte>(StepTypeProperty, value);}
		}
		
		private static PropertyInfo<byte> StepWayProperty = RegisterProperty<byte>(typeof(hrCandidateSelection), new PropertyInfo<byte>("StepWay"));
		[Column]
		public byte StepWay
		{
			get { return GetProperty<byte>(StepWayProperty);}
			set { SetProperty<byte>(StepWayProperty, value);}
		}
		
		/// <summary>
		/// StepDate and the AddTime stamp carry no validation rules.
		/// </summary>
		private static PropertyInfo<System.DateTime> StepDateProperty = RegisterProperty<System.DateTime>(typeof(hrCandidateSelection), new PropertyInfo<System.DateTime>("StepDate"));
		[Column]
		public System.DateTime StepDate
		{
			get { return GetProperty<System.DateTime>(StepDateProperty);}
			set { SetProperty<System.DateTime>(StepDateProperty, value);}
		}
		
		private static PropertyInfo<string> StepContentProperty = RegisterProperty<string>(typeof(hrCandidateSelection), new PropertyInfo<string>("StepContent"));
		[Column]
		public string StepContent
		{
			get { return GetProperty<string>(StepContentProperty);}
			set { SetProperty<string>(StepContentProperty, value);}
		}
		
		private static PropertyInfo<string> StepCommentProperty = RegisterProperty<string>(typeof(hrCandidateSelection), new PropertyInfo<string>("StepComment"));
		[Column]
		public string StepComment
		{
			get { return GetProperty<string>(StepCommentProperty);}
			set { SetProperty<string>(StepCommentProperty, value);}
		}
		
		private static PropertyInfo<byte> StepResultProperty = RegisterProperty<byte>(typeof(hrCandidateSelection), new PropertyInfo<byte>("StepResult"));
		[Column]
		public byte StepResult
		{
			get { return GetProperty<byte>(StepResultProperty);}
			set { SetProperty<byte>(StepResultProperty, value);}
		}
		
		/// <summary>
		/// StepAuditMen, like CandidateID and AddUser, is a Guid with no rule attached, so an empty
		/// Guid is accepted.
		/// </summary>
		private static PropertyInfo<System.Guid> StepAuditMenProperty = RegisterProperty<System.Guid>(typeof(hrCandidateSelection), new PropertyInfo<System.Guid>("StepAuditMen"));
		[Column]
		public System.Guid StepAuditMen
		{
			get { return GetProperty<System.Guid>(StepAuditMenProperty);}
			set { SetProperty<System.Guid>(StepAuditMenProperty, value);}
		}
		
		private static PropertyInfo<byte> StepOverFlagProperty = RegisterProperty<byte>(typeof(hrCandidateSelection), new PropertyInfo<byte>("StepOverFlag"));
		[Column]
		public byte StepOverFlag
		{
			get { return GetProperty<byte>(StepOverFlagProperty);}
			set { SetProperty<byte>(StepOverFlagProperty, value);}
		}
		
		private static PropertyInfo<string> RemarkProperty = RegisterProperty<string>(typeof(hrCandidateSelection), new PropertyInfo<string>("Remark"));
		[Column]
		public string Remark
		{
			get { return GetProperty<string>(RemarkProperty);}
			set { SetProperty<string>(RemarkProperty, value);}
		}
		
		private static PropertyInfo<System.Guid> AddUserProperty = RegisterProperty<System.Guid>(typeof(hrCandidateSelection), new PropertyInfo<System.Guid>("AddUser"));
		[Column]
		public System.Guid AddUser
		{
			get { return GetProperty<System.Guid>(AddUserProperty);}
			set { SetProperty<System.Guid>(AddUserProperty, value);}
		}
		
		private static PropertyInfo<System.DateTime> AddTimeProperty = RegisterProperty<System.DateTime>(typeof(hrCandidateSelection), new PropertyInfo<System.DateTime>("AddTime"));
		[Column]
		public System.DateTime AddTime
		{
			get { return GetProperty<System.DateTime>(AddTimeProperty);}
			set { SetProperty<System.DateTime>(AddTimeProperty, value);}
		}
		
		/// <summary>
		/// 添加业务规则,重载此方法来添加自定义业务规则
		/// </summary>
		protected override void AddBusinessRules()
		{
			// StepContent, StepComment and Remark are all required. StepContent and StepComment
			// may be up to 500 characters, and Remark up to 200, so a 201-character remark breaks
			// its length rule.
			ValidationRules.AddRule(CommonRules.StringRequired, "StepContent");
			ValidationRules.AddRule(CommonRules.StringMaxLength, 
				new CommonRules.MaxLengthRuleArgs("StepContent", 500));

			ValidationRules.AddRule(CommonRules.StringRequired, "StepComment");
			ValidationRules.AddRule(CommonRules.StringMaxLength, 
				new CommonRules.MaxLengthRuleArgs("StepComment", 500));

			// Remark is required as well, so leaving it blank keeps the object invalid even when
			// the step texts are filled.
			ValidationRules.AddRule(CommonRules.StringRequired, "Remark");
			ValidationRules.AddRule(CommonRules.StringMaxLength, 
				new CommonRules.MaxLengthRuleArgs("Remark", 200));

		}
		

		public hrCandidateSelection()
		{
			
		}

		public static hrCandidateSelection New()
		{
			// The data portal builds the object and then calls DataPortal_Create on it.
			return DataPortal.Create<hrCandidateSelection>();
		}
		
		
		public static hrCandidateSelection Get(System.Guid ID)
		{
			// The ID is wrapped in a SingleLazyCriteria, with false as its second argument, for
			// the data portal call.
			return DataPortal.Fetch<hrCandidateSelection>(new SingleLazyCriteria<hrCandidateSelection, System.Guid>(ID, false));
		}
		
		public static void Delete(System.Guid ID)
		{
			// The static delete hands the bare ID to the data portal.
			DataPortal.Delete<hrCandidateSelection>(ID);
		}

		/// <summary>
		/// RunLocal keeps creation in the calling process, since this method needs no database
		/// access.
		/// </summary>
		[RunLocal]
		protected override void DataPortal_Create()
		{
			// Checking all rules up front means a new selection shows broken rules for the three
			// empty required texts until they are assigned.
			ValidationRules.CheckRules();
		}
		
		private void DataPortal_Fetch(System.Guid ID)
		{
            // The connection for ConnString is obtained from CSLA's ConnectionManager and released
            // when the using block closes.
            using (ConnectionManager<System.Data.SqlClient.SqlConnection> cm = ConnectionManager<System.Data.SqlClient.SqlConnection>.GetManager("ConnString"))
			{
				IDb db = DbFactory.Instance.GetDb(cm.Connection);
				IQuery q = db.Query();
				q.Constrain("ID").Equal(ID);
				
				// The query constrains ID, the key column, and only the first row of the result is
				// taken.
				hrCandidateSelection data = db.Select<hrCandidateSelection>(q)[0];
				
				// Each column is copied from the selected row with LoadProperty, so no rules run
				// and the object is not marked changed after the fetch.
				LoadProperty<System.Guid>(IDProperty, data.ID);
				LoadProperty<System.Guid>(CandidateIDProperty, data.CandidateID);
				LoadProperty<byte>(StepTypeProperty, data.StepType);
				LoadProperty<byte>(StepWayProperty, data.StepWay);
				LoadProperty<System.DateTime>(StepDateProperty, data.StepDate);
				LoadProperty<string>(StepContentProperty, data.StepContent);
				LoadProperty<string>(StepCommentProperty, data.StepComment);
				LoadProperty<byte>(StepResultProperty, data.StepResult);
				LoadProperty<System.Guid>(StepAuditMenProperty, data.StepAuditMen);
				LoadProperty<byte>(StepOverFlagProperty, data.StepOverFlag);
				LoadProperty<string>(RemarkProperty, data.Remark);
				LoadProperty<System.Guid>(AddUserProperty, data.AddUser);
				LoadProperty<System.DateTime>(AddTimeProperty, data.AddTime);
			}
		}

		/// <summary>
		/// DeleteSelf runs inside a TransactionScope, so the delete it triggers joins that
		/// transaction.
		/// </summary>
		[Transactional(TransactionalTypes.TransactionScope)]
		protected override void DataPortal_DeleteSelf()
		{
			// IDProperty is passed to the inherited DataPortal_Delete.
			DataPortal_Delete(IDProperty);
		}
	}
}
