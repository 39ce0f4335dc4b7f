/*
 * Holds one row of per-employee weekly totals as a CSLA business object mapped to
 * V_wkEmpWeekWorkResult. A row has a year and week, a date range and many time amounts, and it is
 * keyed by the CName string rather than by its Guid ID. The static factories route through the
 * CSLA data portal. New builds a blank object and checks rules locally, Get wraps a CName in lazy
 * criteria, and Delete passes the CName directly. DataPortal_Fetch queries by CName through the
 * lite layer and copies every column of the first match into the registered properties. Only five
 * descriptive strings carry validation rules; the Guid, date and numeric values are stored as
 * given.
 */
using System;
using Csla;
using lite;
using BRARORIA.DBModule;
using System.Data.SqlClient;
using System.Linq;

namespace BRARORIA.EHR.Library
{
    /// <summary>
    /// The DBModule Table attribute names CName as the key column, which matches the PK mark on
    /// CName and the column used by Get, Delete and the fetch query; ID is not the key here.
    /// </summary>
    [Serializable()]
    [lite.TableAttribute(Name = "V_wkEmpWeekWorkResult")]
    [BRARORIA.DBModule.Table("V_wkEmpWeekWorkResult", "CName")]
    public class V_wkEmpWeekWorkResult : BaseEntity
    {
        #region PropertiesList
        
		/// <summary>
		/// CName is this object's identity: every lookup and delete in this class goes by it. If
		/// two rows share a CName, Get keeps only the first.
		/// </summary>
		private static PropertyInfo<string> CNameProperty =
            RegisterProperty<string>(typeof(V_wkEmpWeekWorkResult), new PropertyInfo<string>("CName"));
        /// <summary>
        /// Flags the string CName as primary key and identity for data-binding tools; the PK and
        /// Column attributes tell the mapping layer the same thing.
        /// </summary>
        [System.ComponentModel.DataObjectField(true, true)]
        [PK]
        [Column]
        public string CName
        {
            get { return GetProperty<string>(CNameProperty); }
            set { SetProperty<string>(CNameProperty, value); }
        }
        
		/// <summary>
		/// A Guid column carried alongside the key; it has no PK mark and nothing in this class
		/// filters on it.
		/// </summary>
		private static PropertyInfo<Guid> IDProperty =
            RegisterProperty<Guid>(typeof(V_wkEmpWeekWorkResult), new PropertyInfo<Guid>("ID"));
        [Column]
        public Guid ID
        {
            get { return GetProperty<Guid>(IDProperty); }
            set { SetProperty<Guid>(IDProperty, value); }
        }
        
		/// <summary>
		/// EmployeeCode is required and capped at 20 characters by the rules in AddBusinessRules.
		/// </summary>
		private static PropertyInfo<string> EmployeeCodeProperty =
            RegisterProperty<string>(typeof(V_wkEmpWeekWorkResult), new PropertyInfo<string>("EmployeeCode"));
        [Column]
        public string EmployeeCode
        {
            get { return GetProperty<string>(EmployeeCodeProperty); }
            // SetProperty runs the rules registered for EmployeeCode and marks the object dirty,
            // so a 21-character code shows up as a broken rule as soon as it is assigned.
            set { SetProperty<string>(EmployeeCodeProperty, value); }
        }
        
		/// <summary>
		/// DeptID, AddUser and EmployeeID are plain Guid columns; no rule checks them, so any Guid
		/// value passes validation.
		/// </summary>
		private static PropertyInfo<Guid> DeptIDProperty =
            RegisterProperty<Guid>(typeof(V_wkEmpWeekWorkResult), new PropertyInfo<Guid>("DeptID"));
        [Column]
        public Guid DeptID
        {
            get { return GetProperty<Guid>(DeptIDProperty); }
            set { SetProperty<Guid>(DeptIDProperty, value); }
        }
        
		/// <summary>
		/// DeptName and PostName below share the same rules: required, at most 50 characters.
		/// </summary>
		private static PropertyInfo<string> DeptNameProperty =
            RegisterProperty<string>(typeof(V_wkEmpWeekWorkResult), new PropertyInfo<string>("DeptName"));
        [Column]
        public string DeptName
        {
            get { return GetProperty<string>(DeptNameProperty); }
            set { SetProperty<string>(DeptNameProperty, value); }
        }
        
