/*
 * Exposes one row of the V_hrCandidatePrimariesSelection source as a CSLA business object keyed by
 * PlanName, carrying candidate, post, step and audit fields. Each public property reads and writes
 * through a static PropertyInfo field registered at the bottom of the class, so values live in
 * CSLA's field manager rather than in ordinary backing fields. The static New, Get and Delete
 * methods go through the CSLA DataPortal, which calls back into DataPortal_Create,
 * DataPortal_Fetch or the delete handlers. Fetch queries the database through the lite query API
 * and copies the first matching row into this instance, while AddBusinessRules sets required and
 * length limits on the string fields.
 */
using System;
using Csla;
using Csla.Core;
using Csla.Data;
using System.Data;
using System.Data.SqlClient;
using BRARORIA.DBModule;
using System.ComponentModel.DataAnnotations;
using System.Reflection;
using System.ComponentModel;
using OpenExpressApp.ORM;
using lite;

namespace BRARORIA.EHR.Library
{
    /// <summary>
    /// Both table attributes name the same source; the DBModule one also names PlanName, the same
    /// column the PlanName property marks as key with PKAttribute and DataObjectField.
    /// </summary>
    [Serializable()]
    [BRARORIA.DBModule.TableAttribute("V_hrCandidatePrimariesSelection", "PlanName")]
    [lite.TableAttribute(Name = "V_hrCandidatePrimariesSelection")]
    public class V_hrCandidatePrimariesSelection : BaseEntity
    {

