/*
 * Holds one row of the V_wkWorkResultSal table as a CSLA business object: employee, department and
 * post identity, a work date, a statistics date and a set of int and decimal time totals. Each
 * column is backed by a static PropertyInfo registered with the CSLA field manager and read or
 * written through GetProperty/SetProperty. AddBusinessRules requires five descriptive strings and
 * caps their lengths. New and DataPortal_Create build an empty object and run the rules at once.
 * DataPortal_Fetch loads one row through the lite query API and copies it in with LoadProperty.
 * Get and Delete pass an ID to the CSLA DataPortal.
 */
using System;
using System.Reflection;
using Csla;
using Csla.Data;
using Csla.Core;
using Csla.Security;
using Csla.Serialization;
using Csla.Validation;
using System.Data;
using System.ComponentModel;
using lite;
using OpenExpressApp.ORM;
using BRARORIA.DBModule;

namespace BRARORIA.EHR.Library
{
    /// <summary>
    /// Serializable lets the DataPortal move the object across process boundaries; both Table
    /// attributes name the same table, and the DBModule one also names ID as the key column.
    /// </summary>
    [Serializable]
    [lite.Table(Name = "V_wkWorkResultSal")]
    [BRARORIA.DBModule.Table("V_wkWorkResultSal", "ID")]
    public class V_wkWorkResultSal : BaseEntity
    {
        #region 字段定义和属性定义

        /// <summary>
        /// Static registration runs once per type; the name "ID" must match the property name
        /// because CSLA uses it for change notification and rule lookup.
        /// </summary>
        private static PropertyInfo<Guid> IDProperty = RegisterProperty<Guid>(typeof(V_wkWorkResultSal), new PropertyInfo<Guid>("ID"));
        /// <summary>
        /// The first two DataObjectField arguments flag ID as primary key and identity for
        /// data-binding tools, while Column and PK map it for the lite ORM.
        /// </summary>
        [System.ComponentModel.DataObjectField(true, true)]
        [Column]
        [PK]
        public Guid ID
        {
            get
            {
                // GetProperty reads from the field manager, so an unset Guid comes back as
                // Guid.Empty; nothing in New assigns an ID.
                return GetProperty<Guid>(IDProperty);
            }
            set
            {
                // SetProperty, unlike LoadProperty, marks the object dirty, raises PropertyChanged
                // and rechecks rules tied to this property.
                SetProperty<Guid>(IDProperty, value);
            }
        }

        /// <summary>
        /// A Guid column with no validation rule, so an unset value stays Guid.Empty and still
        /// passes the rules.
        /// </summary>
        private static PropertyInfo<Guid> EmployeeIDProperty = RegisterProperty<Guid>(typeof(V_wkWorkResultSal), new PropertyInfo<Guid>("EmployeeID"));
        [Column]
        public Guid EmployeeID
        {
            get
            {
                return GetProperty<Guid>(EmployeeIDProperty);
            }
            set
            {
                SetProperty<Guid>(EmployeeIDProperty, value);
            }
        }
        /// <summary>
        /// The string "EmpName" passed to the rules in AddBusinessRules must match this registered
        /// name, or the rules would check nothing.
        /// </summary>
        private static PropertyInfo<string> EmpNameProperty = RegisterProperty<string>(typeof(V_wkWorkResultSal), new PropertyInfo<string>("EmpName"));
        [Column]
        public string EmpName
        {
            get
            {
                return GetProperty<string>(EmpNameProperty);
            }
            set
            {
                SetProperty<string>(EmpNameProperty, value);
            }
        }
        /// <summary>
        /// Required and capped at 20 characters, the same as EmpName.
        /// </summary>
        private static PropertyInfo<string> EmployeeCodeProperty = RegisterProperty<string>(typeof(V_wkWorkResultSal), new PropertyInfo<string>("EmployeeCode"));
        [Column]
        public string EmployeeCode
        {
            get
            {
                return GetProperty<string>(EmployeeCodeProperty);
            }
            set
            {
                SetProperty<string>(EmployeeCodeProperty, value);
            }
        }

