/*
 * Holds one row of V_wkOvertimeLeaveDeal as a CSLA business object keyed by a Guid ID. Each row
 * carries employee, workflow, time-span, decimal amount, department and post values. The static
 * New, Get and Delete methods go through the CSLA DataPortal, which runs DataPortal_Create,
 * DataPortal_Fetch or DataPortal_DeleteSelf. Each value sits in the base class's managed-property
 * store and is reached through a static PropertyInfo registered once per type. AddBusinessRules
 * sets the string checks; creation evaluates them at once, and a fetch loads values without
 * setting them.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using OpenExpressApp.ORM;
using Csla;
using Csla.Data;
using Csla.Security;

namespace BRARORIA.EHR.Library
{
    /// <summary>
    /// Two mapping attributes name the same source: the DBModule one also names ID as its key
    /// column, and the lite one is what the lite query in DataPortal_Fetch reads. A name change
    /// must be made in both, and in the constrained "ID" column.
    /// </summary>
    [Serializable]
    [BRARORIA.DBModule.Table("V_wkOvertimeLeaveDeal", "ID")]
    [lite.Table(Name = "V_wkOvertimeLeaveDeal")]
    public class V_wkOvertimeLeaveDeal : BRARORIA.DBModule.BaseEntity
    {
        /// <summary>
        /// Each PropertyInfo is registered once per type and is shared by every instance. The
        /// string passed in must match the property name, because the validation rules and the
        /// fetch query refer to properties by that text.
        /// </summary>
        private static PropertyInfo<Guid> IDProperty = RegisterProperty<Guid>(typeof(V_wkOvertimeLeaveDeal), new PropertyInfo<Guid>("ID"));

        /// <summary>
        /// DataObjectField(true, true) marks ID as the primary key and as an identity value for
        /// data-binding designers. lite.PK marks the same column as the key for the lite mapper.
        /// </summary>
        [lite.PK]
        [lite.Column()]
        [System.ComponentModel.DataObjectField(true, true)]
        public Guid ID
        {
            // GetProperty reads from the managed store and applies CSLA's read checks.
            get { return GetProperty<Guid>(IDProperty); }
            // SetProperty applies CSLA's write checks, marks the object dirty, reruns rules tied
            // to the property and raises change notification. LoadProperty in the fetch skips all
            // of that.
            set { SetProperty<Guid>(IDProperty, value); }
        }

        /// <summary>
        /// Guid, DateTime and decimal properties are non-nullable, so a newly created object holds
        /// Guid.Empty, DateTime.MinValue or 0 until set. None of them has a validation rule, so
        /// those defaults pass CheckRules.
        /// </summary>
        private static PropertyInfo<Guid> EmployeeIDProperty = RegisterProperty<Guid>(typeof(V_wkOvertimeLeaveDeal), new PropertyInfo<Guid>("EmployeeID"));

        [lite.Column()]
        public Guid EmployeeID
        {
            get { return GetProperty<Guid>(EmployeeIDProperty); }
            set { SetProperty<Guid>(EmployeeIDProperty, value); }
        }

        private static PropertyInfo<string> CNameProperty = RegisterProperty<string>(typeof(V_wkOvertimeLeaveDeal), new PropertyInfo<string>("CName"));

        [lite.Column()]
        public string CName
        {
            get { return GetProperty<string>(CNameProperty); }
            set { SetProperty<string>(CNameProperty, value); }
        }

        private static PropertyInfo<string> EmployeeCodeProperty = RegisterProperty<string>(typeof(V_wkOvertimeLeaveDeal), new PropertyInfo<string>("EmployeeCode"));

        [lite.Column()]
        public string EmployeeCode
        {
            get { return GetProperty<string>(EmployeeCodeProperty); }
            set { SetProperty<string>(EmployeeCodeProperty, value); }
        }

        private static PropertyInfo<Guid> WorkBillIDProperty = RegisterProperty<Guid>(typeof(V_wkOvertimeLeaveDeal), new PropertyInfo<Guid>("WorkBillID"));

        [lite.Column()]
        public Guid WorkBillID
        {
            get { return GetProperty<Guid>(WorkBillIDProperty); }
            set { SetProperty<Guid>(WorkBillIDProperty, value); }
        }

        private static PropertyInfo<Guid> WorkFlowInsIdProperty = RegisterProperty<Guid>(typeof(V_wkOvertimeLeaveDeal), new PropertyInfo<Guid>("WorkFlowInsId"));

        [lite.Column()]
        public Guid WorkFlowInsId
        {
            get { return GetProperty<Guid>(WorkFlowInsIdProperty); }
            set { SetProperty<Guid>(WorkFlowInsIdProperty, value); }
        }

        private static PropertyInfo<string> WorkFlowNoProperty = RegisterProperty<string>(typeof(V_wkOvertimeLeaveDeal), new PropertyInfo<string>("WorkFlowNo"));

        [lite.Column()]
        public string WorkFlowNo
        {
            get { return GetProperty<string>(WorkFlowNoProperty); }
            set { SetProperty<string>(WorkFlowNoProperty, value); }
        }

        private static PropertyInfo<string> FlowTypeProperty = RegisterProperty<string>(typeof(V_wkOvertimeLeaveDeal), new PropertyInfo<string>("FlowType"));

        [lite.Column()]
        public string FlowType
        {
            get { return GetProperty<string>(FlowTypeProperty); }
            set { SetProperty<string>(FlowTypeProperty, value); }
        }

        /// <summary>
        /// FlowEndTime, BeginTime and EndTime are plain DateTime values, and no rule here relates
        /// one to another. An EndTime earlier than BeginTime is accepted.
        /// </summary>
        private static PropertyInfo<DateTime> FlowEndTimeProperty = RegisterProperty<DateTime>(typeof(V_wkOvertimeLeaveDeal), new PropertyInfo<DateTime>("FlowEndTime"));

        [lite.Column()]
        public DateTime FlowEndTime
        {
            get { return GetProperty<DateTime>(FlowEndTimeProperty); }
            set { SetProperty<DateTime>(FlowEndTimeProperty, value); }
        }

        private static PropertyInfo<DateTime> BeginTimeProperty = RegisterProperty<DateTime>(typeof(V_wkOvertimeLeaveDeal), new PropertyInfo<DateTime>("BeginTime"));

        [lite.Column()]
        public DateTime BeginTime
        {
            get { return GetProperty<DateTime>(BeginTimeProperty); }
            set { SetProperty<DateTime>(BeginTimeProperty, value); }
        }

        private static PropertyInfo<DateTime> EndTimeProperty = RegisterProperty<DateTime>(typeof(V_wkOvertimeLeaveDeal), new PropertyInfo<DateTime>("EndTime"));

        [lite.Column()]
        public DateTime EndTime
        {
            get { return GetProperty<DateTime>(EndTimeProperty); }
            set { SetProperty<DateTime>(EndTimeProperty, value); }
        }

        private static PropertyInfo<decimal> WorkDayOverTimeProperty = RegisterProperty<decimal>(typeof(V_wkOvertimeLeaveDeal), new PropertyInfo<decimal>("WorkDayOverTime"));

        [lite.Column()]
        public decimal WorkDayOverTime
        {
            get { return GetProperty<decimal>(WorkDayOverTimeProperty); }
            set { SetProperty<decimal>(WorkDayOverTimeProperty, value); }
        }

        private static PropertyInfo<decimal> WeekendOverTimeProperty = RegisterProperty<decimal>(typeof(V_wkOvertimeLeaveDeal), new PropertyInfo<decimal>("WeekendOverTime"));

        [lite.Column()]
        public decimal WeekendOverTime
        {
            get { return GetProperty<decimal>(WeekendOverTimeProperty); }
            set { SetProperty<decimal>(WeekendOverTimeProperty, value); }
        }

        private static PropertyInfo<decimal> HolidayOverTimeProperty = RegisterProperty<decimal>(typeof(V_wkOvertimeLeaveDeal), new PropertyInfo<decimal>("HolidayOverTime"));

        [lite.Column()]
        public decimal HolidayOverTime
        {
            get { return GetProperty<decimal>(HolidayOverTimeProperty); }
            set { SetProperty<decimal>(HolidayOverTimeProperty, value); }
        }

        /// <summary>
        /// TotalOverTime is stored as its own column and is not computed here from the workday,
        /// weekend and holiday amounts. Setting one of those amounts leaves it unchanged.
        /// </summary>
        private static PropertyInfo<decimal> TotalOverTimeProperty = RegisterProperty<decimal>(typeof(V_wkOvertimeLeaveDeal), new PropertyInfo<decimal>("TotalOverTime"));

        [lite.Column()]
        public decimal TotalOverTime
        {
            get { return GetProperty<decimal>(TotalOverTimeProperty); }
            set { SetProperty<decimal>(TotalOverTimeProperty, value); }
        }

        private static PropertyInfo<string> JiabanShiYouProperty = RegisterProperty<string>(typeof(V_wkOvertimeLeaveDeal), new PropertyInfo<string>("JiabanShiYou"));

        [lite.Column()]
        public string JiabanShiYou
        {
            get { return GetProperty<string>(JiabanShiYouProperty); }
            set { SetProperty<string>(JiabanShiYouProperty, value); }
        }

        private static PropertyInfo<decimal> TiaoxiuTimeProperty = RegisterProperty<decimal>(typeof(V_wkOvertimeLeaveDeal), new PropertyInfo<decimal>("TiaoxiuTime"));

        [lite.Column()]
        public decimal TiaoxiuTime
        {
            get { return GetProperty<decimal>(TiaoxiuTimeProperty); }
            set { SetProperty<decimal>(TiaoxiuTimeProperty, value); }
        }

        private static PropertyInfo<decimal> RemTimeProperty = RegisterProperty<decimal>(typeof(V_wkOvertimeLeaveDeal), new PropertyInfo<decimal>("RemTime"));

        [lite.Column()]
        public decimal RemTime
        {
            get { return GetProperty<decimal>(RemTimeProperty); }
            set { SetProperty<decimal>(RemTimeProperty, value); }
        }

        private static PropertyInfo<string> DeptNameProperty = RegisterProperty<string>(typeof(V_wkOvertimeLeaveDeal), new PropertyInfo<string>("DeptName"));

        [lite.Column()]
        public string DeptName
        {
            get { return GetProperty<string>(DeptNameProperty); }
            set { SetProperty<string>(DeptNameProperty, value); }
        }

        private static PropertyInfo<string> DeptPathProperty = RegisterProperty<string>(typeof(V_wkOvertimeLeaveDeal), new PropertyInfo<string>("DeptPath"));

        [lite.Column()]
        public string DeptPath
        {
            get { return GetProperty<string>(DeptPathProperty); }
            set { SetProperty<string>(DeptPathProperty, value); }
        }

        private static PropertyInfo<string> LDeptNameProperty = RegisterProperty<string>(typeof(V_wkOvertimeLeaveDeal), new PropertyInfo<string>("LDeptName"));

        [lite.Column()]
        public string LDeptName
        {
            get { return GetProperty<string>(LDeptNameProperty); }
            set { SetProperty<string>(LDeptNameProperty, value); }
        }

        private static PropertyInfo<Guid> DeptIDProperty = RegisterProperty<Guid>(typeof(V_wkOvertimeLeaveDeal), new PropertyInfo<Guid>("DeptID"));

        [lite.Column()]
        public Guid DeptID
        {
            get { return GetProperty<Guid>(DeptIDProperty); }
            set { SetProperty<Guid>(DeptIDProperty, value); }
        }

        private static PropertyInfo<string> PostNameProperty = RegisterProperty<string>(typeof(V_wkOvertimeLeaveDeal), new PropertyInfo<string>("PostName"));

        [lite.Column()]
        public string PostName
        {
            get { return GetProperty<string>(PostNameProperty); }
            set { SetProperty<string>(PostNameProperty, value); }
        }

        private static PropertyInfo<Guid> AddUserProperty = RegisterProperty<Guid>(typeof(V_wkOvertimeLeaveDeal), new PropertyInfo<Guid>("AddUser"));

        [lite.Column()]
        public Guid AddUser
        {
            get { return GetProperty<Guid>(AddUserProperty); }
            set { SetProperty<Guid>(AddUserProperty, value); }
        }

        /// <summary>
        /// Every string property gets a pair of rules: StringRequired, then StringMaxLength with
        /// its own limit. No rule is added for non-string properties. A property left out here is
        /// never checked, even if its column has a length limit.
        /// </summary>
        protected override void AddBusinessRules()
        {
            // StringRequired breaks for an empty value as well as null. A new object therefore
            // starts out invalid until each of these strings is set.
            ValidationRules.AddRule(Csla.Validation.CommonRules.StringRequired, "CName");
            // The limit is counted in characters. For example, a CName of 21 characters breaks
            // this rule, while one of exactly 20 passes.
            ValidationRules.AddRule(Csla.Validation.CommonRules.StringMaxLength, new Csla.Validation.CommonRules.MaxLengthRuleArgs("CName", 20));
            ValidationRules.AddRule(Csla.Validation.CommonRules.StringRequired, "EmployeeCode");
            ValidationRules.AddRule(Csla.Validation.CommonRules.StringMaxLength, new Csla.Validation.CommonRules.MaxLengthRuleArgs("EmployeeCode", 20));
            ValidationRules.AddRule(Csla.Validation.CommonRules.StringRequired, "WorkFlowNo");
            ValidationRules.AddRule(Csla.Validation.CommonRules.StringMaxLength, new Csla.Validation.CommonRules.MaxLengthRuleArgs("WorkFlowNo", 100));
            ValidationRules.AddRule(Csla.Validation.CommonRules.StringRequired, "FlowType");
            ValidationRules.AddRule(Csla.Validation.CommonRules.StringMaxLength, new Csla.Validation.CommonRules.MaxLengthRuleArgs("FlowType", 100));
            ValidationRules.AddRule(Csla.Validation.CommonRules.StringRequired, "JiabanShiYou");
            // JiabanShiYou allows up to 1000 characters, the largest limit here, while WorkFlowNo
            // and FlowType allow 100.
            ValidationRules.AddRule(Csla.Validation.CommonRules.StringMaxLength, new Csla.Validation.CommonRules.MaxLengthRuleArgs("JiabanShiYou", 1000));
            ValidationRules.AddRule(Csla.Validation.CommonRules.StringRequired, "DeptName");
            ValidationRules.AddRule(Csla.Validation.CommonRules.StringMaxLength, new Csla.Validation.CommonRules.MaxLengthRuleArgs("DeptName", 50));
            ValidationRules.AddRule(Csla.Validation.CommonRules.StringRequired, "DeptPath");
            ValidationRules.AddRule(Csla.Validation.CommonRules.StringMaxLength, new Csla.Validation.CommonRules.MaxLengthRuleArgs("DeptPath", 50));
            ValidationRules.AddRule(Csla.Validation.CommonRules.StringRequired, "LDeptName");
            // LDeptName allows up to 500 characters, ten times the 50 allowed for DeptName and
            // DeptPath. Each limit is set on its own, so changing one does not change the others.
            ValidationRules.AddRule(Csla.Validation.CommonRules.StringMaxLength, new Csla.Validation.CommonRules.MaxLengthRuleArgs("LDeptName", 500));
            ValidationRules.AddRule(Csla.Validation.CommonRules.StringRequired, "PostName");
            ValidationRules.AddRule(Csla.Validation.CommonRules.StringMaxLength, new Csla.Validation.CommonRules.MaxLengthRuleArgs("PostName", 50));
        }

        /// <summary>
        /// The constructor is public and does nothing, so an object built with new has no rules
        /// checked. Only New() runs DataPortal_Create and CheckRules.
        /// </summary>
        public V_wkOvertimeLeaveDeal()
        { }

        /// <summary>
        /// DataPortal.Create ends up in DataPortal_Create, which runs locally because of the
        /// RunLocal attribute on that method.
        /// </summary>
        public static V_wkOvertimeLeaveDeal New()
        {
            return DataPortal.Create<V_wkOvertimeLeaveDeal>();
        }

        /// <summary>
        /// The ID is wrapped in a SingleLazyCriteria with false as its second argument before it is
        /// handed to DataPortal.Fetch, which then picks the fetch method that matches.
        /// </summary>
        public static V_wkOvertimeLeaveDeal Get(Guid ID)
        {
            return DataPortal.Fetch<V_wkOvertimeLeaveDeal>(new SingleLazyCriteria<V_wkOvertimeLeaveDeal, Guid>(ID, false));
        }

        /// <summary>
        /// Deletes by key through DataPortal.Delete without loading the object first.
        /// </summary>
        public static void Delete(Guid ID)
        {
            DataPortal.Delete<V_wkOvertimeLeaveDeal>(ID);
        }

        /// <summary>
        /// RunLocal keeps creation on the calling side, with no trip to a remote data portal. No
        /// database is touched when a new object is made.
        /// </summary>
        [RunLocal]
        protected override void DataPortal_Create()
        {
            // Checking rules right away fills the broken-rules list at once. For example, a fresh
            // object reports every string rule as broken, so IsValid is false until those values
            // are filled.
            ValidationRules.CheckRules();
        }

        /// <summary>
        /// Loads one row by ID into this instance. A fetched object then holds the row's values
        /// without being marked dirty.
        /// </summary>
        private void DataPortal_Fetch(Guid ID)
        {
            // GetManager reuses any open connection already held under the "ConnString" name and
            // closes it when the last user disposes it, here at the end of the using block.
            using (var ctx = ConnectionManager<SqlConnection>.GetManager("ConnString"))
            {
                // The lite database object is built on the managed connection, so the query runs
                // on that same connection.
                lite.IDb db = DbFactory.Instance.GetDb(ctx.Connection);
                lite.IQuery q = db.Query();
                // The query constrains the "ID" column to equal the ID passed in, so at most the
                // rows with that key are returned.
                q.Constrain("ID").Equal(ID);
                // Only the first returned entity is used, and the code needs at least one row to
                // match. If more rows share the ID, the rest are ignored.
                V_wkOvertimeLeaveDeal entity = db.Select<V_wkOvertimeLeaveDeal>(q)[0];
                // Every column is copied with LoadProperty rather than the setters, so no rules
                // run, no dirty flag is set and no change events fire. A new property must be
                // added to this list, or it stays at its default after a fetch.
                LoadProperty<Guid>(IDProperty, entity.ID);
                LoadProperty<Guid>(EmployeeIDProperty, entity.EmployeeID);
                LoadProperty<string>(CNameProperty, entity.CName);
                LoadProperty<string>(EmployeeCodeProperty, entity.EmployeeCode);
                LoadProperty<Guid>(WorkBillIDProperty, entity.WorkBillID);
                LoadProperty<Guid>(WorkFlowInsIdProperty, entity.WorkFlowInsId);
                LoadProperty<string>(WorkFlowNoProperty, entity.WorkFlowNo);
                LoadProperty<string>(FlowTypeProperty, entity.FlowType);
                LoadProperty<DateTime>(FlowEndTimeProperty, entity.FlowEndTime);
                LoadProperty<DateTime>(BeginTimeProperty, entity.BeginTime);
                LoadProperty<DateTime>(EndTimeProperty, entity.EndTime);
                LoadProperty<decimal>(WorkDayOverTimeProperty, entity.WorkDayOverTime);
                LoadProperty<decimal>(WeekendOverTimeProperty, entity.WeekendOverTime);
                LoadProperty<decimal>(HolidayOverTimeProperty, entity.HolidayOverTime);
                LoadProperty<decimal>(TotalOverTimeProperty, entity.TotalOverTime);
                LoadProperty<string>(JiabanShiYouProperty, entity.JiabanShiYou);
                LoadProperty<decimal>(TiaoxiuTimeProperty, entity.TiaoxiuTime);
                LoadProperty<decimal>(RemTimeProperty, entity.RemTime);
                LoadProperty<string>(DeptNameProperty, entity.DeptName);
                LoadProperty<string>(DeptPathProperty, entity.DeptPath);
                LoadProperty<string>(LDeptNameProperty, entity.LDeptName);
                LoadProperty<Guid>(DeptIDProperty, entity.DeptID);
                LoadProperty<string>(PostNameProperty, entity.PostName);
                LoadProperty<Guid>(AddUserProperty, entity.AddUser);
            }
        }

        /// <summary>
        /// The TransactionScope attribute makes the data portal run the delete inside a
        /// System.Transactions scope.
        /// </summary>
        [Transactional(TransactionalTypes.TransactionScope)]
        protected override void DataPortal_DeleteSelf()
        {
            DataPortal_Delete(IDProperty);
        }
    }
}
