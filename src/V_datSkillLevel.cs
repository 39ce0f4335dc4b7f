/*
 * Maps the V_datSkillLevel source, keyed by SkillID, to a CSLA business object. It carries ten
 * columns: the Guids SkillID, CategoryID and SkillLevelID, the integers Level and SkillLevel, and
 * five strings. Static New, Get and Delete calls go through Csla.DataPortal. New validates the
 * empty object locally, and fetching reads one row through the lite ORM on the "ConnString"
 * connection. AddBusinessRules attaches a required check and a maximum-length check to each string
 * property. These checks run when a property is assigned and when CheckRules is called, and
 * together they decide whether the object is valid.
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
   [lite.Table(Name = "V_datSkillLevel")]
   [BRARORIA.DBModule.Table("V_datSkillLevel", "SkillID")]
   public class V_datSkillLevel : BRARORIA.DBModule.BaseEntity
   {
   	 
	 
	  
   #region Property:SkillID   
	/// <summary>
	/// Key column, named both in the DBModule Table attribute and by PK. DataPortal_Fetch filters
	/// on it, and Get and Delete take it as their argument.
	/// </summary>
	private static PropertyInfo<System.Guid> SkillIDProperty = RegisterProperty<System.Guid>(typeof(V_datSkillLevel), new PropertyInfo<System.Guid>("SkillID"));
	[DataObjectField(true,true)]
	[Column()]
	[PK()]
    public System.Guid SkillID
    {
      get{ return GetProperty<System.Guid>(SkillIDProperty); }
      set{ SetProperty<System.Guid>(SkillIDProperty,value); }
    }
   #endregion
	 
	  
   #region Property:SkillName   
	private static PropertyInfo<string> SkillNameProperty = RegisterProperty<string>(typeof(V_datSkillLevel), new PropertyInfo<string>("SkillName"));
	[Column()]
    public string SkillName
    {
      get{ return GetProperty<string>(SkillNameProperty); }
      // SetProperty, unlike LoadProperty, runs the SkillName rules from AddBusinessRules.
      // Assigning "" or a 101-character string therefore leaves the object invalid until a valid
      // value replaces it.
      set{ SetProperty<string>(SkillNameProperty,value); }
    }
   #endregion
	 
	  
   #region Property:CategoryID   
	private static PropertyInfo<System.Guid> CategoryIDProperty = RegisterProperty<System.Guid>(typeof(V_datSkillLevel), new PropertyInfo<System.Guid>("CategoryID"));
	[Column()]
    public System.Guid CategoryID
    {
      get{ return GetProperty<System.Guid>(CategoryIDProperty); }
      set{ SetProperty<System.Guid>(CategoryIDProperty,value); }
    }
   #endregion
	 
	  
   #region Property:Category   
	private static PropertyInfo<string> CategoryProperty = RegisterProperty<string>(typeof(V_datSkillLevel), new PropertyInfo<string>("Category"));
	[Column()]
    public string Category
    {
      get{ return GetProperty<string>(CategoryProperty); }
      set{ SetProperty<string>(CategoryProperty,value); }
    }
   #endregion
	 
	  
   #region Property:Require   
	private static PropertyInfo<string> RequireProperty = RegisterProperty<string>(typeof(V_datSkillLevel), new PropertyInfo<string>("Require"));
	[Column()]
    public string Require
    {
      get{ return GetProperty<string>(RequireProperty); }
      set{ SetProperty<string>(RequireProperty,value); }
    }
   #endregion
	 
	  
   #region Property:Level   
	/// <summary>
	/// Level and SkillLevel have no rules, so any int, zero or negative included, is accepted.
	/// </summary>
	private static PropertyInfo<int> LevelProperty = RegisterProperty<int>(typeof(V_datSkillLevel), new PropertyInfo<int>("Level"));
	[Column()]
    public int Level
    {
      get{ return GetProperty<int>(LevelProperty); }
      set{ SetProperty<int>(LevelProperty,value); }
    }
   #endregion
	 
	  
   #region Property:SkillLevelID   
	private static PropertyInfo<System.Guid> SkillLevelIDProperty = RegisterProperty<System.Guid>(typeof(V_datSkillLevel), new PropertyInfo<System.Guid>("SkillLevelID"));
	[Column()]
    public System.Guid SkillLevelID
    {
      get{ return GetProperty<System.Guid>(SkillLevelIDProperty); }
      set{ SetProperty<System.Guid>(SkillLevelIDProperty,value); }
    }
   #endregion
	 
	  
   #region Property:SkillLevelName   
	private static PropertyInfo<string> SkillLevelNameProperty = RegisterProperty<string>(typeof(V_datSkillLevel), new PropertyInfo<string>("SkillLevelName"));
	[Column()]
    public string SkillLevelName
    {
      get{ return GetProperty<string>(SkillLevelNameProperty); }
      set{ SetProperty<string>(SkillLevelNameProperty,value); }
    }
   #endregion
	 
	  
   #region Property:SkillLevel   
	private static PropertyInfo<int> SkillLevelProperty = RegisterProperty<int>(typeof(V_datSkillLevel), new PropertyInfo<int>("SkillLevel"));
	[Column()]
    public int SkillLevel
    {
      get{ return GetProperty<int>(SkillLevelProperty); }
      set{ SetProperty<int>(SkillLevelProperty,value); }
    }
   #endregion
	 
	  
   #region Property:SkillRequire   
	private static PropertyInfo<string> SkillRequireProperty = RegisterProperty<string>(typeof(V_datSkillLevel), new PropertyInfo<string>("SkillRequire"));
	[Column()]
    public string SkillRequire
    {
      get{ return GetProperty<string>(SkillRequireProperty); }
      set{ SetProperty<string>(SkillRequireProperty,value); }
    }
   #endregion
   

	/// <summary>
	/// Each string column gets two rules. StringRequired breaks on null or empty, and
	/// StringMaxLength breaks when the length exceeds the limit. The limits are 100 for SkillName,
	/// Category and SkillLevelName, 500 for Require and 250 for SkillRequire. For example, a
	/// 250-character SkillRequire passes and a 251-character one fails. Properties are named by
	/// string here, so those strings must match the names registered above. The Guid and int
	/// properties carry no rules.
	/// </summary>
	protected override void AddBusinessRules()
	{
		ValidationRules.AddRule(Csla.Validation.CommonRules.StringRequired, "SkillName");
		ValidationRules.AddRule(Csla.Validation.CommonRules.StringMaxLength, new Csla.Validation.CommonRules.MaxLengthRuleArgs("SkillName", 100));
		ValidationRules.AddRule(Csla.Validation.CommonRules.StringRequired, "Category");
		ValidationRules.AddRule(Csla.Validation.CommonRules.StringMaxLength, new Csla.Validation.CommonRules.MaxLengthRuleArgs("Category", 100));
		ValidationRules.AddRule(Csla.Validation.CommonRules.StringRequired, "Require");
		ValidationRules.AddRule(Csla.Validation.CommonRules.StringMaxLength, new Csla.Validation.CommonRules.MaxLengthRuleArgs("Require", 500));
		ValidationRules.AddRule(Csla.Validation.CommonRules.StringRequired, "SkillLevelName");
		ValidationRules.AddRule(Csla.Validation.CommonRules.StringMaxLength, new Csla.Validation.CommonRules.MaxLengthRuleArgs("SkillLevelName", 100));
		ValidationRules.AddRule(Csla.Validation.CommonRules.StringRequired, "SkillRequire");
		ValidationRules.AddRule(Csla.Validation.CommonRules.StringMaxLength, new Csla.Validation.CommonRules.MaxLengthRuleArgs("SkillRequire", 250));
	}
	
	
	public V_datSkillLevel()
	{
	}

	/// <summary>
	/// Goes through the data portal, which runs DataPortal_Create on the client because of
	/// RunLocal. Nothing is loaded there, so the returned object holds whatever defaults the
	/// properties start with.
	/// </summary>
	public static V_datSkillLevel New()
	{
		return Csla.DataPortal.Create<V_datSkillLevel>();
    }

	public static V_datSkillLevel Get(System.Guid SkillID)
	{
		// Wraps SkillID in a SingleLazyCriteria and asks the data portal to fetch. The caller gets
		// whatever object the portal returns.
		return Csla.DataPortal.Fetch<V_datSkillLevel>(new Csla.SingleLazyCriteria<V_datSkillLevel, System.Guid>(SkillID, false));
	}

	public static void Delete(System.Guid SkillID)
	{
       // Sends only the SkillID to the data portal. The object is not loaded first.
       Csla.DataPortal.Delete<V_datSkillLevel>(SkillID);
    }
   
	[RunLocal]
	protected override void DataPortal_Create()
	{
		// Evaluates all ten rules at once, so IsValid and the broken-rule list describe the new
		// object before any property is set.
		ValidationRules.CheckRules();
	}

	/// <summary>
	/// Opens or reuses the "ConnString" connection and queries for the rows whose SkillID matches.
	/// It takes the first result and copies all ten columns into this instance. LoadProperty is
	/// used so that the rules do not run and the object does not count as changed. Any column added
	/// to the class needs its own line here, or it stays at its default after a fetch.
	/// </summary>
	private void DataPortal_Fetch(System.Guid SkillID)
	{
		using (var ctx = ConnectionManager<SqlConnection>.GetManager("ConnString"))
		{
			IDb db = OpenExpressApp.ORM.DbFactory.Instance.GetDb(ctx.Connection);
			IQuery q = db.Query();
			q.Constrain("SkillID").Equal(SkillID);
			V_datSkillLevel data = db.Select<V_datSkillLevel>(q)[0];
			
			LoadProperty<System.Guid>(SkillIDProperty, data.SkillID);
			LoadProperty<string>(SkillNameProperty, data.SkillName);
			LoadProperty<System.Guid>(CategoryIDProperty, data.CategoryID);
			LoadProperty<string>(CategoryProperty, data.Category);
			LoadProperty<string>(RequireProperty, data.Require);
			LoadProperty<int>(LevelProperty, data.Level);
			LoadProperty<System.Guid>(SkillLevelIDProperty, data.SkillLevelID);
			LoadProperty<string>(SkillLevelNameProperty, data.SkillLevelName);
			LoadProperty<int>(SkillLevelProperty, data.SkillLevel);
			LoadProperty<string>(SkillRequireProperty, data.SkillRequire);
			
		}
	}

	/// <summary>
	/// Runs the delete inside a TransactionScope, so it commits or rolls back as a unit. The work
	/// is passed to DataPortal_Delete.
	/// </summary>
	[Transactional(TransactionalTypes.TransactionScope)]
	protected override void DataPortal_DeleteSelf()
	{
       this.DataPortal_Delete(SkillIDProperty);
	}
}
}