        /// <summary>
        /// Only DeptPath and DeptName carry rules; this Guid is stored and loaded without any
        /// check.
        /// </summary>
        private static PropertyInfo<Guid> DeptIDProperty = RegisterProperty<Guid>(typeof(V_wkWorkResultSal), new PropertyInfo<Guid>("DeptID"));
        [Column]
        public Guid DeptID
        {
            get
            {
                return GetProperty<Guid>(DeptIDProperty);
            }
            set
            {
                SetProperty<Guid>(DeptIDProperty, value);
            }
        }
        /// <summary>
        /// Required and capped at 50 characters; the class stores the value as given and never
        /// parses or checks its format.
        /// </summary>
        private static PropertyInfo<string> DeptPathProperty = RegisterProperty<string>(typeof(V_wkWorkResultSal), new PropertyInfo<string>("DeptPath"));
        [Column]
        public string DeptPath
        {
            get
            {
                return GetProperty<string>(DeptPathProperty);
            }
            set
            {
                SetProperty<string>(DeptPathProperty, value);
            }
        }
        private static PropertyInfo<string> DeptNameProperty = RegisterProperty<string>(typeof(V_wkWorkResultSal), new PropertyInfo<string>("DeptName"));
        [Column]
        public string DeptName
        {
            get
            {
                return GetProperty<string>(DeptNameProperty);
            }
            set
            {
                SetProperty<string>(DeptNameProperty, value);
            }
        }

        /// <summary>
        /// Like DeptID, a Guid with no rule; PostName, not this value, is the required post field.
        /// </summary>
        private static PropertyInfo<Guid> PostIDProperty = RegisterProperty<Guid>(typeof(V_wkWorkResultSal), new PropertyInfo<Guid>("PostID"));
        [Column]
        public Guid PostID
        {
            get
            {
                return GetProperty<Guid>(PostIDProperty);
            }
            set
            {
                SetProperty<Guid>(PostIDProperty, value);
            }
        }
        private static PropertyInfo<string> PostNameProperty = RegisterProperty<string>(typeof(V_wkWorkResultSal), new PropertyInfo<string>("PostName"));
        [Column]
        public string PostName
        {
            get
            {
                return GetProperty<string>(PostNameProperty);
            }
            set
            {
                SetProperty<string>(PostNameProperty, value);
            }
        }

        /// <summary>
        /// A non-nullable DateTime, so an unset value reads as DateTime.MinValue; no rule checks
        /// it.
        /// </summary>
        private static PropertyInfo<DateTime> WorkDateProperty = RegisterProperty<DateTime>(typeof(V_wkWorkResultSal), new PropertyInfo<DateTime>("WorkDate"));
        [Column]
        public DateTime WorkDate
        {
            get
            {
                return GetProperty<DateTime>(WorkDateProperty);
            }
            set
            {
                SetProperty<DateTime>(WorkDateProperty, value);
            }
        }

        /// <summary>
        /// LateTime and AdvancedTime are int, unlike the decimal time fields below, so only whole
        /// values fit here.
        /// </summary>
        private static PropertyInfo<int> LateTimeProperty = RegisterProperty<int>(typeof(V_wkWorkResultSal), new PropertyInfo<int>("LateTime"));
        [Column]
        public int LateTime
        {
            get
            {
                return GetProperty<int>(LateTimeProperty);
            }
            set
            {
                SetProperty<int>(LateTimeProperty, value);
            }
        }

        private static PropertyInfo<int> AdvancedTimeProperty = RegisterProperty<int>(typeof(V_wkWorkResultSal), new PropertyInfo<int>("AdvancedTime"));
        [Column]
        public int AdvancedTime
        {
            get
            {
                return GetProperty<int>(AdvancedTimeProperty);
            }
            set
            {
                SetProperty<int>(AdvancedTimeProperty, value);
            }
        }

        /// <summary>
        /// From here on the time fields are decimal and can hold fractional amounts; the class
        /// applies no range or sign rule to any of them.
        /// </summary>
        private static PropertyInfo<decimal> LeaveTimeProperty = RegisterProperty<decimal>(typeof(V_wkWorkResultSal), new PropertyInfo<decimal>("LeaveTime"));
        [Column]
        public decimal LeaveTime
        {
            get
            {
                return GetProperty<decimal>(LeaveTimeProperty);
            }
            set
            {
                SetProperty<decimal>(LeaveTimeProperty, value);
            }
        }