		private static PropertyInfo<string> PostNameProperty =
            RegisterProperty<string>(typeof(V_wkEmpWeekWorkResult), new PropertyInfo<string>("PostName"));
        [Column]
        public string PostName
        {
            get { return GetProperty<string>(PostNameProperty); }
            set { SetProperty<string>(PostNameProperty, value); }
        }
        
		/// <summary>
		/// DeptPath also has a 50-character cap, so a path of 51 characters breaks its rule even
		/// though it is not part of the key.
		/// </summary>
		private static PropertyInfo<string> DeptPathProperty =
            RegisterProperty<string>(typeof(V_wkEmpWeekWorkResult), new PropertyInfo<string>("DeptPath"));
        [Column]
        public string DeptPath
        {
            get { return GetProperty<string>(DeptPathProperty); }
            set { SetProperty<string>(DeptPathProperty, value); }
        }
        
		private static PropertyInfo<Guid> AddUserProperty =
            RegisterProperty<Guid>(typeof(V_wkEmpWeekWorkResult), new PropertyInfo<Guid>("AddUser"));
        [Column]
        public Guid AddUser
        {
            get { return GetProperty<Guid>(AddUserProperty); }
            set { SetProperty<Guid>(AddUserProperty, value); }
        }
        
		private static PropertyInfo<Guid> EmployeeIDProperty =
            RegisterProperty<Guid>(typeof(V_wkEmpWeekWorkResult), new PropertyInfo<Guid>("EmployeeID"));
        [Column]
        public Guid EmployeeID
        {
            get { return GetProperty<Guid>(EmployeeIDProperty); }
            set { SetProperty<Guid>(EmployeeIDProperty, value); }
        }
        
		/// <summary>
		/// YearName is stored as text with an 8-character limit, unlike WeekName below, which is an
		/// int.
		/// </summary>
		private static PropertyInfo<string> YearNameProperty =
            RegisterProperty<string>(typeof(V_wkEmpWeekWorkResult), new PropertyInfo<string>("YearName"));
        [Column]
        public string YearName
        {
            get { return GetProperty<string>(YearNameProperty); }
            set { SetProperty<string>(YearNameProperty, value); }
        }
        
		private static PropertyInfo<int> WeekNameProperty =
            RegisterProperty<int>(typeof(V_wkEmpWeekWorkResult), new PropertyInfo<int>("WeekName"));
        [Column]
        public int WeekName
        {
            get { return GetProperty<int>(WeekNameProperty); }
            set { SetProperty<int>(WeekNameProperty, value); }
        }
        
		/// <summary>
		/// FrmDate and EndDate are non-nullable DateTime values, and no rule relates the two dates
		/// to each other.
		/// </summary>
		private static PropertyInfo<DateTime> FrmDateProperty =
            RegisterProperty<DateTime>(typeof(V_wkEmpWeekWorkResult), new PropertyInfo<DateTime>("FrmDate"));
        [Column]
        public DateTime FrmDate
        {
            get { return GetProperty<DateTime>(FrmDateProperty); }
            set { SetProperty<DateTime>(FrmDateProperty, value); }
        }
        
		private static PropertyInfo<DateTime> EndDateProperty =
            RegisterProperty<DateTime>(typeof(V_wkEmpWeekWorkResult), new PropertyInfo<DateTime>("EndDate"));
        [Column]
        public DateTime EndDate
        {
            get { return GetProperty<DateTime>(EndDateProperty); }
            set { SetProperty<DateTime>(EndDateProperty, value); }
        }
        
		/// <summary>
		/// LateTime and AdvancedTime are int, while every other time total here is decimal, so
		/// those two cannot hold fractional amounts.
		/// </summary>
		private static PropertyInfo<int> LateTimeProperty =
            RegisterProperty<int>(typeof(V_wkEmpWeekWorkResult), new PropertyInfo<int>("LateTime"));
        [Column]
        public int LateTime
        {
            get { return GetProperty<int>(LateTimeProperty); }
            set { SetProperty<int>(LateTimeProperty, value); }
        }
        
