/*
 * Holds one hrPreEnterAudit row as a CSLA business object, keyed by ID: two dates, two free-text
 * fields and two Guid references. Fields live in static registered PropertyInfo objects behind
 * GetProperty and SetProperty, and PassRate and Title carry required and maximum-length rules. The
 * static New, Get and Delete factories go through the DataPortal. Creation checks the rules at
 * once, and fetching reads the row by ID with the lite ORM and loads it with LoadProperty.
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
    [Serializable]
    [lite.Table(Name = "hrPreEnterAudit")]
    [DBModule.Table("hrPreEnterAudit", "ID")]
    public class hrPreEnterAudit : BaseEntity
    {
        #region 属性
        /// <summary>
        /// ID is both the lite.PK and the DataObjectField key, and it is the only column the fetch
        /// filters on.
        /// </summary>
        private static PropertyInfo<System.Guid> IDProperty = RegisterProperty<System.Guid>(typeof(hrPreEnterAudit), new PropertyInfo<System.Guid>("ID"));
        [lite.PK]
        [lite.Column]
        [System.ComponentModel.DataObjectField(true, true)]
        public System.Guid ID
        {
            get { return GetProperty<System.Guid>(IDProperty); }
            set { SetProperty<System.Guid>(IDProperty, value); }
        }

        private static PropertyInfo<System.DateTime> ReportDateProperty = RegisterProperty<System.DateTime>(typeof(hrPreEnterAudit), new PropertyInfo<System.DateTime>("ReportDate"));
        [lite.Column]
        public System.DateTime ReportDate
        {
            get { return GetProperty<System.DateTime>(ReportDateProperty); }
            set { SetProperty<System.DateTime>(ReportDateProperty, value); }
        }

        /// <summary>
        /// PassRate is text, not a number: its rules require a non-empty value of at most 10
        /// characters, so "85%" (3 characters) passes while an empty string breaks the rule.
        /// </summary>
        private static PropertyInfo<System.String> PassRateProperty = RegisterProperty<System.String>(typeof(hrPreEnterAudit), new PropertyInfo<System.String>("PassRate"));
        [lite.Column]
        public System.String PassRate
        {
            get { return GetProperty<System.String>(PassRateProperty); }
            set { SetProperty<System.String>(PassRateProperty, value); }
        }

        /// <summary>
        /// Title must be non-empty and at most 256 characters; a 257-character title breaks the
        /// length rule and leaves the object invalid.
        /// </summary>
        private static PropertyInfo<System.String> TitleProperty = RegisterProperty<System.String>(typeof(hrPreEnterAudit), new PropertyInfo<System.String>("Title"));
        [lite.Column]
        public System.String Title
        {
            get { return GetProperty<System.String>(TitleProperty); }
            set { SetProperty<System.String>(TitleProperty, value); }
        }

        private static PropertyInfo<System.DateTime> AuditDateProperty = RegisterProperty<System.DateTime>(typeof(hrPreEnterAudit), new PropertyInfo<System.DateTime>("AuditDate"));
        [lite.Column]
        public System.DateTime AuditDate
        {
            get { return GetProperty<System.DateTime>(AuditDateProperty); }
            set { SetProperty<System.DateTime>(AuditDateProperty, value); }
        }

        /// <summary>
        /// Auditee and ReportID are plain Guids with no rules; an unset one holds Guid.Empty.
        /// </summary>
        private static PropertyInfo<System.Guid> AuditeeProperty = RegisterProperty<System.Guid>(typeof(hrPreEnterAudit), new PropertyInfo<System.Guid>("Auditee"));
        [lite.Column]
        public System.Guid Auditee
        {
            get { return GetProperty<System.Guid>(AuditeeProperty); }
            set { SetProperty<System.Guid>(AuditeeProperty, value); }
        }

        private static PropertyInfo<System.Guid> ReportIDProperty = RegisterProperty<System.Guid>(typeof(hrPreEnterAudit), new PropertyInfo<System.Guid>("ReportID"));
        [lite.Column]
        public System.Guid ReportID
        {
            get { return GetProperty<System.Guid>(ReportIDProperty); }
            set { SetProperty<System.Guid>(ReportIDProperty, value); }
        }

        #endregion

        #region 验证

        /// <summary>
        /// Each text field gets two rules: StringRequired rejects null or empty values and
        /// StringMaxLength caps the length. Both are evaluated on every SetProperty of that field,
        /// and all rules run at once through CheckRules.
        /// </summary>
        protected override void AddBusinessRules()
        {
            ValidationRules.AddRule(CommonRules.StringRequired, "PassRate");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("PassRate", 10));

            ValidationRules.AddRule(CommonRules.StringRequired, "Title");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("Title", 256));

        }

        #endregion

        #region 缺省构建器
        public hrPreEnterAudit()
        {

        }
        #endregion

        #region 工厂函数
        /// <summary>
        /// 创建新的PreEnterAudit对象
        /// </summary>
        public static hrPreEnterAudit New()
        {
            // Because DataPortal_Create calls CheckRules, the new object comes back with PassRate
            // and Title already broken until both are filled in.
            return DataPortal.Create<hrPreEnterAudit>();
        }

        /// <summary>
        /// 获取已经存在的PreEnterAudit对象
        /// </summary>
        public static hrPreEnterAudit Get(System.Guid ID)
        {
            // Fetch errors, including an ID with no matching row, surface from this call as a
            // DataPortal exception.
            return DataPortal.Fetch<hrPreEnterAudit>(new SingleLazyCriteria<hrPreEnterAudit, System.Guid>(ID, false));
        }

        /// <summary>
        /// 删除指定的PreEnterAudit对象
        /// </summary>
        public static void Delete(System.Guid ID)
        {
            DataPortal.Delete<hrPreEnterAudit>(ID);
        }
        #endregion

        #region 数据层
        [RunLocal]
        protected override void DataPortal_Create()
        {
            ValidationRules.CheckRules();
        }

        /// <summary>
        /// Selects by primary key and uses element 0 without a count check, so the ID must exist.
        /// LoadProperty writes each field without marking the object dirty or running the rules, so
        /// a stored Title longer than 256 characters loads without any rule being checked.
        /// </summary>
        private void DataPortal_Fetch(System.Guid ID)
        {
            // All reads share the connection named ConnString for the length of this using block.
            using (Csla.Data.ConnectionManager<SqlConnection> cm = Csla.Data.ConnectionManager<SqlConnection>.GetManager("ConnString"))
            {
                IDb db = DbFactory.Instance.GetDb(cm.Connection);
                IQuery query = db.Query();
                query.Constrain("ID").Equal(ID);
                hrPreEnterAudit instance = db.Select<hrPreEnterAudit>(query)[0];
                LoadProperty<System.Guid>(IDProperty, instance.ID);
                LoadProperty<System.DateTime>(ReportDateProperty, instance.ReportDate);
                LoadProperty<System.String>(PassRateProperty, instance.PassRate);
                LoadProperty<System.String>(TitleProperty, instance.Title);
                LoadProperty<System.DateTime>(AuditDateProperty, instance.AuditDate);
                LoadProperty<System.Guid>(AuditeeProperty, instance.Auditee);
                LoadProperty<System.Guid>(ReportIDProperty, instance.ReportID);
            }
        }

        /// <summary>
        /// Runs inside a TransactionScope, so the delete rolls back if it throws.
        /// </summary>
        [Transactional(TransactionalTypes.TransactionScope)]
        protected override void DataPortal_DeleteSelf()
        {
            DataPortal_Delete(IDProperty);
        }

        #endregion
    }
}