        private static PropertyInfo<decimal> TripTimeProperty = RegisterProperty<decimal>(typeof(V_wkWorkResultSal), new PropertyInfo<decimal>("TripTime"));
        [Column]
        public decimal TripTime
        {
            get
            {
                return GetProperty<decimal>(TripTimeProperty);
            }
            set
            {
                SetProperty<decimal>(TripTimeProperty, value);
            }
        }

        private static PropertyInfo<decimal> WorkDayOverTimeProperty = RegisterProperty<decimal>(typeof(V_wkWorkResultSal), new PropertyInfo<decimal>("WorkDayOverTime"));
        [Column]
        public decimal WorkDayOverTime
        {
            get
            {
                return GetProperty<decimal>(WorkDayOverTimeProperty);
            }
            set
            {
                SetProperty<decimal>(WorkDayOverTimeProperty, value);
            }
        }

        private static PropertyInfo<decimal> WeekendOverTimeProperty = RegisterProperty<decimal>(typeof(V_wkWorkResultSal), new PropertyInfo<decimal>("WeekendOverTime"));
        [Column]
        public decimal WeekendOverTime
        {
            get
            {
                return GetProperty<decimal>(WeekendOverTimeProperty);
            }
            set
            {
                SetProperty<decimal>(WeekendOverTimeProperty, value);
            }
        }

        private static PropertyInfo<decimal> HolidayOverTimeProperty = RegisterProperty<decimal>(typeof(V_wkWorkResultSal), new PropertyInfo<decimal>("HolidayOverTime"));
        [Column]
        public decimal HolidayOverTime
        {
            get
            {
                return GetProperty<decimal>(HolidayOverTimeProperty);
            }
            set
            {
                SetProperty<decimal>(HolidayOverTimeProperty, value);
            }
        }

        /// <summary>
        /// This and the other decimal time fields down to FaDingJiaTime are plain pass-through
        /// columns: each has a Column attribute, a field manager entry and one LoadProperty line in
        /// DataPortal_Fetch.
        /// </summary>
        private static PropertyInfo<decimal> TiaoxiuTimeProperty = RegisterProperty<decimal>(typeof(V_wkWorkResultSal), new PropertyInfo<decimal>("TiaoxiuTime"));
        [Column]
        public decimal TiaoxiuTime
        {
            get
            {
                return GetProperty<decimal>(TiaoxiuTimeProperty);
            }
            set
            {
                SetProperty<decimal>(TiaoxiuTimeProperty, value);
            }
        }

        private static PropertyInfo<decimal> BinJiaTimeProperty = RegisterProperty<decimal>(typeof(V_wkWorkResultSal), new PropertyInfo<decimal>("BinJiaTime"));
        [Column]
        public decimal BinJiaTime
        {
            get
            {
                return GetProperty<decimal>(BinJiaTimeProperty);
            }
            set
            {
                SetProperty<decimal>(BinJiaTimeProperty, value);
            }
        }

        private static PropertyInfo<decimal> ShiJiaTimeProperty = RegisterProperty<decimal>(typeof(V_wkWorkResultSal), new PropertyInfo<decimal>("ShiJiaTime"));
        [Column]
        public decimal ShiJiaTime
        {
            get
            {
                return GetProperty<decimal>(ShiJiaTimeProperty);
            }
            set
            {
                SetProperty<decimal>(ShiJiaTimeProperty, value);
            }
        }

        private static PropertyInfo<decimal> NianJiaTimeProperty = RegisterProperty<decimal>(typeof(V_wkWorkResultSal), new PropertyInfo<decimal>("NianJiaTime"));
        [Column]
        public decimal NianJiaTime
        {
            get
            {
                return GetProperty<decimal>(NianJiaTimeProperty);
            }
            set
            {
                SetProperty<decimal>(NianJiaTimeProperty, value);
            }
        }

        private static PropertyInfo<decimal> HunJiaTimeProperty = RegisterProperty<decimal>(typeof(V_wkWorkResultSal), new PropertyInfo<decimal>("HunJiaTime"));
        [Column]
        public decimal HunJiaTime
        {
            get
            {
                return GetProperty<decimal>(HunJiaTimeProperty);
            }
            set
            {
                SetProperty<decimal>(HunJiaTimeProperty, value);
            }
        }

        private static PropertyInfo<decimal> SangJiaTimeProperty = RegisterProperty<decimal>(typeof(V_wkWorkResultSal), new PropertyInfo<decimal>("SangJiaTime"));
        [Column]
        public decimal SangJiaTime
        {
            get
            {
                return GetProperty<decimal>(SangJiaTimeProperty);
            }
            set
            {
                SetProperty<decimal>(SangJiaTimeProperty, value);
            }
        }

