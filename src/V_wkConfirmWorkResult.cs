/*
 * Defines a CSLA business object holding one employee's confirmed attendance for a month: identity
 * and department fields, thirty-one per-day text slots, planned and actual day totals, two hour
 * totals and a remark. The lite and DBModule Table attributes map it to V_wkConfirmWorkResult with
 * ID as the key. Most values live in CSLA's managed field storage through registered PropertyInfo
 * fields, while the two hour totals sit in ordinary private fields. The static New, Get and Delete
 * factories go through the CSLA DataPortal, which calls DataPortal_Create, DataPortal_Fetch or the
 * delete path. The rules from AddBusinessRules run in full on creation, and one property at a time
 * as setters change values.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using Csla;
using Csla.Data;
using BRARORIA.DBModule;
using BRARORIA.Common;
using lite;
using System.ComponentModel;
using OpenExpressApp.ORM;
using OpenExpressApp.MetaModel;

namespace BRARORIA.EHR.Library
{

		/// <summary>
    /// V_wkConfirmWorkResult 业务类（请在此类中添加业务逻辑，包括验证，计算属性，授权等）
		/// </summary>
		[Serializable]
    [lite.Table(Name = "V_wkConfirmWorkResult")]
    [BRARORIA.DBModule.Table("V_wkConfirmWorkResult", "ID")]
    public class V_wkConfirmWorkResult : BaseEntity
		{
        #region 属性定义

        /// <summary>
        /// Registered under the name "ID", which must match the property name because CSLA finds
        /// managed fields by that string; the same pattern holds for every PropertyInfo field
        /// below. Each PropertyInfo is static, so one instance describes the field for every
        /// object, while the value itself is stored per object.
        /// </summary>
        private static PropertyInfo<Guid> IDProperty = RegisterProperty<Guid>(typeof(V_wkConfirmWorkResult), new PropertyInfo<Guid>("ID"));
        /// <summary>
        /// 获取或设置 ID
        /// </summary>
        [ColumnAttribute, PKAttribute]
        [System.ComponentModel.DataObjectField(true, true)]
        public Guid ID
        {
            // GetProperty reads the value from CSLA's managed field storage rather than from a
            // field declared in this class.
            get { return GetProperty<Guid>(IDProperty); }
            // Unlike the LoadProperty calls in DataPortal_Fetch, SetProperty marks the object
            // dirty, raises PropertyChanged and reruns the rules for this property. ID has no
            // rule, so any Guid, including Guid.Empty, is accepted.
            set { SetProperty<Guid>(IDProperty, value); }
        }

        /// <summary>
        /// YearMonth is free text: the rules only require it to be non-empty and at most 50
        /// characters, so no year-month format is checked anywhere in this class.
        /// </summary>
        private static PropertyInfo<string> YearMonthProperty = RegisterProperty<string>(typeof(V_wkConfirmWorkResult), new PropertyInfo<string>("YearMonth"));
        /// <summary>
        /// 获取或设置 日期(年-月)(90034)
        /// </summary>
        [ColumnAttribute]
        public string YearMonth
        {
            get { return GetProperty<string>(YearMonthProperty); }
            // Setting YearMonth reruns only its own two rules; the day slots are not rechecked
            // against the new month.
            set { SetProperty<string>(YearMonthProperty, value); }
        }

        /// <summary>
        /// The employee, department and adding-user identifiers are Guids with no validation rule,
        /// so a default Guid.Empty passes validation unchanged.
        /// </summary>
        private static PropertyInfo<Guid> EmployeeIDProperty = RegisterProperty<Guid>(typeof(V_wkConfirmWorkResult), new PropertyInfo<Guid>("EmployeeID"));
        /// <summary>
        /// 获取或设置 员工ID
        /// </summary>
        [ColumnAttribute]
        public Guid EmployeeID
        {
            get { return GetProperty<Guid>(EmployeeIDProperty); }
            set { SetProperty<Guid>(EmployeeIDProperty, value); }
        }

        /// <summary>
        /// CName is required and capped at 20 characters, a tighter limit than the 50 used for most
        /// other strings here.
        /// </summary>
        private static PropertyInfo<string> CNameProperty = RegisterProperty<string>(typeof(V_wkConfirmWorkResult), new PropertyInfo<string>("CName"));
        /// <summary>
        /// 获取或设置 姓名(90050)
        /// </summary>
        [ColumnAttribute]
        public string CName
        {
            get { return GetProperty<string>(CNameProperty); }
            set { SetProperty<string>(CNameProperty, value); }
        }

        /// <summary>
        /// EmployeeCode has the same required, 20-character rule as CName.
        /// </summary>
        private static PropertyInfo<string> EmployeeCodeProperty = RegisterProperty<string>(typeof(V_wkConfirmWorkResult), new PropertyInfo<string>("EmployeeCode"));
        /// <summary>
        /// 获取或设置 业务号
        /// </summary>
        [ColumnAttribute]
        public string EmployeeCode
        {
            get { return GetProperty<string>(EmployeeCodeProperty); }
            set { SetProperty<string>(EmployeeCodeProperty, value); }
        }

        /// <summary>
        /// DeptID is stored alongside DeptPath; nothing in this class checks that the two refer to
        /// the same department.
        /// </summary>
        private static PropertyInfo<Guid> DeptIDProperty = RegisterProperty<Guid>(typeof(V_wkConfirmWorkResult), new PropertyInfo<Guid>("DeptID"));
        /// <summary>
        /// 获取或设置 部门ID
        /// </summary>
        [ColumnAttribute]
        public Guid DeptID
        {
            get { return GetProperty<Guid>(DeptIDProperty); }
            set { SetProperty<Guid>(DeptIDProperty, value); }
        }

        /// <summary>
        /// PostName is required and limited to 50 characters.
        /// </summary>
        private static PropertyInfo<string> PostNameProperty = RegisterProperty<string>(typeof(V_wkConfirmWorkResult), new PropertyInfo<string>("PostName"));
        /// <summary>
        /// 获取或设置 岗位名称
        /// </summary>
        [ColumnAttribute]
        public string PostName
        {
            get { return GetProperty<string>(PostNameProperty); }
            set { SetProperty<string>(PostNameProperty, value); }
        }

        /// <summary>
        /// DeptPath is required and limited to 50 characters, so a longer path text breaks the
        /// length rule.
        /// </summary>
        private static PropertyInfo<string> DeptPathProperty = RegisterProperty<string>(typeof(V_wkConfirmWorkResult), new PropertyInfo<string>("DeptPath"));
        /// <summary>
        /// 获取或设置 部门路径(90035)
        /// </summary>
        [ColumnAttribute]
        public string DeptPath
        {
            get { return GetProperty<string>(DeptPathProperty); }
            set { SetProperty<string>(DeptPathProperty, value); }
        }

        /// <summary>
        /// AddUser is loaded from the row like the other columns but is not assigned by any other
        /// code in this class.
        /// </summary>
        private static PropertyInfo<Guid> AddUserProperty = RegisterProperty<Guid>(typeof(V_wkConfirmWorkResult), new PropertyInfo<Guid>("AddUser"));
        /// <summary>
        /// 获取或设置 AddUser
        /// </summary>
        [ColumnAttribute]
        public Guid AddUser
        {
            get { return GetProperty<Guid>(AddUserProperty); }
            set { SetProperty<Guid>(AddUserProperty, value); }
        }

        /// <summary>
        /// Dat1 through Dat31 are one slot per day of the month, numbered by day, and each holds
        /// text rather than a number. Each slot carries its own required rule and 50-character rule
        /// in AddBusinessRules.
        /// </summary>
        private static PropertyInfo<string> Dat1Property = RegisterProperty<string>(typeof(V_wkConfirmWorkResult), new PropertyInfo<string>("Dat1"));
        /// <summary>
        /// 获取或设置 1号日期实际出勤天数 (90248)
        /// </summary>
        [ColumnAttribute]
        public string Dat1
        {
            get { return GetProperty<string>(Dat1Property); }
            // Like every Dat setter, assigning here reruns only this slot's rules; the other
            // thirty slots keep whatever broken-rule state they already had.
            set { SetProperty<string>(Dat1Property, value); }
        }

        private static PropertyInfo<string> Dat2Property = RegisterProperty<string>(typeof(V_wkConfirmWorkResult), new PropertyInfo<string>("Dat2"));
        /// <summary>
        /// 获取或设置 2号日期实际出勤天数 (90249)
        /// </summary>
        [ColumnAttribute]
        public string Dat2
        {
            get { return GetProperty<string>(Dat2Property); }
            set { SetProperty<string>(Dat2Property, value); }
        }

        private static PropertyInfo<string> Dat3Property = RegisterProperty<string>(typeof(V_wkConfirmWorkResult), new PropertyInfo<string>("Dat3"));
        /// <summary>
        /// 获取或设置 3号日期实际出勤天数 (90250)
        /// </summary>
        [ColumnAttribute]
        public string Dat3
        {
            get { return GetProperty<string>(Dat3Property); }
            set { SetProperty<string>(Dat3Property, value); }
        }

        private static PropertyInfo<string> Dat4Property = RegisterProperty<string>(typeof(V_wkConfirmWorkResult), new PropertyInfo<string>("Dat4"));
        /// <summary>
        /// 获取或设置 4号日期实际出勤天数 (90251)
        /// </summary>
        [ColumnAttribute]
        public string Dat4
        {
            get { return GetProperty<string>(Dat4Property); }
            set { SetProperty<string>(Dat4Property, value); }
        }

        private static PropertyInfo<string> Dat5Property = RegisterProperty<string>(typeof(V_wkConfirmWorkResult), new PropertyInfo<string>("Dat5"));
        /// <summary>
        /// 获取或设置 5号日期实际出勤天数 (90252)
        /// </summary>
        [ColumnAttribute]
        public string Dat5
        {
            get { return GetProperty<string>(Dat5Property); }
            set { SetProperty<string>(Dat5Property, value); }
        }

        private static PropertyInfo<string> Dat6Property = RegisterProperty<string>(typeof(V_wkConfirmWorkResult), new PropertyInfo<string>("Dat6"));
        /// <summary>
        /// 获取或设置 6号日期实际出勤天数 (90253)
        /// </summary>
        [ColumnAttribute]
        public string Dat6
        {
            get { return GetProperty<string>(Dat6Property); }
            set { SetProperty<string>(Dat6Property, value); }
        }

        private static PropertyInfo<string> Dat7Property = RegisterProperty<string>(typeof(V_wkConfirmWorkResult), new PropertyInfo<string>("Dat7"));
        /// <summary>
        /// 获取或设置 7号日期实际出勤天数 (90254)
        /// </summary>
        [ColumnAttribute]
        public string Dat7
        {
            get { return GetProperty<string>(Dat7Property); }
            set { SetProperty<string>(Dat7Property, value); }
        }

        private static PropertyInfo<string> Dat8Property = RegisterProperty<string>(typeof(V_wkConfirmWorkResult), new PropertyInfo<string>("Dat8"));
        /// <summary>
        /// 获取或设置 8号日期实际出勤天数 (90255)
        /// </summary>
        [ColumnAttribute]
        public string Dat8
        {
            get { return GetProperty<string>(Dat8Property); }
            set { SetProperty<string>(Dat8Property, value); }
        }

        private static PropertyInfo<string> Dat9Property = RegisterProperty<string>(typeof(V_wkConfirmWorkResult), new PropertyInfo<string>("Dat9"));
        /// <summary>
        /// 获取或设置 9号日期实际出勤天数 (90256)
        /// </summary>
        [ColumnAttribute]
        public string Dat9
        {
            get { return GetProperty<string>(Dat9Property); }
            set { SetProperty<string>(Dat9Property, value); }
        }

        private static PropertyInfo<string> Dat10Property = RegisterProperty<string>(typeof(V_wkConfirmWorkResult), new PropertyInfo<string>("Dat10"));
        /// <summary>
        /// 获取或设置 10号日期实际出勤天数 (90257)
        /// </summary>
        [ColumnAttribute]
        public string Dat10
        {
            get { return GetProperty<string>(Dat10Property); }
            set { SetProperty<string>(Dat10Property, value); }
        }

        private static PropertyInfo<string> Dat11Property = RegisterProperty<string>(typeof(V_wkConfirmWorkResult), new PropertyInfo<string>("Dat11"));
        /// <summary>
        /// 获取或设置 11号日期实际出勤天数 (90258)
        /// </summary>
        [ColumnAttribute]
        public string Dat11
        {
            get { return GetProperty<string>(Dat11Property); }
            set { SetProperty<string>(Dat11Property, value); }
        }

        private static PropertyInfo<string> Dat12Property = RegisterProperty<string>(typeof(V_wkConfirmWorkResult), new PropertyInfo<string>("Dat12"));
        /// <summary>
        /// 获取或设置 12号日期实际出勤天数 (90259)
        /// </summary>
        [ColumnAttribute]
        public string Dat12
        {
            get { return GetProperty<string>(Dat12Property); }
            set { SetProperty<string>(Dat12Property, value); }
        }

        private static PropertyInfo<string> Dat13Property = RegisterProperty<string>(typeof(V_wkConfirmWorkResult), new PropertyInfo<string>("Dat13"));
        /// <summary>
        /// 获取或设置 13号日期实际出勤天数 (90260)
        /// </summary>
        [ColumnAttribute]
        public string Dat13
        {
            get { return GetProperty<string>(Dat13Property); }
            set { SetProperty<string>(Dat13Property, value); }
        }

        private static PropertyInfo<string> Dat14Property = RegisterProperty<string>(typeof(V_wkConfirmWorkResult), new PropertyInfo<string>("Dat14"));
        /// <summary>
        /// 获取或设置 14号日期实际出勤天数 (90261)
        /// </summary>
        [ColumnAttribute]
        public string Dat14
        {
            get { return GetProperty<string>(Dat14Property); }
            set { SetProperty<string>(Dat14Property, value); }
        }

        private static PropertyInfo<string> Dat15Property = RegisterProperty<string>(typeof(V_wkConfirmWorkResult), new PropertyInfo<string>("Dat15"));
        /// <summary>
        /// 获取或设置 15号日期实际出勤天数 (90262)
        /// </summary>
        [ColumnAttribute]
        public string Dat15
        {
            get { return GetProperty<string>(Dat15Property); }
            set { SetProperty<string>(Dat15Property, value); }
        }

        private static PropertyInfo<string> Dat16Property = RegisterProperty<string>(typeof(V_wkConfirmWorkResult), new PropertyInfo<string>("Dat16"));
        /// <summary>
        /// 获取或设置 16号日期实际出勤天数 (90263)
        /// </summary>
        [ColumnAttribute]
        public string Dat16
        {
            get { return GetProperty<string>(Dat16Property); }
            set { SetProperty<string>(Dat16Property, value); }
        }

        private static PropertyInfo<string> Dat17Property = RegisterProperty<string>(typeof(V_wkConfirmWorkResult), new PropertyInfo<string>("Dat17"));
        /// <summary>
        /// 获取或设置 17号日期实际出勤天数 (90264)
        /// </summary>
        [ColumnAttribute]
        public string Dat17
        {
            get { return GetProperty<string>(Dat17Property); }
            set { SetProperty<string>(Dat17Property, value); }
        }

        private static PropertyInfo<string> Dat18Property = RegisterProperty<string>(typeof(V_wkConfirmWorkResult), new PropertyInfo<string>("Dat18"));
        /// <summary>
        /// 获取或设置 18号日期实际出勤天数 (90265)
        /// </summary>
        [ColumnAttribute]
        public string Dat18
        {
            get { return GetProperty<string>(Dat18Property); }
            set { SetProperty<string>(Dat18Property, value); }
        }

        private static PropertyInfo<string> Dat19Property = RegisterProperty<string>(typeof(V_wkConfirmWorkResult), new PropertyInfo<string>("Dat19"));
        /// <summary>
        /// 获取或设置 19号日期实际出勤天数 (90266)
        /// </summary>
        [ColumnAttribute]
        public string Dat19
        {
            get { return GetProperty<string>(Dat19Property); }
            set { SetProperty<string>(Dat19Property, value); }
        }

        private static PropertyInfo<string> Dat20Property = RegisterProperty<string>(typeof(V_wkConfirmWorkResult), new PropertyInfo<string>("Dat20"));
        /// <summary>
        /// 获取或设置 20号日期实际出勤天数 (90267)
        /// </summary>
        [ColumnAttribute]
        public string Dat20
        {
            get { return GetProperty<string>(Dat20Property); }
            set { SetProperty<string>(Dat20Property, value); }
        }

        private static PropertyInfo<string> Dat21Property = RegisterProperty<string>(typeof(V_wkConfirmWorkResult), new PropertyInfo<string>("Dat21"));
        /// <summary>
        /// 获取或设置 21号日期实际出勤天数 (90268)
        /// </summary>
        [ColumnAttribute]
        public string Dat21
        {
            get { return GetProperty<string>(Dat21Property); }
            set { SetProperty<string>(Dat21Property, value); }
        }

        private static PropertyInfo<string> Dat22Property = RegisterProperty<string>(typeof(V_wkConfirmWorkResult), new PropertyInfo<string>("Dat22"));
        /// <summary>
        /// 获取或设置 22号日期实际出勤天数 (90269)
        /// </summary>
        [ColumnAttribute]
        public string Dat22
        {
            get { return GetProperty<string>(Dat22Property); }
            set { SetProperty<string>(Dat22Property, value); }
        }

        private static PropertyInfo<string> Dat23Property = RegisterProperty<string>(typeof(V_wkConfirmWorkResult), new PropertyInfo<string>("Dat23"));
        /// <summary>
        /// 获取或设置 23号日期实际出勤天数(90270)
        /// </summary>
        [ColumnAttribute]
        public string Dat23
        {
            get { return GetProperty<string>(Dat23Property); }
            set { SetProperty<string>(Dat23Property, value); }
        }

        private static PropertyInfo<string> Dat24Property = RegisterProperty<string>(typeof(V_wkConfirmWorkResult), new PropertyInfo<string>("Dat24"));
        /// <summary>
        /// 获取或设置 24号日期实际出勤天数 (90271)
        /// </summary>
        [ColumnAttribute]
        public string Dat24
        {
            get { return GetProperty<string>(Dat24Property); }
            set { SetProperty<string>(Dat24Property, value); }
        }

        private static PropertyInfo<string> Dat25Property = RegisterProperty<string>(typeof(V_wkConfirmWorkResult), new PropertyInfo<string>("Dat25"));
        /// <summary>
        /// 获取或设置 25号日期实际出勤天数 (90272)
        /// </summary>
        [ColumnAttribute]
        public string Dat25
        {
            get { return GetProperty<string>(Dat25Property); }
            set { SetProperty<string>(Dat25Property, value); }
        }

        private static PropertyInfo<string> Dat26Property = RegisterProperty<string>(typeof(V_wkConfirmWorkResult), new PropertyInfo<string>("Dat26"));
        /// <summary>
        /// 获取或设置 26号日期实际出勤天数 (90273)
        /// </summary>
        [ColumnAttribute]
        public string Dat26
        {
            get { return GetProperty<string>(Dat26Property); }
            set { SetProperty<string>(Dat26Property, value); }
        }

        private static PropertyInfo<string> Dat27Property = RegisterProperty<string>(typeof(V_wkConfirmWorkResult), new PropertyInfo<string>("Dat27"));
        /// <summary>
        /// 获取或设置 27号日期实际出勤天数 (90274)
        /// </summary>
        [ColumnAttribute]
        public string Dat27
        {
            get { return GetProperty<string>(Dat27Property); }
            set { SetProperty<string>(Dat27Property, value); }
        }

        private static PropertyInfo<string> Dat28Property = RegisterProperty<string>(typeof(V_wkConfirmWorkResult), new PropertyInfo<string>("Dat28"));
        /// <summary>
        /// 获取或设置 28号日期实际出勤天数 (90275)
        /// </summary>
        [ColumnAttribute]
        public string Dat28
        {
            get { return GetProperty<string>(Dat28Property); }
            set { SetProperty<string>(Dat28Property, value); }
        }

        /// <summary>
        /// Slots 29 to 31 exist and are required even in shorter months. The rules do not consult
        /// YearMonth, so a February record still needs non-empty text here to be valid.
        /// </summary>
        private static PropertyInfo<string> Dat29Property = RegisterProperty<string>(typeof(V_wkConfirmWorkResult), new PropertyInfo<string>("Dat29"));
        /// <summary>
        /// 获取或设置 29号日期实际出勤天数 (90276)
        /// </summary>
        [ColumnAttribute]
        public string Dat29
        {
            get { return GetProperty<string>(Dat29Property); }
            set { SetProperty<string>(Dat29Property, value); }
        }

        private static PropertyInfo<string> Dat30Property = RegisterProperty<string>(typeof(V_wkConfirmWorkResult), new PropertyInfo<string>("Dat30"));
        /// <summary>
        /// 获取或设置 30号日期实际出勤天数 (90277)
        /// </summary>
        [ColumnAttribute]
        public string Dat30
        {
            get { return GetProperty<string>(Dat30Property); }
            set { SetProperty<string>(Dat30Property, value); }
        }

        private static PropertyInfo<string> Dat31Property = RegisterProperty<string>(typeof(V_wkConfirmWorkResult), new PropertyInfo<string>("Dat31"));
        /// <summary>
        /// 获取或设置 31号日期实际出勤天数 (90278)
        /// </summary>
        [ColumnAttribute]
        public string Dat31
        {
            get { return GetProperty<string>(Dat31Property); }
            set { SetProperty<string>(Dat31Property, value); }
        }

        /// <summary>
        /// PlanWkTime is a decimal day count, so fractions such as 21.5 fit. No rule is registered
        /// for it, so zero or negative values are accepted.
        /// </summary>
        private static PropertyInfo<decimal> PlanWkTimeProperty = RegisterProperty<decimal>(typeof(V_wkConfirmWorkResult), new PropertyInfo<decimal>("PlanWkTime"));
        /// <summary>
        /// 获取或设置 应出勤天数(90279)
        /// </summary>
        [ColumnAttribute]
        public decimal PlanWkTime
        {
            // A new object created through New starts at 0, the default for decimal, because
            // DataPortal_Create sets no values.
            get { return GetProperty<decimal>(PlanWkTimeProperty); }
            set { SetProperty<decimal>(PlanWkTimeProperty, value); }
        }

        /// <summary>
        /// ActualWkTime is stored and loaded as given. No code here sums the Dat slots into it, so
        /// the code that writes these values must keep the total and the slots consistent.
        /// </summary>
        private static PropertyInfo<decimal> ActualWkTimeProperty = RegisterProperty<decimal>(typeof(V_wkConfirmWorkResult), new PropertyInfo<decimal>("ActualWkTime"));
        /// <summary>
        /// 获取或设置 实际出勤天数(90280)
        /// </summary>
        [ColumnAttribute]
        public decimal ActualWkTime
        {
            get { return GetProperty<decimal>(ActualWkTimeProperty); }
            set { SetProperty<decimal>(ActualWkTimeProperty, value); }
        }
        /// <summary>
        /// This hour value is a plain backing field, not a registered CSLA property. CSLA does not
        /// track changes to it and no validation rule covers it.
        /// </summary>
        private decimal planWkTimeHour;
        /// <summary>
        /// 获取或设置 应出勤小时数
        /// </summary>
        [ColumnAttribute]
        public decimal PlanWkTimeHour
        {
            // Reads the field directly, without the per-property handling that GetProperty applies
            // to the registered properties.
            get { return planWkTimeHour; }
            set { planWkTimeHour = value; }
        }
        /// <summary>
        /// Filled straight from the fetched row in DataPortal_Fetch, bypassing LoadProperty, the
        /// same way as planWkTimeHour.
        /// </summary>
        private decimal actualWkTimeHour;
        /// <summary>
        /// 获取或设置 实际出勤小时时数
        /// </summary>
        [ColumnAttribute]
        public decimal ActualWkTimeHour
        {
            // The getter and setter touch only the private field, so changing this value alone
            // leaves IsDirty as it was and raises no PropertyChanged event.
            get { return actualWkTimeHour; }
            set { actualWkTimeHour = value; }
        }

        /// <summary>
        /// Remark is both required and capped at 1000 characters, so a record with no remark text
        /// fails validation.
        /// </summary>
        private static PropertyInfo<string> RemarkProperty = RegisterProperty<string>(typeof(V_wkConfirmWorkResult), new PropertyInfo<string>("Remark"));
        /// <summary>
        /// 获取或设置 备注(90098)
        /// </summary>
        [ColumnAttribute]
        public string Remark
        {
            get { return GetProperty<string>(RemarkProperty); }
            // As with the other string setters, assigning an empty remark breaks the required rule
            // at once.
            set { SetProperty<string>(RemarkProperty, value); }
        }


        #endregion

        #region 验证规则

        /// <summary>
        /// 添加自定义验证规则
        /// </summary>
        protected override void AddBusinessRules()
        {

            // Each string property gets a StringRequired rule, which fails on null or empty text,
            // paired with a StringMaxLength rule. The rules are keyed by property-name strings, so
            // renaming a property without updating these strings means the rules no longer match
            // it.
            ValidationRules.AddRule(Csla.Validation.CommonRules.StringRequired, "YearMonth");
            // The limit counts characters: a 50-character YearMonth passes, while 51 characters is
            // reported as a broken rule.
            ValidationRules.AddRule(Csla.Validation.CommonRules.StringMaxLength, new Csla.Validation.CommonRules.MaxLengthRuleArgs("YearMonth", 50));

            ValidationRules.AddRule(Csla.Validation.CommonRules.StringRequired, "CName");
            // CName and EmployeeCode use a limit of 20 rather than 50.
            ValidationRules.AddRule(Csla.Validation.CommonRules.StringMaxLength, new Csla.Validation.CommonRules.MaxLengthRuleArgs("CName", 20));

            ValidationRules.AddRule(Csla.Validation.CommonRules.StringRequired, "EmployeeCode");
            ValidationRules.AddRule(Csla.Validation.CommonRules.StringMaxLength, new Csla.Validation.CommonRules.MaxLengthRuleArgs("EmployeeCode", 20));

            ValidationRules.AddRule(Csla.Validation.CommonRules.StringRequired, "PostName");
            ValidationRules.AddRule(Csla.Validation.CommonRules.StringMaxLength, new Csla.Validation.CommonRules.MaxLengthRuleArgs("PostName", 50));

            ValidationRules.AddRule(Csla.Validation.CommonRules.StringRequired, "DeptPath");
            ValidationRules.AddRule(Csla.Validation.CommonRules.StringMaxLength, new Csla.Validation.CommonRules.MaxLengthRuleArgs("DeptPath", 50));

            // The same two rules repeat for each of the 31 day slots in order, all with a
            // 50-character limit, so changing that limit means editing every pair.
            ValidationRules.AddRule(Csla.Validation.CommonRules.StringRequired, "Dat1");
            ValidationRules.AddRule(Csla.Validation.CommonRules.StringMaxLength, new Csla.Validation.CommonRules.MaxLengthRuleArgs("Dat1", 50));

            ValidationRules.AddRule(Csla.Validation.CommonRules.StringRequired, "Dat2");
            ValidationRules.AddRule(Csla.Validation.CommonRules.StringMaxLength, new Csla.Validation.CommonRules.MaxLengthRuleArgs("Dat2", 50));

            ValidationRules.AddRule(Csla.Validation.CommonRules.StringRequired, "Dat3");
            ValidationRules.AddRule(Csla.Validation.CommonRules.StringMaxLength, new Csla.Validation.CommonRules.MaxLengthRuleArgs("Dat3", 50));

            ValidationRules.AddRule(Csla.Validation.CommonRules.StringRequired, "Dat4");
            ValidationRules.AddRule(Csla.Validation.CommonRules.StringMaxLength, new Csla.Validation.CommonRules.MaxLengthRuleArgs("Dat4", 50));

            ValidationRules.AddRule(Csla.Validation.CommonRules.StringRequired, "Dat5");
            ValidationRules.AddRule(Csla.Validation.CommonRules.StringMaxLength, new Csla.Validation.CommonRules.MaxLengthRuleArgs("Dat5", 50));

            ValidationRules.AddRule(Csla.Validation.CommonRules.StringRequired, "Dat6");
            ValidationRules.AddRule(Csla.Validation.CommonRules.StringMaxLength, new Csla.Validation.CommonRules.MaxLengthRuleArgs("Dat6", 50));

            ValidationRules.AddRule(Csla.Validation.CommonRules.StringRequired, "Dat7");
            ValidationRules.AddRule(Csla.Validation.CommonRules.StringMaxLength, new Csla.Validation.CommonRules.MaxLengthRuleArgs("Dat7", 50));

            ValidationRules.AddRule(Csla.Validation.CommonRules.StringRequired, "Dat8");
            ValidationRules.AddRule(Csla.Validation.CommonRules.StringMaxLength, new Csla.Validation.CommonRules.MaxLengthRuleArgs("Dat8", 50));

            ValidationRules.AddRule(Csla.Validation.CommonRules.StringRequired, "Dat9");
            ValidationRules.AddRule(Csla.Validation.CommonRules.StringMaxLength, new Csla.Validation.CommonRules.MaxLengthRuleArgs("Dat9", 50));

            ValidationRules.AddRule(Csla.Validation.CommonRules.StringRequired, "Dat10");
            ValidationRules.AddRule(Csla.Validation.CommonRules.StringMaxLength, new Csla.Validation.CommonRules.MaxLengthRuleArgs("Dat10", 50));

            ValidationRules.AddRule(Csla.Validation.CommonRules.StringRequired, "Dat11");
            ValidationRules.AddRule(Csla.Validation.CommonRules.StringMaxLength, new Csla.Validation.CommonRules.MaxLengthRuleArgs("Dat11", 50));

            ValidationRules.AddRule(Csla.Validation.CommonRules.StringRequired, "Dat12");
            ValidationRules.AddRule(Csla.Validation.CommonRules.StringMaxLength, new Csla.Validation.CommonRules.MaxLengthRuleArgs("Dat12", 50));

            ValidationRules.AddRule(Csla.Validation.CommonRules.StringRequired, "Dat13");
            ValidationRules.AddRule(Csla.Validation.CommonRules.StringMaxLength, new Csla.Validation.CommonRules.MaxLengthRuleArgs("Dat13", 50));

            ValidationRules.AddRule(Csla.Validation.CommonRules.StringRequired, "Dat14");
            ValidationRules.AddRule(Csla.Validation.CommonRules.StringMaxLength, new Csla.Validation.CommonRules.MaxLengthRuleArgs("Dat14", 50));

            ValidationRules.AddRule(Csla.Validation.CommonRules.StringRequired, "Dat15");
            ValidationRules.AddRule(Csla.Validation.CommonRules.StringMaxLength, new Csla.Validation.CommonRules.MaxLengthRuleArgs("Dat15", 50));

            ValidationRules.AddRule(Csla.Validation.CommonRules.StringRequired, "Dat16");
            ValidationRules.AddRule(Csla.Validation.CommonRules.StringMaxLength, new Csla.Validation.CommonRules.MaxLengthRuleArgs("Dat16", 50));

            ValidationRules.AddRule(Csla.Validation.CommonRules.StringRequired, "Dat17");
            ValidationRules.AddRule(Csla.Validation.CommonRules.StringMaxLength, new Csla.Validation.CommonRules.MaxLengthRuleArgs("Dat17", 50));

            ValidationRules.AddRule(Csla.Validation.CommonRules.StringRequired, "Dat18");
            ValidationRules.AddRule(Csla.Validation.CommonRules.StringMaxLength, new Csla.Validation.CommonRules.MaxLengthRuleArgs("Dat18", 50));

            ValidationRules.AddRule(Csla.Validation.CommonRules.StringRequired, "Dat19");
            ValidationRules.AddRule(Csla.Validation.CommonRules.StringMaxLength, new Csla.Validation.CommonRules.MaxLengthRuleArgs("Dat19", 50));

            ValidationRules.AddRule(Csla.Validation.CommonRules.StringRequired, "Dat20");
            ValidationRules.AddRule(Csla.Validation.CommonRules.StringMaxLength, new Csla.Validation.CommonRules.MaxLengthRuleArgs("Dat20", 50));

            ValidationRules.AddRule(Csla.Validation.CommonRules.StringRequired, "Dat21");
            ValidationRules.AddRule(Csla.Validation.CommonRules.StringMaxLength, new Csla.Validation.CommonRules.MaxLengthRuleArgs("Dat21", 50));

            ValidationRules.AddRule(Csla.Validation.CommonRules.StringRequired, "Dat22");
            ValidationRules.AddRule(Csla.Validation.CommonRules.StringMaxLength, new Csla.Validation.CommonRules.MaxLengthRuleArgs("Dat22", 50));

            ValidationRules.AddRule(Csla.Validation.CommonRules.StringRequired, "Dat23");
            ValidationRules.AddRule(Csla.Validation.CommonRules.StringMaxLength, new Csla.Validation.CommonRules.MaxLengthRuleArgs("Dat23", 50));

            ValidationRules.AddRule(Csla.Validation.CommonRules.StringRequired, "Dat24");
            ValidationRules.AddRule(Csla.Validation.CommonRules.StringMaxLength, new Csla.Validation.CommonRules.MaxLengthRuleArgs("Dat24", 50));

            ValidationRules.AddRule(Csla.Validation.CommonRules.StringRequired, "Dat25");
            ValidationRules.AddRule(Csla.Validation.CommonRules.StringMaxLength, new Csla.Validation.CommonRules.MaxLengthRuleArgs("Dat25", 50));

            ValidationRules.AddRule(Csla.Validation.CommonRules.StringRequired, "Dat26");
            ValidationRules.AddRule(Csla.Validation.CommonRules.StringMaxLength, new Csla.Validation.CommonRules.MaxLengthRuleArgs("Dat26", 50));

            ValidationRules.AddRule(Csla.Validation.CommonRules.StringRequired, "Dat27");
            ValidationRules.AddRule(Csla.Validation.CommonRules.StringMaxLength, new Csla.Validation.CommonRules.MaxLengthRuleArgs("Dat27", 50));

            ValidationRules.AddRule(Csla.Validation.CommonRules.StringRequired, "Dat28");
            ValidationRules.AddRule(Csla.Validation.CommonRules.StringMaxLength, new Csla.Validation.CommonRules.MaxLengthRuleArgs("Dat28", 50));

            ValidationRules.AddRule(Csla.Validation.CommonRules.StringRequired, "Dat29");
            ValidationRules.AddRule(Csla.Validation.CommonRules.StringMaxLength, new Csla.Validation.CommonRules.MaxLengthRuleArgs("Dat29", 50));

            ValidationRules.AddRule(Csla.Validation.CommonRules.StringRequired, "Dat30");
            ValidationRules.AddRule(Csla.Validation.CommonRules.StringMaxLength, new Csla.Validation.CommonRules.MaxLengthRuleArgs("Dat30", 50));

            ValidationRules.AddRule(Csla.Validation.CommonRules.StringRequired, "Dat31");
            ValidationRules.AddRule(Csla.Validation.CommonRules.StringMaxLength, new Csla.Validation.CommonRules.MaxLengthRuleArgs("Dat31", 50));

            // Remark has the largest limit here, 1000 characters. The Guid and decimal properties
            // and the two hour fields get no rules at all.
            ValidationRules.AddRule(Csla.Validation.CommonRules.StringRequired, "Remark");
            ValidationRules.AddRule(Csla.Validation.CommonRules.StringMaxLength, new Csla.Validation.CommonRules.MaxLengthRuleArgs("Remark", 1000));

        }

        #endregion

        #region 构造函数

        /// <summary>
        /// 创建V_wkConfirmWorkResult对象
        /// </summary>
        public V_wkConfirmWorkResult()
		{
		}
		#endregion

		#region 工厂方法

        /// <summary>
        /// 创建一个新的V_wkConfirmWorkResult对象
        /// </summary>
        /// <returns></returns>
        public static V_wkConfirmWorkResult New()
		{
			// DataPortal.Create builds the object and calls DataPortal_Create. Because that method
			// is marked RunLocal, it runs in the calling process even when the data portal is
			// configured for a remote server.
			return DataPortal.Create<V_wkConfirmWorkResult>();
		}

        /// <summary>
        /// 根据传入参数和V_wkConfirmWorkResult信息实例化V_wkConfirmWorkResult对象
        /// </summary>
        /// <param name="ID"></param>
        /// <returns></returns>
        public static V_wkConfirmWorkResult Get(Guid ID)
		{
			// Wraps the ID, with a false second argument, in a SingleLazyCriteria and hands it to
			// DataPortal.Fetch. DataPortal_Fetch below is where the row for a Guid is read.
			return DataPortal.Fetch<V_wkConfirmWorkResult>(new SingleLazyCriteria<V_wkConfirmWorkResult, Guid>(ID, false));
		}

        /// <summary>
        /// 删除V_wkConfirmWorkResult信息
        /// </summary>
        /// <param name="ID"></param>
        public static void Delete(Guid ID)
		{
            // Passes the raw Guid as the criteria to DataPortal.Delete. The server-side
            // DataPortal_Delete that receives it is not declared in this class, so it comes from a
            // base class.
            DataPortal.Delete<V_wkConfirmWorkResult>(ID);
        }
		#endregion

		#region 数据门户操作创建数据实体

        /// <summary>
        /// 根据传入数据实体创建V_wkConfirmWorkResult对象
        /// </summary>
        [RunLocal]
        protected override void DataPortal_Create()
        {
            // CheckRules with no argument runs every rule from AddBusinessRules. A new object
            // therefore reports a broken rule for each required string property, and IsValid stays
            // false until all of them are filled in.
            ValidationRules.CheckRules();
        }

        /// <summary>
        /// 获取V_wkConfirmWorkResult信息
        /// </summary>
        /// <param name="ID"></param>
        private void DataPortal_Fetch(Guid ID)
        {
            // ConnectionManager keys the open connection by the "ConnString" name and shares it
            // with nested callers in the same context. The using block releases this reference,
            // and the connection closes when the last holder disposes it.
            using (var ctx = ConnectionManager<SqlConnection>.GetManager("ConnString"))
            {
                // The database wrapper from DbFactory is bound to the manager's connection, so the
                // query runs on that shared connection.
                var db = DbFactory.Instance.GetDb(ctx.Connection);
                var query = db.Query();
                // The filter is on the ID column, the key named in the class's Table attributes,
                // so the match is expected to be a single row.
                query.Constrain("ID").Equal(ID);
                // Select returns the matching rows as V_wkConfirmWorkResult instances, and only
                // the first is used. When no row has this ID, taking the first element throws, so
                // a missing record surfaces as an exception rather than as an empty object.
                V_wkConfirmWorkResult p = db.Select<V_wkConfirmWorkResult>(query)[0];

                // Values are copied from the temporary instance p with LoadProperty, which writes
                // the managed fields without marking the object dirty, running rules or raising
                // change events. That keeps the fetched object unchanged-looking, and because no
                // rule fires, the order of these calls does not matter.
                LoadProperty<Guid>(IDProperty, p.ID);
                LoadProperty<string>(YearMonthProperty, p.YearMonth);
                LoadProperty<Guid>(EmployeeIDProperty, p.EmployeeID);
                LoadProperty<string>(CNameProperty, p.CName);
                LoadProperty<string>(EmployeeCodeProperty, p.EmployeeCode);
                LoadProperty<Guid>(DeptIDProperty, p.DeptID);
                LoadProperty<string>(PostNameProperty, p.PostName);
                LoadProperty<string>(DeptPathProperty, p.DeptPath);
                LoadProperty<Guid>(AddUserProperty, p.AddUser);
                // The 31 day slots are copied one by one. Any added column needs its own line here
                // as well as a PropertyInfo and rules.
                LoadProperty<string>(Dat1Property, p.Dat1);
                LoadProperty<string>(Dat2Property, p.Dat2);
                LoadProperty<string>(Dat3Property, p.Dat3);
                LoadProperty<string>(Dat4Property, p.Dat4);
                LoadProperty<string>(Dat5Property, p.Dat5);
                LoadProperty<string>(Dat6Property, p.Dat6);
                LoadProperty<string>(Dat7Property, p.Dat7);
                LoadProperty<string>(Dat8Property, p.Dat8);
                LoadProperty<string>(Dat9Property, p.Dat9);
                LoadProperty<string>(Dat10Property, p.Dat10);
                LoadProperty<string>(Dat11Property, p.Dat11);
                LoadProperty<string>(Dat12Property, p.Dat12);
                LoadProperty<string>(Dat13Property, p.Dat13);
                LoadProperty<string>(Dat14Property, p.Dat14);
                LoadProperty<string>(Dat15Property, p.Dat15);
                LoadProperty<string>(Dat16Property, p.Dat16);
                LoadProperty<string>(Dat17Property, p.Dat17);
                LoadProperty<string>(Dat18Property, p.Dat18);
                LoadProperty<string>(Dat19Property, p.Dat19);
                LoadProperty<string>(Dat20Property, p.Dat20);
                LoadProperty<string>(Dat21Property, p.Dat21);
                LoadProperty<string>(Dat22Property, p.Dat22);
                LoadProperty<string>(Dat23Property, p.Dat23);
                LoadProperty<string>(Dat24Property, p.Dat24);
                LoadProperty<string>(Dat25Property, p.Dat25);
                LoadProperty<string>(Dat26Property, p.Dat26);
                LoadProperty<string>(Dat27Property, p.Dat27);
                LoadProperty<string>(Dat28Property, p.Dat28);
                LoadProperty<string>(Dat29Property, p.Dat29);
                LoadProperty<string>(Dat30Property, p.Dat30);
                LoadProperty<string>(Dat31Property, p.Dat31);
                // The two hour totals are plain fields, so they are assigned directly instead of
                // through LoadProperty.
                planWkTimeHour = p.PlanWkTimeHour;
                actualWkTimeHour = p.ActualWkTimeHour;
                LoadProperty<decimal>(PlanWkTimeProperty, p.PlanWkTime);
                LoadProperty<decimal>(ActualWkTimeProperty, p.ActualWkTime);
                // No CheckRules call follows, unlike DataPortal_Create. A row whose stored strings
                // break the required or length rules therefore loads without those rules being
                // evaluated here.
                LoadProperty<string>(RemarkProperty, p.Remark);
            }

        }
		#endregion

		#region DataPortal
		/// <summary>
		/// The TransactionScope option makes CSLA run the delete inside a System.Transactions
		/// TransactionScope, so the work commits only if the method returns without throwing.
		/// </summary>
		[Transactional(TransactionalTypes.TransactionScope)]
        protected override void DataPortal_DeleteSelf()
        {
            // CSLA calls DataPortal_DeleteSelf when an object already loaded and marked for
            // deletion is saved; the work is forwarded to the inherited DataPortal_Delete rather
            // than done here.
            DataPortal_Delete(IDProperty);
        }

		#endregion
	}
}
