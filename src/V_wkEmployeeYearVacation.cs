/*
 * Holds one employee's annual leave record for a year, mapped column by column to the
 * V_wkEmployeeYearVacation source and loaded by ID through the CSLA data portal. Callers use the
 * static New, Get and Delete factories, and the data portal then runs DataPortal_Create,
 * DataPortal_Fetch or the delete handlers on this type. Some values are CSLA registered
 * properties, read and written through GetProperty and SetProperty and filled by LoadProperty. The
 * rest sit in plain backing fields that the fetch assigns directly. AddBusinessRules puts required
 * and length checks on four of the registered string properties.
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
    /// Both Table attributes give the same source name to two mapping layers; the second also names
    /// ID as its key column, matching the PK attribute on the ID property.
    /// </summary>
    [Serializable]
    [lite.Table(Name = "V_wkEmployeeYearVacation")]
    [BRARORIA.DBModule.Table("V_wkEmployeeYearVacation", "ID")]
    public class V_wkEmployeeYearVacation : BRARORIA.DBModule.BaseEntity
    {
        //员工年假主键
        private static PropertyInfo<Guid> IDProperty = RegisterProperty<Guid>(typeof(V_wkEmployeeYearVacation), new PropertyInfo<Guid>("ID"));
        /// <summary>
        /// Registered with CSLA, so a SetProperty call marks the object dirty, raises change
        /// notification and reruns any rules on the property. DataObjectField(true, true) flags it
        /// to data-binding tools as primary key and identity.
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
        private Guid _EmployeeID = default(Guid);
        /// <summary>
        /// A plain field rather than a registered property: assigning it marks nothing dirty,
        /// raises no PropertyChanged and runs no validation, and the fetch writes the field
        /// directly.
        /// </summary>
        [Column]
        public Guid EmployeeID
        {
            get { return _EmployeeID; }
            set { _EmployeeID = value; }
        }

        //员工姓名
        private static PropertyInfo<string> CNameProperty = RegisterProperty<string>(typeof(V_wkEmployeeYearVacation), new PropertyInfo<string>("CName"));
        [Column]
        public string CName
        {
            get { return GetProperty<string>(CNameProperty); }
            set { SetProperty<string>(CNameProperty, value); }
        }

        //年度名称
        private static PropertyInfo<int> YearNameProperty = RegisterProperty<int>(typeof(V_wkEmployeeYearVacation), new PropertyInfo<int>("YearName"));
        /// <summary>
        /// The year is kept as an int, so any period boundaries live in FrmDate and ToDate rather
        /// than in this value.
        /// </summary>
        [Column]
        public int YearName
        {
            get { return GetProperty<int>(YearNameProperty); }
            set { SetProperty<int>(YearNameProperty, value); }
        }
        //入职日期
        private static PropertyInfo<DateTime> JoinDateProperty = RegisterProperty<DateTime>(typeof(V_wkEmployeeYearVacation), new PropertyInfo<DateTime>("JoinDate"));
        [Column]
        public DateTime JoinDate
        {
            get { return GetProperty<DateTime>(JoinDateProperty); }
            set { SetProperty<DateTime>(JoinDateProperty, value); }
        }

        //开始年限
        private static PropertyInfo<DateTime> FrmDateProperty = RegisterProperty<DateTime>(typeof(V_wkEmployeeYearVacation), new PropertyInfo<DateTime>("FrmDate"));
        [Column]
        public DateTime FrmDate
        {
            get { return GetProperty<DateTime>(FrmDateProperty); }
            set { SetProperty<DateTime>(FrmDateProperty, value); }
        }

        //截至年限
        private static PropertyInfo<DateTime> ToDateProperty = RegisterProperty<DateTime>(typeof(V_wkEmployeeYearVacation), new PropertyInfo<DateTime>("ToDate"));
        [Column]
        public DateTime ToDate
        {
            get { return GetProperty<DateTime>(ToDateProperty); }
            set { SetProperty<DateTime>(ToDateProperty, value); }
        }

        //年假总时长
        private static PropertyInfo<decimal> TotalVacationLengthProperty = RegisterProperty<decimal>(typeof(V_wkEmployeeYearVacation), new PropertyInfo<decimal>("TotalVacationLength"));
        [Column]
        public decimal TotalVacationLength
        {
            get { return GetProperty<decimal>(TotalVacationLengthProperty); }
            set { SetProperty<decimal>(TotalVacationLengthProperty, value); }
        }

        //年假剩余时长
        private static PropertyInfo<decimal> RemanentVacationLengthProperty = RegisterProperty<decimal>(typeof(V_wkEmployeeYearVacation), new PropertyInfo<decimal>("RemanentVacationLength"));
        [Column]
        public decimal RemanentVacationLength
        {
            get { return GetProperty<decimal>(RemanentVacationLengthProperty); }
            set { SetProperty<decimal>(RemanentVacationLengthProperty, value); }
        }

        //年假过期时长
        private decimal _PastVacationLength = default(decimal);
        /// <summary>
        /// Plain field like EmployeeID, so it is outside CSLA change tracking.
        /// </summary>
        [Column]
        public decimal PastVacationLength
        {
            get { return _PastVacationLength; }
            set { _PastVacationLength = value; }
        }

        //员工编号
        private static PropertyInfo<string> EmployeeCodeProperty = RegisterProperty<string>(typeof(V_wkEmployeeYearVacation), new PropertyInfo<string>("EmployeeCode"));
        [Column]
        public string EmployeeCode
        {
            get { return GetProperty<string>(EmployeeCodeProperty); }
            set { SetProperty<string>(EmployeeCodeProperty, value); }
        }

        //部门名称
        private static PropertyInfo<string> DeptNameProperty = RegisterProperty<string>(typeof(V_wkEmployeeYearVacation), new PropertyInfo<string>("DeptName"));
        [Column]
        public string DeptName
        {
            get { return GetProperty<string>(DeptNameProperty); }
            set { SetProperty<string>(DeptNameProperty, value); }
        }

        //部门路径
        private string _DeptPath = default(string);
        /// <summary>
        /// Plain field with no validation rule, unlike DeptName, so any length or an empty value is
        /// accepted here.
        /// </summary>
        [Column]
        public string DeptPath
        {
            get { return _DeptPath; }
            set { _DeptPath = value; }
        }

        //职务名称
        private string _LDeptName = default(string);
        [Column]
        public string LDeptName
        {
            get { return _LDeptName; }
            set { _LDeptName = value; }
        }

        //部门ID
        private Guid _DeptID = default(Guid);
        [Column]
        public Guid DeptID
        {
            get { return _DeptID; }
            set { _DeptID = value; }
        }

        //岗位名称
        private static PropertyInfo<string> PostNameProperty = RegisterProperty<string>(typeof(V_wkEmployeeYearVacation), new PropertyInfo<string>("PostName"));
        [Column]
        public string PostName
        {
            get { return GetProperty<string>(PostNameProperty); }
            set { SetProperty<string>(PostNameProperty, value); }
        }

        //操作员
        private static PropertyInfo<Guid> AddUserProperty = RegisterProperty<Guid>(typeof(V_wkEmployeeYearVacation), new PropertyInfo<Guid>("AddUser"));
        /// <summary>
        /// Registered Guid; no rule checks it, so Guid.Empty is accepted.
        /// </summary>
        [Column]
        public Guid AddUser
        {
            get { return GetProperty<Guid>(AddUserProperty); }
            set { SetProperty<Guid>(AddUserProperty, value); }
        }

        //是否清理
        private string _IsClear = default(string);
        /// <summary>
        /// Kept as a string, not a bool, and stored in a plain field, so whatever text the source
        /// holds is carried over unchanged.
        /// </summary>
        [Column]
        public string IsClear
        {
            get { return _IsClear; }
            set { _IsClear = value; }
        }

        //员工在职状态
        private string _EmployeeStatus = default(string);
        [Column]
        public string EmployeeStatus
        {
            get { return _EmployeeStatus; }
            set { _EmployeeStatus = value; }
        }

        //生效日期
        private string _EffectiveDate = default(string);
        /// <summary>
        /// Held as a string rather than a DateTime, so no date parsing or checking happens in this
        /// class.
        /// </summary>
        [Column]
        public string EffectiveDate
        {
            get { return _EffectiveDate; }
            set { _EffectiveDate = value; }
        }

        /// <summary>
        /// Four registered strings must be non-empty and within a length: CName and EmployeeCode up
        /// to 20 characters, DeptName and PostName up to 50. For example, a 21-character
        /// EmployeeCode breaks its length rule and makes IsValid false until it is shortened. The
        /// plain-field strings get no rules here.
        /// </summary>
        protected override void AddBusinessRules()
        {
            ValidationRules.AddRule(CommonRules.StringRequired, "CName");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("CName", 20));
            ValidationRules.AddRule(CommonRules.StringRequired, "EmployeeCode");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("EmployeeCode", 20));
            ValidationRules.AddRule(CommonRules.StringRequired, "DeptName");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("DeptName", 50));
            ValidationRules.AddRule(CommonRules.StringRequired, "PostName");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("PostName", 50));
        }

        /// <summary>
        /// Empty body; starting values come from the field initializers and the defaults of the
        /// registered properties.
        /// </summary>
        public V_wkEmployeeYearVacation()
        { /* Require use of factory methods */ }

        /// <summary>
        /// DataPortal.Create ends in DataPortal_Create below, so the returned object has already
        /// had its rules checked.
        /// </summary>
        public static V_wkEmployeeYearVacation New()
        {
            return DataPortal.Create<V_wkEmployeeYearVacation>();
        }

        /// <summary>
        /// Wraps the ID in a SingleLazyCriteria and passes it to DataPortal.Fetch, which routes the
        /// call to a fetch handler that loads the matching row.
        /// </summary>
        public static V_wkEmployeeYearVacation Get(Guid ID)
        {
            return DataPortal.Fetch<V_wkEmployeeYearVacation>(new Csla.SingleLazyCriteria<V_wkEmployeeYearVacation, System.Guid>(ID, false));
        }

        /// <summary>
        /// Deletes by key without first loading the object, passing the Guid itself as the data
        /// portal criteria.
        /// </summary>
        public static void Delete(Guid ID)
        {
            DataPortal.Delete<V_wkEmployeeYearVacation>(ID);
        }

        /// <summary>
        /// RunLocal keeps this on the calling side, with no trip to a remote data portal. It reads
        /// no data and only runs CheckRules, so a new object with empty CName, EmployeeCode,
        /// DeptName and PostName starts out invalid, with one broken rule for each.
        /// </summary>
        [RunLocal]
        protected override void DataPortal_Create()
        {
            ValidationRules.CheckRules();
        }

        /// <summary>
        /// Copies the registered properties and the plain fields from the selected row.
        /// </summary>
        private void DataPortal_Fetch(Guid ID)
        {
            // The manager is obtained under the key "ConnString" and disposed at the end of the
            // block, so the ORM handle built on its connection is used only inside it.
            using (ConnectionManager<SqlConnection> cmgr = ConnectionManager<SqlConnection>.GetManager("ConnString"))
            {
                var db = OpenExpressApp.ORM.DbFactory.Instance.GetDb(cmgr.Connection);
                var q = db.Query();
                // Filters on the ID column. Only vc[0] is read afterwards, so the code relies on
                // at least one row matching.
                q.Constrain("ID").Equal(ID);
                var vc = db.Select<V_wkEmployeeYearVacation>(q);

                // LoadProperty stores values without marking the object dirty or running rules, so
                // a freshly fetched object starts clean.
                LoadProperty<Guid>(IDProperty, vc[0].ID);
                LoadProperty<string>(CNameProperty, vc[0].CName);
                LoadProperty<int>(YearNameProperty, vc[0].YearName);
                LoadProperty<DateTime>(JoinDateProperty, vc[0].JoinDate);
                LoadProperty<DateTime>(FrmDateProperty, vc[0].FrmDate);
                LoadProperty<DateTime>(ToDateProperty, vc[0].ToDate);
                LoadProperty<decimal>(TotalVacationLengthProperty, vc[0].TotalVacationLength);
                LoadProperty<decimal>(RemanentVacationLengthProperty, vc[0].RemanentVacationLength);
                LoadProperty<string>(EmployeeCodeProperty, vc[0].EmployeeCode);
                LoadProperty<string>(DeptNameProperty, vc[0].DeptName);
                LoadProperty<string>(PostNameProperty, vc[0].PostName);
                LoadProperty<Guid>(AddUserProperty, vc[0].AddUser);
                // The plain fields bypass LoadProperty and are assigned straight from the fetched
                // row.
                _EmployeeID = vc[0].EmployeeID;
                _PastVacationLength = vc[0].PastVacationLength;
                _DeptPath = vc[0].DeptPath;
                _LDeptName = vc[0].LDeptName;
                _DeptID = vc[0].DeptID;
                _IsClear = vc[0].IsClear;
                _EmployeeStatus = vc[0].EmployeeStatus;
                _EffectiveDate = vc[0].EffectiveDate;
            }
        }

        /// <summary>
        /// TransactionScope runs the delete inside a System.Transactions scope; the method itself
        /// only hands off to DataPortal_Delete with IDProperty.
        /// </summary>
        [Transactional(TransactionalTypes.TransactionScope)]
        protected override void DataPortal_DeleteSelf()
        {
            DataPortal_Delete(IDProperty);
        }
    }
}
