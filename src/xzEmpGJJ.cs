/*
 * Maps one row of xzEmpGJJ onto a CSLA business object, linking an employee ID and a YearMonth
 * string with four decimal amounts. Each field is backed by a static PropertyInfo shared by the
 * accessors, the rules and the fetch code. The static New, Get and Delete methods go through the
 * CSLA DataPortal. DataPortal_Fetch looks the row up by ID and copies its columns into the
 * instance with LoadProperty. Only YearMonth is validated, so the decimals accept any value,
 * including zero and negatives.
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
    /// same table, with ID as the key.
    /// </summary>
    [Serializable]
    [BRARORIA.DBModule.TableAttribute("xzEmpGJJ", "ID")]
    [lite.Table(Name = "xzEmpGJJ")]
    public class xzEmpGJJ : BaseEntity
    {  	
			#region   属性


		private static PropertyInfo<Guid> IDProperty = RegisterProperty<Guid>(typeof(xzEmpGJJ), new PropertyInfo<Guid>("ID"));
		/// <summary>
		/// ID
		/// </summary>
		[lite.Column, lite.PK]
		[System.ComponentModel.DataObjectField(true, true)]
		public Guid ID
		{
			get { return GetProperty<Guid>(IDProperty); }
			set { SetProperty<Guid>(IDProperty, value); }
		}
		

		private static PropertyInfo<Guid> EmployeeIDProperty = RegisterProperty<Guid>(typeof(xzEmpGJJ), new PropertyInfo<Guid>("EmployeeID"));
		/// <summary>
		/// EmployeeID
		/// </summary>
		[lite.Column]
		public Guid EmployeeID
		{
			get { return GetProperty<Guid>(EmployeeIDProperty); }
			set { SetProperty<Guid>(EmployeeIDProperty, value); }
		}
		

		/// <summary>
		/// YearMonth is free text; the only checks are that it is present and no longer than 50
		/// characters, and its format is not checked.
		/// </summary>
		private static PropertyInfo<string> YearMonthProperty = RegisterProperty<string>(typeof(xzEmpGJJ), new PropertyInfo<string>("YearMonth"));
		/// <summary>
		/// YearMonth
		/// </summary>
		[lite.Column]
		public string YearMonth
		{
			get { return GetProperty<string>(YearMonthProperty); }
			set { SetProperty<string>(YearMonthProperty, value); }
		}
		

		/// <summary>
		/// Laborage, EmpReate, CoReate and PayMoney are stored independently; nothing here derives
		/// one from the others.
		/// </summary>
		private static PropertyInfo<decimal> LaborageProperty = RegisterProperty<decimal>(typeof(xzEmpGJJ), new PropertyInfo<decimal>("Laborage"));
		/// <summary>
		/// Laborage
		/// </summary>
		[lite.Column]
		public decimal Laborage
		{
			get { return GetProperty<decimal>(LaborageProperty); }
			// SetProperty marks the object dirty and reruns the rules for this property, and no
			// decimal field has any rules.
			set { SetProperty<decimal>(LaborageProperty, value); }
		}
		

		private static PropertyInfo<decimal> EmpReateProperty = RegisterProperty<decimal>(typeof(xzEmpGJJ), new PropertyInfo<decimal>("EmpReate"));
		/// <summary>
		/// EmpReate
		/// </summary>
		[lite.Column]
		public decimal EmpReate
		{
			get { return GetProperty<decimal>(EmpReateProperty); }
			set { SetProperty<decimal>(EmpReateProperty, value); }
		}
		

		private static PropertyInfo<decimal> CoReateProperty = RegisterProperty<decimal>(typeof(xzEmpGJJ), new PropertyInfo<decimal>("CoReate"));
		/// <summary>
		/// CoReate
		/// </summary>
		[lite.Column]
		public decimal CoReate
		{
			get { return GetProperty<decimal>(CoReateProperty); }
			set { SetProperty<decimal>(CoReateProperty, value); }
		}
		

		private static PropertyInfo<decimal> PayMoneyProperty = RegisterProperty<decimal>(typeof(xzEmpGJJ), new PropertyInfo<decimal>("PayMoney"));
		/// <summary>
		/// PayMoney
		/// </summary>
		[lite.Column]
		public decimal PayMoney
		{
			get { return GetProperty<decimal>(PayMoneyProperty); }
			set { SetProperty<decimal>(PayMoneyProperty, value); }
		}
		



        #endregion //属性


		#region   Validation Rules



         protected override void AddBusinessRules()
  			 {
			// An empty YearMonth breaks this rule, and one of 51 characters breaks the next, so a
			// new object is invalid until the field is set.
			ValidationRules.AddRule(CommonRules.StringRequired, "YearMonth");
				
			ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("YearMonth", 50));
				
		}

		#endregion //Validation Rules


        #region   Factory Methods

        public static xzEmpGJJ New()
        {
            // The object comes back with rules already checked, because DataPortal_Create runs
            // CheckRules.
            return DataPortal.Create<xzEmpGJJ>();
        }

        public static xzEmpGJJ Get(Guid ID)
        {
            // The ID is wrapped in a SingleLazyCriteria before it reaches the data portal.
            return DataPortal.Fetch<xzEmpGJJ>(new SingleLazyCriteria<xzEmpGJJ, Guid>(ID, false));
        }


        public static void Delete(Guid ID)
        {
            DataPortal.Delete<xzEmpGJJ>(ID);
        }


		  /// <summary>
		  /// RunLocal keeps creation in the calling process, and CheckRules flags the empty
		  /// YearMonth at once.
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
				// Only the first row of the key lookup is read, with no empty-result check here.
				xzEmpGJJ data = db.Select<xzEmpGJJ>(query)[0];
				// LoadProperty copies each column without rule checks or dirty marking, so the
				// fetched object starts unchanged.
				LoadProperty<Guid>(IDProperty, data.ID);
				LoadProperty<Guid>(EmployeeIDProperty, data.EmployeeID);
				LoadProperty<string>(YearMonthProperty, data.YearMonth);
				LoadProperty<decimal>(LaborageProperty, data.Laborage);
				LoadProperty<decimal>(EmpReateProperty, data.EmpReate);
				LoadProperty<decimal>(CoReateProperty, data.CoReate);
				LoadProperty<decimal>(PayMoneyProperty, data.PayMoney);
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
