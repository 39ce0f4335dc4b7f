/*
 * Maps one leave, time-off or overtime registration form from the V_wkEmployeeVacationWorkBill
 * source to a CSLA entity with 23 managed properties keyed by a Guid ID. Each property has a
 * static PropertyInfo and accessors through GetProperty/SetProperty. AddBusinessRules puts
 * presence and length rules on eleven of the string properties. The static factories route through
 * the DataPortal: New runs the rules without touching the database, and Get ends in
 * DataPortal_Fetch. Fetch queries the row by ID through lite and copies every column in with
 * LoadProperty.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Data.SqlClient;
using Csla;
using Csla.Data;
using Csla.Validation;
using OpenExpressApp.ORM;
using BRARORIA.DBModule;
using lite;
using System.Data; 

namespace BRARORIA.EHR.Library
{
    /// <summary>
    /// 员工请假、调休、加班登记单
    /// </summary>
    [Serializable()]
    [BRARORIA.DBModule.Table("V_wkEmployeeVacationWorkBill", "ID")]
    [lite.Table(Name = "V_wkEmployeeVacationWorkBill")]
    public class V_wkEmployeeVacationWorkBill : BaseEntity
    {                             
		#region Business Properties
        /// <summary>
        /// The lite.PK and DataObjectField(true, true) attributes make ID the primary key for both
        /// the lite mapper and data binding. The DBModule Table attribute on the class also names
        /// "ID" as the key column.
        /// </summary>
        private static PropertyInfo<System.Guid> IDProperty = RegisterProperty(typeof(V_wkEmployeeVacationWorkBill), new PropertyInfo<System.Guid>("ID"));
        /// <summary>
        /// ID
        /// </summary>
        [lite.Column()]
        [DataObjectField(true, true)]
        [lite.PK()]
        public System.Guid ID
        {
            get { return GetProperty(IDProperty); }
            set { SetProperty(IDProperty, value); }
        }
        private static PropertyInfo<string> BillCodeProperty = RegisterProperty(typeof(V_wkEmployeeVacationWorkBill), new PropertyInfo<string>("BillCode"));
        /// <summary>
        /// 单据编号
        /// </summary>
        [lite.Column()]
        public string BillCode
        {
            get { return GetProperty(BillCodeProperty); }
            set { SetProperty(BillCodeProperty, value); }
        }
        /// <summary>
        /// BillTypeID is a Guid with no rule attached, so an empty Guid passes validation and is
        /// stored as is.
        /// </summary>
        private static PropertyInfo<System.Guid> BillTypeIDProperty = RegisterProperty(typeof(V_wkEmployeeVacationWorkBill), new PropertyInfo<System.Guid>("BillTypeID"));
        /// <summary>
        /// 类型
        /// </summary>
        [lite.Column()]
        public System.Guid BillTypeID
        {
            get { return GetProperty(BillTypeIDProperty); }
            set { SetProperty(BillTypeIDProperty, value); }
        }
        private static PropertyInfo<string> VacationNameProperty = RegisterProperty(typeof(V_wkEmployeeVacationWorkBill), new PropertyInfo<string>("VacationName"));
        /// <summary>
        /// 请假类型
        /// </summary>
        [lite.Column()]
        public string VacationName
        {
            get { return GetProperty(VacationNameProperty); }
            set { SetProperty(VacationNameProperty, value); }
        }
        private static PropertyInfo<string> VacationCodeProperty = RegisterProperty(typeof(V_wkEmployeeVacationWorkBill), new PropertyInfo<string>("VacationCode"));
        /// <summary>
        /// 请假类型编号
        /// </summary>
        [lite.Column()]
        public string VacationCode
        {
            get { return GetProperty(VacationCodeProperty); }
            set { SetProperty(VacationCodeProperty, value); }
        }
        /// <summary>
        /// The rate is held as an int, so any fractional rate in the data must already be scaled or
        /// rounded before it reaches this property. No rule limits its range; zero or negative
        /// values are accepted.
        /// </summary>
        private static PropertyInfo<int> DeductingMoneyRateProperty = RegisterProperty(typeof(V_wkEmployeeVacationWorkBill), new PropertyInfo<int>("DeductingMoneyRate"));
        /// <summary>
        /// 折扣额比例
        /// </summary>
        [lite.Column()]
        public int DeductingMoneyRate
        {
            get { return GetProperty(DeductingMoneyRateProperty); }
            set { SetProperty(DeductingMoneyRateProperty, value); }
        }
        /// <summary>
        /// The property name starts with a lower-case letter. The string given to the PropertyInfo
        /// must match that spelling exactly, because CSLA and the rule registrations look
        /// properties up by name.
        /// </summary>
        private static PropertyInfo<System.Guid> proposerIDProperty = RegisterProperty(typeof(V_wkEmployeeVacationWorkBill), new PropertyInfo<System.Guid>("proposerID"));
        /// <summary>
        /// 请假人ID
        /// </summary>
        [lite.Column()]
        public System.Guid proposerID
        {
            get { return GetProperty(proposerIDProperty); }
            set { SetProperty(proposerIDProperty, value); }
        }
        /// <summary>
        /// proposer is the display name paired with proposerID. The two are set separately, and
        /// nothing here keeps them in step.
        /// </summary>
        private static PropertyInfo<string> proposerProperty = RegisterProperty(typeof(V_wkEmployeeVacationWorkBill), new PropertyInfo<string>("proposer"));
        /// <summary>
        /// 请假人
        /// </summary>
        [lite.Column()]
        public string proposer
        {
            get { return GetProperty(proposerProperty); }
            set { SetProperty(proposerProperty, value); }
        }
        private static PropertyInfo<string> EmployeeCodeProperty = RegisterProperty(typeof(V_wkEmployeeVacationWorkBill), new PropertyInfo<string>("EmployeeCode"));
        /// <summary>
        /// 工号
        /// </summary>
        [lite.Column()]
        public string EmployeeCode
        {
            get { return GetProperty(EmployeeCodeProperty); }
            set { SetProperty(EmployeeCodeProperty, value); }
        }
        private static PropertyInfo<string> DeptNameProperty = RegisterProperty(typeof(V_wkEmployeeVacationWorkBill), new PropertyInfo<string>("DeptName"));
        /// <summary>
        /// 部门
        /// </summary>
        [lite.Column()]
        public string DeptName
        {
            get { return GetProperty(DeptNameProperty); }
            set { SetProperty(DeptNameProperty, value); }
        }
        private static PropertyInfo<string> PostNameProperty = RegisterProperty(typeof(V_wkEmployeeVacationWorkBill), new PropertyInfo<string>("PostName"));
        /// <summary>
        /// 职务
        /// </summary>
        [lite.Column()]
        public string PostName
        {
            get { return GetProperty(PostNameProperty); }
            set { SetProperty(PostNameProperty, value); }
        }
        /// <summary>
        /// Start and end each come in two parts: a DateTime date and a separate short time string.
        /// Combining them into a moment is left to callers; this class never parses the time
        /// strings.
        /// </summary>
        private static PropertyInfo<System.DateTime> BeginWorkDateProperty = RegisterProperty(typeof(V_wkEmployeeVacationWorkBill), new PropertyInfo<System.DateTime>("BeginWorkDate"));
        /// <summary>
        /// 开始时间
        /// </summary>
        [lite.Column()]
        public System.DateTime BeginWorkDate
        {
            get { return GetProperty(BeginWorkDateProperty); }
            set { SetProperty(BeginWorkDateProperty, value); }
        }
        private static PropertyInfo<string> BeginTimeProperty = RegisterProperty(typeof(V_wkEmployeeVacationWorkBill), new PropertyInfo<string>("BeginTime"));
        /// <summary>
        /// BeginTime
        /// </summary>
        [lite.Column()]
        public string BeginTime
        {
            get { return GetProperty(BeginTimeProperty); }
            set { SetProperty(BeginTimeProperty, value); }
        }
        private static PropertyInfo<System.DateTime> EndWorkDateProperty = RegisterProperty(typeof(V_wkEmployeeVacationWorkBill), new PropertyInfo<System.DateTime>("EndWorkDate"));
        /// <summary>
        /// 结束时间
        /// </summary>
        [lite.Column()]
        public System.DateTime EndWorkDate
        {
            get { return GetProperty(EndWorkDateProperty); }
            set { SetProperty(EndWorkDateProperty, value); }
        }
        private static PropertyInfo<string> EndTimeProperty = RegisterProperty(typeof(V_wkEmployeeVacationWorkBill), new PropertyInfo<string>("EndTime"));
        /// <summary>
        /// EndTime
        /// </summary>
        [lite.Column()]
        public string EndTime
        {
            get { return GetProperty(EndTimeProperty); }
            set { SetProperty(EndTimeProperty, value); }
        }
        /// <summary>
        /// TimeLength is stored as given and is not worked out from the start and end fields here.
        /// A value that disagrees with them is not caught by any rule.
        /// </summary>
        private static PropertyInfo<decimal> TimeLengthProperty = RegisterProperty(typeof(V_wkEmployeeVacationWorkBill), new PropertyInfo<decimal>("TimeLength"));
        /// <summary>
        /// 时长
        /// </summary>
        [lite.Column()]
        public decimal TimeLength
        {
            get { return GetProperty(TimeLengthProperty); }
            set { SetProperty(TimeLengthProperty, value); }
        }
        private static PropertyInfo<System.DateTime> AddTimeProperty = RegisterProperty(typeof(V_wkEmployeeVacationWorkBill), new PropertyInfo<System.DateTime>("AddTime"));
        /// <summary>
        /// 登记时间
        /// </summary>
        [lite.Column()]
        public System.DateTime AddTime
        {
            get { return GetProperty(AddTimeProperty); }
            set { SetProperty(AddTimeProperty, value); }
        }
        private static PropertyInfo<System.DateTime> EditDateProperty = RegisterProperty(typeof(V_wkEmployeeVacationWorkBill), new PropertyInfo<System.DateTime>("EditDate"));
        /// <summary>
        /// 修改时间
        /// </summary>
        [lite.Column()]
        public System.DateTime EditDate
        {
            get { return GetProperty(EditDateProperty); }
            set { SetProperty(EditDateProperty, value); }
        }
        /// <summary>
        /// AddUserId (Guid) and AddUserName (string) are separate columns from AddUser further
        /// down. All three are loaded independently in DataPortal_Fetch.
        /// </summary>
        private static PropertyInfo<System.Guid> AddUserIdProperty = RegisterProperty(typeof(V_wkEmployeeVacationWorkBill), new PropertyInfo<System.Guid>("AddUserId"));
        /// <summary>
        /// 给谁放假
        /// </summary>
        [lite.Column()]
        public System.Guid AddUserId
        {
            get { return GetProperty(AddUserIdProperty); }
            set { SetProperty(AddUserIdProperty, value); }
        }
        private static PropertyInfo<string> AddUserNameProperty = RegisterProperty(typeof(V_wkEmployeeVacationWorkBill), new PropertyInfo<string>("AddUserName"));
        /// <summary>
        /// AddUserName
        /// </summary>
        [lite.Column()]
        public string AddUserName
        {
            get { return GetProperty(AddUserNameProperty); }
            set { SetProperty(AddUserNameProperty, value); }
        }
        /// <summary>
        /// EditWhoId has no rule, but its paired name EditWhoName is required, so a form is invalid
        /// until a name is set, whatever the Guid holds.
        /// </summary>
        private static PropertyInfo<System.Guid> EditWhoIdProperty = RegisterProperty(typeof(V_wkEmployeeVacationWorkBill), new PropertyInfo<System.Guid>("EditWhoId"));
        /// <summary>
        /// 验假人ID
        /// </summary>
        [lite.Column()]
        public System.Guid EditWhoId
        {
            get { return GetProperty(EditWhoIdProperty); }
            set { SetProperty(EditWhoIdProperty, value); }
        }
        private static PropertyInfo<string> EditWhoNameProperty = RegisterProperty(typeof(V_wkEmployeeVacationWorkBill), new PropertyInfo<string>("EditWhoName"));
        /// <summary>
        /// 验假人
        /// </summary>
        [lite.Column()]
        public string EditWhoName
        {
            get { return GetProperty(EditWhoNameProperty); }
            set { SetProperty(EditWhoNameProperty, value); }
        }
        private static PropertyInfo<System.Guid> AddUserProperty = RegisterProperty(typeof(V_wkEmployeeVacationWorkBill), new PropertyInfo<System.Guid>("AddUser"));
        /// <summary>
        /// AddUser
        /// </summary>
        [lite.Column()]
        public System.Guid AddUser
        {
            get { return GetProperty(AddUserProperty); }
            set { SetProperty(AddUserProperty, value); }
        }
		#endregion //Business Properties
        #region Validation Rules
        /// <summary>
        /// Every rule names a property by a literal string. Renaming a property without changing
        /// its string here would leave the rule attached to a name that no longer exists. Guid,
        /// DateTime, int and decimal properties get no rules.
        /// </summary>
        protected override void AddBusinessRules()
        {
                                    ValidationRules.AddRule(CommonRules.StringRequired, "BillCode");
			
                                    ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("BillCode", 100));
			
                                    ValidationRules.AddRule(CommonRules.StringRequired, "VacationName");
			
                                    ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("VacationName", 50));
			
                                    ValidationRules.AddRule(CommonRules.StringRequired, "VacationCode");
			
                                    ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("VacationCode", 50));
			
                                    // The rule string uses the lower-case "proposer" to match the
                                    // property name. "Proposer" would not match.
                                    ValidationRules.AddRule(CommonRules.StringRequired, "proposer");
			
                                    ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("proposer", 20));
			
                                    ValidationRules.AddRule(CommonRules.StringRequired, "EmployeeCode");
			
                                    // EmployeeCode is limited to 20 characters here, while the
                                    // card-data entity allows 10. A code that fits this form can
                                    // still fail there.
                                    ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("EmployeeCode", 20));
			
                                    ValidationRules.AddRule(CommonRules.StringRequired, "DeptName");
			
                                    ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("DeptName", 50));
			
                                    ValidationRules.AddRule(CommonRules.StringRequired, "PostName");
			
                                    ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("PostName", 50));
			
                                    ValidationRules.AddRule(CommonRules.StringRequired, "BeginTime");
			
                                    // BeginTime and EndTime allow at most 5 characters. "08:30" is
                                    // exactly 5 and passes, while "08:30:00" is 8 and breaks the
                                    // rule. Null or empty also fails because of the StringRequired
                                    // rule above.
                                    ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("BeginTime", 5));
			
                                    ValidationRules.AddRule(CommonRules.StringRequired, "EndTime");
			
                                    ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("EndTime", 5));
			
                                    // AddUserName and EditWhoName both allow up to 30 characters
                                    // and are both required. A new form built by New() is
                                    // therefore invalid until both are supplied.
                                    ValidationRules.AddRule(CommonRules.StringRequired, "AddUserName");
			
                                    ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("AddUserName", 30));
			
                                    ValidationRules.AddRule(CommonRules.StringRequired, "EditWhoName");
			
                                    ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("EditWhoName", 30));
			
        }
        #endregion
        #region Factory Methods

        public V_wkEmployeeVacationWorkBill()
        { }

        /// <summary>
        /// DataPortal.Create calls the RunLocal DataPortal_Create below, so a new form is built on
        /// the client with default property values and is checked at once.
        /// </summary>
        public static V_wkEmployeeVacationWorkBill New()
        {
            return DataPortal.Create<V_wkEmployeeVacationWorkBill>();
        }

        /// <summary>
        /// The Guid is wrapped in a SingleLazyCriteria before it is passed to the DataPortal fetch.
        /// </summary>
        public static V_wkEmployeeVacationWorkBill Get(System.Guid ID)
        {
            return DataPortal.Fetch<V_wkEmployeeVacationWorkBill>(new SingleLazyCriteria<V_wkEmployeeVacationWorkBill, System.Guid>(ID, false));
        }   

        /// <summary>
        /// Hands the ID to the DataPortal's delete path for this type.
        /// </summary>
        public static void Delete(System.Guid ID)
        {
            DataPortal.Delete<V_wkEmployeeVacationWorkBill>(ID);
        }
        [RunLocal]
        protected override void DataPortal_Create()
        {
            // Running every rule at creation time fills the broken-rules list right away. With all
            // string properties null, each of the eleven required-string rules fails.
            ValidationRules.CheckRules();
        }
        private void DataPortal_Fetch(System.Guid ID)
        {
			// Gets the shared SqlConnection registered under "ConnString"; disposing the manager
			// at the end of the block releases it.
			using (var ctx = ConnectionManager<SqlConnection>.GetManager("ConnString"))
            {
                IDb db = DbFactory.Instance.GetDb(ctx.Connection);
                IQuery q = db.Query();
                q.Constrain("ID").Equal(ID);
                // The query filters on the "ID" column only. Indexing [0] assumes a match exists,
                // and rows after the first are ignored.
                V_wkEmployeeVacationWorkBill obj = db.Select<V_wkEmployeeVacationWorkBill>(q)[0];
                // LoadProperty sets each value without running rules or marking the object dirty,
                // so a freshly fetched form is clean, whatever data it holds.
                LoadProperty(IDProperty,obj.ID);
                LoadProperty(BillCodeProperty, obj.BillCode);
                LoadProperty(BillTypeIDProperty,obj.BillTypeID);
                LoadProperty(VacationNameProperty, obj.VacationName);
                LoadProperty(VacationCodeProperty, obj.VacationCode);
                LoadProperty(DeductingMoneyRateProperty, obj.DeductingMoneyRate);
                LoadProperty(proposerIDProperty,obj.proposerID);
                LoadProperty(proposerProperty, obj.proposer);
                LoadProperty(EmployeeCodeProperty, obj.EmployeeCode);
                LoadProperty(DeptNameProperty, obj.DeptName);
                LoadProperty(PostNameProperty, obj.PostName);
                LoadProperty(BeginWorkDateProperty,obj.BeginWorkDate);
                LoadProperty(BeginTimeProperty, obj.BeginTime);
                LoadProperty(EndWorkDateProperty,obj.EndWorkDate);
                LoadProperty(EndTimeProperty, obj.EndTime);
                LoadProperty(TimeLengthProperty, obj.TimeLength);
                LoadProperty(AddTimeProperty,obj.AddTime);
                LoadProperty(EditDateProperty,obj.EditDate);
                LoadProperty(AddUserIdProperty,obj.AddUserId);
                LoadProperty(AddUserNameProperty, obj.AddUserName);
                LoadProperty(EditWhoIdProperty,obj.EditWhoId);
                LoadProperty(EditWhoNameProperty, obj.EditWhoName);
                // AddUser is the last of the 23 properties copied. A property added to the class
                // must also get a LoadProperty line here, or it keeps its default after a fetch.
                LoadProperty(AddUserProperty,obj.AddUser);
            }
        }
        /// <summary>
        /// TransactionScope makes the delete run inside one System.Transactions transaction, so it
        /// commits or rolls back as a whole.
        /// </summary>
        [Transactional(TransactionalTypes.TransactionScope)]
        protected override void DataPortal_DeleteSelf()
        {
            DataPortal_Delete(IDProperty);
        }
		#endregion
    }

}
