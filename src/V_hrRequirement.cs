/*
 * Represents a row of V_hrRequirement as a CSLA business object with sixteen values, among them
 * names, counts, dates, two status fields and the user and time of entry. The static New, Get and
 * Delete methods go through the CSLA data portal, which calls back into the DataPortal_ methods
 * defined below. Fetching builds an ID query with the OpenExpressApp ORM on the shared
 * "ConnString" connection, takes the first row returned and loads each column into this instance.
 * Seven text values carry both a required rule and a length limit, while the numeric, date and
 * Guid values carry none.
 */
using System;
using System.Linq;
using System.Data.SqlClient;
using Csla;
using Csla.Data;
using Csla.Validation;

namespace BRARORIA.EHR.Library
{
    /// <summary>
    /// The lite Table attribute and the DBModule Table attribute both point at V_hrRequirement; the
    /// DBModule one also gives ID as the key column.
    /// </summary>
    [Serializable()]
    [lite.Table(Name = "V_hrRequirement")]
    [BRARORIA.DBModule.Table("V_hrRequirement","ID")]
    public class V_hrRequirement : BRARORIA.DBModule.BaseEntity
    {
        #region 业务方法

        /// <summary>
        /// Primary key and identity for data-bound controls and the lite key; Get, DataPortal_Fetch
        /// and Delete all locate the row by this value.
        /// </summary>
        [System.ComponentModel.DataObjectField(true,true)] 
        [lite.PK]
        [lite.Column]
        public System.Guid ID
        {
            // Reads go through GetProperty on the registered field; writes through SetProperty
            // also rerun the rules for this property and mark the object dirty.
            get { return GetProperty(IDProperty); }
            set { SetProperty(IDProperty, value); }
        }
             
        [lite.Column]
			public string LDeptName
        {
            get { return GetProperty(LDeptNameProperty); }
            set { SetProperty(LDeptNameProperty, value); }
        }
             
        [lite.Column]
			public string PostName
        {
            get { return GetProperty(PostNameProperty); }
            set { SetProperty(PostNameProperty, value); }
        }
             
        /// <summary>
        /// No rule limits ApplyNumber, so zero or a negative count is accepted, and an unset one
        /// reads as 0.
        /// </summary>
        [lite.Column]
			public int ApplyNumber
        {
            get { return GetProperty(ApplyNumberProperty); }
            set { SetProperty(ApplyNumberProperty, value); }
        }
             
        [lite.Column]
			public string PostRequirement
        {
            get { return GetProperty(PostRequirementProperty); }
            set { SetProperty(PostRequirementProperty, value); }
        }
             
        [lite.Column]
			public System.DateTime EmploymentDate
        {
            get { return GetProperty(EmploymentDateProperty); }
            set { SetProperty(EmploymentDateProperty, value); }
        }
             
        [lite.Column]
			public string CName
        {
            get { return GetProperty(CNameProperty); }
            set { SetProperty(CNameProperty, value); }
        }
             
        /// <summary>
        /// The lowercase name is used as is in its rule string and its registration, and the three
        /// must stay spelled alike for the rule to find it.
        /// </summary>
        [lite.Column]
			public string status
        {
            get { return GetProperty(statusProperty); }
            set { SetProperty(statusProperty, value); }
        }
             
        [lite.Column]
			public string Remark
        {
            get { return GetProperty(RemarkProperty); }
            set { SetProperty(RemarkProperty, value); }
        }
             
        [lite.Column]
			public System.DateTime ReportDate
        {
            get { return GetProperty(ReportDateProperty); }
            set { SetProperty(ReportDateProperty, value); }
        }
             
        [lite.Column]
			public System.Guid RecruitmentPlanID
        {
            get { return GetProperty(RecruitmentPlanIDProperty); }
            set { SetProperty(RecruitmentPlanIDProperty, value); }
        }
             
        /// <summary>
        /// A byte, so only 0 to 255 fit, and no rule checks which values are allowed.
        /// </summary>
        [lite.Column]
			public byte auditStatus
        {
            get { return GetProperty(auditStatusProperty); }
            set { SetProperty(auditStatusProperty, value); }
        }
             
        [lite.Column]
			public string AuditRemark
        {
            get { return GetProperty(AuditRemarkProperty); }
            set { SetProperty(AuditRemarkProperty, value); }
        }
             
