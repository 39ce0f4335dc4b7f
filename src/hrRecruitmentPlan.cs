/*
 * Represents one hrRecruitmentPlan row as a CSLA business object with fourteen managed properties:
 * plan text, budget, head count, dates, status, and audit text and Guid references. Four string
 * columns carry required and length rules, while the numbers, dates, status and Guids carry none.
 * Static factories pass create, fetch and delete to the data portal. A fetch reads the row by ID
 * through the ORM over a named SQL connection and loads each value without rule checks.
 */
using System;
using Csla;
using System.Data;
using Csla.Data;
using Csla.Validation;
using System.Data.SqlClient;
using System.ComponentModel;
using BRARORIA.DBModule;
using lite;

namespace BRARORIA.EHR.Library
{
    [Serializable]
    [BRARORIA.DBModule.Table("hrRecruitmentPlan", "ID")]
    [lite.Table(Name = "hrRecruitmentPlan")]
    public class hrRecruitmentPlan : BaseEntity
    {

        private static PropertyInfo<System.Guid> IDProperty = RegisterProperty<System.Guid>(typeof(hrRecruitmentPlan), new PropertyInfo<System.Guid>("ID"));
        /// <summary>
        /// Column and PK make ID the ORM key, and DataObjectField(true, true) reports it as primary
        /// key and identity to data-bound controls.
        /// </summary>
        [Column, PK]
        [DataObjectField(true, true)]
        public System.Guid ID
        {
            get { return GetProperty<System.Guid>(IDProperty); }
            set { SetProperty<System.Guid>(IDProperty, value); } 
        }

        private static PropertyInfo<string> PlanNameProperty = RegisterProperty<string>(typeof(hrRecruitmentPlan), new PropertyInfo<string>("PlanName"));
        [Column]
        public string PlanName
        {
            get { return GetProperty<string>(PlanNameProperty); }
            set { SetProperty<string>(PlanNameProperty, value); }
        }

        private static PropertyInfo<string> RecruitmentSourceProperty = RegisterProperty<string>(typeof(hrRecruitmentPlan), new PropertyInfo<string>("RecruitmentSource"));
        [Column]
        public string RecruitmentSource
        {
            get { return GetProperty<string>(RecruitmentSourceProperty); }
            set { SetProperty<string>(RecruitmentSourceProperty, value); }
        }

        /// <summary>
        /// BudgetFee is a decimal, so fee amounts keep exact decimal digits rather than binary
        /// floating-point approximations.
        /// </summary>
        private static PropertyInfo<decimal> BudgetFeeProperty = RegisterProperty<decimal>(typeof(hrRecruitmentPlan), new PropertyInfo<decimal>("BudgetFee"));
        [Column]
        public decimal BudgetFee
        {
            get { return GetProperty<decimal>(BudgetFeeProperty); }
            set { SetProperty<decimal>(BudgetFeeProperty, value); }
        }

        /// <summary>
        /// RecruitmentNum has no range rule, so zero or negative counts pass validation in this
        /// class.
        /// </summary>
        private static PropertyInfo<int> RecruitmentNumProperty = RegisterProperty<int>(typeof(hrRecruitmentPlan), new PropertyInfo<int>("RecruitmentNum"));
        [Column]
        public int RecruitmentNum
        {
            get { return GetProperty<int>(RecruitmentNumProperty); }
            set { SetProperty<int>(RecruitmentNumProperty, value); }
        }

        private static PropertyInfo<System.DateTime> RegisterDateProperty = RegisterProperty<System.DateTime>(typeof(hrRecruitmentPlan), new PropertyInfo<System.DateTime>("RegisterDate"));
        [Column]
        public System.DateTime RegisterDate
        {
            get { return GetProperty<System.DateTime>(RegisterDateProperty); }
            set { SetProperty<System.DateTime>(RegisterDateProperty, value); }
        }

        /// <summary>
        /// No rule compares BeginDate with EndDate, so an end date before the start date is
        /// accepted here.
        /// </summary>
        private static PropertyInfo<System.DateTime> BeginDateProperty = RegisterProperty<System.DateTime>(typeof(hrRecruitmentPlan), new PropertyInfo<System.DateTime>("BeginDate"));
        [Column]
        public System.DateTime BeginDate
        {
            get { return GetProperty<System.DateTime>(BeginDateProperty); }
            set { SetProperty<System.DateTime>(BeginDateProperty, value); }
        }

        private static PropertyInfo<System.DateTime> EndDateProperty = RegisterProperty<System.DateTime>(typeof(hrRecruitmentPlan), new PropertyInfo<System.DateTime>("EndDate"));
        [Column]
        public System.DateTime EndDate
        {
            get { return GetProperty<System.DateTime>(EndDateProperty); }
            set { SetProperty<System.DateTime>(EndDateProperty, value); }
        }

        private static PropertyInfo<string> RemarkProperty = RegisterProperty<string>(typeof(hrRecruitmentPlan), new PropertyInfo<string>("Remark"));
        [Column]
        public string Remark
        {
            get { return GetProperty<string>(RemarkProperty); }
            set { SetProperty<string>(RemarkProperty, value); }
        }

        /// <summary>
        /// Status is a byte, so it holds 0 to 255, and no rule narrows that range further.
        /// </summary>
        private static PropertyInfo<byte> StatusProperty = RegisterProperty<byte>(typeof(hrRecruitmentPlan), new PropertyInfo<byte>("Status"));
        [Column]
        public byte Status
        {
            get { return GetProperty<byte>(StatusProperty); }
            set { SetProperty<byte>(StatusProperty, value); }
        }

