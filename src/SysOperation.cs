/*
 * Represents one row of the SysOperation table, keyed by a Guid OperationID, as a CSLA business
 * object. It holds a name, action, script text, function reference, remark, caption, sort order
 * and a common flag. New goes through the data portal to a locally run DataPortal_Create that only
 * checks rules. Fetching builds a lite query on OperationID over the ConnString connection and
 * loads the first matching row's columns into the registered fields. Each public property reads
 * and writes through its static PropertyInfo, and DataPortal_DeleteSelf removes the object inside
 * a transaction scope.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Reflection;
using Csla;
using Csla.Validation;
using Csla.Data;
using OpenExpressApp.ORM;
using BRARORIA.DBModule;
using lite;

namespace BRARORIA.EHR.Library
{
    /// <summary>
    /// 操作表
    /// </summary>
    [BRARORIA.DBModule.TableAttribute("SysOperation", "OperationID")]
    [Serializable]
    [lite.TableAttribute(Name = "SysOperation")]
    public class SysOperation : BaseEntity
    {
        #region Business Properties and Methods

        /// <summary>
        /// 标识
        /// </summary>
        [System.ComponentModel.DataObjectField(true, true)]
        [ColumnAttribute]
        [PKAttribute]
        public Guid OperationID
        {
            // Get, Delete and the fetch query all identify the row by this value, and the query's
            // "OperationID" column string must stay in step with it.
            get { return GetProperty<Guid>(OperationIDProperty); }
            set { SetProperty<Guid>(OperationIDProperty, value); }
        }

        /// <summary>
        /// 名称
        /// </summary>
        [ColumnAttribute]
        public String Name
        {
            get { return GetProperty<String>(NameProperty); }
            set { SetProperty<String>(NameProperty, value); }
        }

        /// <summary>
        ///动作
        /// </summary>
        [ColumnAttribute]
        public String Action
        {
            get { return GetProperty<String>(ActionProperty); }
            set { SetProperty<String>(ActionProperty, value); }
        }
        /// <summary>
        /// 处理函数
        /// </summary>
        [ColumnAttribute]
        public String CustomDefScript
        {
            get { return GetProperty<String>(CustomDefScriptProperty); }
            set { SetProperty<String>(CustomDefScriptProperty, value); }
        }
        /// <summary>
        /// 调用
        /// </summary>
        [ColumnAttribute]
        public Boolean IsCommon
        {
            // IsCommon has no rule, so either value is accepted and is loaded as stored.
            get { return GetProperty<Boolean>(IsCommonProperty); }
            set { SetProperty<Boolean>(IsCommonProperty, value); }
        }
        /// <summary>
        /// 指向函数
        /// </summary>
        [ColumnAttribute]
        public String FunctionID
        {
            get { return GetProperty<String>(FunctionIDProperty); }
            set { SetProperty<String>(FunctionIDProperty, value); }
        }
        /// <summary>
        /// 说明
        /// </summary>
        [ColumnAttribute]
        public String Remark
        {
            get { return GetProperty<String>(RemarkProperty); }
            set { SetProperty<String>(RemarkProperty, value); }
        }

        /// <summary>
        /// 按钮标签
        /// </summary>
        [ColumnAttribute]
        public string Caption
        {
            // Caption and Sort have no validation rules, so an empty caption or any int sort
            // value, including a negative one, is accepted.
            get { return GetProperty<String>(CaptionProperty); }
            set { SetProperty<String>(CaptionProperty, value); }
        }


        /// <summary>
        /// 方法顺序
        /// </summary>
        [ColumnAttribute]
        public int Sort
        {
            get { return GetProperty<int>(SortProperty); }
            set { SetProperty<int>(SortProperty, value); }
        }
        #endregion

        #region Business Rules
        protected override void AddBusinessRules()
        {
            // Each of the five text columns here is both required and length-capped. For example,
            // a 151-character Remark breaks its 150 limit, and an empty Name breaks StringRequired
            // even though it is within its 100 limit.
            ValidationRules.AddRule(CommonRules.StringRequired, "Name");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("Name", 100));
            ValidationRules.AddRule(CommonRules.StringRequired, "Action");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("Action", 50));
            ValidationRules.AddRule(CommonRules.StringRequired, "CustomDefScript");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("CustomDefScript", 500));
            ValidationRules.AddRule(CommonRules.StringRequired, "FunctionID");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("FunctionID", 100));
            ValidationRules.AddRule(CommonRules.StringRequired, "Remark");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("Remark", 150));
        }
        #endregion

        #region Factory Methods

        #region Constructor
        /// <summary>
        /// Constructor
        /// </summary>
        public SysOperation()
        { }

        #endregion
        #endregion

        public static SysOperation New()
        {
            return DataPortal.Create<SysOperation>();
        }

        public static SysOperation Get(Guid OperationID)
        {
            // Get wraps the key in a SingleLazyCriteria before handing it to the data portal,
            // while Delete below passes the raw Guid.
            return DataPortal.Fetch<SysOperation>(new SingleLazyCriteria<SysOperation, Guid>(OperationID, false));
        }

        public static void Delete(Guid OperationID)
        {
            DataPortal.Delete<SysOperation>(OperationID);
        }

        [RunLocal]
        protected override void DataPortal_Create()
        {
            // No defaults are loaded first, so all five required text rules are broken on a new
            // object. IsValid stays false until Name, Action, CustomDefScript, FunctionID and
            // Remark are all filled.
            ValidationRules.CheckRules();
        }

        #region Data Access

        #region Fetch

        private void DataPortal_Fetch(System.Guid OperationID)
        {
            // GetManager opens the connection named ConnString, or reuses one already open under
            // that name in the current context; disposing the manager at the end of the block
            // releases it.
            using (ConnectionManager<System.Data.SqlClient.SqlConnection> cm = ConnectionManager<System.Data.SqlClient.SqlConnection>.GetManager("ConnString"))
            {
                IDb db = DbFactory.Instance.GetDb(cm.Connection);
                IQuery q = db.Query();


                q.Constrain("OperationID").Equal(OperationID);

                // Only the first row of the result is used, so a match on the key is assumed; if
                // several rows match, the rest are ignored.
                var data = db.Select<SysOperation>(q)[0];

                // LoadProperty sets each field without running rules or marking the property
                // changed, so fetched values are taken as stored even where they would break a
                // rule.
                LoadProperty<System.Guid>(OperationIDProperty, data.OperationID);
                LoadProperty<System.String>(NameProperty, data.Name);
                LoadProperty<System.String>(ActionProperty, data.Action);
                LoadProperty<System.String>(CustomDefScriptProperty, data.CustomDefScript);
                LoadProperty<System.Boolean>(IsCommonProperty, data.IsCommon);
                LoadProperty<System.String>(FunctionIDProperty, data.FunctionID);
                LoadProperty<System.String>(RemarkProperty, data.Remark);
                LoadProperty<System.String>(CaptionProperty, data.Caption);
                LoadProperty<int>(SortProperty, data.Sort);
            }
        }

        #endregion


        #region Delete

        /// <summary>
        /// These static fields register each property with CSLA for this type. Their name strings
        /// must match the property names above, which GetProperty, SetProperty and the name-based
        /// rules rely on.
        /// </summary>
        private static PropertyInfo<System.Guid> OperationIDProperty = RegisterProperty<System.Guid>(typeof(SysOperation), new PropertyInfo<System.Guid>("OperationID"));
        private static PropertyInfo<System.String> NameProperty = RegisterProperty<System.String>(typeof(SysOperation), new PropertyInfo<System.String>("Name"));
        private static PropertyInfo<System.String> ActionProperty = RegisterProperty<System.String>(typeof(SysOperation), new PropertyInfo<System.String>("Action"));
        private static PropertyInfo<System.String> CustomDefScriptProperty = RegisterProperty<System.String>(typeof(SysOperation), new PropertyInfo<System.String>("CustomDefScript"));
        private static PropertyInfo<System.Boolean> IsCommonProperty = RegisterProperty<System.Boolean>(typeof(SysOperation), new PropertyInfo<System.Boolean>("IsCommon"));
        private static PropertyInfo<System.String> FunctionIDProperty = RegisterProperty<System.String>(typeof(SysOperation), new PropertyInfo<System.String>("FunctionID"));
        private static PropertyInfo<System.String> RemarkProperty = RegisterProperty<System.String>(typeof(SysOperation), new PropertyInfo<System.String>("Remark"));
        private static PropertyInfo<System.String> CaptionProperty = RegisterProperty<System.String>(typeof(SysOperation), new PropertyInfo<System.String>("Caption"));
        private static PropertyInfo<int> SortProperty = RegisterProperty<int>(typeof(SysOperation), new PropertyInfo<int>("Sort"));
        /// <summary>
        /// The Transactional attribute makes the data portal run this deletion inside a
        /// TransactionScope, so the database work it causes commits or rolls back as one unit.
        /// </summary>
        [Transactional(TransactionalTypes.TransactionScope)]
        protected override void DataPortal_DeleteSelf()
        {
            DataPortal_Delete(OperationIDProperty);
        }
        #endregion

        #endregion
    }
}