        private static PropertyInfo<decimal> ChanJiaTimeProperty = RegisterProperty<decimal>(typeof(V_wkWorkResultSal), new PropertyInfo<decimal>("ChanJiaTime"));
        [Column]
        public decimal ChanJiaTime
        {
            get
            {
                return GetProperty<decimal>(ChanJiaTimeProperty);
            }
            set
            {
                SetProperty<decimal>(ChanJiaTimeProperty, value);
            }
        }

        private static PropertyInfo<decimal> ChanJianJiaTimeProperty = RegisterProperty<decimal>(typeof(V_wkWorkResultSal), new PropertyInfo<decimal>("ChanJianJiaTime"));
        [Column]
        public decimal ChanJianJiaTime
        {
            get
            {
                return GetProperty<decimal>(ChanJianJiaTimeProperty);
            }
            set
            {
                SetProperty<decimal>(ChanJianJiaTimeProperty, value);
            }
        }

        private static PropertyInfo<decimal> PeiChanJiaTimeProperty = RegisterProperty<decimal>(typeof(V_wkWorkResultSal), new PropertyInfo<decimal>("PeiChanJiaTime"));
        [Column]
        public decimal PeiChanJiaTime
        {
            get
            {
                return GetProperty<decimal>(PeiChanJiaTimeProperty);
            }
            set
            {
                SetProperty<decimal>(PeiChanJiaTimeProperty, value);
            }
        }

        private static PropertyInfo<decimal> GongshanJiaTimeProperty = RegisterProperty<decimal>(typeof(V_wkWorkResultSal), new PropertyInfo<decimal>("GongshanJiaTime"));
        [Column]
        public decimal GongshanJiaTime
        {
            get
            {
                return GetProperty<decimal>(GongshanJiaTimeProperty);
            }
            set
            {
                SetProperty<decimal>(GongshanJiaTimeProperty, value);
            }
        }

        private static PropertyInfo<decimal> FaDingJiaTimeProperty = RegisterProperty<decimal>(typeof(V_wkWorkResultSal), new PropertyInfo<decimal>("FaDingJiaTime"));
        [Column]
        public decimal FaDingJiaTime
        {
            get
            {
                return GetProperty<decimal>(FaDingJiaTimeProperty);
            }
            set
            {
                SetProperty<decimal>(FaDingJiaTimeProperty, value);
            }
        }

        private static PropertyInfo<decimal> OutwardTimeProperty = RegisterProperty<decimal>(typeof(V_wkWorkResultSal), new PropertyInfo<decimal>("OutwardTime"));
        [Column]
        public decimal OutwardTime
        {
            get
            {
                return GetProperty<decimal>(OutwardTimeProperty);
            }
            set
            {
                SetProperty<decimal>(OutwardTimeProperty, value);
            }
        }

        private static PropertyInfo<decimal> AbsenceTimeProperty = RegisterProperty<decimal>(typeof(V_wkWorkResultSal), new PropertyInfo<decimal>("AbsenceTime"));
        [Column]
        public decimal AbsenceTime
        {
            get
            {
                return GetProperty<decimal>(AbsenceTimeProperty);
            }
            set
            {
                SetProperty<decimal>(AbsenceTimeProperty, value);
            }
        }

        /// <summary>
        /// Nothing in this class computes CalcAbsenceTime from AbsenceTime or any other field; it
        /// is stored and loaded as its own column.
        /// </summary>
        private static PropertyInfo<decimal> CalcAbsenceTimeProperty = RegisterProperty<decimal>(typeof(V_wkWorkResultSal), new PropertyInfo<decimal>("CalcAbsenceTime"));
        [Column]
        public decimal CalcAbsenceTime
        {
            get
            {
                return GetProperty<decimal>(CalcAbsenceTimeProperty);
            }
            set
            {
                SetProperty<decimal>(CalcAbsenceTimeProperty, value);
            }
        }