        #region 业务方法
        /// <summary>
        /// DataObjectField(true, true) tells data-binding components that PlanName is the primary
        /// key and an identity field; Get, Delete and DataPortal_Fetch all look rows up by this
        /// value.
        /// </summary>
        [ColumnAttribute]
        [PKAttribute]
        [DataObjectField(true, true)]
        public string PlanName
        {
            // GetProperty and SetProperty go through PlanNameProperty, so SetProperty can run any
            // rules tied to the property name and track the change; every property below follows
            // the same pattern.
            get { return GetProperty<string>(PlanNameProperty); }
            set { SetProperty<string>(PlanNameProperty, value); }
        }
        [ColumnAttribute]
        public string PostName
        {
            get { return GetProperty<string>(PostNameProperty); }
            set { SetProperty<string>(PostNameProperty, value); }
        }
        [ColumnAttribute]
        public string Name
        {
            get { return GetProperty<string>(NameProperty); }
            set { SetProperty<string>(NameProperty, value); }
        }
        [ColumnAttribute]
        public string IDCardNo
        {
            get { return GetProperty<string>(IDCardNoProperty); }
            set { SetProperty<string>(IDCardNoProperty, value); }
        }
        [ColumnAttribute]
        public string StepWay
        {
            get { return GetProperty<string>(StepWayProperty); }
            set { SetProperty<string>(StepWayProperty, value); }
        }
        /// <summary>
        /// StepDate and the other DateTime and Guid properties have no entry in AddBusinessRules,
        /// so any value, including the type's default, passes validation.
        /// </summary>
        [ColumnAttribute]
        public System.DateTime StepDate
        {
            get { return GetProperty<System.DateTime>(StepDateProperty); }
            set { SetProperty<System.DateTime>(StepDateProperty, value); }
        }
        [ColumnAttribute]
        public string StepContent
        {
            get { return GetProperty<string>(StepContentProperty); }
            set { SetProperty<string>(StepContentProperty, value); }
        }
        [ColumnAttribute]
        public string StepComment
        {
            get { return GetProperty<string>(StepCommentProperty); }
            set { SetProperty<string>(StepCommentProperty, value); }
        }
        [ColumnAttribute]
        public string StepResult
        {
            get { return GetProperty<string>(StepResultProperty); }
            set { SetProperty<string>(StepResultProperty, value); }
        }
        [ColumnAttribute]
        public string AuditMan
        {
            get { return GetProperty<string>(AuditManProperty); }
            set { SetProperty<string>(AuditManProperty, value); }
        }
        [ColumnAttribute]
        public System.Guid ID
        {
            get { return GetProperty<System.Guid>(IDProperty); }
            set { SetProperty<System.Guid>(IDProperty, value); }
        }
        [ColumnAttribute]
        public System.Guid DeptID
        {
            get { return GetProperty<System.Guid>(DeptIDProperty); }
            set { SetProperty<System.Guid>(DeptIDProperty, value); }
        }
        [ColumnAttribute]
        public System.Guid CandidateID
        {
            get { return GetProperty<System.Guid>(CandidateIDProperty); }
            set { SetProperty<System.Guid>(CandidateIDProperty, value); }
        }
        [ColumnAttribute]
        public System.Guid AddUser
        {
            get { return GetProperty<System.Guid>(AddUserProperty); }
            set { SetProperty<System.Guid>(AddUserProperty, value); }
        }
        [ColumnAttribute]
        public System.DateTime AddTime
        {
            get { return GetProperty<System.DateTime>(AddTimeProperty); }
            set { SetProperty<System.DateTime>(AddTimeProperty, value); }
        }
        /// <summary>
        /// Rules are registered by property name string, so each string must match the PropertyInfo
        /// name exactly for the rule to attach to that property. Every string field except PlanName
        /// gets a required rule plus a maximum length.
        /// </summary>
        protected override void AddBusinessRules()
        {
            //添加校验规则

            ValidationRules.AddRule(Csla.Validation.CommonRules.StringRequired, "PostName");
            // A value longer than 50 characters breaks this rule: a 51-character PostName makes
            // the object invalid, while a 50-character one passes.
            ValidationRules.AddRule(Csla.Validation.CommonRules.StringMaxLength, new Csla.Validation.CommonRules.MaxLengthRuleArgs("PostName", 50));
            ValidationRules.AddRule(Csla.Validation.CommonRules.StringRequired, "Name");
            ValidationRules.AddRule(Csla.Validation.CommonRules.StringMaxLength, new Csla.Validation.CommonRules.MaxLengthRuleArgs("Name", 20));
            ValidationRules.AddRule(Csla.Validation.CommonRules.StringRequired, "IDCardNo");
            // IDCardNo allows at most 18 characters, so an 18-character value passes and a
            // 19-character one fails.
            ValidationRules.AddRule(Csla.Validation.CommonRules.StringMaxLength, new Csla.Validation.CommonRules.MaxLengthRuleArgs("IDCardNo", 18));
            ValidationRules.AddRule(Csla.Validation.CommonRules.StringRequired, "StepWay");
            // StepWay has the tightest limit here at 4 characters; StepResult below allows 6.
            ValidationRules.AddRule(Csla.Validation.CommonRules.StringMaxLength, new Csla.Validation.CommonRules.MaxLengthRuleArgs("StepWay", 4));
            ValidationRules.AddRule(Csla.Validation.CommonRules.StringRequired, "StepContent");
            ValidationRules.AddRule(Csla.Validation.CommonRules.StringMaxLength, new Csla.Validation.CommonRules.MaxLengthRuleArgs("StepContent", 500));
            ValidationRules.AddRule(Csla.Validation.CommonRules.StringRequired, "StepComment");
            ValidationRules.AddRule(Csla.Validation.CommonRules.StringMaxLength, new Csla.Validation.CommonRules.MaxLengthRuleArgs("StepComment", 500));
            ValidationRules.AddRule(Csla.Validation.CommonRules.StringRequired, "StepResult");
            ValidationRules.AddRule(Csla.Validation.CommonRules.StringMaxLength, new Csla.Validation.CommonRules.MaxLengthRuleArgs("StepResult", 6));
            ValidationRules.AddRule(Csla.Validation.CommonRules.StringRequired, "AuditMan");
            ValidationRules.AddRule(Csla.Validation.CommonRules.StringMaxLength, new Csla.Validation.CommonRules.MaxLengthRuleArgs("AuditMan", 20));
        }
        /// <summary>
        /// 缺省构造函数
        /// </summary>
        public V_hrCandidatePrimariesSelection()
        { }

