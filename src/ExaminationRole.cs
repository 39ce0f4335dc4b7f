/*
 * Maps one Guid-keyed row of the ExaminationRole table onto a CSLA editable object holding a post,
 * an employee, a decimal weight, an object key, a text appraisal flag and who added the row and
 * when. The static factories send every load, create and delete through the CSLA DataPortal.
 * Create runs in the calling process and only checks rules. Fetch queries the lite ORM over the
 * shared "ConnString" connection and copies the first matching row into this instance. The only
 * validation is on the IsAppraise text.
 */
using System;
using Csla;
using Csla.Validation;
using System.Data.SqlClient;
using BRARORIA.DBModule;
using lite;
using OpenExpressApp.ORM;
using Csla.Data;

namespace BRARORIA.EHR.Library
{
    /// <summary>
    /// 绩效考核权限(说明:绩效考核权限)
    /// </summary>
    [Serializable]
    [lite.Table(Name = "ExaminationRole")]
    [BRARORIA.DBModule.Table("ExaminationRole", "ID")]
    public class ExaminationRole : BaseEntity
    {
        #region 属性

        #region ID

        /// <summary>
        /// The static PropertyInfo keys CSLA's managed field storage for all instances, so the name
        /// "ID" has to match the property name for change notification and rule lookups to line up.
        /// </summary>
        private static PropertyInfo<System.Guid> IDProperty = RegisterProperty<System.Guid>(typeof(ExaminationRole),
            new PropertyInfo<System.Guid>("ID"));
        /// <summary>
        /// 主键
        /// </summary>
        [System.ComponentModel.DataObjectField(true, true)]
        [lite.PK]
        [lite.Column]
        public System.Guid ID
        {
            get
            {
                // Reads from CSLA's managed storage, the same slot that LoadProperty fills during
                // a fetch, so there is no private backing field to keep in sync.
                return GetProperty(IDProperty);
            }
            set
            {
                // SetProperty stores the value and marks the object dirty when it changes, then
                // reruns any rules tied to "ID". No rules are registered for "ID", so only the
                // dirty state is affected.
                SetProperty(IDProperty, value);
            }
        }

        #endregion

        /// <summary>
        /// No rule and no create step sets this, so a new object holds Guid.Empty here until a
        /// caller assigns it.
        /// </summary>
        private static PropertyInfo<System.Guid> PostIDProperty = RegisterProperty<System.Guid>(typeof(ExaminationRole),
            new PropertyInfo<System.Guid>("PostID"));
        /// <summary>
        /// 职位ID
        /// </summary>
        [lite.Column]
        public System.Guid PostID
        {
            get
            {
                return GetProperty(PostIDProperty);
            }
            set
            {
                SetProperty(PostIDProperty, value);
            }
        }
        private static PropertyInfo<System.Guid> EmployeeIDProperty = RegisterProperty<System.Guid>(typeof(ExaminationRole),
            new PropertyInfo<System.Guid>("EmployeeID"));
        /// <summary>
        /// 员工ID
        /// </summary>
        [lite.Column]
        public System.Guid EmployeeID
        {
            get
            {
                return GetProperty(EmployeeIDProperty);
            }
            set
            {
                SetProperty(EmployeeIDProperty, value);
            }
        }
        /// <summary>
        /// No range rule exists, so zero, negative or very large weights all pass validation.
        /// </summary>
        private static PropertyInfo<decimal> WeightProperty = RegisterProperty<decimal>(typeof(ExaminationRole),
            new PropertyInfo<decimal>("Weight"));
        /// <summary>
        /// 权重比
        /// </summary>
        [lite.Column]
        public decimal Weight
        {
            get
            {
                return GetProperty(WeightProperty);
            }
            set
            {
                SetProperty(WeightProperty, value);
            }
        }
        private static PropertyInfo<System.Guid> ObjectIDProperty = RegisterProperty<System.Guid>(typeof(ExaminationRole),
            new PropertyInfo<System.Guid>("ObjectID"));
        /// <summary>
        /// 对象ID
        /// </summary>
        [lite.Column]
        public System.Guid ObjectID
        {
            get
            {
                return GetProperty(ObjectIDProperty);
            }
            set
            {
                SetProperty(ObjectIDProperty, value);
            }
        }
        /// <summary>
        /// The flag is stored as text rather than bool, and it is the only property given
        /// validation rules in AddBusinessRules.
        /// </summary>
        private static PropertyInfo<System.String> IsAppraiseProperty = RegisterProperty<System.String>(typeof(ExaminationRole),
            new PropertyInfo<System.String>("IsAppraise"));
        /// <summary>
        /// 是否考核
        /// </summary>
        [lite.Column]
        public System.String IsAppraise
        {
            get
            {
                return GetProperty(IsAppraiseProperty);
            }
            set
            {
                SetProperty(IsAppraiseProperty, value);
            }
        }
        /// <summary>
        /// DataPortal_Create leaves this and AddTime unset, so a new object holds Guid.Empty and
        /// DateTime.MinValue until the caller fills them.
        /// </summary>
        private static PropertyInfo<System.Guid> AddUserProperty = RegisterProperty<System.Guid>(typeof(ExaminationRole),
            new PropertyInfo<System.Guid>("AddUser"));
        /// <summary>
        /// 添加人
        /// </summary>
        [lite.Column]
        public System.Guid AddUser
        {
            get
            {
                return GetProperty(AddUserProperty);
            }
            set
            {
                SetProperty(AddUserProperty, value);
            }
        }
        private static PropertyInfo<System.DateTime> AddTimeProperty = RegisterProperty<System.DateTime>(typeof(ExaminationRole),
            new PropertyInfo<System.DateTime>("AddTime"));
        /// <summary>
        /// 添加时间
        /// </summary>
        [lite.Column]
        public System.DateTime AddTime
        {
            get
            {
                return GetProperty(AddTimeProperty);
            }
            set
            {
                SetProperty(AddTimeProperty, value);
            }
        }
        #endregion

