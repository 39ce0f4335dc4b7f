/*
 * Represents one row of V_wkNoWorkResultConfig as a CSLA business object with five managed values
 * keyed by ID. Instances come from New, which only evaluates rules on the calling machine, or from
 * Get, where DataPortal_Fetch reads the row whose ID matches and copies its five values in with
 * LoadProperty. Delete sends just the key to the data portal.
 */
using System;
using System.Linq;
using Csla;
using Csla.Core.FieldManager;
using Csla.Data;
using Csla.Validation;
using BRARORIA.DBModule;
using lite;
using System.Data;
using System.Data.SqlClient;
using OpenExpressApp.ORM;
using OpenExpressApp;
//Library结尾的名称为强类型BO
namespace BRARORIA.EHR.Library
{
    [Serializable]
    [BRARORIA.DBModule.TableAttribute("V_wkNoWorkResultConfig", "ID")]
    [lite.TableAttribute(Name = "V_wkNoWorkResultConfig")]
    public class V_wkNoWorkResultConfig : BaseEntity
    {
        #region Business Methods


        private static PropertyInfo<Guid> IDProperty = RegisterProperty<Guid>(typeof(V_wkNoWorkResultConfig), new PropertyInfo<Guid>("ID"));
        [PKAttribute()]
        [ColumnAttribute()]
        [System.ComponentModel.DataObjectField(true, true)]
        public Guid ID
        {
            get { return GetProperty<Guid>(IDProperty); }
            set { SetProperty<Guid>(IDProperty, value); }
        }

        /// <summary>
        /// configType and configTypeID are separate columns; no rule here checks that they agree
        /// with each other.
        /// </summary>
        private static PropertyInfo<string> configTypeProperty = RegisterProperty<string>(typeof(V_wkNoWorkResultConfig), new PropertyInfo<string>("configType"));
        /// <summary>
        /// 分类编码
        /// </summary>
        [ColumnAttribute()]
        public string configType
        {
            get { return GetProperty<string>(configTypeProperty); }
            set { SetProperty<string>(configTypeProperty, value); }
        }

        private static PropertyInfo<Guid> configTypeIDProperty = RegisterProperty<Guid>(typeof(V_wkNoWorkResultConfig), new PropertyInfo<Guid>("configTypeID"));
        /// <summary>
        /// 分类主键
        /// </summary>
        [ColumnAttribute()]
        public Guid configTypeID
        {
            get { return GetProperty<Guid>(configTypeIDProperty); }
            set { SetProperty<Guid>(configTypeIDProperty, value); }
        }

        private static PropertyInfo<string> configNameProperty = RegisterProperty<string>(typeof(V_wkNoWorkResultConfig), new PropertyInfo<string>("configName"));
        /// <summary>
        /// 分类名称
        /// </summary>
        [ColumnAttribute()]
        public string configName
        {
            get { return GetProperty<string>(configNameProperty); }
            set { SetProperty<string>(configNameProperty, value); }
        }

        /// <summary>
        /// Held as a string, not a number, and limited below to a single character.
        /// </summary>
        private static PropertyInfo<string> seqNoProperty = RegisterProperty<string>(typeof(V_wkNoWorkResultConfig), new PropertyInfo<string>("seqNo"));
        /// <summary>
        /// 排序
        /// </summary>
        [ColumnAttribute()]
        public string seqNo
        {
            get { return GetProperty<string>(seqNoProperty); }
            set { SetProperty<string>(seqNoProperty, value); }
        }

        /// <summary>
        /// configType passes with up to 4 characters, configName with up to 93 and seqNo with 1, so
        /// seqNo "5" is valid and "12" is broken. All three are required, so null or empty fails;
        /// ID and configTypeID carry no rules.
        /// </summary>
        protected override void AddBusinessRules()
        {
            ValidationRules.AddRule(CommonRules.StringRequired, "configType");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("configType", 4));
            ValidationRules.AddRule(CommonRules.StringRequired, "configName");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("configName", 93));
            ValidationRules.AddRule(CommonRules.StringRequired, "seqNo");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("seqNo", 1));
        }
        #endregion
        #region Factory Methods

        /// <summary>
        /// A direct constructor skips DataPortal_Create, so rules stay unchecked until a property
        /// is set.
        /// </summary>
        public V_wkNoWorkResultConfig()
        { }

        public static V_wkNoWorkResultConfig New()
        {

            return DataPortal.Create<V_wkNoWorkResultConfig>();
        }

        //Library结尾的名称为强类型BO
        public static V_wkNoWorkResultConfig Get(Guid ID)
        {
            return DataPortal.Fetch<V_wkNoWorkResultConfig>(new SingleLazyCriteria<V_wkNoWorkResultConfig, Guid>(ID, false));
        }

        public static void Delete(Guid ID)
        {
            DataPortal.Delete<V_wkNoWorkResultConfig>(ID);
        }
        /// <summary>
        /// Runs the delete inside a TransactionScope so it commits or rolls back as a whole.
        /// </summary>
        [Transactional(TransactionalTypes.TransactionScope)]
        protected override void DataPortal_DeleteSelf()
        {
            this.DataPortal_Delete(IDProperty);
        }
        [RunLocal]
        protected override void DataPortal_Create()
        {
            // A new object starts with all three required strings broken, so IsValid stays false
            // until they are set.
            ValidationRules.CheckRules();
        }

        private void DataPortal_Fetch(Guid ID)
        {
            // Uses the connection string named ConnString; ConnectionManager shares the connection
            // with any enclosing manager of that name and closes it when the last one is disposed.
            using (var cm = ConnectionManager<SqlConnection>.GetManager("ConnString"))
            {
                IDb db = DbFactory.Instance.GetDb(cm.Connection);
                    IQuery q = db.Query();
                    q.Constrain("ID").Equal(ID);
                // Only the first row returned is copied into this instance.
                V_wkNoWorkResultConfig data = db.Select<V_wkNoWorkResultConfig>(q)[0];
                // LoadProperty fills values without running rules or marking the object dirty.
                LoadProperty(IDProperty, data.ID);
                LoadProperty(configTypeProperty, data.configType);
                LoadProperty(configTypeIDProperty, data.configTypeID);
                LoadProperty(configNameProperty, data.configName);
                LoadProperty(seqNoProperty, data.seqNo);
            }
        }

        #endregion
    }
}
