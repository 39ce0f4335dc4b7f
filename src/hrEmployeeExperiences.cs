/*
 * Holds one past-employment record for an employee as a row of hrEmployeeExperiences, keyed by ID
 * and linked to the employee by EmployeeID. Values live in managed CSLA fields behind static
 * descriptors; AddBusinessRules makes each text field required with a length cap, New runs those
 * rules locally, and the fetch path loads a row by ID through lite using LoadProperty. The dates,
 * Salary and EmployeeID carry no rules, so any DateTime, int or Guid is accepted.
 */
using System;
using Csla;
using Csla.Data;
using Csla.DataPortalClient;
using BRARORIA.Common;
using BRARORIA.DBModule;
using OpenExpressApp.ORM;
using lite;
namespace BRARORIA.EHR.Library
{
    /// <summary>
    /// 职员经历
    /// </summary>
    [Serializable]
    [lite.Table(Name = "hrEmployeeExperiences")]
    [BRARORIA.DBModule.TableAttribute("hrEmployeeExperiences", "ID")]
    public class hrEmployeeExperiences : BaseEntity
    {
        #region Business Methods

        /// <summary>
        /// 主键
        /// </summary>
        [System.ComponentModel.DataObjectField(true, true)]
        [lite.Column]
        [lite.PK]
        public Guid ID
        {
            // Getters read the managed field; setters go through SetProperty so CSLA tracks the
            // change and rechecks the rules for that property name.
            get { return GetProperty(IDProperty); }
            set { SetProperty(IDProperty, value); }
        }
        /// <summary>
        /// 职员ID
        /// </summary>
        [lite.Column]
        public Guid EmployeeID
        {
            get { return GetProperty(EmployeeIDProperty); }
            set { SetProperty(EmployeeIDProperty, value); }
        }

        /// <summary>
        /// 组织名称
        /// </summary>
        [lite.Column]
        public string CompanyName
        {
            get { return GetProperty(CompanyNameProperty); }
            set { SetProperty(CompanyNameProperty, value); }
        }


        /// <summary>
        /// 所在部门
        /// </summary>
        [lite.Column]
        public string Department
        {
            get { return GetProperty(DepartmentProperty); }
            set { SetProperty(DepartmentProperty, value); }
        }

        /// <summary>
        /// 所在职务
        /// </summary>
        [lite.Column]
        public string Title
        {
            get { return GetProperty(TitleProperty); }
            set { SetProperty(TitleProperty, value); }
        }

        /// <summary>
        /// 主要业绩
        /// </summary>
        [lite.Column]
        public string Perfermences
        {
            get { return GetProperty(PerfermencesProperty); }
            set { SetProperty(PerfermencesProperty, value); }
        }

        /// <summary>
        /// 任职期间开始
        /// </summary>
        [lite.Column]
        public DateTime BeginDate
        {
            get { return GetProperty(BeginDateProperty); }
            set { SetProperty(BeginDateProperty, value); }
        }

        /// <summary>
        /// 任职期间结束
        /// </summary>
        [lite.Column]
        public DateTime EndDate
        {
            // No rule relates BeginDate to EndDate, so an end date before the start date is
            // accepted by this class.
            get { return GetProperty(EndDateProperty); }
            set { SetProperty(EndDateProperty, value); }
        }

        /// <summary>
        /// 离职原因
        /// </summary>
        [lite.Column]
        public string LeaveReason
        {
            get { return GetProperty(LeaveReasonProperty); }
            set { SetProperty(LeaveReasonProperty, value); }
        }

        /// <summary>
        /// 技术上司
        /// </summary>
        [lite.Column]
        public string Boss
        {
            get { return GetProperty(BossProperty); }
            set { SetProperty(BossProperty, value); }
        }

        /// <summary>
        /// 联系电话
        /// </summary>
        [lite.Column]
        public string PhoneNo
        {
            get { return GetProperty(PhoneNoProperty); }
            set { SetProperty(PhoneNoProperty, value); }
        }

        /// <summary>
        /// 离职时收入
        /// </summary>
        [lite.Column]
        public int Salary
        {
            // Salary is an int, so it holds whole numbers only, and with no range rule a negative
            // value passes.
            get { return GetProperty(SalaryProperty); }
            set { SetProperty(SalaryProperty, value); }
        }



        #endregion