        private static PropertyInfo<string> AuditRemarkProperty = RegisterProperty<string>(typeof(hrRecruitmentPlan), new PropertyInfo<string>("AuditRemark"));
        [Column]
        public string AuditRemark
        {
            get { return GetProperty<string>(AuditRemarkProperty); }
            set { SetProperty<string>(AuditRemarkProperty, value); }
        }

        private static PropertyInfo<System.Guid> ApplyManProperty = RegisterProperty<System.Guid>(typeof(hrRecruitmentPlan), new PropertyInfo<System.Guid>("ApplyMan"));
        [Column]
        public System.Guid ApplyMan
        {
            get { return GetProperty<System.Guid>(ApplyManProperty); }
            set { SetProperty<System.Guid>(ApplyManProperty, value); }
        }

        private static PropertyInfo<System.DateTime> AuditDateProperty = RegisterProperty<System.DateTime>(typeof(hrRecruitmentPlan), new PropertyInfo<System.DateTime>("AuditDate"));
        [Column]
        public System.DateTime AuditDate
        {
            get { return GetProperty<System.DateTime>(AuditDateProperty); }
            set { SetProperty<System.DateTime>(AuditDateProperty, value); }
        }

        private static PropertyInfo<System.Guid> AuditManProperty = RegisterProperty<System.Guid>(typeof(hrRecruitmentPlan), new PropertyInfo<System.Guid>("AuditMan"));
        [Column]
        public System.Guid AuditMan
        {
            get { return GetProperty<System.Guid>(AuditManProperty); }
            set { SetProperty<System.Guid>(AuditManProperty, value); }
        }


        #region 业务规则
        protected override void AddBusinessRules()
        {
            // PlanName is required and capped at 200 characters.
            ValidationRules.AddRule(CommonRules.StringRequired, "PlanName");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("PlanName", 200));

            ValidationRules.AddRule(CommonRules.StringRequired, "RecruitmentSource");
            // RecruitmentSource allows at most 4 characters: "ABCD" passes, while "ABCDE" breaks
            // the rule.
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("RecruitmentSource", 4));

            ValidationRules.AddRule(CommonRules.StringRequired, "Remark");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("Remark", 200));

            // AuditRemark is required even on a newly created plan, so the object stays invalid
            // until an audit remark is entered.
            ValidationRules.AddRule(CommonRules.StringRequired, "AuditRemark");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("AuditRemark", 200));
        }
        #endregion

        #region 工厂方法
        public hrRecruitmentPlan()
        { }

        public static hrRecruitmentPlan New()
        {
            return DataPortal.Create<hrRecruitmentPlan>();
        }

        public static hrRecruitmentPlan Get(System.Guid ID)
        {

            // The ID is wrapped in a SingleLazyCriteria with its flag false and passed to the data
            // portal.
            return DataPortal.Fetch<hrRecruitmentPlan>(new SingleLazyCriteria<hrRecruitmentPlan, System.Guid>(ID, false));
        }


        public static void Delete(System.Guid ID)
        {
            DataPortal.Delete<hrRecruitmentPlan>(ID);
        }

        [RunLocal]
        protected override void DataPortal_Create()
        {
            // All rules run at creation, so the four required strings show as broken on a new plan
            // until they are filled.
            ValidationRules.CheckRules();
        }

        private void DataPortal_Fetch(System.Guid ID)
        {
            using (var mgr = ConnectionManager<SqlConnection>.GetManager("ConnString"))
            {
                // DbFactory is named with its full namespace here because this file has no using
                // directive for OpenExpressApp.ORM.
                var _db = OpenExpressApp.ORM.DbFactory.Instance.GetDb(mgr.Connection);
                var q = _db.Query();
                q.Constrain("ID").Equal(ID);
                // The first row matching the ID is used, and the lookup expects at least one.
                var entity = _db.Select<hrRecruitmentPlan>(q)[0];

                // LoadProperty sets each value without running rules or marking the object
                // changed, so the fetched plan starts unmodified.
                LoadProperty<System.Guid>(IDProperty, entity.ID);
                LoadProperty<string>(PlanNameProperty, entity.PlanName);
                LoadProperty<string>(RecruitmentSourceProperty, entity.RecruitmentSource);
                LoadProperty<decimal>(BudgetFeeProperty, entity.BudgetFee);
                LoadProperty<int>(RecruitmentNumProperty, entity.RecruitmentNum);
                LoadProperty<System.DateTime>(RegisterDateProperty, entity.RegisterDate);
                LoadProperty<System.DateTime>(BeginDateProperty, entity.BeginDate);
                LoadProperty<System.DateTime>(EndDateProperty, entity.EndDate);
                LoadProperty<string>(RemarkProperty, entity.Remark);
                LoadProperty<byte>(StatusProperty, entity.Status);
                LoadProperty<string>(AuditRemarkProperty, entity.AuditRemark);
                LoadProperty<System.Guid>(ApplyManProperty, entity.ApplyMan);
                LoadProperty<System.DateTime>(AuditDateProperty, entity.AuditDate);
                LoadProperty<System.Guid>(AuditManProperty, entity.AuditMan);

            }

        }

        /// <summary>
        /// TransactionScope makes the delete run inside an ambient System.Transactions transaction.
        /// </summary>
        [Transactional(TransactionalTypes.TransactionScope)]
        protected override void DataPortal_DeleteSelf()
        {
            DataPortal_Delete(IDProperty);
        }
        #endregion

    }
}
