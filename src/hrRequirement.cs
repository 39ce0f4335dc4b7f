/*
 * Holds one hrRequirement row as a CSLA business object, keyed by ID: an ApplyEmployeeID Guid, the
 * ApplyPostID text, three counts, four dates, a status byte, a plan reference and free-text
 * fields. Values sit in static registered PropertyInfo objects behind GetProperty and SetProperty,
 * and five text fields carry required and maximum-length rules. The static New, Get and Delete
 * factories go through the DataPortal. Creation runs all rules at once, so a fresh object is
 * invalid until those five fields are filled. Fetching selects the row by ID with the lite ORM and
 * copies each column in with LoadProperty.
 */
using System;
using System.Data.SqlClient;
using System.Data;
using Csla;

using lite;
using BRARORIA.DBModule;
using System.ComponentModel;
using OpenExpressApp.ORM;
using Csla.Validation;

namespace BRARORIA.EHR.Library
{
    /// <summary>
    /// Serializable lets the DataPortal move the object between processes; both table attributes
    /// map it to hrRequirement with ID as key.
    /// </summary>
    [Serializable]
    [lite.Table(Name = "hrRequirement")]
    [DBModule.Table("hrRequirement", "ID")]
    public class hrRequirement : BaseEntity
    {
        #region 属性
        /// <summary>
        /// ID is marked as key for lite, for the DBModule layer and, through DataObjectField(true,
        /// true), for data-bound controls.
        /// </summary>
        private static PropertyInfo<System.Guid> IDProperty = RegisterProperty<System.Guid>(typeof(hrRequirement), new PropertyInfo<System.Guid>("ID"));
        [lite.PK]
        [lite.Column]
        [System.ComponentModel.DataObjectField(true, true)]
        public System.Guid ID
        {
            get { return GetProperty<System.Guid>(IDProperty); }
            set { SetProperty<System.Guid>(IDProperty, value); }
        }

        private static PropertyInfo<System.Guid> ApplyEmployeeIDProperty = RegisterProperty<System.Guid>(typeof(hrRequirement), new PropertyInfo<System.Guid>("ApplyEmployeeID"));
        [lite.Column]
        public System.Guid ApplyEmployeeID
        {
            get { return GetProperty<System.Guid>(ApplyEmployeeIDProperty); }
            set { SetProperty<System.Guid>(ApplyEmployeeIDProperty, value); }
        }

        /// <summary>
        /// ApplyPostID is a string, not a Guid like the other references, and must be non-empty and
        /// at most 50 characters.
        /// </summary>
        private static PropertyInfo<System.String> ApplyPostIDProperty = RegisterProperty<System.String>(typeof(hrRequirement), new PropertyInfo<System.String>("ApplyPostID"));
        [lite.Column]
        public System.String ApplyPostID
        {
            get { return GetProperty<System.String>(ApplyPostIDProperty); }
            set { SetProperty<System.String>(ApplyPostIDProperty, value); }
        }

        /// <summary>
        /// ApplyNumber, AvailableNumber and CandidateNumber are independent Int32 columns; no rule
        /// here ties them together or keeps them from going negative.
        /// </summary>
        private static PropertyInfo<System.Int32> ApplyNumberProperty = RegisterProperty<System.Int32>(typeof(hrRequirement), new PropertyInfo<System.Int32>("ApplyNumber"));
        [lite.Column]
        public System.Int32 ApplyNumber
        {
            get { return GetProperty<System.Int32>(ApplyNumberProperty); }
            set { SetProperty<System.Int32>(ApplyNumberProperty, value); }
        }

        /// <summary>
        /// PostRequirement must be non-empty and at most 500 characters.
        /// </summary>
        private static PropertyInfo<System.String> PostRequirementProperty = RegisterProperty<System.String>(typeof(hrRequirement), new PropertyInfo<System.String>("PostRequirement"));
        [lite.Column]
        public System.String PostRequirement
        {
            get { return GetProperty<System.String>(PostRequirementProperty); }
            set { SetProperty<System.String>(PostRequirementProperty, value); }
        }

        /// <summary>
        /// The four dates are non-nullable, so an unset one holds the DateTime default instead of
        /// null; none of them has a rule.
        /// </summary>
        private static PropertyInfo<System.DateTime> EmploymentDateProperty = RegisterProperty<System.DateTime>(typeof(hrRequirement), new PropertyInfo<System.DateTime>("EmploymentDate"));
        [lite.Column]
        public System.DateTime EmploymentDate
        {
            get { return GetProperty<System.DateTime>(EmploymentDateProperty); }
            set { SetProperty<System.DateTime>(EmploymentDateProperty, value); }
        }

        private static PropertyInfo<System.DateTime> ReportDateProperty = RegisterProperty<System.DateTime>(typeof(hrRequirement), new PropertyInfo<System.DateTime>("ReportDate"));
        [lite.Column]
        public System.DateTime ReportDate
        {
            get { return GetProperty<System.DateTime>(ReportDateProperty); }
            set { SetProperty<System.DateTime>(ReportDateProperty, value); }
        }

