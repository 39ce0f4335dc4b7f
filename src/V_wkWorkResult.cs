/*
 * Maps one row of V_wkWorkResult, an employee's attendance result for one work date, onto a CSLA
 * business object: identity, employee and department fields, card-punch text, shift, status and a
 * set of time totals. Most values live in CSLA's managed property store through the static
 * PropertyInfo fields with GetProperty/SetProperty. ValidateDate, IsImport and ImportDate are
 * plain auto-properties outside that store. The static factory methods go through the CSLA
 * DataPortal. DataPortal_Create runs the string rules from AddBusinessRules, and DataPortal_Fetch
 * queries a single row by ID through the lite IDb and copies every column into this instance.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.ComponentModel;
using Csla;
using Csla.Validation;
using lite;
using OpenExpressApp.ORM;
using Csla.Data;
using BRARORIA.EHR.Library;


namespace BRARORIA.EHR.Library
{
    /// <summary>
    /// Serializable lets the data portal move the object across its boundary. Both table attributes
    /// name V_wkWorkResult, and the DBModule one also gives ID as its key column, which matches the
    /// lite.PK property below.
    /// </summary>
    [Serializable()]
    [lite.Table(Name = "V_wkWorkResult")]
    [BRARORIA.DBModule.Table("V_wkWorkResult", "ID")]
    public class V_wkWorkResult : BRARORIA.DBModule.BaseEntity
    {
		#region Business Methods

        /// <summary>
        /// DataObjectField(true, true) marks ID as primary key and identity for data-binding
        /// designers, and lite.PK marks the same column as the key that lite uses.
        /// </summary>
        [lite.Column]
        [lite.PK]
		[System.ComponentModel.DataObjectField(true, true)]
        public Guid ID
        {
            get { return GetProperty(IDProperty); }
            set { SetProperty(IDProperty, value); }
        }
        /// <summary>
        /// Each property is paired with a static PropertyInfo registered for this type. SetProperty
        /// through it raises change notification and marks the object dirty, and LoadProperty
        /// through it does neither. The name string here must match the property name, because
        /// AddBusinessRules refers to properties by that string.
        /// </summary>
        private static PropertyInfo<Guid> IDProperty = RegisterProperty<Guid>(typeof(V_wkWorkResult), new PropertyInfo<Guid>("ID"));

        [lite.Column]
        public Guid EmployeeID
        {
            get { return GetProperty(EmployeeIDProperty); }
            set { SetProperty(EmployeeIDProperty,  value); }
        }
        /// <summary>
        /// EmployeeID, DeptID and WorkTimeID are Guid values and have no validation rule, so
        /// Guid.Empty passes CheckRules.
        /// </summary>
        private static PropertyInfo<Guid> EmployeeIDProperty = RegisterProperty<Guid>(typeof(V_wkWorkResult), new PropertyInfo<Guid>("EmployeeID"));

        [lite.Column]
        public string EmployeeCode
        {
            get { return GetProperty(EmployeeCodeProperty); }
            set { SetProperty(EmployeeCodeProperty,  value); }
        }
        private static PropertyInfo<string> EmployeeCodeProperty = RegisterProperty<string>(typeof(V_wkWorkResult), new PropertyInfo<string>("EmployeeCode"));

        [lite.Column]
        public string CName
        {
            get { return GetProperty(CNameProperty); }
            set { SetProperty(CNameProperty,  value); }
        }
        private static PropertyInfo<string> CNameProperty = RegisterProperty<string>(typeof(V_wkWorkResult), new PropertyInfo<string>("CName"));

        [lite.Column]
        public Guid DeptID
        {
            get { return GetProperty(DeptIDProperty); }
            set { SetProperty(DeptIDProperty,  value); }
        }
        private static PropertyInfo<Guid> DeptIDProperty = RegisterProperty<Guid>(typeof(V_wkWorkResult), new PropertyInfo<Guid>("DeptID"));

        [lite.Column]
        public string DeptName
        {
            get { return GetProperty(DeptNameProperty); }
            set { SetProperty(DeptNameProperty,  value); }
        }
        private static PropertyInfo<string> DeptNameProperty = RegisterProperty<string>(typeof(V_wkWorkResult), new PropertyInfo<string>("DeptName"));

        [lite.Column]
        public string PostName
        {
            get { return GetProperty(PostNameProperty); }
            set { SetProperty(PostNameProperty,  value); }
        }
        private static PropertyInfo<string> PostNameProperty = RegisterProperty<string>(typeof(V_wkWorkResult), new PropertyInfo<string>("PostName"));

        [lite.Column]
        public DateTime WorkDate
        {
            get { return GetProperty(WorkDateProperty); }
            set { SetProperty(WorkDateProperty,  value); }
        }
        private static PropertyInfo<DateTime> WorkDateProperty = RegisterProperty<DateTime>(typeof(V_wkWorkResult), new PropertyInfo<DateTime>("WorkDate"));

        /// <summary>
        /// The punch times are kept as text, not DateTime, and AddBusinessRules caps each at 10
        /// characters. A 16-character value therefore breaks the max-length rule even if it parses
        /// as a time.
        /// </summary>
        [lite.Column]
        public string BeginCardDateTime
        {
            get { return GetProperty(BeginCardDateTimeProperty); }
            set { SetProperty(BeginCardDateTimeProperty,  value); }
        }
        private static PropertyInfo<string> BeginCardDateTimeProperty = RegisterProperty<string>(typeof(V_wkWorkResult), new PropertyInfo<string>("BeginCardDateTime"));

        [lite.Column]
        public string EndCardDateTime
        {
            get { return GetProperty(EndCardDateTimeProperty); }
            set { SetProperty(EndCardDateTimeProperty,  value); }
        }
        private static PropertyInfo<string> EndCardDateTimeProperty = RegisterProperty<string>(typeof(V_wkWorkResult), new PropertyInfo<string>("EndCardDateTime"));

        [lite.Column]
        public Guid WorkTimeID
        {
            get { return GetProperty(WorkTimeIDProperty); }
            set { SetProperty(WorkTimeIDProperty,  value); }
        }
        private static PropertyInfo<Guid> WorkTimeIDProperty = RegisterProperty<Guid>(typeof(V_wkWorkResult), new PropertyInfo<Guid>("WorkTimeID"));

        [lite.Column]
        public string WorkTimeName
        {
            get { return GetProperty(WorkTimeNameProperty); }
            set { SetProperty(WorkTimeNameProperty,  value); }
        }
        private static PropertyInfo<string> WorkTimeNameProperty = RegisterProperty<string>(typeof(V_wkWorkResult), new PropertyInfo<string>("WorkTimeName"));

        [lite.Column]
        public string WkStatus
        {
            get { return GetProperty(WkStatusProperty); }
            set { SetProperty(WkStatusProperty,  value); }
        }
        private static PropertyInfo<string> WkStatusProperty = RegisterProperty<string>(typeof(V_wkWorkResult), new PropertyInfo<string>("WkStatus"));

        /// <summary>
        /// LateTime and AdvancedTime are int, while the leave, absence, trip and overtime totals
        /// are decimal. Keep these types in step with the column types, since DataPortal_Fetch
        /// copies them with LoadProperty&lt;int&gt; and LoadProperty&lt;decimal&gt;.
        /// </summary>
        [lite.Column]
        public int LateTime
        {
            get { return GetProperty(LateTimeProperty); }
            set { SetProperty(LateTimeProperty,  value); }
        }
        private static PropertyInfo<int> LateTimeProperty = RegisterProperty<int>(typeof(V_wkWorkResult), new PropertyInfo<int>("LateTime"));

        /// <summary>
        /// LeaveTime and the leave, trip and overtime totals that follow it carry no rules, so
        /// negative or zero values are accepted as they come from the row.
        /// </summary>
        [lite.Column]
        public decimal LeaveTime
        {
            get { return GetProperty(LeaveTimeProperty); }
            set { SetProperty(LeaveTimeProperty,  value); }
        }
        private static PropertyInfo<decimal> LeaveTimeProperty = RegisterProperty<decimal>(typeof(V_wkWorkResult), new PropertyInfo<decimal>("LeaveTime"));

        [lite.Column]
        public decimal TiaoxiuTime
        {
            get { return GetProperty(TiaoxiuTimeProperty); }
            set { SetProperty(TiaoxiuTimeProperty,  value); }
        }
        private static PropertyInfo<decimal> TiaoxiuTimeProperty = RegisterProperty<decimal>(typeof(V_wkWorkResult), new PropertyInfo<decimal>("TiaoxiuTime"));

        [lite.Column]
        public decimal BinJiaTime
        {
            get { return GetProperty(BinJiaTimeProperty); }
            set { SetProperty(BinJiaTimeProperty,  value); }
        }
        private static PropertyInfo<decimal> BinJiaTimeProperty = RegisterProperty<decimal>(typeof(V_wkWorkResult), new PropertyInfo<decimal>("BinJiaTime"));

        [lite.Column]
        public decimal ShiJiaTime
        {
            get { return GetProperty(ShiJiaTimeProperty); }
            set { SetProperty(ShiJiaTimeProperty,  value); }
        }
        private static PropertyInfo<decimal> ShiJiaTimeProperty = RegisterProperty<decimal>(typeof(V_wkWorkResult), new PropertyInfo<decimal>("ShiJiaTime"));

        [lite.Column]
        public decimal NianJiaTime
        {
            get { return GetProperty(NianJiaTimeProperty); }
            set { SetProperty(NianJiaTimeProperty,  value); }
        }
        private static PropertyInfo<decimal> NianJiaTimeProperty = RegisterProperty<decimal>(typeof(V_wkWorkResult), new PropertyInfo<decimal>("NianJiaTime"));

        [lite.Column]
        public decimal HunJiaTime
        {
            get { return GetProperty(HunJiaTimeProperty); }
            set { SetProperty(HunJiaTimeProperty,  value); }
        }
        private static PropertyInfo<decimal> HunJiaTimeProperty = RegisterProperty<decimal>(typeof(V_wkWorkResult), new PropertyInfo<decimal>("HunJiaTime"));

        [lite.Column]
        public decimal SangJiaTime
        {
            get { return GetProperty(SangJiaTimeProperty); }
            set { SetProperty(SangJiaTimeProperty,  value); }
        }
        private static PropertyInfo<decimal> SangJiaTimeProperty = RegisterProperty<decimal>(typeof(V_wkWorkResult), new PropertyInfo<decimal>("SangJiaTime"));

        [lite.Column]
        public decimal ChanJiaTime
        {
            get { return GetProperty(ChanJiaTimeProperty); }
            set { SetProperty(ChanJiaTimeProperty,  value); }
        }
        private static PropertyInfo<decimal> ChanJiaTimeProperty = RegisterProperty<decimal>(typeof(V_wkWorkResult), new PropertyInfo<decimal>("ChanJiaTime"));

        [lite.Column]
        public decimal ChanJianJiaTime
        {
            get { return GetProperty(ChanJianJiaTimeProperty); }
            set { SetProperty(ChanJianJiaTimeProperty,  value); }
        }
        private static PropertyInfo<decimal> ChanJianJiaTimeProperty = RegisterProperty<decimal>(typeof(V_wkWorkResult), new PropertyInfo<decimal>("ChanJianJiaTime"));

        [lite.Column]
        public decimal PeiChanJiaTime
        {
            get { return GetProperty(PeiChanJiaTimeProperty); }
            set { SetProperty(PeiChanJiaTimeProperty,  value); }
        }
        private static PropertyInfo<decimal> PeiChanJiaTimeProperty = RegisterProperty<decimal>(typeof(V_wkWorkResult), new PropertyInfo<decimal>("PeiChanJiaTime"));

        [lite.Column]
        public decimal GongshanJiaTime
        {
            get { return GetProperty(GongshanJiaTimeProperty); }
            set { SetProperty(GongshanJiaTimeProperty,  value); }
        }
        private static PropertyInfo<decimal> GongshanJiaTimeProperty = RegisterProperty<decimal>(typeof(V_wkWorkResult), new PropertyInfo<decimal>("GongshanJiaTime"));

        [lite.Column]
        public decimal FaDingJiaTime
        {
            get { return GetProperty(FaDingJiaTimeProperty); }
            set { SetProperty(FaDingJiaTimeProperty,  value); }
        }
        private static PropertyInfo<decimal> FaDingJiaTimeProperty = RegisterProperty<decimal>(typeof(V_wkWorkResult), new PropertyInfo<decimal>("FaDingJiaTime"));

        [lite.Column]
        public int AdvancedTime
        {
            get { return GetProperty(AdvancedTimeProperty); }
            set { SetProperty(AdvancedTimeProperty,  value); }
        }
        private static PropertyInfo<int> AdvancedTimeProperty = RegisterProperty<int>(typeof(V_wkWorkResult), new PropertyInfo<int>("AdvancedTime"));

        [lite.Column]
        public decimal AbsenceTime
        {
            get { return GetProperty(AbsenceTimeProperty); }
            set { SetProperty(AbsenceTimeProperty,  value); }
        }
        private static PropertyInfo<decimal> AbsenceTimeProperty = RegisterProperty<decimal>(typeof(V_wkWorkResult), new PropertyInfo<decimal>("AbsenceTime"));

        [lite.Column]
        public decimal TripTime
        {
            get { return GetProperty(TripTimeProperty); }
            set { SetProperty(TripTimeProperty,  value); }
        }
        private static PropertyInfo<decimal> TripTimeProperty = RegisterProperty<decimal>(typeof(V_wkWorkResult), new PropertyInfo<decimal>("TripTime"));

        [lite.Column]
        public decimal OutwardTime
        {
            get { return GetProperty(OutwardTimeProperty); }
            set { SetProperty(OutwardTimeProperty,  value); }
        }
        private static PropertyInfo<decimal> OutwardTimeProperty = RegisterProperty<decimal>(typeof(V_wkWorkResult), new PropertyInfo<decimal>("OutwardTime"));

        [lite.Column]
        public decimal WorkDayOverTime
        {
            get { return GetProperty(WorkDayOverTimeProperty); }
            set { SetProperty(WorkDayOverTimeProperty,  value); }
        }
        private static PropertyInfo<decimal> WorkDayOverTimeProperty = RegisterProperty<decimal>(typeof(V_wkWorkResult), new PropertyInfo<decimal>("WorkDayOverTime"));

        [lite.Column]
        public decimal WeekendOverTime
        {
            get { return GetProperty(WeekendOverTimeProperty); }
            set { SetProperty(WeekendOverTimeProperty,  value); }
        }
        private static PropertyInfo<decimal> WeekendOverTimeProperty = RegisterProperty<decimal>(typeof(V_wkWorkResult), new PropertyInfo<decimal>("WeekendOverTime"));

        [lite.Column]
        public decimal HolidayOverTime
        {
            get { return GetProperty(HolidayOverTimeProperty); }
            set { SetProperty(HolidayOverTimeProperty,  value); }
        }
        private static PropertyInfo<decimal> HolidayOverTimeProperty = RegisterProperty<decimal>(typeof(V_wkWorkResult), new PropertyInfo<decimal>("HolidayOverTime"));

        /// <summary>
        /// DeptPath is required and limited to 50 characters by AddBusinessRules.
        /// </summary>
        [lite.Column]
        public string DeptPath
        {
            get { return GetProperty(DeptPathProperty); }
            set { SetProperty(DeptPathProperty,  value); }
        }
        private static PropertyInfo<string> DeptPathProperty = RegisterProperty<string>(typeof(V_wkWorkResult), new PropertyInfo<string>("DeptPath"));

        [lite.Column]
        public string AddUser
        {
            get { return GetProperty(AddUserProperty); }
            set { SetProperty(AddUserProperty,  value); }
        }
        private static PropertyInfo<string> AddUserProperty = RegisterProperty<string>(typeof(V_wkWorkResult), new PropertyInfo<string>("AddUser"));

        /// <summary>
        /// StatDate and WorkDate are the only DateTime columns. EditDate and ValidateDate are
        /// stored as strings.
        /// </summary>
        [lite.Column]
        public DateTime StatDate
        {
            get { return GetProperty(StatDateProperty); }
            set { SetProperty(StatDateProperty,  value); }
        }
        private static PropertyInfo<DateTime> StatDateProperty = RegisterProperty<DateTime>(typeof(V_wkWorkResult), new PropertyInfo<DateTime>("StatDate"));

        [lite.Column]
        public string IsValidate
        {
            get { return GetProperty(IsValidateProperty); }
            set { SetProperty(IsValidateProperty,  value); }
        }
        private static PropertyInfo<string> IsValidateProperty = RegisterProperty<string>(typeof(V_wkWorkResult), new PropertyInfo<string>("IsValidate"));

        /// <summary>
        /// ValidateDate is a plain auto-property with no PropertyInfo, so setting it raises no
        /// change notification, does not mark the object dirty and triggers no rule.
        /// </summary>
        [lite.Column]
        public string ValidateDate { get;set;}

        [lite.Column]
        public string IsEdite
        {
            get { return GetProperty(IsEditeProperty); }
            set { SetProperty(IsEditeProperty,  value); }
        }
        private static PropertyInfo<string> IsEditeProperty = RegisterProperty<string>(typeof(V_wkWorkResult), new PropertyInfo<string>("IsEdite"));

        [lite.Column]
        public string EditDate
        {
            get { return GetProperty(EditDateProperty); }
            set { SetProperty(EditDateProperty,  value); }
        }
        private static PropertyInfo<string> EditDateProperty = RegisterProperty<string>(typeof(V_wkWorkResult), new PropertyInfo<string>("EditDate"));

        [lite.Column]
        public string EditWho
        {
            get { return GetProperty(EditWhoProperty); }
            set { SetProperty(EditWhoProperty,  value); }
        }
        private static PropertyInfo<string> EditWhoProperty = RegisterProperty<string>(typeof(V_wkWorkResult), new PropertyInfo<string>("EditWho"));

        /// <summary>
        /// IsImport and ImportDate, like ValidateDate, bypass the managed property store and carry
        /// no validation rules. DataPortal_Fetch assigns them directly.
        /// </summary>
        [lite.Column]
        public string IsImport { get; set; }

        [lite.Column]
        public string ImportDate { get; set; }

        #endregion
		
		#region Validation Rules

        /// <summary>
        /// Every rule here is a string rule, and it is keyed by the property name as a string, so
        /// renaming a property without updating its string here leaves the rule attached to
        /// nothing.
        /// </summary>
        protected override void AddBusinessRules()
        {
            // Each string property gets a pair of rules. StringRequired breaks on an empty value,
            // and StringMaxLength breaks when the length exceeds the cap. For example, a
            // 21-character EmployeeCode breaks the 20-character limit.
            ValidationRules.AddRule(CommonRules.StringRequired, "EmployeeCode");
			ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("EmployeeCode", 20));
            ValidationRules.AddRule(CommonRules.StringRequired, "CName");
			ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("CName", 20));
            ValidationRules.AddRule(CommonRules.StringRequired, "DeptName");
			ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("DeptName", 50));
            ValidationRules.AddRule(CommonRules.StringRequired, "PostName");
			ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("PostName", 50));
            // The two card-punch strings share the tightest cap, 10 characters.
            ValidationRules.AddRule(CommonRules.StringRequired, "BeginCardDateTime");
			ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("BeginCardDateTime", 10));
            ValidationRules.AddRule(CommonRules.StringRequired, "EndCardDateTime");
			ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("EndCardDateTime", 10));
            ValidationRules.AddRule(CommonRules.StringRequired, "WorkTimeName");
			ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("WorkTimeName", 50));
            ValidationRules.AddRule(CommonRules.StringRequired, "WkStatus");
			ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("WkStatus", 100));
            ValidationRules.AddRule(CommonRules.StringRequired, "DeptPath");
			ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("DeptPath", 50));
            ValidationRules.AddRule(CommonRules.StringRequired, "AddUser");
			ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("AddUser", 30));
            // IsValidate allows 50 characters, but IsEdite allows only 10, even though both look
            // like flags.
            ValidationRules.AddRule(CommonRules.StringRequired, "IsValidate");
			ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("IsValidate", 50));
            ValidationRules.AddRule(CommonRules.StringRequired, "IsEdite");
			ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("IsEdite", 10));
            // EditWho is required, so an object whose EditWho is empty stays invalid even if it
            // was never edited. EditDate, ValidateDate, IsImport and ImportDate have no rules at
            // all.
            ValidationRules.AddRule(CommonRules.StringRequired, "EditWho");
			ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("EditWho", 30));
        }

		#endregion
		
		#region Factory Methods

        /// <summary>
        /// The lite Select in DataPortal_Fetch and the data portal both need to build instances
        /// with no arguments. Because it is public, callers can also construct directly, and that
        /// skips New() and its initial rule check.
        /// </summary>
        public V_wkWorkResult()
        {
        }

        /// <summary>
        /// Goes through the data portal, which ends in DataPortal_Create, so the returned object
        /// has already had its rules checked.
        /// </summary>
        public static V_wkWorkResult New()
        {
            return DataPortal.Create<V_wkWorkResult>();
        }


        /// <summary>
        /// Wraps the ID in a SingleLazyCriteria and asks the data portal for a fetch. The loading
        /// of the row itself is done by DataPortal_Fetch below.
        /// </summary>
        public static V_wkWorkResult Get(Guid ID)
        {
            return DataPortal.Fetch<V_wkWorkResult>(new SingleLazyCriteria<V_wkWorkResult, Guid>(ID, false));
        }
        
        /// <summary>
        /// Deletes by ID through the data portal without first loading the object.
        /// </summary>
        public static void Delete(Guid ID)
        {
            DataPortal.Delete<V_wkWorkResult>(ID);
        }

		#endregion
		
		#region DataPortal

        /// <summary>
        /// RunLocal keeps creation on the calling side with no trip to the server. CheckRules
        /// evaluates every rule against the starting values, so a new object reports its required
        /// strings as broken until they are filled in.
        /// </summary>
        [RunLocal]
        protected override void DataPortal_Create()
        {
            ValidationRules.CheckRules();
        }

        /// <summary>
        /// Fills this instance from the row whose ID column equals the given ID. The fetched object
        /// is not marked dirty, because values go in through LoadProperty and direct assignment,
        /// not SetProperty.
        /// </summary>
        private void DataPortal_Fetch(Guid ID)
        {
			// ConnectionManager opens the connection named ConnString, or reuses one already open
			// under that name. Disposing it at the end of the using block releases it again.
			using (var ctx = ConnectionManager<SqlConnection>.GetManager("ConnString"))
            {
                IDb db = DbFactory.Instance.GetDb(ctx.Connection);
                IQuery q = db.Query();
                // The constraint restricts the select to rows whose ID column equals the argument,
                // so at most one row is expected.
                q.Constrain("ID").Equal(ID);
                // lite builds a separate temporary instance from the first returned row, and its
                // values are copied into this one below. An empty result makes the [0] index
                // throw, so a missing ID surfaces as an exception and not as a null object.
                V_wkWorkResult tmp =  db.Select<V_wkWorkResult>(q)[0];
                // LoadProperty writes into the managed store without authorization checks, change
                // notification or dirty marking. That is why it is used here instead of the public
                // setters.
                LoadProperty<Guid > (IDProperty, tmp.ID);
                LoadProperty<Guid > (EmployeeIDProperty, tmp.EmployeeID);
                LoadProperty<string> (EmployeeCodeProperty, tmp.EmployeeCode);
                LoadProperty<string> (CNameProperty, tmp.CName);
                LoadProperty<Guid > (DeptIDProperty, tmp.DeptID);
                LoadProperty<string> (DeptNameProperty, tmp.DeptName);
                LoadProperty<string> (PostNameProperty, tmp.PostName);
                LoadProperty<DateTime > (WorkDateProperty, tmp.WorkDate);
                LoadProperty<string> (BeginCardDateTimeProperty, tmp.BeginCardDateTime);
                LoadProperty<string> (EndCardDateTimeProperty, tmp.EndCardDateTime);
                LoadProperty<Guid > (WorkTimeIDProperty, tmp.WorkTimeID);
                LoadProperty<string> (WorkTimeNameProperty, tmp.WorkTimeName);
                LoadProperty<string> (WkStatusProperty, tmp.WkStatus);
                LoadProperty<int > (LateTimeProperty, tmp.LateTime);
                LoadProperty<decimal > (LeaveTimeProperty, tmp.LeaveTime);
                LoadProperty<decimal > (TiaoxiuTimeProperty, tmp.TiaoxiuTime);
                LoadProperty<decimal > (BinJiaTimeProperty, tmp.BinJiaTime);
                LoadProperty<decimal > (ShiJiaTimeProperty, tmp.ShiJiaTime);
                LoadProperty<decimal > (NianJiaTimeProperty, tmp.NianJiaTime);
                LoadProperty<decimal > (HunJiaTimeProperty, tmp.HunJiaTime);
                LoadProperty<decimal > (SangJiaTimeProperty, tmp.SangJiaTime);
                LoadProperty<decimal > (ChanJiaTimeProperty, tmp.ChanJiaTime);
                LoadProperty<decimal > (ChanJianJiaTimeProperty, tmp.ChanJianJiaTime);
                LoadProperty<decimal > (PeiChanJiaTimeProperty, tmp.PeiChanJiaTime);
                LoadProperty<decimal > (GongshanJiaTimeProperty, tmp.GongshanJiaTime);
                LoadProperty<decimal > (FaDingJiaTimeProperty, tmp.FaDingJiaTime);
                LoadProperty<int > (AdvancedTimeProperty, tmp.AdvancedTime);
                LoadProperty<decimal > (AbsenceTimeProperty, tmp.AbsenceTime);
                LoadProperty<decimal > (TripTimeProperty, tmp.TripTime);
                LoadProperty<decimal > (OutwardTimeProperty, tmp.OutwardTime);
                LoadProperty<decimal > (WorkDayOverTimeProperty, tmp.WorkDayOverTime);
                LoadProperty<decimal > (WeekendOverTimeProperty, tmp.WeekendOverTime);
                LoadProperty<decimal > (HolidayOverTimeProperty, tmp.HolidayOverTime);
                LoadProperty<string> (DeptPathProperty, tmp.DeptPath);
                LoadProperty<string> (AddUserProperty, tmp.AddUser);
                LoadProperty<DateTime > (StatDateProperty, tmp.StatDate);
                LoadProperty<string> (IsValidateProperty, tmp.IsValidate);
                LoadProperty<string> (IsEditeProperty, tmp.IsEdite);
                LoadProperty<string> (EditDateProperty, tmp.EditDate);
                LoadProperty<string> (EditWhoProperty, tmp.EditWho);
                // These three have no PropertyInfo, so they are copied by plain assignment. Any
                // new managed property must also get a LoadProperty line above, or it stays at its
                // default after a fetch.
                ValidateDate = tmp.ValidateDate;
                IsImport = tmp.IsImport;
                ImportDate = tmp.ImportDate;
            }
        }

        /// <summary>
        /// Deleting a loaded object runs inside a TransactionScope, so the delete commits or rolls
        /// back as one unit. The actual deletion is handed to DataPortal_Delete.
        /// </summary>
        [TransactionalAttribute(TransactionalTypes.TransactionScope)]
        protected override void DataPortal_DeleteSelf()
        {
            DataPortal_Delete(IDProperty);
        }

		#endregion
    }
}