        /// <summary>
        /// Likewise, no total is added up here; TotalAbsenceTime is taken as stored, so changing
        /// one of the parts on an object does not update it.
        /// </summary>
        private static PropertyInfo<decimal> TotalAbsenceTimeProperty = RegisterProperty<decimal>(typeof(V_wkWorkResultSal), new PropertyInfo<decimal>("TotalAbsenceTime"));
        [Column]
        public decimal TotalAbsenceTime
        {
            get
            {
                return GetProperty<decimal>(TotalAbsenceTimeProperty);
            }
            set
            {
                SetProperty<decimal>(TotalAbsenceTimeProperty, value);
            }
        }
        /// <summary>
        /// A second non-nullable DateTime alongside WorkDate; the fetch loads it last, and no rule
        /// checks it.
        /// </summary>
        private static PropertyInfo<DateTime> StatDateProperty = RegisterProperty<DateTime>(typeof(V_wkWorkResultSal), new PropertyInfo<DateTime>("StatDate"));
        [Column]
        public DateTime StatDate
        {
            get
            {
                return GetProperty<DateTime>(StatDateProperty);
            }
            set
            {
                SetProperty<DateTime>(StatDateProperty, value);
            }
        }
        #endregion

        #region 业务规则
        /// <summary>
        /// CSLA calls this once per type to register rules; each named property gets a required
        /// check, which fails on null or empty, and a maximum-length check.
        /// </summary>
        protected override void AddBusinessRules()
        {
            //基本信息
            ValidationRules.AddRule(CommonRules.StringRequired, "EmpName");
            // A 21-character EmpName breaks this rule, so IsValid turns false and CSLA refuses to
            // save the object until the value is shortened.
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("EmpName", 20));

            ValidationRules.AddRule(CommonRules.StringRequired, "EmployeeCode");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("EmployeeCode", 20));