        #region 业务规则

        /// <summary>
        /// 添加业务规则
        /// </summary>
        protected override void AddBusinessRules()
        {
            // StringRequired fails on null or empty text, so an object returned by New() is
            // invalid until IsAppraise is given a value.
            ValidationRules.AddRule(CommonRules.StringRequired, "IsAppraise");
            // Caps IsAppraise at 50 characters, so a 50-character value passes and a 51-character
            // value breaks the rule.
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("IsAppraise", 50));
        }
        #endregion

        #region 构造方法
        /// <summary>
        /// The data portal constructs instances itself through this parameterless constructor
        /// before it calls the DataPortal_ methods.
        /// </summary>
        public ExaminationRole()
        { }
        #endregion

        #region 工厂方法
        /// <summary>
        /// 新建
        /// </summary>
        public static ExaminationRole New()
        {
            // The data portal routes this to DataPortal_Create, and because of the RunLocal
            // attribute that method runs in the caller's process.
            return DataPortal.Create<ExaminationRole>();
        }

        /// <summary>
        /// 通过主健加载
        /// </summary>
        /// <param name="ID"></param>
        /// <returns></returns>
        public static ExaminationRole Get(System.Guid ID)
        {
            // Wraps the key in a SingleLazyCriteria as the fetch criteria. The fetch below then
            // filters on the ID column with it.
            return DataPortal.Fetch<ExaminationRole>(new SingleLazyCriteria<ExaminationRole, System.Guid>(ID, false));
        }

        /// <summary>
        /// 根据ID删除
        /// </summary>
        /// <param name="ID"></param>
        public static void Delete(System.Guid ID)
        {
            // Deletes by key alone, without loading the object first.
            DataPortal.Delete<ExaminationRole>(ID);
        }
        #endregion

        #region 数据访问

        /// <summary>
        /// 新建
        /// </summary>
        [RunLocal]
        protected override void DataPortal_Create()
        {
            // Runs every rule once right after creation. Without this, IsValid would report true
            // until the first edit, even though IsAppraise starts empty.
            ValidationRules.CheckRules();
        }

        private void DataPortal_Fetch(System.Guid ID)
        {
            // Looks up the connection by the configured name "ConnString". Nested calls under the
            // same name share one open connection, and disposing the manager releases this use of
            // it.
            using (var ctx = ConnectionManager<SqlConnection>.GetManager("ConnString"))
            {
                var db = OpenExpressApp.ORM.DbFactory.Instance.GetDb(ctx.Connection);
                lite.IQuery q = db.Query();
                // The column name string must match the lite.Column mapping. A typo here would
                // only surface as a query failure at run time.
                q.Constrain("ID").Equal(ID);
                // The ORM builds a separate instance, and its values are copied into this one. If
                // no row has this ID, the [0] index throws, so Get fails instead of returning
                // null.
                ExaminationRole data = db.Select<ExaminationRole>(q)[0];
                // LoadProperty sets the value without running rules or marking the object dirty,
                // so a fetched object starts clean. Using the setters here would mark it changed.
                LoadProperty(IDProperty, data.ID);
                LoadProperty(PostIDProperty, data.PostID);
                LoadProperty(EmployeeIDProperty, data.EmployeeID);
                LoadProperty(WeightProperty, data.Weight);
                LoadProperty(ObjectIDProperty, data.ObjectID);
                LoadProperty(IsAppraiseProperty, data.IsAppraise);
                LoadProperty(AddUserProperty, data.AddUser);
                LoadProperty(AddTimeProperty, data.AddTime);
            }
        }

        /// <summary>
        /// 自身删除
        /// </summary>
        [Transactional(TransactionalTypes.TransactionScope)]
        protected override void DataPortal_DeleteSelf()
        {
            // Runs inside the TransactionScope declared by the attribute and hands off to the
            // inherited DataPortal_Delete.
            this.DataPortal_Delete(IDProperty);
        }

        #endregion
    }
}
