/*
 * Holds one overtime record tied to a workflow bill and instance, mapped to the V_wkOvertimeLeave
 * source and loaded by ID through the CSLA data portal. It carries the employee and department
 * details, begin and end times, overtime split into workday, weekend and holiday amounts with a
 * total, and time-off values. Every value is a CSLA registered property, so the fetch fills all 24
 * through LoadProperty and no plain fields are involved. Static New, Get and Delete factories
 * start each operation, and the data portal runs the matching DataPortal_ handler.
 * AddBusinessRules requires eight string properties and caps their lengths.
 */
using Csla;
using Csla.Data;
using Csla.Validation;
using System;
using System.Data.SqlClient;
using System.Linq;
using BRARORIA.DBModule;
using lite;

namespace BRARORIA.EHR.Library
{
    /// <summary>
    /// The same source name is given to both mapping layers, and ID is named as the key column,
    /// matching the PK attribute on the ID property.
    /// </summary>
    [Serializable]
    [lite.Table(Name = "V_wkOvertimeLeave")]
    [BRARORIA.DBModule.Table("V_wkOvertimeLeave", "ID")]
    public class V_wkOvertimeLeave : BRARORIA.DBModule.BaseEntity
    {
        //加班申请主键
        private static PropertyInfo<Guid> IDProperty = RegisterProperty<Guid>(typeof(V_wkOvertimeLeave), new PropertyInfo<Guid>("ID"));
        /// <summary>
        /// DataObjectField(true, true) marks ID as primary key and identity for data-binding tools.
        /// Because it is registered, SetProperty tracks changes while LoadProperty in the fetch
        /// does not.
        /// </summary>
        [Column]
        [PK]
        [System.ComponentModel.DataObjectField(true, true)]
        public Guid ID
        {
            get { return GetProperty<Guid>(IDProperty); }
            set { SetProperty<Guid>(IDProperty, value); }
        }

        //员工体系ID
        private static PropertyInfo<Guid> EmployeeIDProperty = RegisterProperty<Guid>(typeof(V_wkOvertimeLeave), new PropertyInfo<Guid>("EmployeeID"));
        /// <summary>
        /// Unlike the year-vacation class, EmployeeID here is a registered property, so setting it
        /// marks the object dirty.
        /// </summary>
        [Column]
        public Guid EmployeeID
        {
            get { return GetProperty<Guid>(EmployeeIDProperty); }
            set { SetProperty<Guid>(EmployeeIDProperty, value); }
        }

        //员工姓名
        private static PropertyInfo<string> CNameProperty = RegisterProperty<string>(typeof(V_wkOvertimeLeave), new PropertyInfo<string>("CName"));
        [Column]
        public string CName
        {
            get { return GetProperty<string>(CNameProperty); }
            set { SetProperty<string>(CNameProperty, value); }
        }

        //员工编号
        private static PropertyInfo<string> EmployeeCodeProperty = RegisterProperty<string>(typeof(V_wkOvertimeLeave), new PropertyInfo<string>("EmployeeCode"));
        [Column]
        public string EmployeeCode
        {
            get { return GetProperty<string>(EmployeeCodeProperty); }
            set { SetProperty<string>(EmployeeCodeProperty, value); }
        }

        //工作流主表主键
        private static PropertyInfo<Guid> WorkBillIDProperty = RegisterProperty<Guid>(typeof(V_wkOvertimeLeave), new PropertyInfo<Guid>("WorkBillID"));
        /// <summary>
        /// WorkBillID and WorkFlowInsId are Guids with no rules, so Guid.Empty is accepted for
        /// either.
        /// </summary>
        [Column]
        public Guid WorkBillID
        {
            get { return GetProperty<Guid>(WorkBillIDProperty); }
            set { SetProperty<Guid>(WorkBillIDProperty, value); }
        }

        //工作流实例主键
        private static PropertyInfo<Guid> WorkFlowInsIdProperty = RegisterProperty<Guid>(typeof(V_wkOvertimeLeave), new PropertyInfo<Guid>("WorkFlowInsId"));
        [Column]
        public Guid WorkFlowInsId
        {
            get { return GetProperty<Guid>(WorkFlowInsIdProperty); }
            set { SetProperty<Guid>(WorkFlowInsIdProperty, value); }
        }

        //工作流编号
        private static PropertyInfo<string> WorkFlowNoProperty = RegisterProperty<string>(typeof(V_wkOvertimeLeave), new PropertyInfo<string>("WorkFlowNo"));
        /// <summary>
        /// WorkFlowNo and FlowType are both required and capped at 100 characters in
        /// AddBusinessRules.
        /// </summary>
        [Column]
        public string WorkFlowNo
        {
            get { return GetProperty<string>(WorkFlowNoProperty); }
            set { SetProperty<string>(WorkFlowNoProperty, value); }
        }