        #endregion

        #region 工厂方法

        #region Factory Methods

        /// <summary>
        /// 工厂方法，创建一个新的对象
        /// </summary>
        /// <returns></returns>
        public static V_hrCandidatePrimariesSelection New()
        {
            // DataPortal.Create calls DataPortal_Create below, which is marked RunLocal and so
            // runs in the caller's process.
            return DataPortal.Create<V_hrCandidatePrimariesSelection>();
        }
        /// <summary>
        /// 进行数据门户的查询
        /// </summary>
        /// <param name="PlanName">主键</param>
        public static V_hrCandidatePrimariesSelection Get(string PlanName)
        {
            // Wraps the key in a SingleLazyCriteria with false as its second argument and hands it
            // to DataPortal.Fetch, which picks a DataPortal_Fetch overload by the criteria's type.
            return DataPortal.Fetch<V_hrCandidatePrimariesSelection>(new SingleLazyCriteria<V_hrCandidatePrimariesSelection, string>(PlanName, false));
        }

        /// <summary>
        /// 删除数据
        /// </summary>
        public static void Delete(string PlanName)
        {
            // Passes the raw PlanName string to DataPortal.Delete, so the routed delete handler
            // receives only the key, not a loaded object.
            DataPortal.Delete<V_hrCandidatePrimariesSelection>(PlanName);
        }
        #endregion

        #endregion

        #region 数据门户Create  Fetch
        /// <summary>
        /// 数据门户Creat方法
        /// </summary>
        [RunLocal]
        protected override void DataPortal_Create()
        {
            // Runs every registered rule once so a freshly created object reports its broken rules
            // at once; with the string fields still empty, the required rules keep it invalid
            // until they are filled in.
            ValidationRules.CheckRules();
        }
        /// <summary>
        /// Loads this instance from the first row whose PlanName equals the argument. If no row
        /// matches, the [0] access throws instead of leaving an empty object; if several match,
        /// only the first is used.
        /// </summary>
        private void DataPortal_Fetch(string PlanName)
        {
            // ConnectionManager supplies a connection for the "ConnString" configuration entry,
            // and the using block releases it when the fetch ends, including on an exception.
            using (var ctx = ConnectionManager<SqlConnection>.GetManager("ConnString"))
            {
                // The lite database wrapper is built over the managed connection, so the query
                // runs on that same connection.
                var db = DbFactory.Instance.GetDb(ctx.Connection);
                var q = db.Query();
                // The column name string must match the mapped column for the constraint to
                // restrict the query to this one key value.
                q.Constrain("PlanName").Equal(PlanName);
                // Select builds a separate V_hrCandidatePrimariesSelection for the row; its values
                // are copied into this instance, which is the object the DataPortal returns.
                V_hrCandidatePrimariesSelection p = db.Select<V_hrCandidatePrimariesSelection>(q)[0];

                // LoadProperty sets each field without running validation rules or marking the
                // object changed, so the fetched object starts unmodified; all fifteen registered
                // properties are copied here.
                LoadProperty<string>(PlanNameProperty, p.PlanName);
                LoadProperty<string>(PostNameProperty, p.PostName);
                LoadProperty<string>(NameProperty, p.Name);
                LoadProperty<string>(IDCardNoProperty, p.IDCardNo);
                LoadProperty<string>(StepWayProperty, p.StepWay);
                LoadProperty<System.DateTime>(StepDateProperty, p.StepDate);
                LoadProperty<string>(StepContentProperty, p.StepContent);
                LoadProperty<string>(StepCommentProperty, p.StepComment);
                LoadProperty<string>(StepResultProperty, p.StepResult);
                LoadProperty<string>(AuditManProperty, p.AuditMan);
                LoadProperty<System.Guid>(IDProperty, p.ID);
                LoadProperty<System.Guid>(DeptIDProperty, p.DeptID);
                LoadProperty<System.Guid>(CandidateIDProperty, p.CandidateID);
                LoadProperty<System.Guid>(AddUserProperty, p.AddUser);
                LoadProperty<System.DateTime>(AddTimeProperty, p.AddTime);

            }
        }
        #endregion