        /// <summary>
        /// Held as a string of at most 50 characters rather than a Guid, and required like the
        /// other text values.
        /// </summary>
        [lite.Column]
			public string ApplyPostID
        {
            get { return GetProperty(ApplyPostIDProperty); }
            set { SetProperty(ApplyPostIDProperty, value); }
        }
             
        [lite.Column]
			public System.Guid AddUser
        {
            get { return GetProperty(AddUserProperty); }
            set { SetProperty(AddUserProperty, value); }
        }
             
        [lite.Column]
			public System.DateTime AddTime
        {
            get { return GetProperty(AddTimeProperty); }
            set { SetProperty(AddTimeProperty, value); }
        }
     
        /// <summary>
        /// 验证规则
        /// </summary>
        protected override void AddBusinessRules()
        {
            // Each text value needs a non-empty value within its limit: 500 for LDeptName,
            // PostRequirement and Remark, 200 for AuditRemark, 50 for PostName and ApplyPostID, 20
            // for CName and 10 for status; an 11-character status, for example, breaks its rule.
            ValidationRules.AddRule(CommonRules.StringRequired, "LDeptName");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("LDeptName", 500));
            ValidationRules.AddRule(CommonRules.StringRequired, "PostName");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("PostName", 50));
            ValidationRules.AddRule(CommonRules.StringRequired, "PostRequirement");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("PostRequirement", 500));
            ValidationRules.AddRule(CommonRules.StringRequired, "CName");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("CName", 20));
            ValidationRules.AddRule(CommonRules.StringRequired, "status");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("status", 10));
            ValidationRules.AddRule(CommonRules.StringRequired, "Remark");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("Remark", 500));
            ValidationRules.AddRule(CommonRules.StringRequired, "AuditRemark");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("AuditRemark", 200));
            ValidationRules.AddRule(CommonRules.StringRequired, "ApplyPostID");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("ApplyPostID", 50));
        }

        #endregion

        #region 构造器

        public V_hrRequirement() 
        {
        
        }

        #endregion
      
        #region 工厂方法

        /// <summary>
        /// 建立对象
        /// </summary>
        public static V_hrRequirement New()
        {
            // The data portal creates the object and calls DataPortal_Create before returning it
            // to the caller.
            return DataPortal.Create<V_hrRequirement>();
        }

        /// <summary>
        /// 由键值返回对象
        /// 异常：SystemException,SqlException
        /// </summary>
        public static V_hrRequirement Get(System.Guid ID)
        {
            // The ID is wrapped in a criteria object for the data portal, which then runs
            // DataPortal_Fetch; a SqlException from the query surfaces through this call.
            return DataPortal.Fetch<V_hrRequirement>(new Csla.SingleLazyCriteria<V_hrRequirement, System.Guid>(ID, false));
        }

        /// <summary>
        /// 删除对象
        /// </summary>
        public static void Delete(System.Guid ID)
        {
            // Deletes by ID alone through the data portal, without loading the object first.
            DataPortal.Delete<V_hrRequirement>(ID);
        }

        #endregion

        #region DataPortal端

        /// <summary>
        /// Factory方法
        /// </summary>
        [RunLocal()]
        protected override void DataPortal_Create()
        {
            // Runs all fourteen rules at once; a new object has every text value empty, so all
            // seven StringRequired rules are broken until each is filled.
            ValidationRules.CheckRules();
        }

        private void DataPortal_Fetch(System.Guid ID)
        {
             // The connection comes from ConnectionManager under the "ConnString" name, shared
             // with any caller already inside a using for the same name and closed when the last
             // one exits.
             using (var ctx = ConnectionManager<SqlConnection>.GetManager("ConnString"))
            {                            
                    // The ORM provider is built on the managed connection, so the query runs on
                    // that same connection.
                    var dbProvider = OpenExpressApp.ORM.DbFactory.Instance.GetDb(ctx.Connection);
		            var q = dbProvider.Query();
                    // Filters the query to the single ID; without this constraint Select would
                    // read the whole table and element 0 would be an arbitrary row.
                    q.Constrain("ID").Equal(ID);
            // Only the first selected row is used; with no row for this ID the index throws rather
            // than producing an empty object.
            BRARORIA.EHR.Library.V_hrRequirement data = dbProvider.Select<BRARORIA.EHR.Library.V_hrRequirement>(q)[0];
                    // Every column of the temporary row is copied with LoadProperty, which sets
                    // values without running rules or marking the object dirty, so a freshly
                    // fetched object is clean.
                    LoadProperty(IDProperty, data.ID);
                    LoadProperty(LDeptNameProperty, data.LDeptName);
                    LoadProperty(PostNameProperty, data.PostName);
                    LoadProperty(ApplyNumberProperty, data.ApplyNumber);
                    LoadProperty(PostRequirementProperty, data.PostRequirement);
                    LoadProperty(EmploymentDateProperty, data.EmploymentDate);
                    LoadProperty(CNameProperty, data.CName);
                    LoadProperty(statusProperty, data.status);
                    LoadProperty(RemarkProperty, data.Remark);
                    LoadProperty(ReportDateProperty, data.ReportDate);
                    LoadProperty(RecruitmentPlanIDProperty, data.RecruitmentPlanID);
                    LoadProperty(auditStatusProperty, data.auditStatus);
                    LoadProperty(AuditRemarkProperty, data.AuditRemark);
                    LoadProperty(ApplyPostIDProperty, data.ApplyPostID);
                    LoadProperty(AddUserProperty, data.AddUser);
                    LoadProperty(AddTimeProperty, data.AddTime);
             }

        }

        /// <summary>
        /// 删除
        /// </summary>
        [Transactional(TransactionalTypes.TransactionScope)]
		protected override void DataPortal_DeleteSelf()
        {
            // Marked Transactional with TransactionScope, so the data portal runs this delete
            // inside a transaction.
            DataPortal_Delete(IDProperty);
        }

        #endregion
             
        /// <summary>
        /// Each registration ties a name to its type once for the class; the names match the
        /// strings used in AddBusinessRules, which is how the rules reach these values.
        /// </summary>
        private static PropertyInfo<System.Guid> IDProperty = RegisterProperty<System.Guid>(typeof(V_hrRequirement), new PropertyInfo<System.Guid>("ID"));
        private static PropertyInfo<string> LDeptNameProperty = RegisterProperty<string>(typeof(V_hrRequirement), new PropertyInfo<string>("LDeptName"));
        private static PropertyInfo<string> PostNameProperty = RegisterProperty<string>(typeof(V_hrRequirement), new PropertyInfo<string>("PostName"));
        private static PropertyInfo<int> ApplyNumberProperty = RegisterProperty<int>(typeof(V_hrRequirement), new PropertyInfo<int>("ApplyNumber"));
        private static PropertyInfo<string> PostRequirementProperty = RegisterProperty<string>(typeof(V_hrRequirement), new PropertyInfo<string>("PostRequirement"));
        private static PropertyInfo<System.DateTime> EmploymentDateProperty = RegisterProperty<System.DateTime>(typeof(V_hrRequirement), new PropertyInfo<System.DateTime>("EmploymentDate"));
        private static PropertyInfo<string> CNameProperty = RegisterProperty<string>(typeof(V_hrRequirement), new PropertyInfo<string>("CName"));
        private static PropertyInfo<string> statusProperty = RegisterProperty<string>(typeof(V_hrRequirement), new PropertyInfo<string>("status"));
        private static PropertyInfo<string> RemarkProperty = RegisterProperty<string>(typeof(V_hrRequirement), new PropertyInfo<string>("Remark"));
        private static PropertyInfo<System.DateTime> ReportDateProperty = RegisterProperty<System.DateTime>(typeof(V_hrRequirement), new PropertyInfo<System.DateTime>("ReportDate"));
        private static PropertyInfo<System.Guid> RecruitmentPlanIDProperty = RegisterProperty<System.Guid>(typeof(V_hrRequirement), new PropertyInfo<System.Guid>("RecruitmentPlanID"));
        private static PropertyInfo<byte> auditStatusProperty = RegisterProperty<byte>(typeof(V_hrRequirement), new PropertyInfo<byte>("auditStatus"));
        private static PropertyInfo<string> AuditRemarkProperty = RegisterProperty<string>(typeof(V_hrRequirement), new PropertyInfo<string>("AuditRemark"));
        private static PropertyInfo<string> ApplyPostIDProperty = RegisterProperty<string>(typeof(V_hrRequirement), new PropertyInfo<string>("ApplyPostID"));
        private static PropertyInfo<System.Guid> AddUserProperty = RegisterProperty<System.Guid>(typeof(V_hrRequirement), new PropertyInfo<System.Guid>("AddUser"));
        private static PropertyInfo<System.DateTime> AddTimeProperty = RegisterProperty<System.DateTime>(typeof(V_hrRequirement), new PropertyInfo<System.DateTime>("AddTime"));
    }

}
