/*
 * Exposes one row of V_ExaminationResultTotal as a CSLA business object with sixteen fields,
 * covering employee, department, post, plan, solution, a date range and a decimal score. Each
 * field is backed by a static PropertyInfo that the accessors, validation rules and fetch code
 * share. The static New, Get and Delete methods go through the CSLA DataPortal, which calls back
 * into DataPortal_Create or DataPortal_Fetch here. Fetch looks the row up by ID with the lite
 * query API and copies every column into the current instance with LoadProperty. Changes made
 * through the setters are tracked as dirty and validated per property.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Web;
using lite;
using Csla;
using Csla.Data;
using Csla.Security;
using Csla.Validation;
using OpenExpressApp.ORM;
using BRARORIA.DBModule;

namespace BRARORIA.EHR.Library
{
    /// <summary>
    /// Serializable lets the data portal move or clone the object; both table attributes name the
    /// same source, and the DBModule one also gives ID as its key column.
    /// </summary>
    [Serializable]
    [BRARORIA.DBModule.TableAttribute("V_ExaminationResultTotal", "ID")]
    [lite.Table(Name = "V_ExaminationResultTotal")]
    public class V_ExaminationResultTotal : BaseEntity
    {  	
			#region   属性


		/// <summary>
		/// Registered once for this type; the name string must match what rules and data binding
		/// use, or they will not find the property.
		/// </summary>
		private static PropertyInfo<Guid> IDProperty = RegisterProperty<Guid>(typeof(V_ExaminationResultTotal), new PropertyInfo<Guid>("ID"));
		/// <summary>
		/// ID
		/// </summary>
		[lite.Column, lite.PK]
		[System.ComponentModel.DataObjectField(true, true)]
		public Guid ID
		{
			// GetProperty goes through CSLA's field manager, which also applies any read
			// authorization set for the property.
			get { return GetProperty<Guid>(IDProperty); }
			// SetProperty marks the object dirty and reruns only the rules attached to this
			// property.
			set { SetProperty<Guid>(IDProperty, value); }
		}
		

		/// <summary>
		/// The Guid fields hold related record IDs; none of them has a rule, so Guid.Empty is
		/// accepted.
		/// </summary>
		private static PropertyInfo<Guid> EmployeeIDProperty = RegisterProperty<Guid>(typeof(V_ExaminationResultTotal), new PropertyInfo<Guid>("EmployeeID"));
		/// <summary>
		/// EmployeeID
		/// </summary>
		[lite.Column]
		public Guid EmployeeID
		{
			get { return GetProperty<Guid>(EmployeeIDProperty); }
			set { SetProperty<Guid>(EmployeeIDProperty, value); }
		}
		

		private static PropertyInfo<string> EmpNameProperty = RegisterProperty<string>(typeof(V_ExaminationResultTotal), new PropertyInfo<string>("EmpName"));
		/// <summary>
		/// EmpName
		/// </summary>
		[lite.Column]
		public string EmpName
		{
			get { return GetProperty<string>(EmpNameProperty); }
			set { SetProperty<string>(EmpNameProperty, value); }
		}
		

		private static PropertyInfo<string> EmployeeCodeProperty = RegisterProperty<string>(typeof(V_ExaminationResultTotal), new PropertyInfo<string>("EmployeeCode"));
		/// <summary>
		/// EmployeeCode
		/// </summary>
		[lite.Column]
		public string EmployeeCode
		{
			get { return GetProperty<string>(EmployeeCodeProperty); }
			set { SetProperty<string>(EmployeeCodeProperty, value); }
		}
		

		private static PropertyInfo<Guid> DeptIDProperty = RegisterProperty<Guid>(typeof(V_ExaminationResultTotal), new PropertyInfo<Guid>("DeptID"));
		/// <summary>
		/// DeptID
		/// </summary>
		[lite.Column]
		public Guid DeptID
		{
			get { return GetProperty<Guid>(DeptIDProperty); }
			set { SetProperty<Guid>(DeptIDProperty, value); }
		}
		

		private static PropertyInfo<string> DeptPathProperty = RegisterProperty<string>(typeof(V_ExaminationResultTotal), new PropertyInfo<string>("DeptPath"));
		/// <summary>
		/// DeptPath
		/// </summary>
		[lite.Column]
		public string DeptPath
		{
			get { return GetProperty<string>(DeptPathProperty); }
			set { SetProperty<string>(DeptPathProperty, value); }
		}
		

		private static PropertyInfo<string> DeptNameProperty = RegisterProperty<string>(typeof(V_ExaminationResultTotal), new PropertyInfo<string>("DeptName"));
		/// <summary>
		/// DeptName
		/// </summary>
		[lite.Column]
		public string DeptName
		{
			get { return GetProperty<string>(DeptNameProperty); }
			set { SetProperty<string>(DeptNameProperty, value); }
		}
		

		private static PropertyInfo<Guid> PostIDProperty = RegisterProperty<Guid>(typeof(V_ExaminationResultTotal), new PropertyInfo<Guid>("PostID"));
		/// <summary>
		/// PostID
		/// </summary>
		[lite.Column]
		public Guid PostID
		{
			get { return GetProperty<Guid>(PostIDProperty); }
			set { SetProperty<Guid>(PostIDProperty, value); }
		}
		

		private static PropertyInfo<string> PostNameProperty = RegisterProperty<string>(typeof(V_ExaminationResultTotal), new PropertyInfo<string>("PostName"));
		/// <summary>
		/// PostName
		/// </summary>
		[lite.Column]
		public string PostName
		{
			get { return GetProperty<string>(PostNameProperty); }
			set { SetProperty<string>(PostNameProperty, value); }
		}
		

		private static PropertyInfo<Guid> PlanIDProperty = RegisterProperty<Guid>(typeof(V_ExaminationResultTotal), new PropertyInfo<Guid>("PlanID"));
		/// <summary>
		/// PlanID
		/// </summary>
		[lite.Column]
		public Guid PlanID
		{
			get { return GetProperty<Guid>(PlanIDProperty); }
			set { SetProperty<Guid>(PlanIDProperty, value); }
		}
		

		private static PropertyInfo<string> PlanNameProperty = RegisterProperty<string>(typeof(V_ExaminationResultTotal), new PropertyInfo<string>("PlanName"));
		/// <summary>
		/// PlanName
		/// </summary>
		[lite.Column]
		public string PlanName
		{
			get { return GetProperty<string>(PlanNameProperty); }
			set { SetProperty<string>(PlanNameProperty, value); }
		}
		

		/// <summary>
		/// BeginDate and EndDate carry no rule, and nothing here compares them, so any order of the
		/// two dates passes validation.
		/// </summary>
		private static PropertyInfo<DateTime> BeginDateProperty = RegisterProperty<DateTime>(typeof(V_ExaminationResultTotal), new PropertyInfo<DateTime>("BeginDate"));
		/// <summary>
		/// BeginDate
		/// </summary>
		[lite.Column]
		public DateTime BeginDate
		{
			get { return GetProperty<DateTime>(BeginDateProperty); }
			set { SetProperty<DateTime>(BeginDateProperty, value); }
		}
		

		private static PropertyInfo<DateTime> EndDateProperty = RegisterProperty<DateTime>(typeof(V_ExaminationResultTotal), new PropertyInfo<DateTime>("EndDate"));
		/// <summary>
		/// EndDate
		/// </summary>
		[lite.Column]
		public DateTime EndDate
		{
			get { return GetProperty<DateTime>(EndDateProperty); }
			set { SetProperty<DateTime>(EndDateProperty, value); }
		}
		

		private static PropertyInfo<Guid> SolutionIDProperty = RegisterProperty<Guid>(typeof(V_ExaminationResultTotal), new PropertyInfo<Guid>("SolutionID"));
		/// <summary>
		/// SolutionID
		/// </summary>
		[lite.Column]
		public Guid SolutionID
		{
			get { return GetProperty<Guid>(SolutionIDProperty); }
			set { SetProperty<Guid>(SolutionIDProperty, value); }
		}
		

		private static PropertyInfo<string> SolutionNameProperty = RegisterProperty<string>(typeof(V_ExaminationResultTotal), new PropertyInfo<string>("SolutionName"));
		/// <summary>
		/// SolutionName
		/// </summary>
		[lite.Column]
		public string SolutionName
		{
			get { return GetProperty<string>(SolutionNameProperty); }
			set { SetProperty<string>(SolutionNameProperty, value); }
		}
		

		/// <summary>
		/// The decimal score has no range rule, so zero and negative values are accepted.
		/// </summary>
		private static PropertyInfo<decimal> ConvertSorceProperty = RegisterProperty<decimal>(typeof(V_ExaminationResultTotal), new PropertyInfo<decimal>("ConvertSorce"));
		/// <summary>
		/// ConvertSorce
		/// </summary>
		[lite.Column]
		public decimal ConvertSorce
		{
			get { return GetProperty<decimal>(ConvertSorceProperty); }
			set { SetProperty<decimal>(ConvertSorceProperty, value); }
		}
		



        #endregion //属性


		#region   Validation Rules



         protected override void AddBusinessRules()
  			 {
			// Every string field gets a required rule and a length rule; with CheckRules run on
			// create, a new object starts with all seven required rules broken.
			ValidationRules.AddRule(CommonRules.StringRequired, "EmpName");
				
			// Length counts characters, so a 21-character name breaks this rule while 20 passes.
			ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("EmpName", 20));
				
			ValidationRules.AddRule(CommonRules.StringRequired, "EmployeeCode");
				
			ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("EmployeeCode", 20));
				
			ValidationRules.AddRule(CommonRules.StringRequired, "DeptPath");
				
			// DeptPath and DeptName both allow 50 characters, and PostName has the same limit.
			ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("DeptPath", 50));
				
			ValidationRules.AddRule(CommonRules.StringRequired, "DeptName");
				
			ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("DeptName", 50));
				
			ValidationRules.AddRule(CommonRules.StringRequired, "PostName");
				
			ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("PostName", 50));
				
			ValidationRules.AddRule(CommonRules.StringRequired, "PlanName");
				
			// PlanName allows the longest text of any field here, at up to 100 characters.
			ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("PlanName", 100));
				
			ValidationRules.AddRule(CommonRules.StringRequired, "SolutionName");
				
			// SolutionName is capped at 50 like the department fields.
			ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("SolutionName", 50));
				
		}

		#endregion //Validation Rules


        #region   Factory Methods

        public static V_ExaminationResultTotal New()
        {
            // Create builds a blank object through DataPortal_Create, so rule results are already
            // set when it returns.
            return DataPortal.Create<V_ExaminationResultTotal>();
        }

        public static V_ExaminationResultTotal Get(Guid ID)
        {
            // The ID is wrapped in a SingleLazyCriteria before it reaches the data portal.
            return DataPortal.Fetch<V_ExaminationResultTotal>(new SingleLazyCriteria<V_ExaminationResultTotal, Guid>(ID, false));
        }


        public static void Delete(Guid ID)
        {
            // Deletion takes only the ID, so there is no need to fetch the object first.
            DataPortal.Delete<V_ExaminationResultTotal>(ID);
        }


		  /// <summary>
		  /// RunLocal keeps creation in the calling process; CheckRules evaluates every rule so
		  /// broken required fields are visible before any edit.
		  /// </summary>
		  [RunLocal]
        protected override void DataPortal_Create()
        {
			//Validation Rule
  			ValidationRules.CheckRules();
			
        }



        #endregion //Factory Methods

        #region DataAccess

        private void DataPortal_Fetch(Guid ID)
        {
            // The manager opens or reuses the ConnString connection and releases it when the block
            // ends.
            using (var ctx = ConnectionManager<SqlConnection>.GetManager("ConnString"))
            {
                var db = DbFactory.Instance.GetDb(ctx.Connection);
                var query = db.Query();
				query.Constrain("ID").Equal(ID);
				// The query filters on the key column and keeps only the first row; no
				// empty-result check is made here.
				V_ExaminationResultTotal data = db.Select<V_ExaminationResultTotal>(query)[0];
				// LoadProperty copies each column without rule checks or dirty marking, so the
				// fetched object starts unchanged.
				LoadProperty<Guid>(IDProperty, data.ID);
				LoadProperty<Guid>(EmployeeIDProperty, data.EmployeeID);
				LoadProperty<string>(EmpNameProperty, data.EmpName);
				LoadProperty<string>(EmployeeCodeProperty, data.EmployeeCode);
				LoadProperty<Guid>(DeptIDProperty, data.DeptID);
				LoadProperty<string>(DeptPathProperty, data.DeptPath);
				LoadProperty<string>(DeptNameProperty, data.DeptName);
				LoadProperty<Guid>(PostIDProperty, data.PostID);
				LoadProperty<string>(PostNameProperty, data.PostName);
				LoadProperty<Guid>(PlanIDProperty, data.PlanID);
				LoadProperty<string>(PlanNameProperty, data.PlanName);
				LoadProperty<DateTime>(BeginDateProperty, data.BeginDate);
				LoadProperty<DateTime>(EndDateProperty, data.EndDate);
				LoadProperty<Guid>(SolutionIDProperty, data.SolutionID);
				LoadProperty<string>(SolutionNameProperty, data.SolutionName);
				LoadProperty<decimal>(ConvertSorceProperty, data.ConvertSorce);
			}
        }


		  /// <summary>
		  /// The data portal wraps this delete in a TransactionScope.
		  /// </summary>
		  [Transactional(TransactionalTypes.TransactionScope)]
        protected override void DataPortal_DeleteSelf()
        {
            this.DataPortal_Delete(IDProperty);
        }
        #endregion //DataAccess
    }
}