		/// <summary>
		/// LeaveTime and the decimal totals after it have no validation rules, so any value,
		/// including a negative one, is accepted.
		/// </summary>
		private static PropertyInfo<decimal> LeaveTimeProperty =
            RegisterProperty<decimal>(typeof(V_wkEmpWeekWorkResult), new PropertyInfo<decimal>("LeaveTime"));
        [Column]
        public decimal LeaveTime
        {
            get { return GetProperty<decimal>(LeaveTimeProperty); }
            set { SetProperty<decimal>(LeaveTimeProperty, value); }
        }
        
		private static PropertyInfo<decimal> TiaoxiuTimeProperty =
            RegisterProperty<decimal>(typeof(V_wkEmpWeekWorkResult), new PropertyInfo<decimal>("TiaoxiuTime"));
        [Column]
        public decimal TiaoxiuTime
        {
            get { return GetProperty<decimal>(TiaoxiuTimeProperty); }
            set { SetProperty<decimal>(TiaoxiuTimeProperty, value); }
        }
        
		private static PropertyInfo<decimal> BinJiaTimeProperty =
            RegisterProperty<decimal>(typeof(V_wkEmpWeekWorkResult), new PropertyInfo<decimal>("BinJiaTime"));
        [Column]
        public decimal BinJiaTime
        {
            get { return GetProperty<decimal>(BinJiaTimeProperty); }
            set { SetProperty<decimal>(BinJiaTimeProperty, value); }
        }
        
		private static PropertyInfo<decimal> ShiJiaTimeProperty =
            RegisterProperty<decimal>(typeof(V_wkEmpWeekWorkResult), new PropertyInfo<decimal>("ShiJiaTime"));
        [Column]
        public decimal ShiJiaTime
        {
            get { return GetProperty<decimal>(ShiJiaTimeProperty); }
            set { SetProperty<decimal>(ShiJiaTimeProperty, value); }
        }
        
		private static PropertyInfo<decimal> NianJiaTimeProperty =
            RegisterProperty<decimal>(typeof(V_wkEmpWeekWorkResult), new PropertyInfo<decimal>("NianJiaTime"));
        [Column]
        public decimal NianJiaTime
        {
            get { return GetProperty<decimal>(NianJiaTimeProperty); }
            set { SetProperty<decimal>(NianJiaTimeProperty, value); }
        }
        
		/// <summary>
		/// Each of these totals follows the same pattern: a registered PropertyInfo whose name
		/// string matches the property, read back in DataPortal_Fetch from the mapped object's
		/// property of the same name.
		/// </summary>
		private static PropertyInfo<decimal> HunJiaTimeProperty =
            RegisterProperty<decimal>(typeof(V_wkEmpWeekWorkResult), new PropertyInfo<decimal>("HunJiaTime"));
        [Column]
        public decimal HunJiaTime
        {
            get { return GetProperty<decimal>(HunJiaTimeProperty); }
            set { SetProperty<decimal>(HunJiaTimeProperty, value); }
        }
        
		private static PropertyInfo<decimal> SangJiaTimeProperty =
            RegisterProperty<decimal>(typeof(V_wkEmpWeekWorkResult), new PropertyInfo<decimal>("SangJiaTime"));
        [Column]
        public decimal SangJiaTime
        {
            get { return GetProperty<decimal>(SangJiaTimeProperty); }
            set { SetProperty<decimal>(SangJiaTimeProperty, value); }
        }
        
		private static PropertyInfo<decimal> ChanJiaTimeProperty =
            RegisterProperty<decimal>(typeof(V_wkEmpWeekWorkResult), new PropertyInfo<decimal>("ChanJiaTime"));
        [Column]
        public decimal ChanJiaTime
        {
            get { return GetProperty<decimal>(ChanJiaTimeProperty); }
            set { SetProperty<decimal>(ChanJiaTimeProperty, value); }
        }
        
		private static PropertyInfo<decimal> ChanJianJiaTimeProperty =
            RegisterProperty<decimal>(typeof(V_wkEmpWeekWorkResult), new PropertyInfo<decimal>("ChanJianJiaTime"));
        [Column]
        public decimal ChanJianJiaTime
        {
            get { return GetProperty<decimal>(ChanJianJiaTimeProperty); }
            set { SetProperty<decimal>(ChanJianJiaTimeProperty, value); }
        }
        
