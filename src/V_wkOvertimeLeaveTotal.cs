/*
 * Represents one employee's row of V_wkOvertimeLeaveTotal as a CSLA business object with identity,
 * department and decimal overtime fields. The static factories send create, fetch and delete
 * requests through the CSLA DataPortal, which dispatches them to the DataPortal_ methods below.
 * Fetch opens the connection named ConnString and runs a lite query filtered on EmployeeID. It
 * then copies the first result's fields into this instance with LoadProperty. Four string fields
 * are required and length-capped; those rules run on create and when SetProperty changes one of
 * those fields.
 */
using System;
using System.Linq;
using Csla;
using Csla.Validation;
using Csla.Data;

using BRARORIA.DBModule;
using lite;
using BRARORIA.Common;
using OpenExpressApp.ORM;

namespace BRARORIA.EHR.Library
{
    /// <summary>
    /// wk_OvertimeLeaveTotal业务层
    /// </summary>
    [Serializable]
    [BRARORIA.DBModule.Table("V_wkOvertimeLeaveTotal", "EmployeeID")]  //类名、主键字段名
    [lite.Table(Name = "V_wkOvertimeLeaveTotal")]
    public class V_wkOvertimeLeaveTotal : BaseEntity
    {
        #region 属性

        //人员内码
        [lite.ColumnAttribute()]
        [System.ComponentModel.DataObjectField(true, true)]
        [lite.PKAttribute()]
        public Guid EmployeeID
        {
            // GetProperty reads from CSLA's field manager under the registered PropertyInfo, not
            // from a backing field in this class.
            get { return GetProperty(EmployeeIDProperty); }
            // SetProperty stores the value, marks the object dirty and rechecks any rules attached
            // to this property name; LoadProperty in the fetch does none of this.
            set { SetProperty(EmployeeIDProperty, value); }
        }
        /// <summary>
        /// Registered once per type when the static fields initialise; every instance shares this
        /// descriptor, and its name must match the one the getter, setter and rule registrations
        /// use.
        /// </summary>
        private static PropertyInfo<Guid> EmployeeIDProperty = RegisterProperty<Guid>(typeof(V_wkOvertimeLeaveTotal), new PropertyInfo<Guid>("EmployeeID"));
        
        //工号
        [lite.ColumnAttribute()]
        public string EmployeeCode
        {
            get { return GetProperty(EmployeeCodeProperty); }
            set { SetProperty(EmployeeCodeProperty, value); }
        }
        private static PropertyInfo<string> EmployeeCodeProperty = RegisterProperty<string>(typeof(V_wkOvertimeLeaveTotal), new PropertyInfo<string>("EmployeeCode"));
        
        //姓名
        [lite.ColumnAttribute()]
        public string CName
        {
            get { return GetProperty(CNameProperty); }
            set { SetProperty(CNameProperty, value); }
        }
        private static PropertyInfo<string> CNameProperty = RegisterProperty<string>(typeof(V_wkOvertimeLeaveTotal), new PropertyInfo<string>("CName"));

        /// <summary>
        /// Has no validation rule of its own beyond the required and length rules added for it in
        /// AddBusinessRules.
        /// </summary>
        [lite.ColumnAttribute()]
        public string LDeptName
        {
            get { return GetProperty(LDeptNameProperty); }
            set { SetProperty(LDeptNameProperty, value); }
        }
        private static PropertyInfo<string> LDeptNameProperty = RegisterProperty<string>(typeof(V_wkOvertimeLeaveTotal), new PropertyInfo<string>("LDeptName"));

        [lite.ColumnAttribute()]
        public string Deptpath
        {
            get { return GetProperty(DeptpathProperty); }
            set { SetProperty(DeptpathProperty, value); }
        }
        private static PropertyInfo<string> DeptpathProperty = RegisterProperty<string>(typeof(V_wkOvertimeLeaveTotal), new PropertyInfo<string>("Deptpath"));
        
        /// <summary>
        /// A Guid has no required rule, so Guid.Empty passes validation.
        /// </summary>
        [lite.ColumnAttribute()]
        public Guid DeptID
        {
            get { return GetProperty(DeptIDProperty); }
            set { SetProperty(DeptIDProperty, value); }
        }
        private static PropertyInfo<Guid> DeptIDProperty = RegisterProperty<Guid>(typeof(V_wkOvertimeLeaveTotal), new PropertyInfo<Guid>("DeptID"));
        
