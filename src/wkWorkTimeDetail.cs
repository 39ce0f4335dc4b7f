/*
 * Maps one wkWorkTimeDetail row, keyed by ID, to a CSLA business object holding a WorkTimeID,
 * begin and end times stored as short strings, a one-character type and card flag, a decimal
 * TimeLength, a Sort order and add/edit audit fields. New creates an instance locally and checks
 * rules, Get queries the row by ID through lite and copies its twelve columns in with
 * LoadProperty, and Delete and DeleteSelf go through the data portal. Only the five string columns
 * have rules; TimeLength and Sort are never checked against BeginTime or EndTime.
 */
using System;
using Csla;
using Csla.Validation;
using Csla.Data;
using BRARORIA.DBModule;
using OpenExpressApp.ORM;
using System.Security.Cryptography;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Data;
namespace BRARORIA.EHR.Library
{
	[Serializable()]
	[TableAttribute("wkWorkTimeDetail", "ID")]
	[lite.Table(Name = "wkWorkTimeDetail")]
	public class wkWorkTimeDetail : BaseEntity
	{
		#region Business Methods
        /// <summary>
        /// 主键 * {Not Null}
        /// </summary>
        [DataObjectField(true, true)]
        [lite.Column]
		[lite.PK]
        public System.Guid ID
        {
            // Stored in CSLA's field manager under IDProperty; DataObjectField(true, true) flags
            // it to data binding as the key and as an identity field.
            get{ return GetProperty<System.Guid>(IDProperty); }
            set{ SetProperty<System.Guid>(IDProperty, value);}
		}
		
		
        /// <summary>
        /// 工作制ID
        /// </summary>
        [lite.Column]
        public System.Guid WorkTimeID
        {
            get{ return GetProperty<System.Guid>(WorkTimeIDProperty); }
            set{ SetProperty<System.Guid>(WorkTimeIDProperty, value);}
		}
		
		
        /// <summary>
        /// 开始时间
        /// </summary>
        [lite.Column]
        public string BeginTime
        {
            // BeginTime is stored as text, not as a time type; the five-character cap admits
            // "08:30" but rejects "08:30:00".
            get{ return GetProperty<string>(BeginTimeProperty); }
            set{ SetProperty<string>(BeginTimeProperty, value);}
		}
		
		
        /// <summary>
        /// 截至时间
        /// </summary>
        [lite.Column]
        public string EndTime
        {
            // EndTime follows the same five-character rule, and nothing compares it with
            // BeginTime, so an end earlier than the start still validates.
            get{ return GetProperty<string>(EndTimeProperty); }
            set{ SetProperty<string>(EndTimeProperty, value);}
		}
		
		
        /// <summary>
        /// 时段类型
        /// </summary>
        [lite.Column]
        public string TimeType
        {
            get{ return GetProperty<string>(TimeTypeProperty); }
            set{ SetProperty<string>(TimeTypeProperty, value);}
		}
		
		
        /// <summary>
        /// 时长
        /// </summary>
        [lite.Column]
        public decimal TimeLength
        {
            // TimeLength is a separate decimal with no rule tying it to BeginTime and EndTime, so
            // whoever sets it must keep the values consistent.
            get{ return GetProperty<decimal>(TimeLengthProperty); }
            set{ SetProperty<decimal>(TimeLengthProperty, value);}
		}
		
		
        /// <summary>
        /// 排序
        /// </summary>
        [lite.Column]
        public int Sort
        {
            // Sort has no range rule, so any int is accepted.
            get{ return GetProperty<int>(SortProperty); }
            set{ SetProperty<int>(SortProperty, value);}
		}
		
		
        /// <summary>
        /// 是否需要打卡 0-不需要 1-需要
        /// </summary>
        [lite.Column]
        public string IsNeedPressCard
        {
            // Validation only limits IsNeedPressCard to one non-empty character, so values other
            // than "0" and "1", such as "2", still pass.
            get{ return GetProperty<string>(IsNeedPressCardProperty); }
            set{ SetProperty<string>(IsNeedPressCardProperty, value);}
		}
		
		
        /// <summary>
        /// 编辑时间
        /// </summary>
        [lite.Column]
        public System.DateTime EditDate
        {
            // EditDate has no rule, so an unset value keeps DateTime's default.
            get{ return GetProperty<System.DateTime>(EditDateProperty); }
            set{ SetProperty<System.DateTime>(EditDateProperty, value);}
		}
		
		
        /// <summary>
        /// 编辑人
        /// </summary>
        [lite.Column]
        public string EditWho
        {
            get{ return GetProperty<string>(EditWhoProperty); }
            set{ SetProperty<string>(EditWhoProperty, value);}
		}
		
		
        /// <summary>
        /// 添加人
        /// </summary>
        [lite.Column]
        public System.Guid AddUser
        {
            // AddUser is an unchecked Guid, while EditWho is a required string, so the two audit
            // fields use different types and rules.
            get{ return GetProperty<System.Guid>(AddUserProperty); }
            set{ SetProperty<System.Guid>(AddUserProperty, value);}
		}
		
		
        /// <summary>
        /// 添加时间
        /// </summary>
        [lite.Column]
        public System.DateTime AddTime
        {
            get{ return GetProperty<System.DateTime>(AddTimeProperty); }
            set{ SetProperty<System.DateTime>(AddTimeProperty, value);}
		}
		
		
		protected override void AddBusinessRules()
		{
            ValidationRules.AddRule(CommonRules.StringRequired, "BeginTime");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("BeginTime", 5));
            ValidationRules.AddRule(CommonRules.StringRequired, "EndTime");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("EndTime", 5));
            ValidationRules.AddRule(CommonRules.StringRequired, "TimeType");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("TimeType", 1));
            ValidationRules.AddRule(CommonRules.StringRequired, "IsNeedPressCard");
            // Required plus a maximum length of 1 makes TimeType and IsNeedPressCard exactly one
            // character: "" fails the first rule and "01" fails the second.
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("IsNeedPressCard", 1));
            ValidationRules.AddRule(CommonRules.StringRequired, "EditWho");
            // EditWho must be filled in, so a new object stays invalid until it is set, even
            // though AddUser and the dates are optional.
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("EditWho", 100));
		
		}
		#endregion
		
    	#region Property Info
	
		/// <summary>
		/// Each name string must match its public property name, because the rules above attach by
		/// these same strings.
		/// </summary>
		private static PropertyInfo<System.Guid> IDProperty = RegisterProperty<System.Guid>(typeof(wkWorkTimeDetail ), new PropertyInfo<System.Guid>("ID"));
		
		
		private static PropertyInfo<System.Guid> WorkTimeIDProperty = RegisterProperty<System.Guid>(typeof(wkWorkTimeDetail ), new PropertyInfo<System.Guid>("WorkTimeID"));
		
		
		private static PropertyInfo<string> BeginTimeProperty = RegisterProperty<string>(typeof(wkWorkTimeDetail ), new PropertyInfo<string>("BeginTime"));
		
		
		private static PropertyInfo<string> EndTimeProperty = RegisterProperty<string>(typeof(wkWorkTimeDetail ), new PropertyInfo<string>("EndTime"));
		
		
		private static PropertyInfo<string> TimeTypeProperty = RegisterProperty<string>(typeof(wkWorkTimeDetail ), new PropertyInfo<string>("TimeType"));
		
		
		private static PropertyInfo<decimal> TimeLengthProperty = RegisterProperty<decimal>(typeof(wkWorkTimeDetail ), new PropertyInfo<decimal>("TimeLength"));
		
		
		private static PropertyInfo<int> SortProperty = RegisterProperty<int>(typeof(wkWorkTimeDetail ), new PropertyInfo<int>("Sort"));
		
		
		private static PropertyInfo<string> IsNeedPressCardProperty = RegisterProperty<string>(typeof(wkWorkTimeDetail ), new PropertyInfo<string>("IsNeedPressCard"));
		
		
		private static PropertyInfo<System.DateTime> EditDateProperty = RegisterProperty<System.DateTime>(typeof(wkWorkTimeDetail ), new PropertyInfo<System.DateTime>("EditDate"));
		
		
		private static PropertyInfo<string> EditWhoProperty = RegisterProperty<string>(typeof(wkWorkTimeDetail ), new PropertyInfo<string>("EditWho"));
		
		
		private static PropertyInfo<System.Guid> AddUserProperty = RegisterProperty<System.Guid>(typeof(wkWorkTimeDetail ), new PropertyInfo<System.Guid>("AddUser"));
		
		
		private static PropertyInfo<System.DateTime> AddTimeProperty = RegisterProperty<System.DateTime>(typeof(wkWorkTimeDetail ), new PropertyInfo<System.DateTime>("AddTime"));
		
		#endregion
		
        #region Factory Methods

		public wkWorkTimeDetail()
		{
		}
		
    	public static wkWorkTimeDetail New()
    	{
    		// Returns an instance on which DataPortal_Create has already run CheckRules.
    		return DataPortal.Create<wkWorkTimeDetail>();
    	}
    	
    	public static wkWorkTimeDetail Get(System.Guid ID)
    	{
    		return DataPortal.Fetch<wkWorkTimeDetail>(new SingleLazyCriteria<wkWorkTimeDetail, System.Guid>(ID, false));
    	}
    	
    	public static void Delete(System.Guid ID)
    	{
    		DataPortal.Delete<wkWorkTimeDetail>(ID);
    	}

    	#endregion

		#region Data Access

		[RunLocal]
		protected override void DataPortal_Create()
		{
			// Because CheckRules runs on creation, the five required strings start out as broken
			// rules.
			ValidationRules.CheckRules();
		}


		/// <summary>
		/// Loads a wkWorkTimeDetail object from the database.
		/// </summary>
		private void DataPortal_Fetch(System.Guid ID)
		{
			// The "ConnString" connection is obtained through ConnectionManager and released when
			// the using block ends.
			using (var ctx = ConnectionManager<SqlConnection>.GetManager("ConnString"))
			{
				lite.IDb db = DbFactory.Instance.GetDb(ctx.Connection);
				lite.IQuery query = db.Query();
                query.Constrain("ID").Equal(ID);
                // Only the first matching row is used, and its values are copied field by field
                // into this instance.
                wkWorkTimeDetail cd = db.Select<wkWorkTimeDetail>(query)[0];
				
				// LoadProperty fills fields without marking the object dirty or rechecking rules,
				// so a loaded row with, say, a six-character BeginTime is not flagged by this
				// load.
				LoadProperty<System.Guid>(IDProperty, cd.ID);
				LoadProperty<System.Guid>(WorkTimeIDProperty, cd.WorkTimeID);
				LoadProperty<string>(BeginTimeProperty, cd.BeginTime);
				LoadProperty<string>(EndTimeProperty, cd.EndTime);
				LoadProperty<string>(TimeTypeProperty, cd.TimeType);
				LoadProperty<decimal>(TimeLengthProperty, cd.TimeLength);
				LoadProperty<int>(SortProperty, cd.Sort);
				LoadProperty<string>(IsNeedPressCardProperty, cd.IsNeedPressCard);
				LoadProperty<System.DateTime>(EditDateProperty, cd.EditDate);
				LoadProperty<string>(EditWhoProperty, cd.EditWho);
				LoadProperty<System.Guid>(AddUserProperty, cd.AddUser);
				LoadProperty<System.DateTime>(AddTimeProperty, cd.AddTime);
			}
		}

		[Transactional(TransactionalTypes.TransactionScope)]
   		protected override void DataPortal_DeleteSelf()
   		{
   			// The Transactional attribute runs the delete in a TransactionScope, so it commits or
   			// rolls back together.
   			DataPortal_Delete(IDProperty);
   		}

		#endregion
	}
}