		private static PropertyInfo<decimal> PeiChanJiaTimeProperty =
            RegisterProperty<decimal>(typeof(V_wkEmpWeekWorkResult), new PropertyInfo<decimal>("PeiChanJiaTime"));
        [Column]
        public decimal PeiChanJiaTime
        {
            get { return GetProperty<decimal>(PeiChanJiaTimeProperty); }
            set { SetProperty<decimal>(PeiChanJiaTimeProperty, value); }
        }
        
		private static PropertyInfo<decimal> GongshanJiaTimeProperty =
            RegisterProperty<decimal>(typeof(V_wkEmpWeekWorkResult), new PropertyInfo<decimal>("GongshanJiaTime"));
        [Column]
        public decimal GongshanJiaTime
        {
            get { return GetProperty<decimal>(GongshanJiaTimeProperty); }
            set { SetProperty<decimal>(GongshanJiaTimeProperty, value); }
        }
        
		private static PropertyInfo<decimal> FaDingJiaTimeProperty =
            RegisterProperty<decimal>(typeof(V_wkEmpWeekWorkResult), new PropertyInfo<decimal>("FaDingJiaTime"));
        [Column]
        public decimal FaDingJiaTime
        {
            get { return GetProperty<decimal>(FaDingJiaTimeProperty); }
            set { SetProperty<decimal>(FaDingJiaTimeProperty, value); }
        }
        
		/// <summary>
		/// AdvancedTime is the second int total here, like LateTime above.
		/// </summary>
		private static PropertyInfo<int> AdvancedTimeProperty =
            RegisterProperty<int>(typeof(V_wkEmpWeekWorkResult), new PropertyInfo<int>("AdvancedTime"));
        [Column]
        public int AdvancedTime
        {
            get { return GetProperty<int>(AdvancedTimeProperty); }
            set { SetProperty<int>(AdvancedTimeProperty, value); }
        }
        
		/// <summary>
		/// AbsenceTime, TripTime and OutwardTime are decimal totals like the leave amounts above,
		/// and no rule checks them.
		/// </summary>
		private static PropertyInfo<decimal> AbsenceTimeProperty =
            RegisterProperty<decimal>(typeof(V_wkEmpWeekWorkResult), new PropertyInfo<decimal>("AbsenceTime"));
        [Column]
        public decimal AbsenceTime
        {
            get { return GetProperty<decimal>(AbsenceTimeProperty); }
            set { SetProperty<decimal>(AbsenceTimeProperty, value); }
        }
        
		private static PropertyInfo<decimal> TripTimeProperty =
            RegisterProperty<decimal>(typeof(V_wkEmpWeekWorkResult), new PropertyInfo<decimal>("TripTime"));
        [Column]
        public decimal TripTime
        {
            get { return GetProperty<decimal>(TripTimeProperty); }
            set { SetProperty<decimal>(TripTimeProperty, value); }
        }
        
		private static PropertyInfo<decimal> OutwardTimeProperty =
            RegisterProperty<decimal>(typeof(V_wkEmpWeekWorkResult), new PropertyInfo<decimal>("OutwardTime"));
        [Column]
        public decimal OutwardTime
        {
            get { return GetProperty<decimal>(OutwardTimeProperty); }
            set { SetProperty<decimal>(OutwardTimeProperty, value); }
        }
        
		/// <summary>
		/// The three overtime totals close the property list; the fetch copies them last, in this
		/// same order.
		/// </summary>
		private static PropertyInfo<decimal> WorkDayOverTimeProperty =
            RegisterProperty<decimal>(typeof(V_wkEmpWeekWorkResult), new PropertyInfo<decimal>("WorkDayOverTime"));
        [Column]
        public decimal WorkDayOverTime
        {
            get { return GetProperty<decimal>(WorkDayOverTimeProperty); }
            set { SetProperty<decimal>(WorkDayOverTimeProperty, value); }
        }
        
		private static PropertyInfo<decimal> WeekendOverTimeProperty =
            RegisterProperty<decimal>(typeof(V_wkEmpWeekWorkResult), new PropertyInfo<decimal>("WeekendOverTime"));
        [Column]
        public decimal WeekendOverTime
        {
            get { return GetProperty<decimal>(WeekendOverTimeProperty); }
            set { SetProperty<decimal>(WeekendOverTimeProperty, value); }
        }
        
