/*
 * Represents one row of V_wkRemOvertimeLeave, keyed by a Guid ID, as a CSLA business object. It
 * carries an employee's ID, name, code and post, a deadline, and six decimal amounts. Property
 * values live in CSLA fields registered by the static PropertyInfo members and are reached through
 * GetProperty and SetProperty. New asks the data portal for an object and checks the rules
 * locally. Get wraps the ID in a SingleLazyCriteria for the portal, and DataPortal_Fetch selects
 * matching rows with a lite query on the ConnString connection, copying the first one in with
 * LoadProperty. Validation covers only the three text columns CName, EmployeeCode and PostName.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Reflection;
using Csla;
using Csla.Validation;
using Csla.Data;
using OpenExpressApp.ORM;
using BRARORIA.DBModule;
using lite;

namespace BRARORIA.EHR.Library
{
    /// <summary>
    /// V_wkRemOvertimeLeave
    /// </summary>
    [BRARORIA.DBModule.TableAttribute("V_wkRemOvertimeLeave", "ID")]
    [Serializable]
    [lite.TableAttribute(Name = "V_wkRemOvertimeLeave")]
    public class V_wkRemOvertimeLeave : BaseEntity
    {
        #region Business Properties and Methods

        /// <summary>
        /// ID
        /// </summary>
        [System.ComponentModel.DataObjectField(true, true)]
        [ColumnAttribute]
        [PKAttribute]
        public Guid ID
        {
            // Get, Delete and DataPortal_Fetch all identify the row by this value, and the "ID"
            // column string in the fetch query must stay in step with it.
            get { return GetProperty<Guid>(IDProperty); }
            set { SetProperty<Guid>(IDProperty, value); }
        }
        /// <summary>
        /// EmployeeID
        /// </summary>
        [ColumnAttribute]
        public Guid EmployeeID
        {
            // EmployeeID is loaded by the fetch but has no rule, and nothing in this class ties it
            // to CName or EmployeeCode.
            get { return GetProperty<Guid>(EmployeeIDProperty); }
            set { SetProperty<Guid>(EmployeeIDProperty, value); }
        }
        /// <summary>
        /// CName
        /// </summary>
        [ColumnAttribute]
        public String CName
        {
            get { return GetProperty<String>(CNameProperty); }
            set { SetProperty<String>(CNameProperty, value); }
        }
        /// <summary>
        /// EmployeeCode
        /// </summary>
        [ColumnAttribute]
        public String EmployeeCode
        {
            get { return GetProperty<String>(EmployeeCodeProperty); }
            set { SetProperty<String>(EmployeeCodeProperty, value); }
        }
        /// <summary>
        /// PostName
        /// </summary>
        [ColumnAttribute]
        public String PostName
        {
            get { return GetProperty<String>(PostNameProperty); }
            set { SetProperty<String>(PostNameProperty, value); }
        }
        /// <summary>
        /// Deadline
        /// </summary>
        [ColumnAttribute]
        public DateTime Deadline
        {
            // Deadline has no rule, so any DateTime is accepted on set and taken as stored on
            // fetch.
            get { return GetProperty<DateTime>(DeadlineProperty); }
            set { SetProperty<DateTime>(DeadlineProperty, value); }
        }
        
        /// <summary>
	    /// TiaoxiuTime
	    /// </summary>
	    [ColumnAttribute]
	    public decimal TiaoxiuTime
	    {
		    // None of the six decimal amounts has a rule, and this class does not relate them to
		    // one another. For instance, TotalOverTime is loaded as stored, not summed from
		    // WorkDayOverTime, WeekendOverTime and HolidayOverTime, and negative values are
		    // accepted.
		    get { return GetProperty<decimal>(TiaoxiuTimeProperty); }
		    set { SetProperty<decimal>(TiaoxiuTimeProperty, value); }
        }		    
        /// <summary>
	    /// RemTiaoxiuTime
	    /// </summary>
	    [ColumnAttribute]
	    public decimal RemTiaoxiuTime
	    {
		    get { return GetProperty<decimal>(RemTiaoxiuTimeProperty); }
		    set { SetProperty<decimal>(RemTiaoxiuTimeProperty, value); }
        }		    
        /// <summary>
	    /// TotalOverTime
	    /// </summary>
	    [ColumnAttribute]
	    public decimal TotalOverTime
	    {
		    get { return GetProperty<decimal>(TotalOverTimeProperty); }
		    set { SetProperty<decimal>(TotalOverTimeProperty, value); }
        }		    
        /// <summary>
	    /// WorkDayOverTime
	    /// </summary>
	    [ColumnAttribute]
	    public decimal WorkDayOverTime
	    {
		    get { return GetProperty<decimal>(WorkDayOverTimeProperty); }
		    set { SetProperty<decimal>(WorkDayOverTimeProperty, value); }
        }		    
        /// <summary>
	    /// WeekendOverTime
	    /// </summary>
	    [ColumnAttribute]
	    public decimal WeekendOverTime
	    {
		    get { return GetProperty<decimal>(WeekendOverTimeProperty); }
		    set { SetProperty<decimal>(WeekendOverTimeProperty, value); }
        }		    
        /// <summary>
	    /// HolidayOverTime
	    /// </summary>
	    [ColumnAttribute]
	    public decimal HolidayOverTime
	    {
		    get { return GetProperty<decimal>(HolidayOverTimeProperty); }
		    set { SetProperty<decimal>(HolidayOverTimeProperty, value); }
        }		    
        #endregion

        #region Business Rules

        protected override void AddBusinessRules()
        {
            // CName and EmployeeCode both allow 20 characters, so a 21-character value breaks the
            // max-length rule and an empty one breaks StringRequired; PostName allows up to 50.
            ValidationRules.AddRule(CommonRules.StringRequired, "CName");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("CName", 20));
            ValidationRules.AddRule(CommonRules.StringRequired, "EmployeeCode");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("EmployeeCode", 20));
            ValidationRules.AddRule(CommonRules.StringRequired, "PostName");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("PostName", 50));
        }
        #endregion

        #region Factory Methods

        #region Constructor
        /// <summary>
        /// Constructor
        /// </summary>
        public V_wkRemOvertimeLeave()
        { }

        #endregion
        #endregion

        public static V_wkRemOvertimeLeave New()
        {
            return DataPortal.Create<V_wkRemOvertimeLeave>();
        }

        public static V_wkRemOvertimeLeave Get(Guid ID)
        {
            // The key reaches the data portal inside a SingleLazyCriteria, while Delete below
            // passes the bare Guid.
            return DataPortal.Fetch<V_wkRemOvertimeLeave>(new SingleLazyCriteria<V_wkRemOvertimeLeave, Guid>(ID, false));
        }

        public static void Delete(Guid ID)
        {
            DataPortal.Delete<V_wkRemOvertimeLeave>(ID);
        }

        [RunLocal]
        protected override void DataPortal_Create()
        {
            // Nothing is loaded before CheckRules, so CName, EmployeeCode and PostName start
            // empty. All three required rules are therefore broken, and the new object is invalid
            // until each is set.
            ValidationRules.CheckRules();
        }

        #region Data Access

        #region Fetch

        private void DataPortal_Fetch(System.Guid ID)
        {
            // GetManager opens or reuses the connection named ConnString in the current context,
            // and the using block disposes the manager when the fetch ends.
            using (ConnectionManager<System.Data.SqlClient.SqlConnection> cm = ConnectionManager<System.Data.SqlClient.SqlConnection>.GetManager("ConnString"))
            {
                IDb db = DbFactory.Instance.GetDb(cm.Connection);
                IQuery q = db.Query();


                // The query matches rows whose ID column equals the requested Guid.
                q.Constrain("ID").Equal(ID);

                // Only the first row of the result is used, so the code relies on the ID matching
                // at least one row; any further matches are ignored.
                var data = db.Select<V_wkRemOvertimeLeave>(q)[0];

                // LoadProperty fills each field without checking rules or marking it changed, so
                // the fetched object holds the stored values exactly, including ones a rule would
                // reject.
                LoadProperty<System.Guid>(IDProperty, data.ID);
                LoadProperty<System.Guid>(EmployeeIDProperty, data.EmployeeID);
                LoadProperty<System.String>(CNameProperty, data.CName);
                LoadProperty<System.String>(EmployeeCodeProperty, data.EmployeeCode);
                LoadProperty<System.String>(PostNameProperty, data.PostName);
                LoadProperty<System.DateTime>(DeadlineProperty, data.Deadline);
                LoadProperty<System.Decimal>(TiaoxiuTimeProperty, data.TiaoxiuTime);
                LoadProperty<System.Decimal>(RemTiaoxiuTimeProperty, data.RemTiaoxiuTime);
                LoadProperty<System.Decimal>(TotalOverTimeProperty, data.TotalOverTime);
                LoadProperty<System.Decimal>(WorkDayOverTimeProperty, data.WorkDayOverTime);
                LoadProperty<System.Decimal>(WeekendOverTimeProperty, data.WeekendOverTime);
                LoadProperty<System.Decimal>(HolidayOverTimeProperty, data.HolidayOverTime);
            }
        }

        #endregion


        #region Delete

        /// <summary>
        /// These registrations bind each PropertyInfo to this type under a name that must equal the
        /// public property's name, since the name-based rules and CSLA's change tracking look
        /// properties up that way.
        /// </summary>
        private static PropertyInfo<System.Guid> IDProperty = RegisterProperty<System.Guid>(typeof(V_wkRemOvertimeLeave), new PropertyInfo<System.Guid>("ID"));
        private static PropertyInfo<System.Guid> EmployeeIDProperty = RegisterProperty<System.Guid>(typeof(V_wkRemOvertimeLeave), new PropertyInfo<System.Guid>("EmployeeID"));
        private static PropertyInfo<System.String> CNameProperty = RegisterProperty<System.String>(typeof(V_wkRemOvertimeLeave), new PropertyInfo<System.String>("CName"));
        private static PropertyInfo<System.String> EmployeeCodeProperty = RegisterProperty<System.String>(typeof(V_wkRemOvertimeLeave), new PropertyInfo<System.String>("EmployeeCode"));
        private static PropertyInfo<System.String> PostNameProperty = RegisterProperty<System.String>(typeof(V_wkRemOvertimeLeave), new PropertyInfo<System.String>("PostName"));
        private static PropertyInfo<System.DateTime> DeadlineProperty = RegisterProperty<System.DateTime>(typeof(V_wkRemOvertimeLeave), new PropertyInfo<System.DateTime>("Deadline"));
        private static PropertyInfo<decimal> TiaoxiuTimeProperty = RegisterProperty<decimal>(typeof(V_wkRemOvertimeLeave), new PropertyInfo<decimal>("TiaoxiuTime"));
        private static PropertyInfo<decimal> RemTiaoxiuTimeProperty = RegisterProperty<decimal>(typeof(V_wkRemOvertimeLeave), new PropertyInfo<decimal>("RemTiaoxiuTime"));
        private static PropertyInfo<decimal> TotalOverTimeProperty = RegisterProperty<decimal>(typeof(V_wkRemOvertimeLeave), new PropertyInfo<decimal>("TotalOverTime"));
        private static PropertyInfo<decimal> WorkDayOverTimeProperty = RegisterProperty<decimal>(typeof(V_wkRemOvertimeLeave), new PropertyInfo<decimal>("WorkDayOverTime"));
        private static PropertyInfo<decimal> WeekendOverTimeProperty = RegisterProperty<decimal>(typeof(V_wkRemOvertimeLeave), new PropertyInfo<decimal>("WeekendOverTime"));
        private static PropertyInfo<decimal> HolidayOverTimeProperty = RegisterProperty<decimal>(typeof(V_wkRemOvertimeLeave), new PropertyInfo<decimal>("HolidayOverTime"));
        /// <summary>
        /// The Transactional attribute has the data portal wrap this deletion in a
        /// TransactionScope, so its database work commits or rolls back together.
        /// </summary>
        [Transactional(TransactionalTypes.TransactionScope)]
        protected override void DataPortal_DeleteSelf()
        {
            DataPortal_Delete(IDProperty);
        }
        #endregion

        #endregion
   }
}
