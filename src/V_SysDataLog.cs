/*
 * Maps one row of V_SysDataLog, keyed by the Guid DataLogID, onto a CSLA business object. Each row
 * holds the acting user's id and display name, an action, a data text, an entity name and a
 * timestamp. The factories route create, load and delete through the CSLA DataPortal. Create runs
 * locally and evaluates the rules. Fetch queries the lite ORM over the "ConnString" connection and
 * copies the first row with the requested DataLogID into the portal's instance. Rules apply to
 * Action, Data and EntityName only.
 */
using System;
using Csla;
using Csla.Validation;
using System.Data.SqlClient;
using System.ComponentModel;
using BRARORIA.DBModule;
using lite;
using OpenExpressApp.ORM;
using Csla.Data;
using Csla.Serialization;

namespace BRARORIA.EHR.Library
{
    /// <summary>
    /// 数据操作日志(说明:关联员工)
    /// </summary>
    [Serializable]
    [BRARORIA.DBModule.Table("V_SysDataLog", "DataLogID")]
    [lite.Table(Name = "V_SysDataLog")]
    public class V_SysDataLog : BaseEntity
    {
        #region 业务方法

        #region DataLogID

        /// <summary>
        /// The key here is DataLogID rather than ID. The same name appears in the DBModule Table
        /// attribute, the lite.PK property and the fetch filter, so all of them must change
        /// together.
        /// </summary>
        private static PropertyInfo<System.Guid> DataLogIDProperty = RegisterProperty<System.Guid>(typeof(V_SysDataLog), new PropertyInfo<System.Guid>("DataLogID"));
        /// <summary>
        /// 编号
        /// </summary>
        [DataObjectField(true, true)]
        [lite.PK]
        [lite.Column]
        public System.Guid DataLogID
        {
            get
            {
                // Reads CSLA's managed storage, which DataPortal_Fetch fills with LoadProperty.
                return GetProperty(DataLogIDProperty);
            }
            set
            {
                // When the value changes, this marks the object dirty and reruns rules for
                // "DataLogID". None are registered, so validity does not change.
                SetProperty(DataLogIDProperty, value);
            }
        }

        #endregion

        #region UserID

        /// <summary>
        /// Guid user key with no rule, so Guid.Empty is accepted.
        /// </summary>
        private static PropertyInfo<System.Guid> UserIDProperty = RegisterProperty<System.Guid>(typeof(V_SysDataLog), new PropertyInfo<System.Guid>("UserID"));
        /// <summary>
        /// 操作的用户登陆标识
        /// </summary>
        [lite.Column]
        public System.Guid UserID
        {
            get
            {
                return GetProperty(UserIDProperty);
            }
            set
            {
                SetProperty(UserIDProperty, value);
            }
        }

        #endregion

        #region Action

        /// <summary>
        /// Required text capped at 50 characters by AddBusinessRules.
        /// </summary>
        private static PropertyInfo<System.String> ActionProperty = RegisterProperty<System.String>(typeof(V_SysDataLog), new PropertyInfo<System.String>("Action"));
        /// <summary>
        /// 操作
        /// </summary>
        [lite.Column]
        public System.String Action
        {
            get
            {
                return GetProperty(ActionProperty);
            }
            set
            {
                // Each assignment reruns the Action rules, so clearing it to null or empty makes
                // the object invalid at once.
                SetProperty(ActionProperty, value);
            }
        }

        #endregion

        #region Data

        /// <summary>
        /// Data is registered as required, so an empty data text leaves the object invalid.
        /// </summary>
        private static PropertyInfo<System.String> DataProperty = RegisterProperty<System.String>(typeof(V_SysDataLog), new PropertyInfo<System.String>("Data"));
        /// <summary>
        /// 关键数据
        /// </summary>
        [lite.Column]
        public System.String Data
        {
            get
            {
                return GetProperty(DataProperty);
            }
            set
            {
                SetProperty(DataProperty, value);
            }
        }

        #endregion

        #region EntityName

        /// <summary>
        /// Entity name text, required and capped at 100 characters.
        /// </summary>
        private static PropertyInfo<System.String> EntityNameProperty = RegisterProperty<System.String>(typeof(V_SysDataLog), new PropertyInfo<System.String>("EntityName"));
        /// <summary>
        /// 操作实体类
        /// </summary>
        [lite.Column]
        public System.String EntityName
        {
            get
            {
                return GetProperty(EntityNameProperty);
            }
            set
            {
                SetProperty(EntityNameProperty, value);
            }
        }

        #endregion

        #region LogTime

