/*
 * Maps one row of the hrEmployeeTrainings table, keyed by ID, to a CSLA business object. Each
 * record links an EmployeeID to a training period given by BeginDate and EndDate, plus ten text
 * fields. Static New, Get and Delete methods go through Csla.DataPortal. New validates the empty
 * object locally, Get reads the row through the lite ORM on the "ConnString" connection, and the
 * deletes run inside a transaction. Values are CSLA managed properties reached through static
 * PropertyInfo handles. AddBusinessRules makes each string property required and caps its length,
 * which is what decides IsValid before the object is saved.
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
   [BRARORIA.DBModule.Table("hrEmployeeTrainings", "ID")]
   [lite.Table(Name = "hrEmployeeTrainings")]
   public class hrEmployeeTrainings : BRARORIA.DBModule.BaseEntity
   {
   	 
	 
	  
   #region Property:ID   
	/// <summary>
	/// Key column, named in both Table attributes and marked PK. DataPortal_Fetch filters on it,
	/// and Get and Delete take it as their argument.
	/// </summary>
	private static PropertyInfo<System.Guid> IDProperty = RegisterProperty<System.Guid>(typeof(hrEmployeeTrainings), new PropertyInfo<System.Guid>("ID"));
	[DataObjectField(true,true)]
	[Column()]
	[PK()]
    public System.Guid ID
    {
      get{ return GetProperty<System.Guid>(IDProperty); }
      set{ SetProperty<System.Guid>(IDProperty,value); }
    }
   #endregion
	 
	  
   #region Property:EmployeeID   
	/// <summary>
	/// EmployeeID has no rule, so Guid.Empty is accepted as a value.
	/// </summary>
	private static PropertyInfo<System.Guid> EmployeeIDProperty = RegisterProperty<System.Guid>(typeof(hrEmployeeTrainings), new PropertyInfo<System.Guid>("EmployeeID"));
	[Column()]
    public System.Guid EmployeeID
    {
      get{ return GetProperty<System.Guid>(EmployeeIDProperty); }
      set{ SetProperty<System.Guid>(EmployeeIDProperty,value); }
    }
   #endregion
	 
	  
   #region Property:TrainingAddress   
	private static PropertyInfo<string> TrainingAddressProperty = RegisterProperty<string>(typeof(hrEmployeeTrainings), new PropertyInfo<string>("TrainingAddress"));
	[Column()]
    public string TrainingAddress
    {
      get{ return GetProperty<string>(TrainingAddressProperty); }
      set{ SetProperty<string>(TrainingAddressProperty,value); }
    }
   #endregion
	 
	  
   #region Property:BeginDate   
	/// <summary>
	/// BeginDate and EndDate carry no rules, and no rule compares them with each other, so any pair
	/// of DateTime values passes validation.
	/// </summary>
	private static PropertyInfo<DateTime> BeginDateProperty = RegisterProperty<DateTime>(typeof(hrEmployeeTrainings), new PropertyInfo<DateTime>("BeginDate"));
	[Column()]
    public DateTime BeginDate
    {
      get{ return GetProperty<DateTime>(BeginDateProperty); }
      set{ SetProperty<DateTime>(BeginDateProperty,value); }
    }
   #endregion
	 
	  
   #region Property:EndDate   
	private static PropertyInfo<DateTime> EndDateProperty = RegisterProperty<DateTime>(typeof(hrEmployeeTrainings), new PropertyInfo<DateTime>("EndDate"));
	[Column()]
    public DateTime EndDate
    {
      get{ return GetProperty<DateTime>(EndDateProperty); }
      set{ SetProperty<DateTime>(EndDateProperty,value); }
    }
   #endregion
	 
	  
   #region Property:TraniningOrganization   
	/// <summary>
	/// The property name is spelled TraniningOrganization, and that exact spelling is what
	/// AddBusinessRules and DataPortal_Fetch refer to.
	/// </summary>
	private static PropertyInfo<string> TraniningOrganizationProperty = RegisterProperty<string>(typeof(hrEmployeeTrainings), new PropertyInfo<string>("TraniningOrganization"));
	[Column()]
    public string TraniningOrganization
    {
      get{ return GetProperty<string>(TraniningOrganizationProperty); }
      set{ SetProperty<string>(TraniningOrganizationProperty,value); }
    }
   #endregion
	 
	  
   #region Property:TraniningCourse   
	private static PropertyInfo<string> TraniningCourseProperty = RegisterProperty<string>(typeof(hrEmployeeTrainings), new PropertyInfo<string>("TraniningCourse"));
	[Column()]
    public string TraniningCourse
    {
      get{ return GetProperty<string>(TraniningCourseProperty); }
      set{ SetProperty<string>(TraniningCourseProperty,value); }
    }
   #endregion
	 
	  
   #region Property:Certificate   
	private static PropertyInfo<string> CertificateProperty = RegisterProperty<string>(typeof(hrEmployeeTrainings), new PropertyInfo<string>("Certificate"));
	[Column()]
    public string Certificate
    {
      get{ return GetProperty<string>(CertificateProperty); }
      set{ SetProperty<string>(CertificateProperty,value); }
    }
   #endregion
	 
	  
   #region Property:Summarize   
	private static PropertyInfo<string> SummarizeProperty = RegisterProperty<string>(typeof(hrEmployeeTrainings), new PropertyInfo<string>("Summarize"));
	[Column()]
    public string Summarize
    {
      get{ return GetProperty<string>(SummarizeProperty); }
      set{ SetProperty<string>(SummarizeProperty,value); }
    }
   #endregion
	 
	  
   #region Property:Improvements   
	private static PropertyInfo<string> ImprovementsProperty = RegisterProperty<string>(typeof(hrEmployeeTrainings), new PropertyInfo<string>("Improvements"));
	[Column()]
    public string Improvements
    {
      get{ return GetProperty<string>(ImprovementsProperty); }
      set{ SetProperty<string>(ImprovementsProperty,value); }
    }
   #endregion
	 
	  
   #region Property:TrainningModus   
	private static PropertyInfo<string> TrainningModusProperty = RegisterProperty<string>(typeof(hrEmployeeTrainings), new PropertyInfo<string>("TrainningModus"));
	[Column()]
    public string TrainningModus
    {
      get{ return GetProperty<string>(TrainningModusProperty); }
      set{ SetProperty<string>(TrainningModusProperty,value); }
    }
   #endregion
	 
	  
   #region Property:TrainningFee   
	/// <summary>
	/// TrainningFee is stored as text, so its only checks are required and at most 50 characters. A
	/// value such as "abc" passes validation.
	/// </summary>
	private static PropertyInfo<string> TrainningFeeProperty = RegisterProperty<string>(typeof(hrEmployeeTrainings), new PropertyInfo<string>("TrainningFee"));
	[Column()]
    public string TrainningFee
    {
      get{ return GetProperty<string>(TrainningFeeProperty); }
      set{ SetProperty<string>(TrainningFeeProperty,value); }
    }
   #endregion
	 
	  
   #region Property:TrainningTeahcher   
	private static PropertyInfo<string> TrainningTeahcherProperty = RegisterProperty<string>(typeof(hrEmployeeTrainings), new PropertyInfo<string>("TrainningTeahcher"));
	[Column()]
    public string TrainningTeahcher
    {
      get{ return GetProperty<string>(TrainningTeahcherProperty); }
      set{ SetProperty<string>(TrainningTeahcherProperty,value); }
    }
   #endregion
   

	/// <summary>
	/// Each of the ten string properties gets StringRequired, which breaks on null or empty, and
	/// StringMaxLength, which breaks above the limit. The limits are 24 for TrainingAddress and
	/// Certificate, 36 for TraniningOrganization, 50 for TrainningFee and TrainningTeahcher, 100
	/// for TraniningCourse and TrainningModus, and 300 for Summarize and Improvements. For example,
	/// a 25-character Certificate fails while a 24-character one passes. The property names are
	/// passed as strings and must match the registered names, odd spellings included.
	/// </summary>
	protected override void AddBusinessRules()
	{
		ValidationRules.AddRule(Csla.Validation.CommonRules.StringRequired, "TrainingAddress");
		ValidationRules.AddRule(Csla.Validation.CommonRules.StringMaxLength, new Csla.Validation.CommonRules.MaxLengthRuleArgs("TrainingAddress", 24));
		ValidationRules.AddRule(Csla.Validation.CommonRules.StringRequired, "TraniningOrganization");
		ValidationRules.AddRule(Csla.Validation.CommonRules.StringMaxLength, new Csla.Validation.CommonRules.MaxLengthRuleArgs("TraniningOrganization", 36));
		ValidationRules.AddRule(Csla.Validation.CommonRules.StringRequired, "TraniningCourse");
		ValidationRules.AddRule(Csla.Validation.CommonRules.StringMaxLength, new Csla.Validation.CommonRules.MaxLengthRuleArgs("TraniningCourse", 100));
		ValidationRules.AddRule(Csla.Validation.CommonRules.StringRequired, "Certificate");
		ValidationRules.AddRule(Csla.Validation.CommonRules.StringMaxLength, new Csla.Validation.CommonRules.MaxLengthRuleArgs("Certificate", 24));
		ValidationRules.AddRule(Csla.Validation.CommonRules.StringRequired, "Summarize");
		ValidationRules.AddRule(Csla.Validation.CommonRules.StringMaxLength, new Csla.Validation.CommonRules.MaxLengthRuleArgs("Summarize", 300));
		ValidationRules.AddRule(Csla.Validation.CommonRules.StringRequired, "Improvements");
		ValidationRules.AddRule(Csla.Validation.CommonRules.StringMaxLength, new Csla.Validation.CommonRules.MaxLengthRuleArgs("Improvements", 300));
		ValidationRules.AddRule(Csla.Validation.CommonRules.StringRequired, "TrainningModus");
		ValidationRules.AddRule(Csla.Validation.CommonRules.StringMaxLength, new Csla.Validation.CommonRules.MaxLengthRuleArgs("TrainningModus", 100));
		ValidationRules.AddRule(Csla.Validation.CommonRules.StringRequired, "TrainningFee");
		ValidationRules.AddRule(Csla.Validation.CommonRules.StringMaxLength, new Csla.Validation.CommonRules.MaxLengthRuleArgs("TrainningFee", 50));
		ValidationRules.AddRule(Csla.Validation.CommonRules.StringRequired, "TrainningTeahcher");
		ValidationRules.AddRule(Csla.Validation.CommonRules.StringMaxLength, new Csla.Validation.CommonRules.MaxLengthRuleArgs("TrainningTeahcher", 50));
	}
	
	
	public hrEmployeeTrainings()
	{
	}

	/// <summary>
	/// Goes through the data portal, which runs DataPortal_Create on the client because of
	/// RunLocal. The returned object has no values loaded by this class.
	/// </summary>
	public static hrEmployeeTrainings New()
	{
		return Csla.DataPortal.Create<hrEmployeeTrainings>();
    }

	public static hrEmployeeTrainings Get(System.Guid ID)
	{
		// Wraps the ID in a SingleLazyCriteria and asks the data portal to fetch. The caller gets
		// whatever object the portal returns.
		return Csla.DataPortal.Fetch<hrEmployeeTrainings>(new Csla.SingleLazyCriteria<hrEmployeeTrainings, System.Guid>(ID, false));
	}

	public static void Delete(System.Guid ID)
	{
       // Sends only the ID to the data portal. The record is not loaded first.
       Csla.DataPortal.Delete<hrEmployeeTrainings>(ID);
    }
   
	[RunLocal]
	protected override void DataPortal_Create()
	{
		// Checks all twenty rules at once. Any required string still null or empty shows as broken
		// right away, so the new object reports invalid until each of those fields gets a value
		// within its limit.
		ValidationRules.CheckRules();
	}

	/// <summary>
	/// Opens or reuses the "ConnString" connection and constrains the query to the given ID. It
	/// takes the first result and copies all thirteen columns into this instance. LoadProperty is
	/// used so that the twenty rules do not run and the object does not count as changed. A fetched
	/// row holding a value longer than a limit therefore loads without complaint, and it shows as
	/// broken only when that property is set again or CheckRules runs. A newly added column needs
	/// its own LoadProperty line here.
	/// </summary>
	private void DataPortal_Fetch(System.Guid ID)
	{
		using (var ctx = ConnectionManager<SqlConnection>.GetManager("ConnString"))
		{
			IDb db = OpenExpressApp.ORM.DbFactory.Instance.GetDb(ctx.Connection);
			IQuery q = db.Query();
			q.Constrain("ID").Equal(ID);
			// The first match is used. Since the filter is on the key column, one row is expected.
			hrEmployeeTrainings data = db.Select<hrEmployeeTrainings>(q)[0];
			
			LoadProperty<System.Guid>(IDProperty, data.ID);
			LoadProperty<System.Guid>(EmployeeIDProperty, data.EmployeeID);
			LoadProperty<string>(TrainingAddressProperty, data.TrainingAddress);
			LoadProperty<DateTime>(BeginDateProperty, data.BeginDate);
			LoadProperty<DateTime>(EndDateProperty, data.EndDate);
			LoadProperty<string>(TraniningOrganizationProperty, data.TraniningOrganization);
			LoadProperty<string>(TraniningCourseProperty, data.TraniningCourse);
			LoadProperty<string>(CertificateProperty, data.Certificate);
			LoadProperty<string>(SummarizeProperty, data.Summarize);
			LoadProperty<string>(ImprovementsProperty, data.Improvements);
			LoadProperty<string>(TrainningModusProperty, data.TrainningModus);
			LoadProperty<string>(TrainningFeeProperty, data.TrainningFee);
			LoadProperty<string>(TrainningTeahcherProperty, data.TrainningTeahcher);
			
		}
	}

	/// <summary>
	/// Runs the delete inside a TransactionScope, so it commits or rolls back as a unit. The work
	/// is passed to DataPortal_Delete.
	/// </summary>
	[Transactional(TransactionalTypes.TransactionScope)]
	protected override void DataPortal_DeleteSelf()
	{
       this.DataPortal_Delete(IDProperty);
	}
}
}
