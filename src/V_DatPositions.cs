/*
 * Maps one V_DatPositions row, keyed by PositionID, to a CSLA business object holding a position's
 * name, department, person name, phrase text, department path, parent position and manager ids,
 * effective date and a WorkOut count. Get builds a lite query on PositionID, takes the first row
 * and copies its twelve columns in with LoadProperty. New creates an instance locally and checks
 * rules at once, while Delete and DeleteSelf go through the data portal by key. Six string columns
 * are required and length-capped; the Guid, DateTime and int columns carry no rules.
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
	[TableAttribute("V_DatPositions", "PositionID")]
	[lite.Table(Name = "V_DatPositions")]
	public class V_DatPositions : BaseEntity
	{
		#region Business Methods
        /// <summary>
        /// 岗位ID
        /// </summary>
        [DataObjectField(true, true)]
        [lite.PK]
        [lite.Column]
        public System.Guid PositionID
        {
            // Stored in CSLA's field manager under PositionIDProperty; DataObjectField(true, true)
            // flags it to data binding as the key and as an identity field.
            get{ return GetProperty<System.Guid>(PositionIDProperty); }
            set{ SetProperty<System.Guid>(PositionIDProperty, value);}
		}
		
		
        /// <summary>
        /// 岗位名称
        /// </summary>
        [lite.Column]
        public string PositionName
        {
            // PositionName must be non-empty and at most 100 characters, and SetProperty reruns
            // those rules on every assignment.
            get{ return GetProperty<string>(PositionNameProperty); }
            set{ SetProperty<string>(PositionNameProperty, value);}
		}
		
		
        /// <summary>
        /// 部门名称
        /// </summary>
        [lite.Column]
        public string DeptName
        {
            get{ return GetProperty<string>(DeptNameProperty); }
            set{ SetProperty<string>(DeptNameProperty, value);}
		}
		
		
        /// <summary>
        /// 姓名
        /// </summary>
        [lite.Column]
        public string Name
        {
            get{ return GetProperty<string>(NameProperty); }
            set{ SetProperty<string>(NameProperty, value);}
		}
		
		
        /// <summary>
        /// 职位
        /// </summary>
        [lite.Column]
        public string PhraseText
        {
            get{ return GetProperty<string>(PhraseTextProperty); }
            set{ SetProperty<string>(PhraseTextProperty, value);}
		}
		
		
        /// <summary>
        /// 部门ID
        /// </summary>
        [lite.Column]
        public System.Guid DeptID
        {
            get{ return GetProperty<System.Guid>(DeptIDProperty); }
            set{ SetProperty<System.Guid>(DeptIDProperty, value);}
		}
		
		
        /// <summary>
        /// 组织架构
        /// </summary>
        [lite.Column]
        public string DeptPath
        {
            // DeptPath is capped at 50 characters, the same limit as DeptName.
            get{ return GetProperty<string>(DeptPathProperty); }
            set{ SetProperty<string>(DeptPathProperty, value);}
		}
		
		
        /// <summary>
        /// 上级岗位ID
        /// </summary>
        [lite.Column]
        public System.Guid ParentID
        {
            // ParentID has no validation rule, so Guid.Empty is accepted even though
            // ParentPositionName is still required.
            get{ return GetProperty<System.Guid>(ParentIDProperty); }
            set{ SetProperty<System.Guid>(ParentIDProperty, value);}
		}
		
		
        /// <summary>
        /// 负责人
        /// </summary>
        [lite.Column]
        public System.Guid Manager
        {
            get{ return GetProperty<System.Guid>(ManagerProperty); }
            set{ SetProperty<System.Guid>(ManagerProperty, value);}
		}
		
		
        /// <summary>
        /// 生效日期
        /// </summary>
        [lite.Column]
        public System.DateTime EffectiveDate
        {
            // No rule covers EffectiveDate, so an unset value stays at DateTime's default.
            get{ return GetProperty<System.DateTime>(EffectiveDateProperty); }
            set{ SetProperty<System.DateTime>(EffectiveDateProperty, value);}
		}
		
		
        /// <summary>
        /// 工作年限
        /// </summary>
        [lite.Column]
        public int WorkOut
        {
            // WorkOut is an int without a range rule, so zero or negative values pass validation.
            get{ return GetProperty<int>(WorkOutProperty); }
            set{ SetProperty<int>(WorkOutProperty, value);}
		}
		
		
        /// <summary>
        /// 上级岗位
        /// </summary>
        [lite.Column]
        public string ParentPositionName
        {
            get{ return GetProperty<string>(ParentPositionNameProperty); }
            set{ SetProperty<string>(ParentPositionNameProperty, value);}
		}
		
		
		protected override void AddBusinessRules()
		{
            ValidationRules.AddRule(CommonRules.StringRequired, "PositionName");
            // Each string column gets a required rule and then a maximum length; a 101-character
            // PositionName, for example, passes StringRequired but fails StringMaxLength.
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("PositionName", 100));
            ValidationRules.AddRule(CommonRules.StringRequired, "DeptName");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("DeptName", 50));
            ValidationRules.AddRule(CommonRules.StringRequired, "Name");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("Name", 100));
            ValidationRules.AddRule(CommonRules.StringRequired, "PhraseText");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("PhraseText", 100));
            ValidationRules.AddRule(CommonRules.StringRequired, "DeptPath");
            // DeptPath allows only 50 characters, so a 51-character path is rejected by
            // validation.
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("DeptPath", 50));
            // Because ParentPositionName is required, any position whose parent name is empty is
            // invalid.
            ValidationRules.AddRule(CommonRules.StringRequired, "ParentPositionName");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("ParentPositionName", 100));
		
		}
		#endregion
		
    	#region Property Info
	
		/// <summary>
		/// Each string given to PropertyInfo must equal its public property name; the rules above
		/// attach by the same strings, so a rename must change the property, this registration and
		/// the rule together.
		/// </summary>
		private static PropertyInfo<System.Guid> PositionIDProperty = RegisterProperty<System.Guid>(typeof(V_DatPositions ), new PropertyInfo<System.Guid>("PositionID"));
		
		
		private static PropertyInfo<string> PositionNameProperty = RegisterProperty<string>(typeof(V_DatPositions ), new PropertyInfo<string>("PositionName"));
		
		
		private static PropertyInfo<string> DeptNameProperty = RegisterProperty<string>(typeof(V_DatPositions ), new PropertyInfo<string>("DeptName"));
		
		
		private static PropertyInfo<string> NameProperty = RegisterProperty<string>(typeof(V_DatPositions ), new PropertyInfo<string>("Name"));
		
		
		private static PropertyInfo<string> PhraseTextProperty = RegisterProperty<string>(typeof(V_DatPositions ), new PropertyInfo<string>("PhraseText"));
		
		
		private static PropertyInfo<System.Guid> DeptIDProperty = RegisterProperty<System.Guid>(typeof(V_DatPositions ), new PropertyInfo<System.Guid>("DeptID"));
		
		
		private static PropertyInfo<string> DeptPathProperty = RegisterProperty<string>(typeof(V_DatPositions ), new PropertyInfo<string>("DeptPath"));
		
		
		private static PropertyInfo<System.Guid> ParentIDProperty = RegisterProperty<System.Guid>(typeof(V_DatPositions ), new PropertyInfo<System.Guid>("ParentID"));
		
		
		private static PropertyInfo<System.Guid> ManagerProperty = RegisterProperty<System.Guid>(typeof(V_DatPositions ), new PropertyInfo<System.Guid>("Manager"));
		
		
		private static PropertyInfo<System.DateTime> EffectiveDateProperty = RegisterProperty<System.DateTime>(typeof(V_DatPositions ), new PropertyInfo<System.DateTime>("EffectiveDate"));
		
		
		private static PropertyInfo<int> WorkOutProperty = RegisterProperty<int>(typeof(V_DatPositions ), new PropertyInfo<int>("WorkOut"));
		
		
		private static PropertyInfo<string> ParentPositionNameProperty = RegisterProperty<string>(typeof(V_DatPositions ), new PropertyInfo<string>("ParentPositionName"));
		
		#endregion
		
        #region Factory Methods

		public V_DatPositions()
		{
		}
		
    	public static V_DatPositions New()
    	{
    		// Goes through DataPortal.Create, so the returned instance has already had CheckRules
    		// run and reports its six required strings as broken until they are set.
    		return DataPortal.Create<V_DatPositions>();
    	}
    	
    	public static V_DatPositions Get(System.Guid PositionID)
    	{
    		return DataPortal.Fetch<V_DatPositions>(new SingleLazyCriteria<V_DatPositions, System.Guid>(PositionID, false));
    	}
    	
    	public static void Delete(System.Guid PositionID)
    	{
    		DataPortal.Delete<V_DatPositions>(PositionID);
    	}

    	#endregion

		#region Data Access

		[RunLocal]
		protected override void DataPortal_Create()
		{
			// Checking rules here makes a new object invalid from the start, because every
			// required string begins empty.
			ValidationRules.CheckRules();
		}


		/// <summary>
		/// Loads a V_DatPositions object from the database.
		/// </summary>
		private void DataPortal_Fetch(System.Guid PositionID)
		{
			// Opens or joins the "ConnString" connection through ConnectionManager; disposing it
			// at the end of the using block releases this use.
			using (var ctx = ConnectionManager<SqlConnection>.GetManager("ConnString"))
			{
				lite.IDb db = DbFactory.Instance.GetDb(ctx.Connection);
				lite.IQuery query = db.Query();
                // Filters the PositionID column by equality with the requested key.
                query.Constrain("PositionID").Equal(PositionID);
                // Only element 0 is used; the mapped instance is a separate object whose values
                // are copied into this one below.
                V_DatPositions cd = db.Select<V_DatPositions>(query)[0];
				
				// LoadProperty bypasses dirty tracking and rule checks, so the fetched object is
				// not marked changed and is not revalidated, and a stored value over a length cap
				// is not reported by this load.
				LoadProperty<System.Guid>(PositionIDProperty, cd.PositionID);
				LoadProperty<string>(PositionNameProperty, cd.PositionName);
				LoadProperty<string>(DeptNameProperty, cd.DeptName);
				LoadProperty<string>(NameProperty, cd.Name);
				LoadProperty<string>(PhraseTextProperty, cd.PhraseText);
				LoadProperty<System.Guid>(DeptIDProperty, cd.DeptID);
				LoadProperty<string>(DeptPathProperty, cd.DeptPath);
				LoadProperty<System.Guid>(ParentIDProperty, cd.ParentID);
				LoadProperty<System.Guid>(ManagerProperty, cd.Manager);
				LoadProperty<System.DateTime>(EffectiveDateProperty, cd.EffectiveDate);
				LoadProperty<int>(WorkOutProperty, cd.WorkOut);
				LoadProperty<string>(ParentPositionNameProperty, cd.ParentPositionName);
			}
		}

		[Transactional(TransactionalTypes.TransactionScope)]
   		protected override void DataPortal_DeleteSelf()
   		{
   			// The Transactional attribute runs the delete inside a TransactionScope, so it commits
   			// or rolls back as a whole.
   			DataPortal_Delete(PositionIDProperty);
   		}

		#endregion
	}
}
