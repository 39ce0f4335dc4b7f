/*
 * Defines the wkVacation business object, one row of the wkVacation table, which describes a kind
 * of leave: its name, code, deduction rate, hour limits, day count, and the sex and age limits of
 * who may take it. Its properties are CSLA managed properties mapped to columns through the lite
 * ORM attributes. Static New, Get and Delete factories go through CSLA's DataPortal, which calls
 * the matching DataPortal_ methods. AddBusinessRules checks only the string columns, so every
 * numeric and date field is accepted as set. A fetch selects the row by ID into a separate
 * wkVacation and copies each column into this instance.
 */
using System;
using System.Linq;
using Csla;
using Csla.Data;
using Csla.Validation;
using BRARORIA.DBModule;
using OpenExpressApp.ORM;
using BRARORIA.Common;

namespace BRARORIA.EHR.Library
{
    /// <summary>
    /// 假期类型(wkVacation)业务实体类，实现了基于CSLA框架的实体基本操作
    /// </summary>
    [Serializable]
    [Table("wkVacation", "ID")]
    [lite.Table(Name = "wkVacation")]
    public class wkVacation : BaseEntity
    {

        #region 属性声明

        #region ID

        /// <summary>
        /// Each registration name must match its property name exactly, because the validation
        /// rules and CSLA's change tracking look properties up by these strings.
        /// </summary>
        private static PropertyInfo<Guid> IDProperty = RegisterProperty<Guid>(typeof(wkVacation), new PropertyInfo<Guid>("ID"));
        /// <summary>
        /// DataObjectField marks ID as key and identity for data-binding designers, lite.PK marks
        /// it for the ORM, and the class-level Table attribute names ID as the key column.
        /// </summary>
        [System.ComponentModel.DataObjectField(true, true)]
        [lite.PK, lite.Column]
        public Guid ID
        {
            get
            {
                return GetProperty<Guid>(IDProperty);
            }
            set
            {
                // SetProperty marks the object dirty and re-runs the rules for the property being
                // set, whereas the fetch path uses LoadProperty to skip both.
                SetProperty<Guid>(IDProperty, value);
            }
        }

        #endregion

        #region Name

        private static PropertyInfo<string> NameProperty = RegisterProperty<string>(typeof(wkVacation), new PropertyInfo<string>("Name"));
        /// <summary>
        /// 名称
        /// </summary>
        [lite.Column]
        public string Name
        {
            get
            {
                return GetProperty<string>(NameProperty);
            }
            set
            {
                SetProperty<string>(NameProperty, value);
            }
        }

        #endregion

        #region Code

        private static PropertyInfo<string> CodeProperty = RegisterProperty<string>(typeof(wkVacation), new PropertyInfo<string>("Code"));
        /// <summary>
        /// 编码
        /// </summary>
        [lite.Column]
        public string Code
        {
            get
            {
                return GetProperty<string>(CodeProperty);
            }
            set
            {
                SetProperty<string>(CodeProperty, value);
            }
        }

        #endregion

        #region DeductingMoneyRate

        /// <summary>
        /// DeductingMoneyRate is an int with no rule, so no range is enforced and any value,
        /// including negative ones, is accepted.
        /// </summary>
        private static PropertyInfo<int> DeductingMoneyRateProperty = RegisterProperty<int>(typeof(wkVacation), new PropertyInfo<int>("DeductingMoneyRate"));
        /// <summary>
        /// 扣款比率
        /// </summary>
        [lite.Column]
        public int DeductingMoneyRate
        {
            get
            {
                return GetProperty<int>(DeductingMoneyRateProperty);
            }
            set
            {
                SetProperty<int>(DeductingMoneyRateProperty, value);
            }
        }

        #endregion

        #region MaxValue

        /// <summary>
        /// No rule ties MaxValue to MinValue, so a type whose minimum is above its maximum still
        /// passes validation.
        /// </summary>
        private static PropertyInfo<int> MaxValueProperty = RegisterProperty<int>(typeof(wkVacation), new PropertyInfo<int>("MaxValue"));
        /// <summary>
        /// 最大小时数
        /// </summary>
        [lite.Column]
        public int MaxValue
        {
            get
            {
                return GetProperty<int>(MaxValueProperty);
            }
            set
            {
                SetProperty<int>(MaxValueProperty, value);
            }
        }