        [lite.ColumnAttribute()]
        public decimal WorkDayOverTime
        {
            get { return GetProperty(WorkDayOverTimeProperty); }
            set { SetProperty(WorkDayOverTimeProperty, value); }
        }
        private static PropertyInfo<decimal> WorkDayOverTimeProperty = RegisterProperty<decimal>(typeof(V_wkOvertimeLeaveTotal), new PropertyInfo<decimal>("WorkDayOverTime"));
        
        [lite.ColumnAttribute()]
        public decimal WeekendOverTime
        {
            get { return GetProperty(WeekendOverTimeProperty); }
            set { SetProperty(WeekendOverTimeProperty, value); }
        }
        private static PropertyInfo<decimal> WeekendOverTimeProperty = RegisterProperty<decimal>(typeof(V_wkOvertimeLeaveTotal), new PropertyInfo<decimal>("WeekendOverTime"));
        
        [lite.ColumnAttribute()]
        public decimal HolidayOverTime
        {
            get { return GetProperty(HolidayOverTimeProperty); }
            set { SetProperty(HolidayOverTimeProperty, value); }
        }
        private static PropertyInfo<decimal> HolidayOverTimeProperty = RegisterProperty<decimal>(typeof(V_wkOvertimeLeaveTotal), new PropertyInfo<decimal>("HolidayOverTime"));
        
        /// <summary>
        /// Loaded from the data source like the three fields above it; nothing in this class
        /// computes it from them or keeps them consistent.
        /// </summary>
        [lite.ColumnAttribute()]
        public decimal TotalOverTime
        {
            get { return GetProperty(TotalOverTimeProperty); }
            set { SetProperty(TotalOverTimeProperty, value); }
        }
        private static PropertyInfo<decimal> TotalOverTimeProperty = RegisterProperty<decimal>(typeof(V_wkOvertimeLeaveTotal), new PropertyInfo<decimal>("TotalOverTime"));
        
        [lite.ColumnAttribute()]
        public decimal TiaoxiuTime
        {
            get { return GetProperty(TiaoxiuTimeProperty); }
            set { SetProperty(TiaoxiuTimeProperty, value); }
        }
        private static PropertyInfo<decimal> TiaoxiuTimeProperty = RegisterProperty<decimal>(typeof(V_wkOvertimeLeaveTotal), new PropertyInfo<decimal>("TiaoxiuTime"));
        
        /// <summary>
        /// Like the other decimals here, it is only read from the data source and set by callers,
        /// with no range rule, so negative values are accepted.
        /// </summary>
        [lite.ColumnAttribute()]
        public decimal RemTime
        {
            get { return GetProperty(RemTimeProperty); }
            set { SetProperty(RemTimeProperty, value); }
        }
        private static PropertyInfo<decimal> RemTimeProperty = RegisterProperty<decimal>(typeof(V_wkOvertimeLeaveTotal), new PropertyInfo<decimal>("RemTime"));
        
        [lite.ColumnAttribute()]
        public decimal RemTiaoxiuTime
        {
            get { return GetProperty(RemTiaoxiuTimeProperty); }
            set { SetProperty(RemTiaoxiuTimeProperty, value); }
        }
        private static PropertyInfo<decimal> RemTiaoxiuTimeProperty = RegisterProperty<decimal>(typeof(V_wkOvertimeLeaveTotal), new PropertyInfo<decimal>("RemTiaoxiuTime"));
        #endregion

        #region 验证规则