        //工作流类型
        private static PropertyInfo<string> FlowTypeProperty = RegisterProperty<string>(typeof(V_wkOvertimeLeave), new PropertyInfo<string>("FlowType"));
        [Column]
        public string FlowType
        {
            get { return GetProperty<string>(FlowTypeProperty); }
            set { SetProperty<string>(FlowTypeProperty, value); }
        }

        //流程结束时间
        private static PropertyInfo<DateTime> FlowEndTimeProperty = RegisterProperty<DateTime>(typeof(V_wkOvertimeLeave), new PropertyInfo<DateTime>("FlowEndTime"));
        /// <summary>
        /// A non-nullable DateTime, so this property always holds some time value,
        /// DateTime.MinValue by default.
        /// </summary>
        [Column]
        public DateTime FlowEndTime
        {
            get { return GetProperty<DateTime>(FlowEndTimeProperty); }
            set { SetProperty<DateTime>(FlowEndTimeProperty, value); }
        }

        //开始时间
        private static PropertyInfo<DateTime> BeginTimeProperty = RegisterProperty<DateTime>(typeof(V_wkOvertimeLeave), new PropertyInfo<DateTime>("BeginTime"));
        [Column]
        public DateTime BeginTime
        {
            get { return GetProperty<DateTime>(BeginTimeProperty); }
            set { SetProperty<DateTime>(BeginTimeProperty, value); }
        }

        //结束时间
        private static PropertyInfo<DateTime> EndTimeProperty = RegisterProperty<DateTime>(typeof(V_wkOvertimeLeave), new PropertyInfo<DateTime>("EndTime"));
        [Column]
        public DateTime EndTime
        {
            get { return GetProperty<DateTime>(EndTimeProperty); }
            set { SetProperty<DateTime>(EndTimeProperty, value); }
        }

        //工作日加班时间
        private static PropertyInfo<decimal> WorkDayOverTimeProperty = RegisterProperty<decimal>(typeof(V_wkOvertimeLeave), new PropertyInfo<decimal>("WorkDayOverTime"));
        /// <summary>
        /// The three overtime amounts and TotalOverTime are separate stored columns; nothing in
        /// this class computes the total from the parts, so each value is whatever the row holds.
        /// </summary>
        [Column]
        public decimal WorkDayOverTime
        {
            get { return GetProperty<decimal>(WorkDayOverTimeProperty); }
            set { SetProperty<decimal>(WorkDayOverTimeProperty, value); }
        }

        //周末加班时间
        private static PropertyInfo<decimal> WeekendOverTimeProperty = RegisterProperty<decimal>(typeof(V_wkOvertimeLeave), new PropertyInfo<decimal>("WeekendOverTime"));
        [Column]
        public decimal WeekendOverTime
        {
            get { return GetProperty<decimal>(WeekendOverTimeProperty); }
            set { SetProperty<decimal>(WeekendOverTimeProperty, value); }
        }

        //节假日加班时间
        private static PropertyInfo<decimal> HolidayOverTimeProperty = RegisterProperty<decimal>(typeof(V_wkOvertimeLeave), new PropertyInfo<decimal>("HolidayOverTime"));
        [Column]
        public decimal HolidayOverTime
        {
            get { return GetProperty<decimal>(HolidayOverTimeProperty); }
            set { SetProperty<decimal>(HolidayOverTimeProperty, value); }
        }

        //合计加班时间
        private static PropertyInfo<decimal> TotalOverTimeProperty = RegisterProperty<decimal>(typeof(V_wkOvertimeLeave), new PropertyInfo<decimal>("TotalOverTime"));
        [Column]
        public decimal TotalOverTime
        {
            get { return GetProperty<decimal>(TotalOverTimeProperty); }
            set { SetProperty<decimal>(TotalOverTimeProperty, value); }
        }


        //加班事由
        private static PropertyInfo<string> JiabanShiYouProperty = RegisterProperty<string>(typeof(V_wkOvertimeLeave), new PropertyInfo<string>("JiabanShiYou"));
        /// <summary>
        /// The longest limit in the rules, 1000 characters, and also required, so an empty reason
        /// leaves the object invalid.
        /// </summary>
        [Column]
        public string JiabanShiYou
        {
            get { return GetProperty<string>(JiabanShiYouProperty); }
            set { SetProperty<string>(JiabanShiYouProperty, value); }
        }

        //调休
        private static PropertyInfo<decimal> TiaoxiuTimeProperty = RegisterProperty<decimal>(typeof(V_wkOvertimeLeave), new PropertyInfo<decimal>("TiaoxiuTime"));
        /// <summary>
        /// TiaoxiuTime and RemTime are loaded as stored values; no arithmetic between them or the
        /// overtime amounts happens here.
        /// </summary>
        [Column]
        public decimal TiaoxiuTime
        {
            get { return GetProperty<decimal>(TiaoxiuTimeProperty); }
            set { SetProperty<decimal>(TiaoxiuTimeProperty, value); }
        }