        #endregion

        #region MinValue

        private static PropertyInfo<int> MinValueProperty = RegisterProperty<int>(typeof(wkVacation), new PropertyInfo<int>("MinValue"));
        /// <summary>
        /// 最小小时数
        /// </summary>
        [lite.Column]
        public int MinValue
        {
            get
            {
                return GetProperty<int>(MinValueProperty);
            }
            set
            {
                SetProperty<int>(MinValueProperty, value);
            }
        }

        #endregion

        #region LeaveCount

        /// <summary>
        /// LeaveCount has no rule, and a new object starts at 0.
        /// </summary>
        private static PropertyInfo<int> LeaveCountProperty = RegisterProperty<int>(typeof(wkVacation), new PropertyInfo<int>("LeaveCount"));
        /// <summary>
        /// 休假天数
        /// </summary>
        [lite.Column]
        public int LeaveCount
        {
            get
            {
                return GetProperty<int>(LeaveCountProperty);
            }
            set
            {
                SetProperty<int>(LeaveCountProperty, value);
            }
        }

        #endregion

        #region LeaveSex

        /// <summary>
        /// LeaveSex is a required string of at most 10 characters, so an empty value leaves the
        /// object invalid.
        /// </summary>
        private static PropertyInfo<string> LeaveSexProperty = RegisterProperty<string>(typeof(wkVacation), new PropertyInfo<string>("LeaveSex"));
        /// <summary>
        /// 休假性别
        /// </summary>
        [lite.Column]
        public string LeaveSex
        {
            get
            {
                return GetProperty<string>(LeaveSexProperty);
            }
            set
            {
                SetProperty<string>(LeaveSexProperty, value);
            }
        }

        #endregion

        #region LeaveMaxAge

        /// <summary>
        /// LeaveMaxAge and LeaveMinAge are unchecked ints, so no rule compares them with each
        /// other.
        /// </summary>
        private static PropertyInfo<int> LeaveMaxAgeProperty = RegisterProperty<int>(typeof(wkVacation), new PropertyInfo<int>("LeaveMaxAge"));
        /// <summary>
        /// 最大年龄
        /// </summary>
        [lite.Column]
        public int LeaveMaxAge
        {
            get
            {
                return GetProperty<int>(LeaveMaxAgeProperty);
            }
            set
            {
                SetProperty<int>(LeaveMaxAgeProperty, value);
            }
        }

        #endregion

        #region LeaveMinAge

        private static PropertyInfo<int> LeaveMinAgeProperty = RegisterProperty<int>(typeof(wkVacation), new PropertyInfo<int>("LeaveMinAge"));
        /// <summary>
        /// 最小年龄
        /// </summary>
        [lite.Column]
        public int LeaveMinAge
        {
            get
            {
                return GetProperty<int>(LeaveMinAgeProperty);
            }
            set
            {
                SetProperty<int>(LeaveMinAgeProperty, value);
            }
        }

        #endregion

        #region Probationership

        /// <summary>
        /// Probationership must hold exactly one character: the rules require a value and cap it at
        /// 1, so "" and "YN" both fail.
        /// </summary>
        private static PropertyInfo<string> ProbationershipProperty = RegisterProperty<string>(typeof(wkVacation), new PropertyInfo<string>("Probationership"));
        /// <summary>
        /// 试用期享受
        /// </summary>
        [lite.Column]
        public string Probationership
        {
            get
            {
                return GetProperty<string>(ProbationershipProperty);
            }
            set
            {
                SetProperty<string>(ProbationershipProperty, value);
            }
        }

        #endregion

        #region IsIncludeCalendar