            // DeptPath, DeptName and PostName share a 50-character limit, against 20 for the two
            // employee strings above.
            ValidationRules.AddRule(CommonRules.StringRequired, "DeptPath");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("DeptPath", 50));

            ValidationRules.AddRule(CommonRules.StringRequired, "DeptName");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("DeptName", 50));

            ValidationRules.AddRule(CommonRules.StringRequired, "PostName");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("PostName", 50));

        }
        #endregion

        #region 工厂方法
        /// <summary>
        /// 创建对象
        /// </summary>
        public V_wkWorkResultSal() { }
        /// <summary>
        /// 创建对象
        /// </summary>
        public static V_wkWorkResultSal New()
        {
            // DataPortal.Create runs DataPortal_Create locally because of RunLocal, so no server
            // trip or database read occurs for a new object.
            return DataPortal.Create<V_wkWorkResultSal>();
        }
        public static V_wkWorkResultSal Get(Guid ID)
        {
            // The ID is wrapped in a SingleLazyCriteria before it goes to DataPortal.Fetch.
            return DataPortal.Fetch<V_wkWorkResultSal>(new SingleLazyCriteria<V_wkWorkResultSal, Guid>(ID, false));
        }
        public static void Delete(Guid ID)
        {
            // Static delete by ID, handed to DataPortal.Delete without fetching the object first.
            DataPortal.Delete<V_wkWorkResultSal>(ID);
        }
        #endregion

        #region 数据访问
        /// <summary>
        /// 创建时调用
        /// </summary>
        [RunLocal]
        protected override void DataPortal_Create()
        {
            // Running the rules right away means a new object starts with broken required-string
            // rules, so it reports invalid until all five strings are filled.
            ValidationRules.CheckRules();
        }
        private void DataPortal_Fetch(Guid ID)
        {
            // ConnectionManager opens the connection named "ConnString", or reuses one already
            // open under that name, and disposes it when the using block ends.
            using (var ctx = ConnectionManager<System.Data.SqlClient.SqlConnection>.GetManager("ConnString"))
            {
                // DbFactory wraps the managed connection, so the query runs on that same
                // connection.
                var db = DbFactory.Instance.GetDb(ctx.Connection);
                var query = db.Query();
                // ID is the primary key, so this constraint matches at most one row.
                query.Constrain("ID").Equal(ID);
                // The ORM fills a separate V_wkWorkResultSal instance; if no row matches, indexing
                // the empty result throws instead of leaving a blank object.
                V_wkWorkResultSal v_wkWorkResultSal = db.Select<V_wkWorkResultSal>(query)[0];
                // LoadProperty copies each value without marking the object dirty or running
                // rules, so a fetched object starts clean; one line per column, in declaration
                // order.
                LoadProperty<Guid>(IDProperty, v_wkWorkResultSal.ID);
                LoadProperty<Guid>(EmployeeIDProperty, v_wkWorkResultSal.EmployeeID);
                LoadProperty<string>(EmpNameProperty, v_wkWorkResultSal.EmpName);
                LoadProperty<string>(EmployeeCodeProperty, v_wkWorkResultSal.EmployeeCode);
                LoadProperty<Guid>(DeptIDProperty, v_wkWorkResultSal.DeptID);
                LoadProperty<string>(DeptPathProperty, v_wkWorkResultSal.DeptPath);
                LoadProperty<string>(DeptNameProperty, v_wkWorkResultSal.DeptName);
                LoadProperty<Guid>(PostIDProperty, v_wkWorkResultSal.PostID);
                LoadProperty<string>(PostNameProperty, v_wkWorkResultSal.PostName);
                LoadProperty<DateTime>(WorkDateProperty, v_wkWorkResultSal.WorkDate);
                // The int casts here match the int registrations of LateTime and AdvancedTime;
                // changing either field's type means changing its PropertyInfo, property and this
                // line together.
                LoadProperty<int>(LateTimeProperty, v_wkWorkResultSal.LateTime);
                LoadProperty<int>(AdvancedTimeProperty, v_wkWorkResultSal.AdvancedTime);
                LoadProperty<decimal>(LeaveTimeProperty, v_wkWorkResultSal.LeaveTime);
                LoadProperty<decimal>(TripTimeProperty, v_wkWorkResultSal.TripTime);
                LoadProperty<decimal>(WorkDayOverTimeProperty, v_wkWorkResultSal.WorkDayOverTime);
                LoadProperty<decimal>(WeekendOverTimeProperty, v_wkWorkResultSal.WeekendOverTime);
                LoadProperty<decimal>(HolidayOverTimeProperty, v_wkWorkResultSal.HolidayOverTime);
                LoadProperty<decimal>(TiaoxiuTimeProperty, v_wkWorkResultSal.TiaoxiuTime);
                LoadProperty<decimal>(BinJiaTimeProperty, v_wkWorkResultSal.BinJiaTime);
                LoadProperty<decimal>(ShiJiaTimeProperty, v_wkWorkResultSal.ShiJiaTime);
                LoadProperty<decimal>(NianJiaTimeProperty, v_wkWorkResultSal.NianJiaTime);
                LoadProperty<decimal>(HunJiaTimeProperty, v_wkWorkResultSal.HunJiaTime);
                LoadProperty<decimal>(SangJiaTimeProperty, v_wkWorkResultSal.SangJiaTime);
                LoadProperty<decimal>(ChanJiaTimeProperty, v_wkWorkResultSal.ChanJiaTime);
                LoadProperty<decimal>(ChanJianJiaTimeProperty, v_wkWorkResultSal.ChanJianJiaTime);
                LoadProperty<decimal>(PeiChanJiaTimeProperty, v_wkWorkResultSal.PeiChanJiaTime);
                LoadProperty<decimal>(GongshanJiaTimeProperty, v_wkWorkResultSal.GongshanJiaTime);
                LoadProperty<decimal>(FaDingJiaTimeProperty, v_wkWorkResultSal.FaDingJiaTime);
                LoadProperty<decimal>(OutwardTimeProperty, v_wkWorkResultSal.OutwardTime);
                LoadProperty<decimal>(AbsenceTimeProperty, v_wkWorkResultSal.AbsenceTime);
                LoadProperty<decimal>(CalcAbsenceTimeProperty, v_wkWorkResultSal.CalcAbsenceTime);
                LoadProperty<decimal>(TotalAbsenceTimeProperty, v_wkWorkResultSal.TotalAbsenceTime);
                // StatDate is the last of the columns copied; a column added to the class but left
                // out of this list stays at its default after a fetch.
                LoadProperty<DateTime>(StatDateProperty, v_wkWorkResultSal.StatDate);
            }
        }
        /// <summary>
        /// 删除时调用
        /// </summary>
        [Transactional(TransactionalTypes.TransactionScope)]
        protected override void DataPortal_DeleteSelf()
        {
            // The Transactional attribute runs this delete inside a TransactionScope, so the work
            // commits or rolls back as one unit.
            DataPortal_Delete(IDProperty);
        }
        #endregion
    }
}
