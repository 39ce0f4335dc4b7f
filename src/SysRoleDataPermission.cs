/*
 * Maps one SysRoleDataPermission row, keyed by RoleDataPermissionID, to a CSLA business object
 * that pairs a RoleID and a FunctionID with an Expression and a one-character DataRang. The static
 * factories go through DataPortal: New runs DataPortal_Create locally to check rules, Get loads
 * the row through a lite query and copies its columns in with LoadProperty, and Delete goes to the
 * portal by key. Only the two strings have validation rules; the three Guid columns are unchecked.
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
	[TableAttribute("SysRoleDataPermission", "RoleDataPermissionID")]
	[lite.Table(Name = "SysRoleDataPermission")]
	public class SysRoleDataPermission : BaseEntity
	{
		#region Business Methods
        /// <summary>
        /// 主键 * {Not Null}
        /// </summary>
        [DataObjectField(true, true)]
        [lite.Column]
		[lite.PK]
        public System.Guid RoleDataPermissionID
        {
            // Values live in CSLA's field manager under RoleDataPermissionIDProperty rather than
            // in a backing field, so SetProperty also marks the object dirty and reruns rules for
            // this property.
            get{ return GetProperty<System.Guid>(RoleDataPermissionIDProperty); }
            set{ SetProperty<System.Guid>(RoleDataPermissionIDProperty, value);}
		}
		
		
        /// <summary>
        /// 角色ID
        /// </summary>
        [lite.Column]
        public System.Guid RoleID
        {
            get{ return GetProperty<System.Guid>(RoleIDProperty); }
            set{ SetProperty<System.Guid>(RoleIDProperty, value);}
		}
		
		
        /// <summary>
        /// 功能ID
        /// </summary>
        [lite.Column]
        public System.Guid FunctionID
        {
            get{ return GetProperty<System.Guid>(FunctionIDProperty); }
            set{ SetProperty<System.Guid>(FunctionIDProperty, value);}
		}
		
		
        /// <summary>
        /// 控制范围
        /// </summary>
        [lite.Column]
        public string Expression
        {
            get{ return GetProperty<string>(ExpressionProperty); }
            set{ SetProperty<string>(ExpressionProperty, value);}
		}
		
		
        /// <summary>
        /// 数据范围
        /// </summary>
        [lite.Column]
        public string DataRang
        {
            get{ return GetProperty<string>(DataRangProperty); }
            set{ SetProperty<string>(DataRangProperty, value);}
		}
		
		
		protected override void AddBusinessRules()
		{
            ValidationRules.AddRule(CommonRules.StringRequired, "Expression");
            // Expression is required and capped at 1000 characters: a null or empty string fails
            // the first rule, and 1001 characters fail the second.
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("Expression", 1000));
            ValidationRules.AddRule(CommonRules.StringRequired, "DataRang");
            // Required plus a maximum of 1 means DataRang must be exactly one character: "" fails
            // StringRequired and "AB" fails StringMaxLength.
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("DataRang", 1));
		
		}
		#endregion
		
    	#region Property Info
	
		/// <summary>
		/// Each name string passed to PropertyInfo must match its public property name, because the
		/// rules above attach by the same text, and renaming only one side detaches them.
		/// </summary>
		private static PropertyInfo<System.Guid> RoleDataPermissionIDProperty = RegisterProperty<System.Guid>(typeof(SysRoleDataPermission ), new PropertyInfo<System.Guid>("RoleDataPermissionID"));
		
		
		private static PropertyInfo<System.Guid> RoleIDProperty = RegisterProperty<System.Guid>(typeof(SysRoleDataPermission ), new PropertyInfo<System.Guid>("RoleID"));
		
		
		private static PropertyInfo<System.Guid> FunctionIDProperty = RegisterProperty<System.Guid>(typeof(SysRoleDataPermission ), new PropertyInfo<System.Guid>("FunctionID"));
		
		
		private static PropertyInfo<string> ExpressionProperty = RegisterProperty<string>(typeof(SysRoleDataPermission ), new PropertyInfo<string>("Expression"));
		
		
		private static PropertyInfo<string> DataRangProperty = RegisterProperty<string>(typeof(SysRoleDataPermission ), new PropertyInfo<string>("DataRang"));
		
		#endregion
		
        #region Factory Methods

		public SysRoleDataPermission()
		{
		}
		
    	public static SysRoleDataPermission New()
    	{
    		// The returned instance has already had its rules checked, so it reports itself
    		// invalid until Expression and DataRang are filled.
    		return DataPortal.Create<SysRoleDataPermission>();
    	}
    	
    	public static SysRoleDataPermission Get(System.Guid RoleDataPermissionID)
    	{
    		return DataPortal.Fetch<SysRoleDataPermission>(new SingleLazyCriteria<SysRoleDataPermission, System.Guid>(RoleDataPermissionID, false));
    	}
    	
    	public static void Delete(System.Guid RoleDataPermissionID)
    	{
    		DataPortal.Delete<SysRoleDataPermission>(RoleDataPermissionID);
    	}

    	#endregion

		#region Data Access

		[RunLocal]
		protected override void DataPortal_Create()
		{
			// RunLocal keeps creation on the client, and CheckRules records the broken
			// required-string rules before any edit.
			ValidationRules.CheckRules();
		}


		/// <summary>
		/// Loads a SysRoleDataPermission object from the database.
		/// </summary>
		private void DataPortal_Fetch(System.Guid RoleDataPermissionID)
		{
			using (var ctx = ConnectionManager<SqlConnection>.GetManager("ConnString"))
			{
				lite.IDb db = DbFactory.Instance.GetDb(ctx.Connection);
				lite.IQuery query = db.Query();
                query.Constrain("RoleDataPermissionID").Equal(RoleDataPermissionID);
                // Only the first row of the result is read, and its values are copied field by
                // field into this instance.
                SysRoleDataPermission cd = db.Select<SysRoleDataPermission>(query)[0];
				
				// LoadProperty sets values without marking the object dirty or running rules, so a
				// freshly fetched object is not flagged as changed.
				LoadProperty<System.Guid>(RoleDataPermissionIDProperty, cd.RoleDataPermissionID);
				LoadProperty<System.Guid>(RoleIDProperty, cd.RoleID);
				LoadProperty<System.Guid>(FunctionIDProperty, cd.FunctionID);
				LoadProperty<string>(ExpressionProperty, cd.Expression);
				LoadProperty<string>(DataRangProperty, cd.DataRang);
			}
		}

		[Transactional(TransactionalTypes.TransactionScope)]
   		protected override void DataPortal_DeleteSelf()
   		{
   			// The Transactional attribute wraps the delete in a TransactionScope, so it commits or
   			// rolls back as one unit.
   			DataPortal_Delete(RoleDataPermissionIDProperty);
   		}

		#endregion
	}
}