        /// <summary>
        /// IsIncludeCalendar follows the same one-character pattern, so a value such as "Y" passes,
        /// while an empty string or any two-character value breaks a rule.
        /// </summary>
        private static PropertyInfo<string> IsIncludeCalendarProperty = RegisterProperty<string>(typeof(wkVacation), new PropertyInfo<string>("IsIncludeCalendar"));
        /// <summary>
        /// 含日历天
        /// </summary>
        [lite.Column]
        public string IsIncludeCalendar
        {
            get
            {
                return GetProperty<string>(IsIncludeCalendarProperty);
            }
            set
            {
                SetProperty<string>(IsIncludeCalendarProperty, value);
            }
        }

        #endregion

        #region EditDate

        /// <summary>
        /// EditDate has no rule, and a new object keeps DateTime.MinValue unless the caller sets
        /// it.
        /// </summary>
        private static PropertyInfo<DateTime> EditDateProperty = RegisterProperty<DateTime>(typeof(wkVacation), new PropertyInfo<DateTime>("EditDate"));
        /// <summary>
        /// 修改日期
        /// </summary>
        [lite.Column]
        public DateTime EditDate
        {
            get
            {
                return GetProperty<DateTime>(EditDateProperty);
            }
            set
            {
                SetProperty<DateTime>(EditDateProperty, value);
            }
        }

        #endregion

        #region EditWho

        /// <summary>
        /// EditWho is required, so a newly created object stays invalid until a value of at most
        /// 100 characters is assigned.
        /// </summary>
        private static PropertyInfo<string> EditWhoProperty = RegisterProperty<string>(typeof(wkVacation), new PropertyInfo<string>("EditWho"));
        [lite.Column]
        public string EditWho
        {
            get
            {
                return GetProperty<string>(EditWhoProperty);
            }
            set
            {
                SetProperty<string>(EditWhoProperty, value);
            }
        }

        #endregion

        #region AddUser

        /// <summary>
        /// AddUser and AddTime have no rules, and DataPortal_Create leaves them at Guid.Empty and
        /// DateTime.MinValue.
        /// </summary>
        private static PropertyInfo<Guid> AddUserProperty = RegisterProperty<Guid>(typeof(wkVacation), new PropertyInfo<Guid>("AddUser"));
        [lite.Column]
        public Guid AddUser
        {
            get
            {
                return GetProperty<Guid>(AddUserProperty);
            }
            set
            {
                SetProperty<Guid>(AddUserProperty, value);
            }
        }

        #endregion

        #region AddTime

        private static PropertyInfo<DateTime> AddTimeProperty = RegisterProperty<DateTime>(typeof(wkVacation), new PropertyInfo<DateTime>("AddTime"));
        [lite.Column]
        public DateTime AddTime
        {
            get
            {
                return GetProperty<DateTime>(AddTimeProperty);
            }
            set
            {
                SetProperty<DateTime>(AddTimeProperty, value);
            }
        }

        #endregion

        #endregion

        #region 业务方法

        /// <summary>
        /// 添加业务规则
        /// </summary>
        protected override void AddBusinessRules()
        {
            // Rules attach to property-name strings. For example, Name = "" breaks StringRequired,
            // and a 51-character Name breaks the 50-character limit, while 50 characters passes.
            ValidationRules.AddRule(CommonRules.StringRequired, "Name");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("Name", 50));

            // Code has the same required, 50-character limit as Name. No rule checks uniqueness,
            // so two types can share a code.
            ValidationRules.AddRule(CommonRules.StringRequired, "Code");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("Code", 50));

