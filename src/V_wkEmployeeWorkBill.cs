/*
 * Defines a CSLA business object for one V_wkEmployeeWorkBill row, keyed by the Guid ID, holding
 * bill, phrase, vacation, employee, department, post, work period, duration and audit columns.
 * Every string property has a required rule and a maximum length, while Guid, date, int and
 * decimal properties are not validated. The static factories New, Get and Delete go through the
 * CSLA data portal, which calls back into the DataPortal_ methods at the end of the class.
 * Fetching selects the row by ID through the lite query API and copies every column into the
 * managed properties without triggering rules.
 */
using System;
using lite;
using Csla;
using Csla.Data;
using Csla.Validation;
using OpenExpressApp.ORM;
using BRARORIA.DBModule;

namespace BRARORIA.EHR.Library
{
    /// <summary>
    /// Serializable lets the CSLA data portal move the object between client and server. Both table
    /// attributes name the same table, and the second also names ID as its key column.
    /// </summary>
    [Serializable]
    [lite.Table(Name = "V_wkEmployeeWorkBill")]
    [BRARORIA.DBModule.TableAttribute("V_wkEmployeeWorkBill", "ID")]
    public class V_wkEmployeeWorkBill : BaseEntity
    {
        /// <summary>
        /// Registered once per type and shared by all instances; the name "ID" must match both the
        /// property and the column used in the fetch constraint.
        /// </summary>
        private static PropertyInfo<Guid> IDProperty = RegisterProperty<Guid>(typeof(V_wkEmployeeWorkBill), new PropertyInfo<Guid>("ID"));
        /// <summary>
        /// DataObjectField(true, true) marks ID as primary key and identity for data-binding tools.
        /// </summary>
        [Column()]
        [System.ComponentModel.DataObjectField(true, true)]
        [PK()]
        public Guid ID
        {
            get { return GetProperty<Guid>(IDProperty); }
            // SetProperty checks authorization, marks the object dirty and reruns only the rules
            // attached to ID, which has none.
            set { SetProperty<Guid>(IDProperty, value); }
        }
        /// <summary>
        /// BillCode must be non-empty and at most 100 characters.
        /// </summary>
        private static PropertyInfo<String> BillCodeProperty = RegisterProperty<String>(typeof(V_wkEmployeeWorkBill), new PropertyInfo<String>("BillCode"));
        [Column()]
        public String BillCode
        {
            get { return GetProperty<String>(BillCodeProperty); }
            set { SetProperty<String>(BillCodeProperty, value); }
        }
        private static PropertyInfo<Guid> BillTypeIDProperty = RegisterProperty<Guid>(typeof(V_wkEmployeeWorkBill), new PropertyInfo<Guid>("BillTypeID"));
        [Column()]
        public Guid BillTypeID
        {
            get { return GetProperty<Guid>(BillTypeIDProperty); }
            set { SetProperty<Guid>(BillTypeIDProperty, value); }
        }
        /// <summary>
        /// PhraseText and PhraseValue carry the same limits as in V_ExaminationItemType: required,
        /// at most 100 and 50 characters.
        /// </summary>
        private static PropertyInfo<String> PhraseTextProperty = RegisterProperty<String>(typeof(V_wkEmployeeWorkBill), new PropertyInfo<String>("PhraseText"));
        [Column()]
        public String PhraseText
        {
            get { return GetProperty<String>(PhraseTextProperty); }
            set { SetProperty<String>(PhraseTextProperty, value); }
        }
        private static PropertyInfo<Guid> PhraseIDProperty = RegisterProperty<Guid>(typeof(V_wkEmployeeWorkBill), new PropertyInfo<Guid>("PhraseID"));
        [Column()]
        public Guid PhraseID
        {
            get { return GetProperty<Guid>(PhraseIDProperty); }
            set { SetProperty<Guid>(PhraseIDProperty, value); }
        }
        private static PropertyInfo<String> PhraseValueProperty = RegisterProperty<String>(typeof(V_wkEmployeeWorkBill), new PropertyInfo<String>("PhraseValue"));
        [Column()]
        public String PhraseValue
        {
            get { return GetProperty<String>(PhraseValueProperty); }
            set { SetProperty<String>(PhraseValueProperty, value); }
        }
        /// <summary>
        /// Guid properties such as proposerID have no rule, so Guid.Empty is accepted.
        /// </summary>
        private static PropertyInfo<Guid> proposerIDProperty = RegisterProperty<Guid>(typeof(V_wkEmployeeWorkBill), new PropertyInfo<Guid>("proposerID"));
        [Column()]
        public Guid proposerID
        {
            get { return GetProperty<Guid>(proposerIDProperty); }
            set { SetProperty<Guid>(proposerIDProperty, value); }
        }
        private static PropertyInfo<String> VacationNameProperty = RegisterProperty<String>(typeof(V_wkEmployeeWorkBill), new PropertyInfo<String>("VacationName"));
        [Column()]
        public String VacationName
        {
            get { return GetProperty<String>(VacationNameProperty); }
            set { SetProperty<String>(VacationNameProperty, value); }
        }
        private static PropertyInfo<String> VacationCodeProperty = RegisterProperty<String>(typeof(V_wkEmployeeWorkBill), new PropertyInfo<String>("VacationCode"));
        [Column()]
        public String VacationCode
        {
            get { return GetProperty<String>(VacationCodeProperty); }
            set { SetProperty<String>(VacationCodeProperty, value); }
        }
        /// <summary>
        /// No range rule applies, so zero or negative values pass validation.
        /// </summary>
        private static PropertyInfo<int> DeductingMoneyRateProperty = RegisterProperty<int>(typeof(V_wkEmployeeWorkBill), new PropertyInfo<int>("DeductingMoneyRate"));
        [Column()]
        public int DeductingMoneyRate
        {
            get { return GetProperty<int>(DeductingMoneyRateProperty); }
            set { SetProperty<int>(DeductingMoneyRateProperty, value); }
        }
        /// <summary>
        /// The lowercase name "proposer" is used as written in the rule registration; the two must
        /// match exactly or the rule will not attach to this property.
        /// </summary>
        private static PropertyInfo<String> proposerProperty = RegisterProperty<String>(typeof(V_wkEmployeeWorkBill), new PropertyInfo<String>("proposer"));
        [Column()]
        public String proposer
        {
            get { return GetProperty<String>(proposerProperty); }
            set { SetProperty<String>(proposerProperty, value); }
        }
        private static PropertyInfo<String> EmployeeCodeProperty = RegisterProperty<String>(typeof(V_wkEmployeeWorkBill), new PropertyInfo<String>("EmployeeCode"));
        [Column()]
        public String EmployeeCode
        {
            get { return GetProperty<String>(EmployeeCodeProperty); }
            set { SetProperty<String>(EmployeeCodeProperty, value); }
        }
        private static PropertyInfo<String> DeptNameProperty = RegisterProperty<String>(typeof(V_wkEmployeeWorkBill), new PropertyInfo<String>("DeptName"));
        [Column()]
        public String DeptName
        {
            get { return GetProperty<String>(DeptNameProperty); }
            set { SetProperty<String>(DeptNameProperty, value); }
        }
        private static PropertyInfo<String> PostNameProperty = RegisterProperty<String>(typeof(V_wkEmployeeWorkBill), new PropertyInfo<String>("PostName"));
        [Column()]
        public String PostName
        {
            get { return GetProperty<String>(PostNameProperty); }
            set { SetProperty<String>(PostNameProperty, value); }
        }
        /// <summary>
        /// The work date is a DateTime, while the time of day is kept in the separate string
        /// BeginTime; only the string part is validated.
        /// </summary>
        private static PropertyInfo<DateTime> BeginWorkDateProperty = RegisterProperty<DateTime>(typeof(V_wkEmployeeWorkBill), new PropertyInfo<DateTime>("BeginWorkDate"));
        [Column()]
        public DateTime BeginWorkDate
        {
            get { return GetProperty<DateTime>(BeginWorkDateProperty); }
            set { SetProperty<DateTime>(BeginWorkDateProperty, value); }
        }
        /// <summary>
        /// BeginTime is limited to five characters, so a value like 08:30 passes and 08:30:00, at
        /// eight characters, breaks the rule.
        /// </summary>
        private static PropertyInfo<String> BeginTimeProperty = RegisterProperty<String>(typeof(V_wkEmployeeWorkBill), new PropertyInfo<String>("BeginTime"));
        [Column()]
        public String BeginTime
        {
            get { return GetProperty<String>(BeginTimeProperty); }
            set { SetProperty<String>(BeginTimeProperty, value); }
        }
        private static PropertyInfo<DateTime> EndWorkDateProperty = RegisterProperty<DateTime>(typeof(V_wkEmployeeWorkBill), new PropertyInfo<DateTime>("EndWorkDate"));
        [Column()]
        public DateTime EndWorkDate
        {
            get { return GetProperty<DateTime>(EndWorkDateProperty); }
            set { SetProperty<DateTime>(EndWorkDateProperty, value); }
        }
        private static PropertyInfo<String> EndTimeProperty = RegisterProperty<String>(typeof(V_wkEmployeeWorkBill), new PropertyInfo<String>("EndTime"));
        [Column()]
        public String EndTime
        {
            get { return GetProperty<String>(EndTimeProperty); }
            set { SetProperty<String>(EndTimeProperty, value); }
        }
        /// <summary>
        /// Nothing in this class derives TimeLength from the begin and end values; it holds
        /// whatever is loaded or set.
        /// </summary>
        private static PropertyInfo<decimal> TimeLengthProperty = RegisterProperty<decimal>(typeof(V_wkEmployeeWorkBill), new PropertyInfo<decimal>("TimeLength"));
        [Column()]
        public decimal TimeLength
        {
            get { return GetProperty<decimal>(TimeLengthProperty); }
            set { SetProperty<decimal>(TimeLengthProperty, value); }
        }
        private static PropertyInfo<DateTime> AddTimeProperty = RegisterProperty<DateTime>(typeof(V_wkEmployeeWorkBill), new PropertyInfo<DateTime>("AddTime"));
        [Column()]
        public DateTime AddTime
        {
            get { return GetProperty<DateTime>(AddTimeProperty); }
            set { SetProperty<DateTime>(AddTimeProperty, value); }
        }
        private static PropertyInfo<DateTime> EditDateProperty = RegisterProperty<DateTime>(typeof(V_wkEmployeeWorkBill), new PropertyInfo<DateTime>("EditDate"));
        [Column()]
        public DateTime EditDate
        {
            get { return GetProperty<DateTime>(EditDateProperty); }
            set { SetProperty<DateTime>(EditDateProperty, value); }
        }
        /// <summary>
        /// Remark is required, so an empty remark makes the object invalid, and it may run to 2000
        /// characters.
        /// </summary>
        private static PropertyInfo<String> RemarkProperty = RegisterProperty<String>(typeof(V_wkEmployeeWorkBill), new PropertyInfo<String>("Remark"));
        [Column()]
        public String Remark
        {
            get { return GetProperty<String>(RemarkProperty); }
            set { SetProperty<String>(RemarkProperty, value); }
        }
        /// <summary>
        /// AddUserId and AddUser are separate Guid properties, each registered and loaded on its
        /// own.
        /// </summary>
        private static PropertyInfo<Guid> AddUserIdProperty = RegisterProperty<Guid>(typeof(V_wkEmployeeWorkBill), new PropertyInfo<Guid>("AddUserId"));
        [Column()]
        public Guid AddUserId
        {
            get { return GetProperty<Guid>(AddUserIdProperty); }
            set { SetProperty<Guid>(AddUserIdProperty, value); }
        }
        /// <summary>
        /// AddUserName and EditWhoName are both required and limited to 30 characters.
        /// </summary>
        private static PropertyInfo<String> AddUserNameProperty = RegisterProperty<String>(typeof(V_wkEmployeeWorkBill), new PropertyInfo<String>("AddUserName"));
        [Column()]
        public String AddUserName
        {
            get { return GetProperty<String>(AddUserNameProperty); }
            set { SetProperty<String>(AddUserNameProperty, value); }
        }
        private static PropertyInfo<Guid> EditWhoIdProperty = RegisterProperty<Guid>(typeof(V_wkEmployeeWorkBill), new PropertyInfo<Guid>("EditWhoId"));
        [Column()]
        public Guid EditWhoId
        {
            get { return GetProperty<Guid>(EditWhoIdProperty); }
            set { SetProperty<Guid>(EditWhoIdProperty, value); }
        }
        private static PropertyInfo<String> EditWhoNameProperty = RegisterProperty<String>(typeof(V_wkEmployeeWorkBill), new PropertyInfo<String>("EditWhoName"));
        [Column()]
        public String EditWhoName
        {
            get { return GetProperty<String>(EditWhoNameProperty); }
            set { SetProperty<String>(EditWhoNameProperty, value); }
        }
        private static PropertyInfo<Guid> AddUserProperty = RegisterProperty<Guid>(typeof(V_wkEmployeeWorkBill), new PropertyInfo<Guid>("AddUser"));
        [Column()]
        public Guid AddUser
        {
            get { return GetProperty<Guid>(AddUserProperty); }
            set { SetProperty<Guid>(AddUserProperty, value); }
        }
        /// <summary>
        /// FlowEndTime has no rule and is only set through the setter or the fetch.
        /// </summary>
        private static PropertyInfo<DateTime> FlowEndTimeProperty = RegisterProperty<DateTime>(typeof(V_wkEmployeeWorkBill), new PropertyInfo<DateTime>("FlowEndTime"));
        [Column()]
        public DateTime FlowEndTime
        {
            get { return GetProperty<DateTime>(FlowEndTimeProperty); }
            set { SetProperty<DateTime>(FlowEndTimeProperty, value); }
        }