        /// <summary>
        /// Rules are keyed by property name string, so renaming a property without updating these
        /// strings silently detaches its rule. Example: an EmployeeCode of 21 characters breaks the
        /// 20-character limit, and an empty CName breaks the required rule.
        /// </summary>
        protected override void AddBusinessRules()
        {
            //工号:工号不能为空
            ValidationRules.AddRule(CommonRules.StringRequired, "EmployeeCode");
            //姓名:姓名不能为空
            ValidationRules.AddRule(CommonRules.StringRequired, "CName");
            //部门名称全：部门名称全不能为空
            ValidationRules.AddRule(CommonRules.StringRequired, "LDeptName");
            //部门内部路径:部门内部路径不能为空
            ValidationRules.AddRule(CommonRules.StringRequired, "Deptpath");

            //工号:工号的最大长度应不大于20
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("EmployeeCode", 20));
            //姓名:姓名的最大长度应不大于20
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("CName", 20));
            //部门名称全：部门名称全的最大长度应不大于500
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("LDeptName", 500));
            //部门内部路径:部门内部路径的最大长度应不大于50
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("Deptpath", 50));
        }

        #endregion

        #region 工厂方法

        /// <summary>
        /// 构造函数
        /// </summary>
        public V_wkOvertimeLeaveTotal()
        { }
        /// <summary>
        /// 新建
        /// </summary>
        public static V_wkOvertimeLeaveTotal New()
        {
            // DataPortal.Create ends in DataPortal_Create, which carries RunLocal, so a new object
            // is built on the calling side without a server round trip.
            return DataPortal.Create<V_wkOvertimeLeaveTotal>();
        }
        /// <summary>
        /// 获取
        /// </summary>
        public static V_wkOvertimeLeaveTotal Get(Guid EmployeeID)
        {
            // The key is wrapped in a criteria object before it goes to the DataPortal, which then
            // looks for a matching fetch handler.
            return DataPortal.Fetch<V_wkOvertimeLeaveTotal>(new SingleLazyCriteria<V_wkOvertimeLeaveTotal, Guid>(EmployeeID, false));
        }
        /// <summary>
        /// 删除
        /// </summary>
        public static void Delete(Guid EmployeeID)
        {
            // Passes the bare Guid as the delete criteria.
            DataPortal.Delete<V_wkOvertimeLeaveTotal>(EmployeeID);
        }

        #endregion

        #region 数据交换
        /// <summary>
        /// 创建
        /// </summary>
        [RunLocal]
        protected override void DataPortal_Create()
        {
            // Checking every rule at creation means a fresh object's broken-rule list already
            // reflects its unset required strings, so it reports invalid until those are filled.
            ValidationRules.CheckRules();
        }
        /// <summary>
        /// 加载
        /// </summary>
        private void DataPortal_Fetch(Guid EmployeeID)
        {
            // CSLA's ConnectionManager reuses an already open connection with the same name, and
            // disposing it at the end of this block closes the connection only when the last user
            // releases it.
            using (ConnectionManager<System.Data.SqlClient.SqlConnection> mgr = ConnectionManager<System.Data.SqlClient.SqlConnection>.GetManager("ConnString"))
            {
                // A lite database wrapper is built over the managed SqlConnection, so the query
                // runs on that shared connection.
                IDb db = DbFactory.Instance.GetDb(mgr.Connection);
                lite.IQuery q = db.Query();
                // The query selects rows whose EmployeeID column equals the requested key.
                q.Constrain("EmployeeID").Equal(EmployeeID);

                // Only the first row returned is used; the query has no ordering, so which row is
                // taken among several with the same EmployeeID is not set here.
                V_wkOvertimeLeaveTotal m = db.Select<V_wkOvertimeLeaveTotal>(q)[0];
                // LoadProperty copies each value without marking the object dirty or running
                // rules, so a freshly fetched object starts clean; every mapped field is copied,
                // and a new column needs its own line here.
                LoadProperty<Guid>(V_wkOvertimeLeaveTotal.EmployeeIDProperty, m.EmployeeID);
                LoadProperty<string>(V_wkOvertimeLeaveTotal.EmployeeCodeProperty, m.EmployeeCode);
                LoadProperty<string>(V_wkOvertimeLeaveTotal.CNameProperty, m.CName);
                LoadProperty<string>(V_wkOvertimeLeaveTotal.LDeptNameProperty, m.LDeptName);
                LoadProperty<string>(V_wkOvertimeLeaveTotal.DeptpathProperty, m.Deptpath);
                LoadProperty<Guid>(V_wkOvertimeLeaveTotal.DeptIDProperty, m.DeptID);
                LoadProperty<decimal>(V_wkOvertimeLeaveTotal.WorkDayOverTimeProperty, m.WorkDayOverTime);
                LoadProperty<decimal>(V_wkOvertimeLeaveTotal.WeekendOverTimeProperty, m.WeekendOverTime);
                LoadProperty<decimal>(V_wkOvertimeLeaveTotal.HolidayOverTimeProperty, m.HolidayOverTime);
                LoadProperty<decimal>(V_wkOvertimeLeaveTotal.TotalOverTimeProperty, m.TotalOverTime);
                LoadProperty<decimal>(V_wkOvertimeLeaveTotal.TiaoxiuTimeProperty, m.TiaoxiuTime);
                LoadProperty<decimal>(V_wkOvertimeLeaveTotal.RemTimeProperty, m.RemTime);
                LoadProperty<decimal>(V_wkOvertimeLeaveTotal.RemTiaoxiuTimeProperty, m.RemTiaoxiuTime);
            }
        }

        /// <summary>
        /// 删除
        /// </summary>
        [Transactional(TransactionalTypes.TransactionScope)]
        protected override void DataPortal_DeleteSelf()
        {
            DataPortal_Delete(V_wkOvertimeLeaveTotal.EmployeeIDProperty);
        }
        #endregion
    }
}
