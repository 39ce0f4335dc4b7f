/*
 * Maps one row of V_hrCandidateFilterSelection, keyed by the string PlanName, onto a CSLA business
 * object with fifteen registered properties that are read and written through CSLA's field
 * manager. The static factory methods go through the CSLA DataPortal. New leads to
 * DataPortal_Create, which evaluates the rules set up in AddBusinessRules. Get asks the portal to
 * fetch by PlanName, and DataPortal_Fetch queries through the lite IDb layer on the "ConnString"
 * connection, then copies the first matching row into this object. Required and maximum-length
 * rules cover the eight string columns other than PlanName. Deleting an instance runs inside a
 * TransactionScope.
 */
using System;
using Csla;
using Csla.Data;
using Csla.Validation;
using lite;
using BRARORIA.DBModule;
using BRARORIA.Common;
using OpenExpressApp.ORM;


namespace BRARORIA.EHR.Library
{
    /// <summary>
    /// 实体类“V_hrCandidateFilterSelection”。
    /// </summary>
    [Serializable]
    [lite.TableAttribute(Name = "V_hrCandidateFilterSelection")]
    [BRARORIA.DBModule.TableAttribute("V_hrCandidateFilterSelection", "PlanName")]
    public class V_hrCandidateFilterSelection : BaseEntity
    {
        #region 属性

        #region PlanName

        /// <summary>
        /// Every GetProperty, SetProperty and LoadProperty call for PlanName goes through this
        /// static descriptor. The name given here is the one used for change notification and by
        /// the string-keyed rules in AddBusinessRules, so it must stay equal to the property name.
        /// </summary>
        private static readonly PropertyInfo<String> PlanNameProperty = RegisterProperty<String>(typeof(V_hrCandidateFilterSelection), new PropertyInfo<String>("PlanName"));
        /// <summary>
        /// PlanName is the key in three ways. DataObjectField(true, true) flags it as primary key
        /// and identity for data-bound controls, lite.PKAttribute marks it for the lite mapper, and
        /// the DBModule TableAttribute on the class names the same column.
        /// </summary>
        [System.ComponentModel.DataObjectField(true, true)]
        [lite.PKAttribute]
        [lite.ColumnAttribute]
        public String PlanName
        {
            get { return GetProperty<String>(PlanNameProperty); }
            // SetProperty runs any rules tied to PlanName and marks the object dirty. No rule is
            // registered for PlanName, so any string is accepted, including an empty one.
            set { SetProperty<String>(PlanNameProperty, value); }
        }

        #endregion

        #region PostName

        /// <summary>
        /// PostName is checked as a required field of at most 50 characters. The rule is looked up
        /// by the string "PostName", so a rename here must be matched in AddBusinessRules.
        /// </summary>
        private static readonly PropertyInfo<String> PostNameProperty = RegisterProperty<String>(typeof(V_hrCandidateFilterSelection), new PropertyInfo<String>("PostName"));
        [lite.ColumnAttribute]
        public String PostName
        {
            get { return GetProperty<String>(PostNameProperty); }
            set { SetProperty<String>(PostNameProperty, value); }
        }

        #endregion

        #region Name

        private static readonly PropertyInfo<String> NameProperty = RegisterProperty<String>(typeof(V_hrCandidateFilterSelection), new PropertyInfo<String>("Name"));
        [lite.ColumnAttribute]
        public String Name
        {
            get { return GetProperty<String>(NameProperty); }
            set { SetProperty<String>(NameProperty, value); }
        }

        #endregion

        #region IDCardNo

        private static readonly PropertyInfo<String> IDCardNoProperty = RegisterProperty<String>(typeof(V_hrCandidateFilterSelection), new PropertyInfo<String>("IDCardNo"));
        [lite.ColumnAttribute]
        public String IDCardNo
        {
            get { return GetProperty<String>(IDCardNoProperty); }
            set { SetProperty<String>(IDCardNoProperty, value); }
        }

        #endregion

        #region StepWay

        private static readonly PropertyInfo<String> StepWayProperty = RegisterProperty<String>(typeof(V_hrCandidateFilterSelection), new PropertyInfo<String>("StepWay"));
        [lite.ColumnAttribute]
        public String StepWay
        {
            get { return GetProperty<String>(StepWayProperty); }
            set { SetProperty<String>(StepWayProperty, value); }
        }

        #endregion

        #region StepDate

        /// <summary>
        /// StepDate is a non-nullable DateTime with no rule. An unset value stays at
        /// DateTime.MinValue instead of making the object invalid.
        /// </summary>
        private static readonly PropertyInfo<DateTime> StepDateProperty = RegisterProperty<DateTime>(typeof(V_hrCandidateFilterSelection), new PropertyInfo<DateTime>("StepDate"));
        [lite.ColumnAttribute]
        public DateTime StepDate
        {
            get { return GetProperty<DateTime>(StepDateProperty); }
            set { SetProperty<DateTime>(StepDateProperty, value); }
        }

        #endregion

        #region StepContent