        private static PropertyInfo<System.Int32> AvailableNumberProperty = RegisterProperty<System.Int32>(typeof(hrRequirement), new PropertyInfo<System.Int32>("AvailableNumber"));
        [lite.Column]
        public System.Int32 AvailableNumber
        {
            get { return GetProperty<System.Int32>(AvailableNumberProperty); }
            set { SetProperty<System.Int32>(AvailableNumberProperty, value); }
        }

        private static PropertyInfo<System.Int32> CandidateNumberProperty = RegisterProperty<System.Int32>(typeof(hrRequirement), new PropertyInfo<System.Int32>("CandidateNumber"));
        [lite.Column]
        public System.Int32 CandidateNumber
        {
            get { return GetProperty<System.Int32>(CandidateNumberProperty); }
            set { SetProperty<System.Int32>(CandidateNumberProperty, value); }
        }

        /// <summary>
        /// Status is a byte, so only 0 to 255 fit; this class gives no meaning to its values.
        /// </summary>
        private static PropertyInfo<System.Byte> StatusProperty = RegisterProperty<System.Byte>(typeof(hrRequirement), new PropertyInfo<System.Byte>("Status"));
        [lite.Column]
        public System.Byte Status
        {
            get { return GetProperty<System.Byte>(StatusProperty); }
            set { SetProperty<System.Byte>(StatusProperty, value); }
        }

        /// <summary>
        /// Remark is required, so the object stays invalid without one; up to 500 characters are
        /// allowed.
        /// </summary>
        private static PropertyInfo<System.String> RemarkProperty = RegisterProperty<System.String>(typeof(hrRequirement), new PropertyInfo<System.String>("Remark"));
        [lite.Column]
        public System.String Remark
        {
            get { return GetProperty<System.String>(RemarkProperty); }
            set { SetProperty<System.String>(RemarkProperty, value); }
        }

        private static PropertyInfo<System.DateTime> AuditDateProperty = RegisterProperty<System.DateTime>(typeof(hrRequirement), new PropertyInfo<System.DateTime>("AuditDate"));
        [lite.Column]
        public System.DateTime AuditDate
        {
            get { return GetProperty<System.DateTime>(AuditDateProperty); }
            set { SetProperty<System.DateTime>(AuditDateProperty, value); }
        }

        /// <summary>
        /// SalaryRange is free text capped at 30 characters and is never parsed into numbers:
        /// "5000-8000" (9 characters) passes as is.
        /// </summary>
        private static PropertyInfo<System.String> SalaryRangeProperty = RegisterProperty<System.String>(typeof(hrRequirement), new PropertyInfo<System.String>("SalaryRange"));
        [lite.Column]
        public System.String SalaryRange
        {
            get { return GetProperty<System.String>(SalaryRangeProperty); }
            set { SetProperty<System.String>(SalaryRangeProperty, value); }
        }

        private static PropertyInfo<System.Guid> RecruitmentPlanIDProperty = RegisterProperty<System.Guid>(typeof(hrRequirement), new PropertyInfo<System.Guid>("RecruitmentPlanID"));
        [lite.Column]
        public System.Guid RecruitmentPlanID
        {
            get { return GetProperty<System.Guid>(RecruitmentPlanIDProperty); }
            set { SetProperty<System.Guid>(RecruitmentPlanIDProperty, value); }
        }

        /// <summary>
        /// AuditRemark is required and limited to 200 characters; like Remark, it keeps the object
        /// invalid while empty.
        /// </summary>
        private static PropertyInfo<System.String> AuditRemarkProperty = RegisterProperty<System.String>(typeof(hrRequirement), new PropertyInfo<System.String>("AuditRemark"));
        [lite.Column]
        public System.String AuditRemark
        {
            get { return GetProperty<System.String>(AuditRemarkProperty); }
            set { SetProperty<System.String>(AuditRemarkProperty, value); }
        }

        /// <summary>
        /// Nothing in this class fills AddUser or AddTime; they hold whatever the caller sets or
        /// the fetched row supplies.
        /// </summary>
        private static PropertyInfo<System.Guid> AddUserProperty = RegisterProperty<System.Guid>(typeof(hrRequirement), new PropertyInfo<System.Guid>("AddUser"));
        [lite.Column]
        public System.Guid AddUser
        {
            get { return GetProperty<System.Guid>(AddUserProperty); }
            set { SetProperty<System.Guid>(AddUserProperty, value); }
        }

        private static PropertyInfo<System.DateTime> AddTimeProperty = RegisterProperty<System.DateTime>(typeof(hrRequirement), new PropertyInfo<System.DateTime>("AddTime"));
        [lite.Column]
        public System.DateTime AddTime
        {
            get { return GetProperty<System.DateTime>(AddTimeProperty); }
            set { SetProperty<System.DateTime>(AddTimeProperty, value); }
        }

        #endregion

        #region 验证