        //调休后剩余时间
        private static PropertyInfo<decimal> RemTimeProperty = RegisterProperty<decimal>(typeof(V_wkOvertimeLeave), new PropertyInfo<decimal>("RemTime"));
        [Column]
        public decimal RemTime
        {
            get { return GetProperty<decimal>(RemTimeProperty); }
            set { SetProperty<decimal>(RemTimeProperty, value); }
        }



        //部门名称
        private static PropertyInfo<string> DeptNameProperty = RegisterProperty<string>(typeof(V_wkOvertimeLeave), new PropertyInfo<string>("DeptName"));
        [Column]
        public string DeptName
        {
            get { return GetProperty<string>(DeptNameProperty); }
            set { SetProperty<string>(DeptNameProperty, value); }
        }

        //部门路径
        private static PropertyInfo<string> DeptPathProperty = RegisterProperty<string>(typeof(V_wkOvertimeLeave), new PropertyInfo<string>("DeptPath"));
        /// <summary>
        /// Unlike the year-vacation class, DeptPath here is registered, required and capped at 50
        /// characters.
        /// </summary>
        [Column]
        public string DeptPath
        {
            get { return GetProperty<string>(DeptPathProperty); }
            set { SetProperty<string>(DeptPathProperty, value); }
        }

        //职务名称
        private static PropertyInfo<string> LDeptNameProperty = RegisterProperty<string>(typeof(V_wkOvertimeLeave), new PropertyInfo<string>("LDeptName"));
        /// <summary>
        /// Required, with a 500-character cap, ten times the DeptName limit.
        /// </summary>
        [Column]
        public string LDeptName
        {
            get { return GetProperty<string>(LDeptNameProperty); }
            set { SetProperty<string>(LDeptNameProperty, value); }
        }

        //部门ID
        private static PropertyInfo<Guid> DeptIDProperty = RegisterProperty<Guid>(typeof(V_wkOvertimeLeave), new PropertyInfo<Guid>("DeptID"));
        [Column]
        public Guid DeptID
        {
            get { return GetProperty<Guid>(DeptIDProperty); }
            set { SetProperty<Guid>(DeptIDProperty, value); }
        }

        //岗位名称
        private static PropertyInfo<string> PostNameProperty = RegisterProperty<string>(typeof(V_wkOvertimeLeave), new PropertyInfo<string>("PostName"));
        [Column]
        public string PostName
        {
            get { return GetProperty<string>(PostNameProperty); }
            set { SetProperty<string>(PostNameProperty, value); }
        }

        //操作员
        private static PropertyInfo<Guid> AddUserProperty = RegisterProperty<Guid>(typeof(V_wkOvertimeLeave), new PropertyInfo<Guid>("AddUser"));
        /// <summary>
        /// Registered Guid with no rule, so Guid.Empty is accepted.
        /// </summary>
        [Column]
        public Guid AddUser
        {
            get { return GetProperty<Guid>(AddUserProperty); }
            set { SetProperty<Guid>(AddUserProperty, value); }
        }