        #region Common Methods
        /// <summary>
        /// 添加业务规则
        /// </summary>
        protected override void AddBusinessRules()
        {
            // Every text column gets a pair of rules: required, then maximum length. The names are
            // strings matched to property names, so a renamed property must be renamed here as
            // well.
            ValidationRules.AddRule(
               Csla.Validation.CommonRules.StringRequired,
               "CompanyName");
            // CompanyName may be up to 50 characters; 51 breaks the rule.
            ValidationRules.AddRule(
                Csla.Validation.CommonRules.StringMaxLength,
                new Csla.Validation.CommonRules.MaxLengthRuleArgs("CompanyName", 50));

            ValidationRules.AddRule(
               Csla.Validation.CommonRules.StringRequired,
               "Department");
            // Department allows only 25 characters, half of CompanyName's limit, and Title allows
            // 36.
            ValidationRules.AddRule(
                Csla.Validation.CommonRules.StringMaxLength,
                new Csla.Validation.CommonRules.MaxLengthRuleArgs("Department", 25));

            ValidationRules.AddRule(
              Csla.Validation.CommonRules.StringRequired,
              "Title");
            ValidationRules.AddRule(
                Csla.Validation.CommonRules.StringMaxLength,
                new Csla.Validation.CommonRules.MaxLengthRuleArgs("Title", 36));

            ValidationRules.AddRule(
              Csla.Validation.CommonRules.StringRequired,
              "Perfermences");
            // Perfermences has the widest limit, 256 characters; its spelling must be kept as is
            // because the rule and the descriptor both refer to it by that name.
            ValidationRules.AddRule(
                Csla.Validation.CommonRules.StringMaxLength,
                new Csla.Validation.CommonRules.MaxLengthRuleArgs("Perfermences", 256));

            ValidationRules.AddRule(
             Csla.Validation.CommonRules.StringRequired,
             "LeaveReason");
            // LeaveReason is required too, so a record stays invalid while it is empty.
            ValidationRules.AddRule(
                Csla.Validation.CommonRules.StringMaxLength,
                new Csla.Validation.CommonRules.MaxLengthRuleArgs("LeaveReason", 100));

            ValidationRules.AddRule(
             Csla.Validation.CommonRules.StringRequired,
             "Boss");
            // Boss and PhoneNo share a 20-character cap; a 21-character phone number breaks the
            // PhoneNo rule below.
            ValidationRules.AddRule(
                Csla.Validation.CommonRules.StringMaxLength,
                new Csla.Validation.CommonRules.MaxLengthRuleArgs("Boss", 20));

            ValidationRules.AddRule(
            Csla.Validation.CommonRules.StringRequired,
            "PhoneNo");
            ValidationRules.AddRule(
                Csla.Validation.CommonRules.StringMaxLength,
                new Csla.Validation.CommonRules.MaxLengthRuleArgs("PhoneNo", 20));
        }
        #endregion

        #region Factory Methods

        /// <summary>
        /// Assigns nothing: ID stays Guid.Empty and every required string stays null, so a new
        /// record is invalid until filled in.
        /// </summary>
        public hrEmployeeExperiences() { }

        /// <summary>
        /// 新建一个实例对象
        /// </summary>
        /// <returns></returns>
        public static hrEmployeeExperiences New()
        {
            // DataPortal.Create reaches the RunLocal DataPortal_Create, so the object is built in
            // the calling process.
            return DataPortal.Create<hrEmployeeExperiences>();
        }

        /// <summary>
        /// 返回实体对象
        /// </summary>
        /// <param name="ID">主键</param>
        /// <returns>实体对象</returns>
        public static hrEmployeeExperiences Get(Guid ID)
        {
            // Wraps the key in a SingleLazyCriteria with false as its second argument before
            // handing it to the data portal.
            return DataPortal.Fetch<hrEmployeeExperiences>(new SingleLazyCriteria<hrEmployeeExperiences, Guid>(ID, false));
        }

        /// <summary>
        /// 按指定的主键删除实体对象
        /// </summary>
        /// <param name="ID">主键</param>
        public static void Delete(Guid ID)
        {
            // Deletes by key alone, without fetching the record first.
            DataPortal.Delete<hrEmployeeExperiences>(ID);
        }