        private static readonly PropertyInfo<String> StepContentProperty = RegisterProperty<String>(typeof(V_hrCandidateFilterSelection), new PropertyInfo<String>("StepContent"));
        [lite.ColumnAttribute]
        public String StepContent
        {
            get { return GetProperty<String>(StepContentProperty); }
            set { SetProperty<String>(StepContentProperty, value); }
        }

        #endregion

        #region StepComment

        private static readonly PropertyInfo<String> StepCommentProperty = RegisterProperty<String>(typeof(V_hrCandidateFilterSelection), new PropertyInfo<String>("StepComment"));
        [lite.ColumnAttribute]
        public String StepComment
        {
            get { return GetProperty<String>(StepCommentProperty); }
            set { SetProperty<String>(StepCommentProperty, value); }
        }

        #endregion

        #region StepResult

        private static readonly PropertyInfo<String> StepResultProperty = RegisterProperty<String>(typeof(V_hrCandidateFilterSelection), new PropertyInfo<String>("StepResult"));
        [lite.ColumnAttribute]
        public String StepResult
        {
            get { return GetProperty<String>(StepResultProperty); }
            set { SetProperty<String>(StepResultProperty, value); }
        }

        #endregion

        #region AuditMan

        private static readonly PropertyInfo<String> AuditManProperty = RegisterProperty<String>(typeof(V_hrCandidateFilterSelection), new PropertyInfo<String>("AuditMan"));
        [lite.ColumnAttribute]
        public String AuditMan
        {
            get { return GetProperty<String>(AuditManProperty); }
            set { SetProperty<String>(AuditManProperty, value); }
        }

        #endregion

        #region ID

        /// <summary>
        /// ID is an ordinary mapped column here, not the key. Lookups, deletes and the DBModule
        /// table attribute all go by PlanName.
        /// </summary>
        private static readonly PropertyInfo<Guid> IDProperty = RegisterProperty<Guid>(typeof(V_hrCandidateFilterSelection), new PropertyInfo<Guid>("ID"));
        [lite.ColumnAttribute]
        public Guid ID
        {
            get { return GetProperty<Guid>(IDProperty); }
            set { SetProperty<Guid>(IDProperty, value); }
        }

        #endregion

        #region DeptID

        private static readonly PropertyInfo<Guid> DeptIDProperty = RegisterProperty<Guid>(typeof(V_hrCandidateFilterSelection), new PropertyInfo<Guid>("DeptID"));
        [lite.ColumnAttribute]
        public Guid DeptID
        {
            get { return GetProperty<Guid>(DeptIDProperty); }
            set { SetProperty<Guid>(DeptIDProperty, value); }
        }

        #endregion

        #region CandidateID

        /// <summary>
        /// CandidateID, like DeptID and AddUser, has no rule, so Guid.Empty passes validation.
        /// </summary>
        private static readonly PropertyInfo<Guid> CandidateIDProperty = RegisterProperty<Guid>(typeof(V_hrCandidateFilterSelection), new PropertyInfo<Guid>("CandidateID"));
        [lite.ColumnAttribute]
        public Guid CandidateID
        {
            get { return GetProperty<Guid>(CandidateIDProperty); }
            set { SetProperty<Guid>(CandidateIDProperty, value); }
        }

        #endregion

        #region AddUser

        private static readonly PropertyInfo<Guid> AddUserProperty = RegisterProperty<Guid>(typeof(V_hrCandidateFilterSelection), new PropertyInfo<Guid>("AddUser"));
        [lite.ColumnAttribute]
        public Guid AddUser
        {
            get { return GetProperty<Guid>(AddUserProperty); }
            set { SetProperty<Guid>(AddUserProperty, value); }
        }

        #endregion

        #region AddTime

        /// <summary>
        /// AddTime is filled only by whoever sets it or by DataPortal_Fetch. Nothing in this class
        /// stamps it automatically.
        /// </summary>
        private static readonly PropertyInfo<DateTime> AddTimeProperty = RegisterProperty<DateTime>(typeof(V_hrCandidateFilterSelection), new PropertyInfo<DateTime>("AddTime"));
        [lite.ColumnAttribute]
        public DateTime AddTime
        {
            get { return GetProperty<DateTime>(AddTimeProperty); }
            set { SetProperty<DateTime>(AddTimeProperty, value); }
        }

        #endregion

        #region 业务规则