        /// <summary>
        /// Eight strings must be non-empty, each within its own cap: CName and EmployeeCode 20,
        /// WorkFlowNo and FlowType 100, JiabanShiYou 1000, DeptName, DeptPath and PostName 50, and
        /// LDeptName 500. For example, a 51-character DeptPath breaks one rule and leaves IsValid
        /// false. Guid, DateTime and decimal properties have no rules, so zero or negative amounts
        /// pass.
        /// </summary>
        protected override void AddBusinessRules()
        {
            ValidationRules.AddRule(CommonRules.StringRequired, "CName");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("CName", 20));
            ValidationRules.AddRule(CommonRules.StringRequired, "EmployeeCode");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("EmployeeCode", 20));
            ValidationRules.AddRule(CommonRules.StringRequired, "WorkFlowNo");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("WorkFlowNo", 100));
            ValidationRules.AddRule(CommonRules.StringRequired, "FlowType");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("FlowType", 100));
            ValidationRules.AddRule(CommonRules.StringRequired, "JiabanShiYou");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("JiabanShiYou", 1000));
            ValidationRules.AddRule(CommonRules.StringRequired, "DeptName");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("DeptName", 50));
            ValidationRules.AddRule(CommonRules.StringRequired, "DeptPath");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("DeptPath", 50));
            ValidationRules.AddRule(CommonRules.StringRequired, "LDeptName");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("LDeptName", 500));
            ValidationRules.AddRule(CommonRules.StringRequired, "PostName");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("PostName", 50));
        }

        /// <summary>
        /// Empty body; registered property defaults give the starting values.
        /// </summary>
        public V_wkOvertimeLeave()
        { /* Require use of factory methods */ }

        /// <summary>
        /// Goes through DataPortal.Create so DataPortal_Create runs the rules before the object is
        /// returned.
        /// </summary>
        public static V_wkOvertimeLeave New()
        {
            return DataPortal.Create<V_wkOvertimeLeave>();
        }

        /// <summary>
        /// Wraps the ID in a SingleLazyCriteria for DataPortal.Fetch, which routes the call to the
        /// fetch handler that selects the row by ID.
        /// </summary>
        public static V_wkOvertimeLeave Get(Guid ID)
        {
            return DataPortal.Fetch<V_wkOvertimeLeave>(new Csla.SingleLazyCriteria<V_wkOvertimeLeave, System.Guid>(ID, false));
        }

        /// <summary>
        /// Deletes by key through the data portal, passing the Guid as the criteria, without
        /// loading the record first.
        /// </summary>
        public static void Delete(Guid ID)
        {
            DataPortal.Delete<V_wkOvertimeLeave>(ID);
        }

        /// <summary>
        /// RunLocal keeps creation on the caller's side. Since only CheckRules runs, a new object
        /// starts with all eight required strings empty and so reports eight broken rules.
        /// </summary>
        [RunLocal]
        protected override void DataPortal_Create()
        {
            ValidationRules.CheckRules();
        }

        /// <summary>
        /// Opens the "ConnString" connection through CSLA's ConnectionManager, builds an ORM query
        /// on ID, selects matching rows and copies the first row's values into this instance.
        /// </summary>
        private void DataPortal_Fetch(Guid ID)
        {
            // Disposing the manager at the end of the block releases the connection, so the db
            // handle and query must not outlive it.
            using (ConnectionManager<SqlConnection> cmgr = ConnectionManager<SqlConnection>.GetManager("ConnString"))
            {
                var db = OpenExpressApp.ORM.DbFactory.Instance.GetDb(cmgr.Connection);
                var q = db.Query();
                // Equality on the key column. The code then reads vc[0] only, so it relies on the
                // select returning at least one row.
                q.Constrain("ID").Equal(ID) ;
                var vc = db.Select<V_wkOvertimeLeave>(q);
                
                // LoadProperty writes each value without marking the object dirty or running
                // rules, so the loaded object starts clean even if stored strings break a rule.
                LoadProperty<Guid>(IDProperty, vc[0].ID);
                LoadProperty<Guid>(EmployeeIDProperty, vc[0].EmployeeID);
                LoadProperty<string>(CNameProperty, vc[0].CName);
                LoadProperty<string>(EmployeeCodeProperty, vc[0].EmployeeCode);
                LoadProperty<Guid>(WorkBillIDProperty, vc[0].WorkBillID);
                LoadProperty<Guid>(WorkFlowInsIdProperty, vc[0].WorkFlowInsId);
                LoadProperty<string>(WorkFlowNoProperty, vc[0].WorkFlowNo);
                LoadProperty<string>(FlowTypeProperty, vc[0].FlowType);
                LoadProperty<DateTime>(FlowEndTimeProperty, vc[0].FlowEndTime);
                LoadProperty<DateTime>(BeginTimeProperty, vc[0].BeginTime);
                LoadProperty<DateTime>(EndTimeProperty, vc[0].EndTime);
                LoadProperty<decimal>(WorkDayOverTimeProperty, vc[0].WorkDayOverTime);
                LoadProperty<decimal>(WeekendOverTimeProperty, vc[0].WeekendOverTime);
                LoadProperty<decimal>(HolidayOverTimeProperty, vc[0].HolidayOverTime);
                LoadProperty<decimal>(TotalOverTimeProperty, vc[0].TotalOverTime);
                LoadProperty<string>(JiabanShiYouProperty, vc[0].JiabanShiYou);
                LoadProperty<decimal>(TiaoxiuTimeProperty, vc[0].TiaoxiuTime);
                LoadProperty<decimal>(RemTimeProperty, vc[0].RemTime);
                LoadProperty<string>(DeptNameProperty, vc[0].DeptName);
                LoadProperty<string>(DeptPathProperty, vc[0].DeptPath);
                LoadProperty<string>(LDeptNameProperty, vc[0].LDeptName);
                LoadProperty<Guid>(DeptIDProperty, vc[0].DeptID);
                LoadProperty<string>(PostNameProperty, vc[0].PostName);
                LoadProperty<Guid>(AddUserProperty, vc[0].AddUser);
            }
        }

        /// <summary>
        /// The delete runs inside a System.Transactions TransactionScope; the body only hands off
        /// to DataPortal_Delete with IDProperty.
        /// </summary>
        [Transactional(TransactionalTypes.TransactionScope)]
        protected override void DataPortal_DeleteSelf()
        {
            DataPortal_Delete(IDProperty);
        }
    }
}