        /// <summary>
        /// LogTime has no rule, and DataPortal_Create does not set it, so a new object holds
        /// DateTime.MinValue until it is assigned.
        /// </summary>
        private static PropertyInfo<System.DateTime> LogTimeProperty = RegisterProperty<System.DateTime>(typeof(V_SysDataLog), new PropertyInfo<System.DateTime>("LogTime"));
        /// <summary>
        /// 操作时间
        /// </summary>
        [lite.Column]
        public System.DateTime LogTime
        {
            get
            {
                return GetProperty(LogTimeProperty);
            }
            set
            {
                SetProperty(LogTimeProperty, value);
            }
        }

        #endregion

        #region UName

        /// <summary>
        /// UName is loaded with the row but has no rules, so null or any length passes validation.
        /// </summary>
        private static PropertyInfo<System.String> UNameProperty = RegisterProperty<System.String>(typeof(V_SysDataLog), new PropertyInfo<System.String>("UName"));
        /// <summary>
        /// 用户显示名
        /// </summary>
        [lite.Column]
        public System.String UName
        {
            get
            {
                return GetProperty(UNameProperty);
            }
            set
            {
                SetProperty(UNameProperty, value);
            }
        }

        #endregion

        #endregion

        #region 业务规则

        /// <summary>
        /// 添加业务规则
        /// </summary>
        protected override void AddBusinessRules()
        {
            // StringRequired fails on null or empty. A new object from New() therefore starts with
            // Action, Data and EntityName all broken.
            ValidationRules.AddRule(CommonRules.StringRequired, "Action");
            // Caps Action at 50 characters, so a 51-character action breaks the rule.
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("Action", 50));
            ValidationRules.AddRule(CommonRules.StringRequired, "Data");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("Data", -1));
            ValidationRules.AddRule(CommonRules.StringRequired, "EntityName");
            // Caps EntityName at 100 characters; 100 passes and 101 fails.
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("EntityName", 100));
        }

        #endregion

        #region 构造方法
        /// <summary>
        /// The data portal builds instances through this parameterless constructor before it runs
        /// create or fetch.
        /// </summary>
        public V_SysDataLog()
        { }
        #endregion

        #region 工厂方法
        /// <summary>
        /// 新建
        /// </summary>
        public static V_SysDataLog New()
        {
            // Routes to DataPortal_Create, which the RunLocal attribute keeps in the caller's
            // process.
            return DataPortal.Create<V_SysDataLog>();
        }

        /// <summary>
        /// 通过主健加载
        /// </summary>
        /// <param name="DataLogID"></param>
        /// <returns></returns>
        public static V_SysDataLog Get(System.Guid DataLogID)
        {
            // The DataLogID key is wrapped in a SingleLazyCriteria as the fetch criteria, and the
            // fetch filters the DataLogID column with it.
            return DataPortal.Fetch<V_SysDataLog>(new SingleLazyCriteria<V_SysDataLog, System.Guid>(DataLogID, false));
        }

        /// <summary>
        /// 根据ID删除
        /// </summary>
        /// <param name="DataLogID"></param>
        public static void Delete(System.Guid DataLogID)
        {
            // Deletes by key alone, without loading the entry.
            DataPortal.Delete<V_SysDataLog>(DataLogID);
        }
        #endregion

        #region 数据访问

        /// <summary>
        /// 新建
        /// </summary>
        [RunLocal]
        protected override void DataPortal_Create()
        {
            // Evaluates all rules at creation, so the new object's broken rules are visible before
            // any field is edited.
            ValidationRules.CheckRules();
        }

        private void DataPortal_Fetch(System.Guid DataLogID)
        {
            // Uses the shared connection registered under "ConnString". Nested calls under the
            // same name reuse it, and disposing the manager releases this use.
            using (var ctx = ConnectionManager<SqlConnection>.GetManager("ConnString"))
            {
                var db = OpenExpressApp.ORM.DbFactory.Instance.GetDb(ctx.Connection);
                lite.IQuery q = db.Query();
                // The filter names the "DataLogID" column by string, so it must match the column
                // mapping of the key property.
                q.Constrain("DataLogID").Equal(DataLogID);
                // Only the first row is used. If no row matches, the [0] index throws, so Get
                // raises an exception instead of returning null.
                V_SysDataLog data = db.Select<V_SysDataLog>(q)[0];
                // LoadProperty copies each value without running rules or marking the object
                // dirty, so a fetched entry starts unchanged.
                LoadProperty(DataLogIDProperty, data.DataLogID);
                LoadProperty(UserIDProperty, data.UserID);
                LoadProperty(ActionProperty, data.Action);
                LoadProperty(DataProperty, data.Data);
                LoadProperty(EntityNameProperty, data.EntityName);
                LoadProperty(LogTimeProperty, data.LogTime);
                LoadProperty(UNameProperty, data.UName);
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
            this.DataPortal_Delete(DataLogIDProperty);
        }

        #endregion
    }
}