        /// <summary>
        /// 定义对象的验证规则。
        /// 具体请参照“自定义验证规则和验证规则概述”帮助主题。
        /// </summary>
        protected override void AddBusinessRules()
        {
            // Each string column gets a pair of rules. StringRequired rejects a blank value, and
            // StringMaxLength caps the length; for example, a 51-character PostName goes past the
            // 50 limit and leaves the object invalid.
            ValidationRules.AddRule(CommonRules.StringRequired, "PostName");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("PostName", 50));
            ValidationRules.AddRule(CommonRules.StringRequired, "Name");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("Name", 20));
            ValidationRules.AddRule(CommonRules.StringRequired, "IDCardNo");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("IDCardNo", 18));
            ValidationRules.AddRule(CommonRules.StringRequired, "StepWay");
            // StepWay allows only 4 characters, and StepResult below allows only 6. Longer codes
            // are still stored by the setters but make the object invalid.
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("StepWay", 4));
            ValidationRules.AddRule(CommonRules.StringRequired, "StepContent");
            // StepContent and StepComment share the widest limit, 500 characters, and both are
            // still required.
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("StepContent", 500));
            ValidationRules.AddRule(CommonRules.StringRequired, "StepComment");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("StepComment", 500));
            ValidationRules.AddRule(CommonRules.StringRequired, "StepResult");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("StepResult", 6));
            ValidationRules.AddRule(CommonRules.StringRequired, "AuditMan");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("AuditMan", 20));
        }

        #endregion

        #endregion

        #region 构造函数
        /// <summary>
        /// 构造函数(通过工厂方法调用)
        /// </summary>
        public V_hrCandidateFilterSelection()
        { /* Required by LiteWebFx */
            // The constructor does no setup of its own. Property defaults come from the registered
            // PropertyInfo descriptors.
            ;

        }

        #endregion

        #region 工厂方法

        /// <summary>
        /// 创建新对象。
        /// </summary>
        /// <returns>新建对象的引用。</returns>
        public static V_hrCandidateFilterSelection New()
        {
            // DataPortal_Create carries RunLocal, so a new object is built on the calling side
            // without a trip to a remote portal.
            return DataPortal.Create<V_hrCandidateFilterSelection>();
        }

        /// <summary>
        /// 读取现存对象。
        /// </summary>
        public static V_hrCandidateFilterSelection Get(String PlanName)
        {
            // PlanName is wrapped in a SingleLazyCriteria with false as its second argument. The
            // object returned holds the values of the first row whose PlanName equals that key.
            return DataPortal.Fetch<V_hrCandidateFilterSelection>(new SingleLazyCriteria<V_hrCandidateFilterSelection, String>(PlanName, false));
        }

        /// <summary>
        /// 删除现存对象。
        /// </summary>
        public static void Delete(String PlanName)
        {
            // Unlike Get, Delete passes the bare PlanName string to the portal rather than a
            // criteria object.
            DataPortal.Delete<V_hrCandidateFilterSelection>(PlanName);
        }
        #endregion

        #region 数据门户

        /// <summary>
        /// 调用对象工厂以加载对象字段的新实例。
        /// </summary>
        [RunLocal]
        protected override void DataPortal_Create()
        {
            // Checking every rule at creation means a fresh object reports as invalid until each
            // required string column has been filled. The broken rules show up right away instead
            // of only after each field is first set.
            ValidationRules.CheckRules();


        }

        /// <summary>
        /// 从数据库读取对象。
        /// </summary>
        private void DataPortal_Fetch(String PlanName)
        {
            // The connection manager is looked up by the name "ConnString" and released when the
            // using block ends, so the whole lite query and copy must finish inside it.
            using (ConnectionManager<System.Data.SqlClient.SqlConnection> cm = ConnectionManager<System.Data.SqlClient.SqlConnection>.GetManager("ConnString"))
            {
                IDb db = DbFactory.Instance.GetDb(cm.Connection);
                IQuery q = db.Query();
                // Filters the view with an equality match on the PlanName column.
                q.Constrain("PlanName").Equal(PlanName);
                // Only element 0 of the result is used. If several rows share a PlanName, the rest
                // are ignored.
                V_hrCandidateFilterSelection v = db.Select<V_hrCandidateFilterSelection>(q)[0];

                // LoadProperty stores each value without running rules or marking the object
                // dirty, so a fetched object starts clean. Every column, PlanName included, is
                // copied from the row object returned by Select.
                LoadProperty<System.String>(PlanNameProperty, v.PlanName);
                LoadProperty<System.String>(PostNameProperty, v.PostName);
                LoadProperty<System.String>(NameProperty, v.Name);
                LoadProperty<System.String>(IDCardNoProperty, v.IDCardNo);
                LoadProperty<System.String>(StepWayProperty, v.StepWay);
                LoadProperty<System.DateTime>(StepDateProperty, v.StepDate);
                LoadProperty<System.String>(StepContentProperty, v.StepContent);
                LoadProperty<System.String>(StepCommentProperty, v.StepComment);
                LoadProperty<System.String>(StepResultProperty, v.StepResult);
                LoadProperty<System.String>(AuditManProperty, v.AuditMan);
                LoadProperty<System.Guid>(IDProperty, v.ID);
                LoadProperty<System.Guid>(DeptIDProperty, v.DeptID);
                LoadProperty<System.Guid>(CandidateIDProperty, v.CandidateID);
                LoadProperty<System.Guid>(AddUserProperty, v.AddUser);
                LoadProperty<System.DateTime>(AddTimeProperty, v.AddTime);
            }


        }

        /// <summary>
        /// 删除数据库中对象。
        /// </summary>
        [Transactional(TransactionalTypes.TransactionScope)]
        protected override void DataPortal_DeleteSelf()
        {
            // The Transactional attribute wraps the work in a TransactionScope. The delete itself
            // is carried out by the inherited DataPortal_Delete, called with the PlanName property
            // descriptor.
            this.DataPortal_Delete(PlanNameProperty);


        }

        #endregion
    }
}
