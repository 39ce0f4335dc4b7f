/*
 * Represents one record of V_wkEmployeeOvertimeLeaveWorkBill as a CSLA-style business object whose
 * values live in registered property slots rather than plain fields. The static factories hand
 * their work to the CSLA DataPortal. The protected DataPortal_ methods cover three cases:
 * creation, which runs locally and checks rules at once; a fetch by ID, which fills every slot
 * from a single query result; and self-deletion inside a TransactionScope. AddBusinessRules makes
 * each string property required and length-limited, so a new object stays invalid until those
 * strings are filled.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.ComponentModel;

using Csla;
using Csla.Serialization;
using Csla.Data;
using BRARORIA.DBModule;

namespace BRARORIA.EHR.Library
{
    [Serializable]
    [lite.Table(Name="V_wkEmployeeOvertimeLeaveWorkBill")]
    [Table("V_wkEmployeeOvertimeLeaveWorkBill", "ID")]
    public class V_wkEmployeeOvertimeLeaveWorkBill : BaseEntity
    {
		#region Property

        /// <summary>
        /// Each property is registered once per type in a static PropertyInfo. The name string
        /// given here is also the one AddBusinessRules uses, so renaming a property means changing
        /// both strings.
        /// </summary>
        private static PropertyInfo<System.Guid> IDProperty = RegisterProperty<System.Guid>(typeof(V_wkEmployeeOvertimeLeaveWorkBill), new PropertyInfo<System.Guid>("ID"));
        /// <summary>
        /// ID is flagged as primary key for the lite mapper, and DataObjectField(true, true) marks
        /// it as key and identity for data-binding tools; outside the fetch, nothing in this class
        /// assigns it.
        /// </summary>
        [lite.PK]
        [System.ComponentModel.DataObjectField(true, true)]
        [lite.Column]
        public System.Guid ID
        {
            get { return GetProperty(IDProperty); }
            set { SetProperty(IDProperty, value); }
        }
        private static PropertyInfo<string> BillCodeProperty = RegisterProperty<string>(typeof(V_wkEmployeeOvertimeLeaveWorkBill), new PropertyInfo<string>("BillCode"));
        [lite.Column]
        public string BillCode
        {
            get { return GetProperty(BillCodeProperty); }
            set { SetProperty(BillCodeProperty, value); }
        }
        private static PropertyInfo<System.Guid> BillTypeIDProperty = RegisterProperty<System.Guid>(typeof(V_wkEmployeeOvertimeLeaveWorkBill), new PropertyInfo<System.Guid>("BillTypeID"));
        [lite.Column]
        public Guid BillTypeID
        {
            get { return GetProperty(BillTypeIDProperty); }
            set { SetProperty(BillTypeIDProperty, value); }
        }
        private static PropertyInfo<string> PhraseTextProperty = RegisterProperty<string>(typeof(V_wkEmployeeOvertimeLeaveWorkBill), new PropertyInfo<string>("PhraseText"));
        [lite.Column]
        public string PhraseText
        {
            get { return GetProperty(PhraseTextProperty); }
            set { SetProperty(PhraseTextProperty, value); }
        }
        private static PropertyInfo<System.Guid> PhraseIDProperty = RegisterProperty<System.Guid>(typeof(V_wkEmployeeOvertimeLeaveWorkBill), new PropertyInfo<System.Guid>("PhraseID"));
        [lite.Column]
        public Guid PhraseID
        {
            get { return GetProperty(PhraseIDProperty); }
            set { SetProperty(PhraseIDProperty, value); }
        }
        private static PropertyInfo<string> PhraseValueProperty = RegisterProperty<string>(typeof(V_wkEmployeeOvertimeLeaveWorkBill), new PropertyInfo<string>("PhraseValue"));
        [lite.Column]
        public string PhraseValue
        {
            get { return GetProperty(PhraseValueProperty); }
            set { SetProperty(PhraseValueProperty, value); }
        }
        /// <summary>
        /// The lower-case name proposer must be kept exactly as written, since the rule
        /// registrations refer to it by the string "proposer".
        /// </summary>
        private static PropertyInfo<System.Guid> proposerIDProperty = RegisterProperty<System.Guid>(typeof(V_wkEmployeeOvertimeLeaveWorkBill), new PropertyInfo<System.Guid>("proposerID"));
        [lite.Column]
        public Guid proposerID
        {
            get { return GetProperty(proposerIDProperty); }
            set { SetProperty(proposerIDProperty, value); }
        }
        private static PropertyInfo<string> proposerProperty = RegisterProperty<string>(typeof(V_wkEmployeeOvertimeLeaveWorkBill), new PropertyInfo<string>("proposer"));
        [lite.Column]
        public string proposer
        {
            get { return GetProperty(proposerProperty); }
            set { SetProperty(proposerProperty, value); }
        }
        private static PropertyInfo<string> EmployeeCodeProperty = RegisterProperty<string>(typeof(V_wkEmployeeOvertimeLeaveWorkBill), new PropertyInfo<string>("EmployeeCode"));
        [lite.Column]
        public string EmployeeCode
        {
            get { return GetProperty(EmployeeCodeProperty); }
            set { SetProperty(EmployeeCodeProperty, value); }
        }
        private static PropertyInfo<string> DeptNameProperty = RegisterProperty<string>(typeof(V_wkEmployeeOvertimeLeaveWorkBill), new PropertyInfo<string>("DeptName"));
        [lite.Column]
        public string DeptName
        {
            get { return GetProperty(DeptNameProperty); }
            set { SetProperty(DeptNameProperty, value); }
        }
        private static PropertyInfo<string> PostNameProperty = RegisterProperty<string>(typeof(V_wkEmployeeOvertimeLeaveWorkBill), new PropertyInfo<string>("PostName"));
        [lite.Column]
        public string PostName
        {
            get { return GetProperty(PostNameProperty); }
            set { SetProperty(PostNameProperty, value); }
        }
        /// <summary>
        /// The work period is split into a DateTime date and a separate text time (BeginTime,
        /// EndTime), each text time capped at 5 characters by the rules; nothing here combines them
        /// or checks that the end follows the start.
        /// </summary>
        private static PropertyInfo<DateTime> BeginWorkDateProperty = RegisterProperty<DateTime>(typeof(V_wkEmployeeOvertimeLeaveWorkBill), new PropertyInfo<DateTime>("BeginWorkDate"));
        [lite.Column]
        public DateTime BeginWorkDate
        {
            get { return GetProperty(BeginWorkDateProperty); }
            set { SetProperty(BeginWorkDateProperty, value); }
        }
        private static PropertyInfo<string> BeginTimeProperty = RegisterProperty<string>(typeof(V_wkEmployeeOvertimeLeaveWorkBill), new PropertyInfo<string>("BeginTime"));
        [lite.Column]
        public string BeginTime
        {
            get { return GetProperty(BeginTimeProperty); }
            set { SetProperty(BeginTimeProperty, value); }
        }
        private static PropertyInfo<DateTime> EndWorkDateProperty = RegisterProperty<DateTime>(typeof(V_wkEmployeeOvertimeLeaveWorkBill), new PropertyInfo<DateTime>("EndWorkDate"));
        [lite.Column]
        public DateTime EndWorkDate
        {
            get { return GetProperty(EndWorkDateProperty); }
            set { SetProperty(EndWorkDateProperty, value); }
        }
        private static PropertyInfo<string> EndTimeProperty = RegisterProperty<string>(typeof(V_wkEmployeeOvertimeLeaveWorkBill), new PropertyInfo<string>("EndTime"));
        [lite.Column]
        public string EndTime
        {
            get { return GetProperty(EndTimeProperty); }
            set { SetProperty(EndTimeProperty, value); }
        }
        /// <summary>
        /// TimeLength is stored as given; it is not computed from the begin and end values in this
        /// class and has no validation rule.
        /// </summary>
        private static PropertyInfo<decimal> TimeLengthProperty = RegisterProperty<decimal>(typeof(V_wkEmployeeOvertimeLeaveWorkBill), new PropertyInfo<decimal>("TimeLength"));
        [lite.Column]
        public decimal TimeLength
        {
            get { return GetProperty(TimeLengthProperty); }
            set { SetProperty(TimeLengthProperty, value); }
        }
        private static PropertyInfo<DateTime> AddTimeProperty = RegisterProperty<DateTime>(typeof(V_wkEmployeeOvertimeLeaveWorkBill), new PropertyInfo<DateTime>("AddTime"));
        [lite.Column]
        public DateTime AddTime
        {
            get { return GetProperty(AddTimeProperty); }
            set { SetProperty(AddTimeProperty, value); }
        }
        /// <summary>
        /// EditDate and the add/edit user values are plain stored values; nothing in this class
        /// stamps them on create or save.
        /// </summary>
        private static PropertyInfo<DateTime> EditDateProperty = RegisterProperty<DateTime>(typeof(V_wkEmployeeOvertimeLeaveWorkBill), new PropertyInfo<DateTime>("EditDate"));
        [lite.Column]
        public DateTime EditDate
        {
            get { return GetProperty(EditDateProperty); }
            set { SetProperty(EditDateProperty, value); }
        }
        private static PropertyInfo<System.Guid> AddUserIdProperty = RegisterProperty<System.Guid>(typeof(V_wkEmployeeOvertimeLeaveWorkBill), new PropertyInfo<System.Guid>("AddUserId"));
        [lite.Column]
        public System.Guid AddUserId
        {
            get { return GetProperty(AddUserIdProperty); }
            set { SetProperty(AddUserIdProperty, value); }
        }
        private static PropertyInfo<string> AddUserNameProperty = RegisterProperty<string>(typeof(V_wkEmployeeOvertimeLeaveWorkBill), new PropertyInfo<string>("AddUserName"));
        [lite.Column]
        public string AddUserName
        {
            get { return GetProperty(AddUserNameProperty); }
            set { SetProperty(AddUserNameProperty, value); }
        }
        private static PropertyInfo<System.Guid> EditWhoIdProperty = RegisterProperty<System.Guid>(typeof(V_wkEmployeeOvertimeLeaveWorkBill), new PropertyInfo<System.Guid>("EditWhoId"));
        [lite.Column]
        public System.Guid EditWhoId
        {
            get { return GetProperty(EditWhoIdProperty); }
            set { SetProperty(EditWhoIdProperty, value); }
        }
        private static PropertyInfo<string> EditWhoNameProperty = RegisterProperty<string>(typeof(V_wkEmployeeOvertimeLeaveWorkBill), new PropertyInfo<string>("EditWhoName"));
        [lite.Column]
        public string EditWhoName
        {
            get { return GetProperty(EditWhoNameProperty); }
            set { SetProperty(EditWhoNameProperty, value); }
        }
        /// <summary>
        /// AddUser is a second Guid beside AddUserId; both are loaded independently and nothing
        /// keeps them equal.
        /// </summary>
        private static PropertyInfo<System.Guid> AddUserProperty = RegisterProperty<System.Guid>(typeof(V_wkEmployeeOvertimeLeaveWorkBill), new PropertyInfo<System.Guid>("AddUser"));
        [lite.Column]
        public Guid AddUser
        {
            get { return GetProperty(AddUserProperty); }
            set { SetProperty(AddUserProperty, value); }
        }
		#endregion // Property
		#region Factory Methods

		/// <summary>
		///  创建新对象。
		/// </summary>
        public static V_wkEmployeeOvertimeLeaveWorkBill New()
        {
			// DataPortal.Create leads to DataPortal_Create below, which is marked RunLocal and so
			// runs in the caller's process.
			return DataPortal.Create<V_wkEmployeeOvertimeLeaveWorkBill>();
        }



        public static V_wkEmployeeOvertimeLeaveWorkBill Get(System.Guid ID)
        {
			// The fetch criteria wrap the ID in a SingleLazyCriteria together with a false flag.
			return DataPortal.Fetch<V_wkEmployeeOvertimeLeaveWorkBill>(new SingleLazyCriteria<V_wkEmployeeOvertimeLeaveWorkBill, System.Guid> (ID, false));
        }

        public static void Delete(System.Guid ID)
        {
            // Deletes by key through the DataPortal without loading the object first.
            DataPortal.Delete<V_wkEmployeeOvertimeLeaveWorkBill>(ID);
        }

        #endregion // Factory Methods

        #region Data Access

		/// <summary>
		/// RunLocal keeps creation on the calling side, since building a blank object needs no
		/// database access.
		/// </summary>
		[RunLocal]
        protected override void DataPortal_Create()
        {
			
			// Running every rule now marks the empty required strings as broken. For example, a
			// new object with BillCode unset reports the StringRequired rule for BillCode, so
			// IsValid stays false until it is filled.
			ValidationRules.CheckRules();
        }
		
		/// <summary>
		/// Loads the record whose ID equals the argument over the connection named ConnString. The
		/// ConnectionManager reuses a connection already open in the same context and is disposed
		/// at the end of the using block.
		/// </summary>
		private void DataPortal_Fetch(System.Guid ID)
        {
			using (var ctx = ConnectionManager<SqlConnection>.GetManager("ConnString"))
            {      
			    // A lite database object built over that connection supplies the query and select
			    // calls.
			    lite.IDb crudProvider = OpenExpressApp.ORM.DbFactory.Instance.GetDb(ctx.Connection);
			    lite.IQuery criteriaSelect = crudProvider.Query();
                // The only constraint is on the ID column, so only rows with that ID are selected.
                criteriaSelect.Constrain("ID").Equal(ID);

                // Takes the first element of the result; the code expects at least one match and
                // ignores any further rows.
                V_wkEmployeeOvertimeLeaveWorkBill query_result = crudProvider.Select<V_wkEmployeeOvertimeLeaveWorkBill>(criteriaSelect)[0];
                // Values are copied slot by slot with LoadProperty, which, unlike the SetProperty
                // calls in the setters, runs no rules and does not mark the object as changed, so
                // a fetched object starts clean.
                LoadProperty(IDProperty, query_result.ID);
                LoadProperty(BillCodeProperty, query_result.BillCode);
                LoadProperty(BillTypeIDProperty, query_result.BillTypeID);
                LoadProperty(PhraseTextProperty, query_result.PhraseText);
                LoadProperty(PhraseIDProperty, query_result.PhraseID);
                LoadProperty(PhraseValueProperty, query_result.PhraseValue);
                LoadProperty(proposerIDProperty, query_result.proposerID);
                LoadProperty(proposerProperty, query_result.proposer);
                LoadProperty(EmployeeCodeProperty, query_result.EmployeeCode);
                LoadProperty(DeptNameProperty, query_result.DeptName);
                LoadProperty(PostNameProperty, query_result.PostName);
                LoadProperty(BeginWorkDateProperty, query_result.BeginWorkDate);
                LoadProperty(BeginTimeProperty, query_result.BeginTime);
                LoadProperty(EndWorkDateProperty, query_result.EndWorkDate);
                LoadProperty(EndTimeProperty, query_result.EndTime);
                LoadProperty(TimeLengthProperty, query_result.TimeLength);
                LoadProperty(AddTimeProperty, query_result.AddTime);
                LoadProperty(EditDateProperty, query_result.EditDate);
                LoadProperty(AddUserIdProperty, query_result.AddUserId);
                LoadProperty(AddUserNameProperty, query_result.AddUserName);
                LoadProperty(EditWhoIdProperty, query_result.EditWhoId);
                LoadProperty(EditWhoNameProperty, query_result.EditWhoName);
                LoadProperty(AddUserProperty, query_result.AddUser);
			}
        }

        /// <summary>
        ///  自删除本对象。
        /// </summary>
		[Transactional(Csla.TransactionalTypes.TransactionScope)]
		protected override void DataPortal_DeleteSelf()
        {
			// Hands the deletion to DataPortal_Delete; the Transactional attribute wraps the call
			// in a TransactionScope so its database work commits or rolls back as one unit.
			this.DataPortal_Delete(IDProperty);
        }
        #endregion // Data Access

        /// <summary>
        /// Rules cover the eleven string properties only; the Guid, date and TimeLength values have
        /// none, so their defaults pass validation.
        /// </summary>
        protected override void AddBusinessRules()
        {

            // Each string gets a StringRequired rule, which fails on null or empty text, plus a
            // StringMaxLength rule with its own limit. For example, a 101-character BillCode
            // breaks the 100 limit.
            ValidationRules.AddRule(Csla.Validation.CommonRules.StringRequired, "BillCode");
            ValidationRules.AddRule(Csla.Validation.CommonRules.StringMaxLength, new Csla.Validation.CommonRules.MaxLengthRuleArgs("BillCode", 100));
            ValidationRules.AddRule(Csla.Validation.CommonRules.StringRequired, "PhraseText");
            ValidationRules.AddRule(Csla.Validation.CommonRules.StringMaxLength, new Csla.Validation.CommonRules.MaxLengthRuleArgs("PhraseText", 100));
            ValidationRules.AddRule(Csla.Validation.CommonRules.StringRequired, "PhraseValue");
            ValidationRules.AddRule(Csla.Validation.CommonRules.StringMaxLength, new Csla.Validation.CommonRules.MaxLengthRuleArgs("PhraseValue", 50));
            ValidationRules.AddRule(Csla.Validation.CommonRules.StringRequired, "proposer");
            ValidationRules.AddRule(Csla.Validation.CommonRules.StringMaxLength, new Csla.Validation.CommonRules.MaxLengthRuleArgs("proposer", 20));
            ValidationRules.AddRule(Csla.Validation.CommonRules.StringRequired, "EmployeeCode");
            ValidationRules.AddRule(Csla.Validation.CommonRules.StringMaxLength, new Csla.Validation.CommonRules.MaxLengthRuleArgs("EmployeeCode", 20));
            ValidationRules.AddRule(Csla.Validation.CommonRules.StringRequired, "DeptName");
            ValidationRules.AddRule(Csla.Validation.CommonRules.StringMaxLength, new Csla.Validation.CommonRules.MaxLengthRuleArgs("DeptName", 50));
            ValidationRules.AddRule(Csla.Validation.CommonRules.StringRequired, "PostName");
            ValidationRules.AddRule(Csla.Validation.CommonRules.StringMaxLength, new Csla.Validation.CommonRules.MaxLengthRuleArgs("PostName", 50));
            ValidationRules.AddRule(Csla.Validation.CommonRules.StringRequired, "BeginTime");
            // A limit of 5 fits an hh:mm text such as 08:30 but rejects 08:30:00, which has 8
            // characters.
            ValidationRules.AddRule(Csla.Validation.CommonRules.StringMaxLength, new Csla.Validation.CommonRules.MaxLengthRuleArgs("BeginTime", 5));
            ValidationRules.AddRule(Csla.Validation.CommonRules.StringRequired, "EndTime");
            ValidationRules.AddRule(Csla.Validation.CommonRules.StringMaxLength, new Csla.Validation.CommonRules.MaxLengthRuleArgs("EndTime", 5));
            ValidationRules.AddRule(Csla.Validation.CommonRules.StringRequired, "AddUserName");
            ValidationRules.AddRule(Csla.Validation.CommonRules.StringMaxLength, new Csla.Validation.CommonRules.MaxLengthRuleArgs("AddUserName", 30));
            ValidationRules.AddRule(Csla.Validation.CommonRules.StringRequired, "EditWhoName");
            ValidationRules.AddRule(Csla.Validation.CommonRules.StringMaxLength, new Csla.Validation.CommonRules.MaxLengthRuleArgs("EditWhoName", 30));
        }
    }
}