            // LeaveSex allows up to 10 characters and does not restrict which values may be used.
            ValidationRules.AddRule(CommonRules.StringRequired, "LeaveSex");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("LeaveSex", 10));

            // Together, required plus a maximum of 1 leaves a single character as the only valid
            // length.
            ValidationRules.AddRule(CommonRules.StringRequired, "Probationership");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("Probationership", 1));

            ValidationRules.AddRule(CommonRules.StringRequired, "IsIncludeCalendar");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("IsIncludeCalendar", 1));

            // EditWho is the only audit column with a rule, so a save fails validation until the
            // editing user's text is supplied.
            ValidationRules.AddRule(CommonRules.StringRequired, "EditWho");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("EditWho", 100));

        }

        #endregion

        #region 工厂方法

        /// <summary>
        /// 创建一个新的对象
        /// </summary>
        public static wkVacation New()
        {
            // DataPortal_Create is RunLocal, so creation stays on the client and the new object
            // returns with its rules already evaluated.
            return DataPortal.Create<wkVacation>();
        }

        /// <summary>
        /// 根据主键获取对象
        /// </summary>
        public static wkVacation Get(Guid ID)
        {
            // The key is wrapped in a SingleLazyCriteria with a false flag, and the data portal
            // dispatches the fetch from that criteria.
            return DataPortal.Fetch<wkVacation>(new SingleLazyCriteria<wkVacation, Guid>(ID, false));
        }

        /// <summary>
        /// 删除对象
        /// </summary>
        public static void Delete(Guid ID)
        {
            // Deletes by key through the data portal, without loading the row first.
            DataPortal.Delete<wkVacation>(ID);
        }

        /// <summary>
        /// 初始化
        /// </summary>
        [RunLocal]
        protected override void DataPortal_Create()
        {
            // Checking all rules at creation makes a blank object report broken rules at once.
            // Name, Code, LeaveSex, Probationership, IsIncludeCalendar and EditWho are all empty,
            // so six required-string rules fail until they are filled in.
            ValidationRules.CheckRules();
        }

        /// <summary>
        /// 加载
        /// </summary>
        private void DataPortal_Fetch(Guid ID)
        {
            // CSLA's ConnectionManager shares one open connection for the named "ConnString"
            // setting within the current call and releases it when this block is disposed.
            using (ConnectionManager<System.Data.SqlClient.SqlConnection> conn = ConnectionManager<System.Data.SqlClient.SqlConnection>.GetManager("ConnString"))
            {
                lite.IDb db = DbFactory.Instance.GetDb(conn.Connection);
                lite.IQuery query = db.Query();
                // Filters the select on the ID column equal to the requested key.
                query.Constrain("ID").Equal(ID);
                // The ORM materializes a separate wkVacation instance. Only element 0 is read, so
                // any further rows with the same ID are ignored.
                wkVacation entity = db.Select<wkVacation>(query)[0];
                // The values are copied with LoadProperty so that the fetched object is neither
                // dirty nor re-validated; every mapped column gets one copy line here, and a newly
                // added property needs its own line.
                LoadProperty<Guid>(IDProperty, entity.ID);
                LoadProperty<string>(NameProperty, entity.Name);
                LoadProperty<string>(CodeProperty, entity.Code);
                LoadProperty<int>(DeductingMoneyRateProperty, entity.DeductingMoneyRate);
                LoadProperty<int>(MaxValueProperty, entity.MaxValue);
                LoadProperty<int>(MinValueProperty, entity.MinValue);
                LoadProperty<int>(LeaveCountProperty, entity.LeaveCount);
                LoadProperty<string>(LeaveSexProperty, entity.LeaveSex);
                LoadProperty<int>(LeaveMaxAgeProperty, entity.LeaveMaxAge);
                LoadProperty<int>(LeaveMinAgeProperty, entity.LeaveMinAge);
                LoadProperty<string>(ProbationershipProperty, entity.Probationership);
                LoadProperty<string>(IsIncludeCalendarProperty, entity.IsIncludeCalendar);
                LoadProperty<DateTime>(EditDateProperty, entity.EditDate);
                LoadProperty<string>(EditWhoProperty, entity.EditWho);
                LoadProperty<Guid>(AddUserProperty, entity.AddUser);
                LoadProperty<DateTime>(AddTimeProperty, entity.AddTime);
            }
        }

        /// <summary>
        /// 删除
        /// </summary>
        [Transactional(TransactionalTypes.TransactionScope)]
        protected override void DataPortal_DeleteSelf()
        {
            // CSLA calls DataPortal_DeleteSelf when an object marked for deletion is saved, and
            // the Transactional attribute runs the delete inside a TransactionScope.
            DataPortal_Delete(IDProperty);
        }

        #endregion

    }
}