        /// <summary>
        /// Each string property receives a StringRequired rule followed by a StringMaxLength rule.
        /// Null or empty fails the first; the second fails once the length passes its limit, so a
        /// 51-character DeptName breaks a limit of 50.
        /// </summary>
        protected override void AddBusinessRules()
        {
            ValidationRules.AddRule(CommonRules.StringRequired, "BillCode");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("BillCode", 100));
            ValidationRules.AddRule(CommonRules.StringRequired, "PhraseText");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("PhraseText", 100));
            ValidationRules.AddRule(CommonRules.StringRequired, "PhraseValue");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("PhraseValue", 50));
            ValidationRules.AddRule(CommonRules.StringRequired, "VacationName");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("VacationName", 50));
            ValidationRules.AddRule(CommonRules.StringRequired, "VacationCode");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("VacationCode", 50));
            // proposer and EmployeeCode share the 20-character limit.
            ValidationRules.AddRule(CommonRules.StringRequired, "proposer");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("proposer", 20));
            ValidationRules.AddRule(CommonRules.StringRequired, "EmployeeCode");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("EmployeeCode", 20));
            ValidationRules.AddRule(CommonRules.StringRequired, "DeptName");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("DeptName", 50));
            ValidationRules.AddRule(CommonRules.StringRequired, "PostName");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("PostName", 50));
            // BeginTime and EndTime share the same five-character limit.
            ValidationRules.AddRule(CommonRules.StringRequired, "BeginTime");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("BeginTime", 5));
            ValidationRules.AddRule(CommonRules.StringRequired, "EndTime");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("EndTime", 5));
            ValidationRules.AddRule(CommonRules.StringRequired, "Remark");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("Remark", 2000));
            ValidationRules.AddRule(CommonRules.StringRequired, "AddUserName");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("AddUserName", 30));
            ValidationRules.AddRule(CommonRules.StringRequired, "EditWhoName");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("EditWhoName", 30));
        }

        /// <summary>
        /// The data portal needs a parameterless constructor to build the instance before calling
        /// DataPortal_Create or DataPortal_Fetch.
        /// </summary>
        public V_wkEmployeeWorkBill()
        { }

        /// <summary>
        /// Goes through DataPortal_Create, so the returned object already carries its broken rules.
        /// </summary>
        public static V_wkEmployeeWorkBill New()
        {
            return DataPortal.Create<V_wkEmployeeWorkBill>();
        }

        public static V_wkEmployeeWorkBill Get(Guid ID)
        {
            // The key is wrapped in a criteria object, and the data portal uses it to run the
            // fetch.
            return DataPortal.Fetch<V_wkEmployeeWorkBill>(new SingleLazyCriteria<V_wkEmployeeWorkBill, Guid>(ID, false));
        }

        public static void Delete(Guid ID)
        {
            // Deletes by key directly, without loading the object first.
            DataPortal.Delete<V_wkEmployeeWorkBill>(ID);
        }

        [RunLocal]
        protected override void DataPortal_Create()
        {
            // Because all string properties are required, a new object reports itself invalid
            // until each of them is filled in.
            ValidationRules.CheckRules();
        }

        private void DataPortal_Fetch(Guid ID)
        {
            // GetManager reads the ConnString connection string from configuration and reuses a
            // connection already open under that name; disposing the manager releases it.
            using (var ctx = ConnectionManager<System.Data.SqlClient.SqlConnection>.GetManager("ConnString"))
            {
                var db = DbFactory.Instance.GetDb(ctx.Connection);
                var query = db.Query();
                // The query selects rows whose ID column equals the requested key.
                query.Constrain("ID").Equal(ID);
                // Only the first matching row is used; if no row has this ID, indexing [0] throws
                // and the fetch fails.
                var data = db.Select<V_wkEmployeeWorkBill>(query)[0];
                // LoadProperty bypasses rules and authorization and leaves the object clean, so
                // values read from the database are taken exactly as stored.
                LoadProperty<Guid>(IDProperty, data.ID);
                LoadProperty<String>(BillCodeProperty, data.BillCode);
                LoadProperty<Guid>(BillTypeIDProperty, data.BillTypeID);
                LoadProperty<String>(PhraseTextProperty, data.PhraseText);
                LoadProperty<Guid>(PhraseIDProperty, data.PhraseID);
                LoadProperty<String>(PhraseValueProperty, data.PhraseValue);
                LoadProperty<Guid>(proposerIDProperty, data.proposerID);
                LoadProperty<String>(VacationNameProperty, data.VacationName);
                LoadProperty<String>(VacationCodeProperty, data.VacationCode);
                LoadProperty<int>(DeductingMoneyRateProperty, data.DeductingMoneyRate);
                LoadProperty<String>(proposerProperty, data.proposer);
                LoadProperty<String>(EmployeeCodeProperty, data.EmployeeCode);
                LoadProperty<String>(DeptNameProperty, data.DeptName);
                LoadProperty<String>(PostNameProperty, data.PostName);
                LoadProperty<DateTime>(BeginWorkDateProperty, data.BeginWorkDate);
                LoadProperty<String>(BeginTimeProperty, data.BeginTime);
                LoadProperty<DateTime>(EndWorkDateProperty, data.EndWorkDate);
                LoadProperty<String>(EndTimeProperty, data.EndTime);
                LoadProperty<decimal>(TimeLengthProperty, data.TimeLength);
                LoadProperty<DateTime>(AddTimeProperty, data.AddTime);
                LoadProperty<DateTime>(EditDateProperty, data.EditDate);
                LoadProperty<String>(RemarkProperty, data.Remark);
                LoadProperty<Guid>(AddUserIdProperty, data.AddUserId);
                LoadProperty<String>(AddUserNameProperty, data.AddUserName);
                LoadProperty<Guid>(EditWhoIdProperty, data.EditWhoId);
                LoadProperty<String>(EditWhoNameProperty, data.EditWhoName);
                LoadProperty<Guid>(AddUserProperty, data.AddUser);
                // No rule check runs after loading, so a stored row with an empty or overlong
                // string is not flagged until that property is set again or the rules are checked.
                LoadProperty<DateTime>(FlowEndTimeProperty, data.FlowEndTime); 
            }
        }

        /// <summary>
        /// The delete runs inside a System.Transactions TransactionScope, so its database work
        /// commits or rolls back as one unit.
        /// </summary>
        [Transactional(TransactionalTypes.TransactionScope)]
        protected override void DataPortal_DeleteSelf()
        {
            // Passes the key property to DataPortal_Delete, which performs the actual removal.
            DataPortal_Delete(IDProperty);
        }
    }
}