        /// <summary>
        /// Rules are added in pairs: StringRequired rejects null or empty text and StringMaxLength
        /// caps its length. CSLA runs a field's rules on each SetProperty of that field and all of
        /// them on CheckRules. For example, setting SalaryRange to a 31-character string breaks
        /// only its length rule.
        /// </summary>
        protected override void AddBusinessRules()
        {
ValidationRules.AddRule(CommonRules.StringRequired, "ApplyPostID");
        ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("ApplyPostID", 50));

        ValidationRules.AddRule(CommonRules.StringRequired, "PostRequirement");
        ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("PostRequirement", 500));

        ValidationRules.AddRule(CommonRules.StringRequired, "Remark");
        ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("Remark", 500));

        ValidationRules.AddRule(CommonRules.StringRequired, "SalaryRange");
        ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("SalaryRange", 30));

        ValidationRules.AddRule(CommonRules.StringRequired, "AuditRemark");
        ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("AuditRemark", 200));

        }

        #endregion

        #region 缺省构建器
        public hrRequirement()
        {

        }
        #endregion

        #region 工厂函数
        /// <summary>
        /// 创建新的Requirement对象
        /// </summary>
        public static hrRequirement New()
        {
            // DataPortal_Create calls CheckRules, so the returned object already lists
            // ApplyPostID, PostRequirement, Remark, SalaryRange and AuditRemark as broken until
            // each is filled.
            return DataPortal.Create<hrRequirement>();
        }

        /// <summary>
        /// 获取已经存在的Requirement对象
        /// </summary>
        public static hrRequirement Get(System.Guid ID)
        {
            // Any failure during the fetch, including an ID with no matching row, surfaces from
            // this call as a DataPortal exception.
            return DataPortal.Fetch<hrRequirement>(new SingleLazyCriteria<hrRequirement, System.Guid>(ID, false));
        }

        /// <summary>
        /// 删除指定的Requirement对象
        /// </summary>
        public static void Delete(System.Guid ID)
        {
            // Deletes by ID without loading the object; the Guid is passed on as the delete
            // criteria.
            DataPortal.Delete<hrRequirement>(ID);
        }
        #endregion

        #region 数据层
        /// <summary>
        /// RunLocal keeps creation in the calling process, since building a new object needs no
        /// database access here.
        /// </summary>
        [RunLocal]
        protected override void DataPortal_Create()
        {
            ValidationRules.CheckRules();
        }

        /// <summary>
        /// The query constrains the primary key and takes element 0 without a count check, so it
        /// expects the requested row to exist. LoadProperty copies each value without marking the
        /// object dirty or running the rules, so the loaded object starts unmodified and unchecked,
        /// even if a stored Remark is empty.
        /// </summary>
        private void DataPortal_Fetch(System.Guid ID)
        {
            // ConnectionManager shares one open connection named ConnString within the current
            // context and closes it when the last user disposes it, so all work stays inside this
            // block.
            using (Csla.Data.ConnectionManager<SqlConnection> cm = Csla.Data.ConnectionManager<SqlConnection>.GetManager("ConnString"))
            {
                IDb db = DbFactory.Instance.GetDb(cm.Connection);
                IQuery query = db.Query();
                query.Constrain("ID").Equal(ID);
                // The ORM's own instance only carries the row; its values are copied into this
                // object because the DataPortal returns this one.
                hrRequirement instance = db.Select<hrRequirement>(query)[0];
                LoadProperty<System.Guid>(IDProperty, instance.ID);
                LoadProperty<System.Guid>(ApplyEmployeeIDProperty, instance.ApplyEmployeeID);
                LoadProperty<System.String>(ApplyPostIDProperty, instance.ApplyPostID);
                LoadProperty<System.Int32>(ApplyNumberProperty, instance.ApplyNumber);
                LoadProperty<System.String>(PostRequirementProperty, instance.PostRequirement);
                LoadProperty<System.DateTime>(EmploymentDateProperty, instance.EmploymentDate);
                LoadProperty<System.DateTime>(ReportDateProperty, instance.ReportDate);
                LoadProperty<System.Int32>(AvailableNumberProperty, instance.AvailableNumber);
                LoadProperty<System.Int32>(CandidateNumberProperty, instance.CandidateNumber);
                LoadProperty<System.Byte>(StatusProperty, instance.Status);
                LoadProperty<System.String>(RemarkProperty, instance.Remark);
                LoadProperty<System.DateTime>(AuditDateProperty, instance.AuditDate);
                LoadProperty<System.String>(SalaryRangeProperty, instance.SalaryRange);
                LoadProperty<System.Guid>(RecruitmentPlanIDProperty, instance.RecruitmentPlanID);
                LoadProperty<System.String>(AuditRemarkProperty, instance.AuditRemark);
                LoadProperty<System.Guid>(AddUserProperty, instance.AddUser);
                LoadProperty<System.DateTime>(AddTimeProperty, instance.AddTime);
            }
        }

        /// <summary>
        /// TransactionScope runs the delete in an ambient System.Transactions transaction, so it
        /// rolls back if it throws.
        /// </summary>
        [Transactional(TransactionalTypes.TransactionScope)]
        protected override void DataPortal_DeleteSelf()
        {
            DataPortal_Delete(IDProperty);
        }

        #endregion
    }
}