        #region 数据门户Delete 删除
        /// <summary>
        /// 数据门户删除方法
        /// </summary>
        [TransactionalAttribute(TransactionalTypes.TransactionScope)]
        protected override void DataPortal_DeleteSelf()
        {
            // The TransactionScope attribute makes the delete handler's database work commit or
            // roll back as one unit.
            DataPortal_Delete(PlanNameProperty);
        }
        #endregion

        #region 属性  Property

        /// <summary>
        /// These static PropertyInfo fields are registered against this type when the type
        /// initializes, before any instance property is read; their names are what GetProperty,
        /// SetProperty and the rule strings resolve to.
        /// </summary>
        private static PropertyInfo<string> PlanNameProperty = RegisterProperty<string>(typeof(V_hrCandidatePrimariesSelection), new PropertyInfo<string>("PlanName"));
        private static PropertyInfo<string> PostNameProperty = RegisterProperty<string>(typeof(V_hrCandidatePrimariesSelection), new PropertyInfo<string>("PostName"));
        private static PropertyInfo<string> NameProperty = RegisterProperty<string>(typeof(V_hrCandidatePrimariesSelection), new PropertyInfo<string>("Name"));
        private static PropertyInfo<string> IDCardNoProperty = RegisterProperty<string>(typeof(V_hrCandidatePrimariesSelection), new PropertyInfo<string>("IDCardNo"));
        private static PropertyInfo<string> StepWayProperty = RegisterProperty<string>(typeof(V_hrCandidatePrimariesSelection), new PropertyInfo<string>("StepWay"));
        private static PropertyInfo<System.DateTime> StepDateProperty = RegisterProperty<System.DateTime>(typeof(V_hrCandidatePrimariesSelection), new PropertyInfo<System.DateTime>("StepDate"));
        private static PropertyInfo<string> StepContentProperty = RegisterProperty<string>(typeof(V_hrCandidatePrimariesSelection), new PropertyInfo<string>("StepContent"));
        private static PropertyInfo<string> StepCommentProperty = RegisterProperty<string>(typeof(V_hrCandidatePrimariesSelection), new PropertyInfo<string>("StepComment"));
        private static PropertyInfo<string> StepResultProperty = RegisterProperty<string>(typeof(V_hrCandidatePrimariesSelection), new PropertyInfo<string>("StepResult"));
        private static PropertyInfo<string> AuditManProperty = RegisterProperty<string>(typeof(V_hrCandidatePrimariesSelection), new PropertyInfo<string>("AuditMan"));
        /// <summary>
        /// ID is a separate Guid column; it is loaded on fetch but is not the key used by Get,
        /// Delete or the table attribute.
        /// </summary>
        private static PropertyInfo<System.Guid> IDProperty = RegisterProperty<System.Guid>(typeof(V_hrCandidatePrimariesSelection), new PropertyInfo<System.Guid>("ID"));
        private static PropertyInfo<System.Guid> DeptIDProperty = RegisterProperty<System.Guid>(typeof(V_hrCandidatePrimariesSelection), new PropertyInfo<System.Guid>("DeptID"));
        private static PropertyInfo<System.Guid> CandidateIDProperty = RegisterProperty<System.Guid>(typeof(V_hrCandidatePrimariesSelection), new PropertyInfo<System.Guid>("CandidateID"));
        private static PropertyInfo<System.Guid> AddUserProperty = RegisterProperty<System.Guid>(typeof(V_hrCandidatePrimariesSelection), new PropertyInfo<System.Guid>("AddUser"));
        private static PropertyInfo<System.DateTime> AddTimeProperty = RegisterProperty<System.DateTime>(typeof(V_hrCandidatePrimariesSelection), new PropertyInfo<System.DateTime>("AddTime"));
        #endregion


    }
}