		private static PropertyInfo<decimal> HolidayOverTimeProperty =
            RegisterProperty<decimal>(typeof(V_wkEmpWeekWorkResult), new PropertyInfo<decimal>("HolidayOverTime"));
        [Column]
        public decimal HolidayOverTime
        {
            get { return GetProperty<decimal>(HolidayOverTimeProperty); }
            set { SetProperty<decimal>(HolidayOverTimeProperty, value); }
        }
        

        #endregion

        #region VlidateRules
        /// <summary>
        /// Rules are registered by property name string, so renaming a property without updating
        /// these strings leaves its rules tied to the old name.
        /// </summary>
        protected override void AddBusinessRules()
        {
            // Each required rule is paired with a length rule: an empty EmployeeCode breaks only
            // the first, and a 21-character one breaks only the second.
            ValidationRules.AddRule(
              Csla.Validation.CommonRules.StringRequired, "EmployeeCode");
            ValidationRules.AddRule(Csla.Validation.CommonRules.StringMaxLength,
              new Csla.Validation.CommonRules.MaxLengthRuleArgs("EmployeeCode", 20));
            ValidationRules.AddRule(
              Csla.Validation.CommonRules.StringRequired, "DeptName");
            ValidationRules.AddRule(Csla.Validation.CommonRules.StringMaxLength,
              new Csla.Validation.CommonRules.MaxLengthRuleArgs("DeptName", 50));
            ValidationRules.AddRule(
              Csla.Validation.CommonRules.StringRequired, "PostName");
            ValidationRules.AddRule(Csla.Validation.CommonRules.StringMaxLength,
              new Csla.Validation.CommonRules.MaxLengthRuleArgs("PostName", 50));
            // DeptPath shares the 50-character cap used for DeptName and PostName.
            ValidationRules.AddRule(
              Csla.Validation.CommonRules.StringRequired, "DeptPath");
            ValidationRules.AddRule(Csla.Validation.CommonRules.StringMaxLength,
              new Csla.Validation.CommonRules.MaxLengthRuleArgs("DeptPath", 50));
            // YearName has the tightest cap: a 9-character value breaks the rule at 8.
            ValidationRules.AddRule(
              Csla.Validation.CommonRules.StringRequired, "YearName");
            ValidationRules.AddRule(Csla.Validation.CommonRules.StringMaxLength,
              new Csla.Validation.CommonRules.MaxLengthRuleArgs("YearName", 8));
        }
        #endregion


        #region Factory Methods

        /// <summary>
        /// Runs DataPortal_Create locally, so a new object is built without a database call and
        /// comes back with its rules already checked.
        /// </summary>
        public static V_wkEmpWeekWorkResult New()
        {
            return Csla.DataPortal.Create<V_wkEmpWeekWorkResult>();
        }

        /// <summary>
        /// The CName is wrapped in a SingleLazyCriteria before it goes to the data portal.
        /// </summary>
        public static V_wkEmpWeekWorkResult Get(string CName)
        {
            return Csla.DataPortal.Fetch<V_wkEmpWeekWorkResult>(
              new Csla.SingleLazyCriteria<V_wkEmpWeekWorkResult, string>(CName, false));
        }

        /// <summary>
        /// Passes the CName straight through as the delete criteria, without wrapping it.
        /// </summary>
        public static void Delete(string CName)
        {
            Csla.DataPortal.Delete<V_wkEmpWeekWorkResult>(CName);
        }

        #endregion

        #region Constructor

	
        public V_wkEmpWeekWorkResult()
        {
        }
        #endregion

        #region method

        #region DataAccess Portal

        [Csla.RunLocalAttribute()]
        protected override void DataPortal_Create()
        {
            // Checks every registered rule on the empty object, so all five required strings start
            // broken and the object is invalid until they are filled.
            ValidationRules.CheckRules();
        }