        [RunLocal]
        protected override void DataPortal_Create()
        {
            // Checks all rules at once, so straight after New the seven StringRequired rules all
            // fail on the blank object and each required field shows as broken.
            ValidationRules.CheckRules();
        }
        /// <summary>
        /// Loads a record by primary key: builds a lite query on ID over the shared connection,
        /// takes the row at index 0, and copies all twelve fields in.
        /// </summary>
        private void DataPortal_Fetch(Guid ID)
        {
            // GetManager("ConnString") reuses an open connection of that name if one exists; the
            // using block releases it afterwards.
            using (var cn = ConnectionManager<System.Data.SqlClient.SqlConnection>.
                GetManager("ConnString"))
            {
                IDb db = DbFactory.Instance.GetDb(cn.Connection);

                IQuery q = db.Query();
                q.Constrain("ID").Equal(ID);

                var r = db.Select<hrEmployeeExperiences>(q)[0];

                // LoadProperty bypasses change tracking and rules, so the fetched object starts
                // unchanged and its rules are not run by these loads.
                LoadProperty(IDProperty, r.ID);
                LoadProperty(EmployeeIDProperty, r.EmployeeID);
                LoadProperty(CompanyNameProperty, r.CompanyName);
                LoadProperty(DepartmentProperty, r.Department);
                LoadProperty(TitleProperty, r.Title);
                LoadProperty(PerfermencesProperty, r.Perfermences);
                LoadProperty(BeginDateProperty, r.BeginDate);
                LoadProperty(EndDateProperty, r.EndDate);
                LoadProperty(LeaveReasonProperty, r.LeaveReason);
                LoadProperty(BossProperty, r.Boss);
                LoadProperty(PhoneNoProperty, r.PhoneNo);
                LoadProperty(SalaryProperty, r.Salary);
            }
        }

        /// <summary>
        /// 删除自身的内部方法
        /// </summary>
        [Transactional(TransactionalTypes.TransactionScope)]
        protected override void DataPortal_DeleteSelf()
        {
            // Wrapped in a TransactionScope by the attribute; passes the ID descriptor on to
            // DataPortal_Delete.
            DataPortal_Delete(IDProperty);
        }

        #endregion

        #region 属性结构

        /// <summary>
        /// 属性结构
        /// </summary>
        private static PropertyInfo<Guid> IDProperty = RegisterProperty<Guid>(typeof(hrEmployeeExperiences), new PropertyInfo<Guid>("ID"));
        /// <summary>
        /// Each descriptor is registered once per type as a static field, and its name string must
        /// equal the matching property's name.
        /// </summary>
        private static PropertyInfo<Guid> EmployeeIDProperty = RegisterProperty<Guid>(typeof(hrEmployeeExperiences), new PropertyInfo<Guid>("EmployeeID"));
        private static PropertyInfo<string> CompanyNameProperty = RegisterProperty<string>(typeof(hrEmployeeExperiences), new PropertyInfo<string>("CompanyName"));
        private static PropertyInfo<string> DepartmentProperty = RegisterProperty<string>(typeof(hrEmployeeExperiences), new PropertyInfo<string>("Department"));
        private static PropertyInfo<string> TitleProperty = RegisterProperty<string>(typeof(hrEmployeeExperiences), new PropertyInfo<string>("Title"));


        private static PropertyInfo<string> PerfermencesProperty = RegisterProperty<string>(typeof(hrEmployeeExperiences), new PropertyInfo<string>("Perfermences"));
        private static PropertyInfo<DateTime> BeginDateProperty = RegisterProperty<DateTime>(typeof(hrEmployeeExperiences), new PropertyInfo<DateTime>("BeginDate"));
        private static PropertyInfo<DateTime> EndDateProperty = RegisterProperty<DateTime>(typeof(hrEmployeeExperiences), new PropertyInfo<DateTime>("EndDate"));
        private static PropertyInfo<string> LeaveReasonProperty = RegisterProperty<string>(typeof(hrEmployeeExperiences), new PropertyInfo<string>("LeaveReason"));
        private static PropertyInfo<string> BossProperty = RegisterProperty<string>(typeof(hrEmployeeExperiences), new PropertyInfo<string>("Boss"));


        private static PropertyInfo<string> PhoneNoProperty = RegisterProperty<string>(typeof(hrEmployeeExperiences), new PropertyInfo<string>("PhoneNo"));
        private static PropertyInfo<int> SalaryProperty = RegisterProperty<int>(typeof(hrEmployeeExperiences), new PropertyInfo<int>("Salary"));
        #endregion
        

    }
}
