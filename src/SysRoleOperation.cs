/*
 * Maps one row of the SysRoleOperation table, keyed by RoleOperationID, to a CSLA business object
 * that holds four Guid values: the key plus RoleID, FunctionID and OperationID. Callers use the
 * static New, Get and Delete methods, which go through Csla.DataPortal. The protected DataPortal_
 * methods read the row through the lite ORM on the connection named "ConnString". Each value lives
 * in a CSLA managed property, and the static PropertyInfo fields registered below are the handles
 * used to reach it.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using lite;
using Csla;
using Csla.Data;
using BRARORIA.DBModule;

namespace BRARORIA.EHR.Library
{
   [Serializable()]
   [lite.Table(Name = "SysRoleOperation")]
   [BRARORIA.DBModule.Table("SysRoleOperation", "RoleOperationID")]
   public class SysRoleOperation : BRARORIA.DBModule.BaseEntity
   {
   	 
	 
	  
   #region Property:RoleOperationID   
	/// <summary>
	/// Registers the key with CSLA's managed property store. GetProperty, SetProperty and
	/// LoadProperty all reach the value through this static handle, which every instance shares.
	/// </summary>
	private static PropertyInfo<System.Guid> RoleOperationIDProperty = RegisterProperty<System.Guid>(typeof(SysRoleOperation), new PropertyInfo<System.Guid>("RoleOperationID"));
	[DataObjectField(true,true)]
	[Column()]
	[PK()]
    public System.Guid RoleOperationID
    {
      get{ return GetProperty<System.Guid>(RoleOperationIDProperty); }
      set{ SetProperty<System.Guid>(RoleOperationIDProperty,value); }
    }
   #endregion
	 
	  
   #region Property:RoleID   
	private static PropertyInfo<System.Guid> RoleIDProperty = RegisterProperty<System.Guid>(typeof(SysRoleOperation), new PropertyInfo<System.Guid>("RoleID"));
	[Column()]
    public System.Guid RoleID
    {
      get{ return GetProperty<System.Guid>(RoleIDProperty); }
      set{ SetProperty<System.Guid>(RoleIDProperty,value); }
    }
   #endregion
	 
	  
   #region Property:FunctionID   
	private static PropertyInfo<System.Guid> FunctionIDProperty = RegisterProperty<System.Guid>(typeof(SysRoleOperation), new PropertyInfo<System.Guid>("FunctionID"));
	[Column()]
    public System.Guid FunctionID
    {
      get{ return GetProperty<System.Guid>(FunctionIDProperty); }
      set{ SetProperty<System.Guid>(FunctionIDProperty,value); }
    }
   #endregion
	 
	  
   #region Property:OperationID   
	private static PropertyInfo<System.Guid> OperationIDProperty = RegisterProperty<System.Guid>(typeof(SysRoleOperation), new PropertyInfo<System.Guid>("OperationID"));
	[Column()]
    public System.Guid OperationID
    {
      get{ return GetProperty<System.Guid>(OperationIDProperty); }
      set{ SetProperty<System.Guid>(OperationIDProperty,value); }
    }
   #endregion
   

	/// <summary>
	/// No rules are added, so every field accepts any Guid, Guid.Empty included, and CheckRules in
	/// DataPortal_Create finds nothing broken.
	/// </summary>
	protected override void AddBusinessRules()
	{

	}
	
	
	public SysRoleOperation()
	{
	}

	public static SysRoleOperation New()
	{
		return Csla.DataPortal.Create<SysRoleOperation>();
    }

	public static SysRoleOperation Get(System.Guid RoleOperationID)
	{
		// Wraps the key in a SingleLazyCriteria and hands it to the data portal, returning
		// whatever object the portal produces.
		return Csla.DataPortal.Fetch<SysRoleOperation>(new Csla.SingleLazyCriteria<SysRoleOperation, System.Guid>(RoleOperationID, false));
	}

	public static void Delete(System.Guid RoleOperationID)
	{
       Csla.DataPortal.Delete<SysRoleOperation>(RoleOperationID);
    }
   
	[RunLocal]
	protected override void DataPortal_Create()
	{
		ValidationRules.CheckRules();
	}

	/// <summary>
	/// Opens or reuses the connection named "ConnString" and queries for the rows whose
	/// RoleOperationID equals the argument. It copies the first result into this instance with
	/// LoadProperty, which in CSLA sets the values without running rules or marking the object
	/// dirty, so a fetched object does not show as changed. The connection is released when the
	/// using block ends.
	/// </summary>
	private void DataPortal_Fetch(System.Guid RoleOperationID)
	{
		using (var ctx = ConnectionManager<SqlConnection>.GetManager("ConnString"))
		{
			IDb db = OpenExpressApp.ORM.DbFactory.Instance.GetDb(ctx.Connection);
			IQuery q = db.Query();
			q.Constrain("RoleOperationID").Equal(RoleOperationID);
			SysRoleOperation data = db.Select<SysRoleOperation>(q)[0];
			
			LoadProperty<System.Guid>(RoleOperationIDProperty, data.RoleOperationID);
			LoadProperty<System.Guid>(RoleIDProperty, data.RoleID);
			LoadProperty<System.Guid>(FunctionIDProperty, data.FunctionID);
			LoadProperty<System.Guid>(OperationIDProperty, data.OperationID);
			
		}
	}

	/// <summary>
	/// Runs the delete inside a TransactionScope, so it commits or rolls back as a unit. The work
	/// is passed to DataPortal_Delete.
	/// </summary>
	[Transactional(TransactionalTypes.TransactionScope)]
	protected override void DataPortal_DeleteSelf()
	{
       this.DataPortal_Delete(RoleOperationIDProperty);
	}
}
}