        /// <summary>
        /// Loads one row by CName and copies all 33 properties from it into this object.
        /// </summary>
        private void DataPortal_Fetch(string CName)
        {
            // Gets the connection manager for the ConnString entry; other work in the same context
            // reuses that one connection, and leaving the using block releases this reference.
            using (Csla.Data.ConnectionManager<SqlConnection> cmanager = Csla.Data.ConnectionManager<SqlConnection>.GetManager("ConnString"))
            {
                // The lite database wrapper is built over the managed connection, so the query
                // runs on that same connection.
                lite.IDb db = OpenExpressApp.ORM.DbFactory.Instance.GetDb(cmanager.Connection);
                lite.IQuery query = db.Query();
                // Filters on the CName column only; ID plays no part in the lookup.
                query.Constrain("CName").Equal(CName);
                // The query returns fully mapped objects and only the first is kept. If no row has
                // this CName, indexing the empty result fails; if several do, the rest are
                // ignored.
                var obj = db.Select<V_wkEmpWeekWorkResult>(query)[0];
                // LoadProperty writes each value without running rules or marking the object
                // dirty, so the fetched object reports no changes and no rules run during the
                // fetch.
                LoadProperty<string>(CNameProperty, obj.CName);
                LoadProperty<Guid>(IDProperty, obj.ID);
                LoadProperty<string>(EmployeeCodeProperty, obj.EmployeeCode);
                LoadProperty<Guid>(DeptIDProperty, obj.DeptID);
                LoadProperty<string>(DeptNameProperty, obj.DeptName);
                LoadProperty<string>(PostNameProperty, obj.PostName);
                LoadProperty<string>(DeptPathProperty, obj.DeptPath);
                LoadProperty<Guid>(AddUserProperty, obj.AddUser);
                LoadProperty<Guid>(EmployeeIDProperty, obj.EmployeeID);
                LoadProperty<string>(YearNameProperty, obj.YearName);
                // WeekName is read as an int and YearName just above as a string, matching their
                // property types.
                LoadProperty<int>(WeekNameProperty, obj.WeekName);
                LoadProperty<DateTime>(FrmDateProperty, obj.FrmDate);
                LoadProperty<DateTime>(EndDateProperty, obj.EndDate);
                // LateTime here and AdvancedTime below use the int overload and the other totals
                // use decimal; the generic type on each line has to match its PropertyInfo.
                LoadProperty<int>(LateTimeProperty, obj.LateTime);
                LoadProperty<decimal>(LeaveTimeProperty, obj.LeaveTime);
                LoadProperty<decimal>(TiaoxiuTimeProperty, obj.TiaoxiuTime);
                LoadProperty<decimal>(BinJiaTimeProperty, obj.BinJiaTime);
                LoadProperty<decimal>(ShiJiaTimeProperty, obj.ShiJiaTime);
                LoadProperty<decimal>(NianJiaTimeProperty, obj.NianJiaTime);
                LoadProperty<decimal>(HunJiaTimeProperty, obj.HunJiaTime);
                LoadProperty<decimal>(SangJiaTimeProperty, obj.SangJiaTime);
                LoadProperty<decimal>(ChanJiaTimeProperty, obj.ChanJiaTime);
                LoadProperty<decimal>(ChanJianJiaTimeProperty, obj.ChanJianJiaTime);
                LoadProperty<decimal>(PeiChanJiaTimeProperty, obj.PeiChanJiaTime);
                LoadProperty<decimal>(GongshanJiaTimeProperty, obj.GongshanJiaTime);
                LoadProperty<decimal>(FaDingJiaTimeProperty, obj.FaDingJiaTime);
                LoadProperty<int>(AdvancedTimeProperty, obj.AdvancedTime);
                LoadProperty<decimal>(AbsenceTimeProperty, obj.AbsenceTime);
                LoadProperty<decimal>(TripTimeProperty, obj.TripTime);
                LoadProperty<decimal>(OutwardTimeProperty, obj.OutwardTime);
                LoadProperty<decimal>(WorkDayOverTimeProperty, obj.WorkDayOverTime);
                LoadProperty<decimal>(WeekendOverTimeProperty, obj.WeekendOverTime);
                // HolidayOverTime is the last column copied; a newly added property needs its own
                // LoadProperty line here, or it keeps its default value after a fetch.
                LoadProperty<decimal>(HolidayOverTimeProperty, obj.HolidayOverTime);

            }
        }

        /// <summary>
        /// This attribute makes the data portal run the delete inside a System.Transactions
        /// TransactionScope.
        /// </summary>
        [Csla.Transactional(Csla.TransactionalTypes.TransactionScope)]
		protected override void DataPortal_DeleteSelf()
        {
			// Delegates to the inherited DataPortal_Delete, handing it the CName property
			// descriptor.
			this.DataPortal_Delete(CNameProperty);
        }

        #endregion
        #endregion
    }
}
