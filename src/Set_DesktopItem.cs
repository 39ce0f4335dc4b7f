/*
 * Represents one row of Set_DesktopItem as a CSLA business object whose eleven values live in the
 * CSLA field manager, registered once per type through static PropertyInfo fields. New goes
 * through the data portal to DataPortal_Create, which only evaluates the validation rules. Get
 * passes the key to the data portal, and DataPortal_Fetch queries by DesktopItemID and copies the
 * first row's values into this instance with LoadProperty. AddBusinessRules attaches required and
 * maximum-length rules to four of the string properties, keyed by property name.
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
    /// <summary>
    /// 桌面按钮
    /// </summary>
    [Serializable]
    [BRARORIA.DBModule.TableAttribute("Set_DesktopItem", "DesktopItemID")]
    [lite.TableAttribute(Name = "Set_DesktopItem")]
    public class Set_DesktopItem : BaseEntity
    {
        #region Business Methods


        /// <summary>
        /// The name string given to each PropertyInfo must match the public property name, because
        /// the validation rules below refer to properties by these same strings; renaming a
        /// property means changing both.
        /// </summary>
        private static PropertyInfo<System.Guid> DesktopItemIDProperty = RegisterProperty<System.Guid>(typeof(Set_DesktopItem), new PropertyInfo<System.Guid>("DesktopItemID"));
        /// <summary>
        /// 按钮ID
        /// </summary>
        [PKAttribute()]
        [ColumnAttribute()]
        [System.ComponentModel.DataObjectField(true, true)]
        public System.Guid DesktopItemID
        {
            get { return GetProperty<System.Guid>(DesktopItemIDProperty); }
            set { SetProperty<System.Guid>(DesktopItemIDProperty, value); }
        }

        private static PropertyInfo<string> ItemNameProperty = RegisterProperty<string>(typeof(Set_DesktopItem), new PropertyInfo<string>("ItemName"));
        /// <summary>
        /// 按钮名称
        /// </summary>
        [ColumnAttribute()]
        public string ItemName
        {
            get { return GetProperty<string>(ItemNameProperty); }
            set { SetProperty<string>(ItemNameProperty, value); }
        }

        private static PropertyInfo<string> ClickEventProperty = RegisterProperty<string>(typeof(Set_DesktopItem), new PropertyInfo<string>("ClickEvent"));
        /// <summary>
        /// 绑定事件名称
        /// </summary>
        [ColumnAttribute()]
        public string ClickEvent
        {
            get { return GetProperty<string>(ClickEventProperty); }
            set { SetProperty<string>(ClickEventProperty, value); }
        }

        private static PropertyInfo<string> ParameterProperty = RegisterProperty<string>(typeof(Set_DesktopItem), new PropertyInfo<string>("Parameter"));
        /// <summary>
        /// 参数
        /// </summary>
        [ColumnAttribute()]
        public string Parameter
        {
            get { return GetProperty<string>(ParameterProperty); }
            set { SetProperty<string>(ParameterProperty, value); }
        }

        private static PropertyInfo<string> SrcProperty = RegisterProperty<string>(typeof(Set_DesktopItem), new PropertyInfo<string>("Src"));
        /// <summary>
        /// 路径
        /// </summary>
        [ColumnAttribute()]
        public string Src
        {
            get { return GetProperty<string>(SrcProperty); }
            set { SetProperty<string>(SrcProperty, value); }
        }

        private static PropertyInfo<string> EntityNameProperty = RegisterProperty<string>(typeof(Set_DesktopItem), new PropertyInfo<string>("EntityName"));
        /// <summary>
        /// 实体名称
        /// </summary>
        [ColumnAttribute()]
        public string EntityName
        {
            get { return GetProperty<string>(EntityNameProperty); }
            set { SetProperty<string>(EntityNameProperty, value); }
        }

        /// <summary>
        /// Stored as an int rather than a bool; the summary gives 1 as its marked value, and no
        /// rule here restricts it to particular numbers.
        /// </summary>
        private static PropertyInfo<int> IsDefaltProperty = RegisterProperty<int>(typeof(Set_DesktopItem), new PropertyInfo<int>("IsDefalt"));
        /// <summary>
        /// 1：系统按钮
        /// </summary>
        [ColumnAttribute()]
        public int IsDefalt
        {
            get { return GetProperty<int>(IsDefaltProperty); }
            set { SetProperty<int>(IsDefaltProperty, value); }
        }

        /// <summary>
        /// A string column with no rule attached, so any text, including empty or null, passes
        /// validation.
        /// </summary>
        private static PropertyInfo<string> HeightProperty = RegisterProperty<string>(typeof(Set_DesktopItem), new PropertyInfo<string>("Height"));
        /// <summary>
        /// 图片路径
        /// </summary>
        [ColumnAttribute()]
        public string Height
        {
            get { return GetProperty<string>(HeightProperty); }
            set { SetProperty<string>(HeightProperty, value); }
        }

        private static PropertyInfo<System.Guid> RoleIdProperty = RegisterProperty<System.Guid>(typeof(Set_DesktopItem), new PropertyInfo<System.Guid>("RoleId"));
        /// <summary>
        /// 角色ID
        /// </summary>
        [ColumnAttribute()]
        public System.Guid RoleId
        {
            get { return GetProperty<System.Guid>(RoleIdProperty); }
            set { SetProperty<System.Guid>(RoleIdProperty, value); }
        }

        private static PropertyInfo<System.Guid> AddUserProperty = RegisterProperty<System.Guid>(typeof(Set_DesktopItem), new PropertyInfo<System.Guid>("AddUser"));
        /// <summary>
        /// 添加人
        /// </summary>
        [ColumnAttribute()]
        public System.Guid AddUser
        {
            get { return GetProperty<System.Guid>(AddUserProperty); }
            set { SetProperty<System.Guid>(AddUserProperty, value); }
        }

        private static PropertyInfo<System.DateTime> AddTimeProperty = RegisterProperty<System.DateTime>(typeof(Set_DesktopItem), new PropertyInfo<System.DateTime>("AddTime"));
        /// <summary>
        /// 添加时间
        /// </summary>
        [ColumnAttribute()]
        public System.DateTime AddTime
        {
            get { return GetProperty<System.DateTime>(AddTimeProperty); }
            set { SetProperty<System.DateTime>(AddTimeProperty, value); }
        }

        /// <summary>
        /// Each required rule fails on a null or empty string, and each length rule fails once the
        /// text is longer than its limit: a 100-character ItemName passes, a 101-character one is
        /// broken. Src, Height and the non-string properties carry no rules.
        /// </summary>
        protected override void AddBusinessRules()
        {
            ValidationRules.AddRule(CommonRules.StringRequired, "ItemName");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("ItemName", 100));
            ValidationRules.AddRule(CommonRules.StringRequired, "ClickEvent");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("ClickEvent", 50));
            ValidationRules.AddRule(CommonRules.StringRequired, "Parameter");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("Parameter", 150));
            ValidationRules.AddRule(CommonRules.StringRequired, "EntityName");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("EntityName", 50));
        }
        #endregion
        #region Factory Methods

        /// <summary>
        /// Constructing directly skips DataPortal_Create, so rules are not checked until a property
        /// is assigned through SetProperty.
        /// </summary>
        public Set_DesktopItem()
        { }

        public static Set_DesktopItem New()
        {

            // The data portal builds the instance and calls DataPortal_Create on it before
            // returning it.
            return DataPortal.Create<Set_DesktopItem>();
        }

        //Library结尾的名称为强类型BO
        public static Set_DesktopItem Get(System.Guid DesktopItemID)
        {
            return DataPortal.Fetch<Set_DesktopItem>(new SingleLazyCriteria<Set_DesktopItem, System.Guid>(DesktopItemID, false));
        }

        public static void Delete(System.Guid DesktopItemID)
        {
            // Deletes by key without loading the object first; only the key is sent to the data
            // portal as the criteria.
            DataPortal.Delete<Set_DesktopItem>(DesktopItemID);
        }
        /// <summary>
        /// TransactionScope makes the delete commit or roll back as a single System.Transactions
        /// transaction.
        /// </summary>
        [Transactional(TransactionalTypes.TransactionScope)]
        protected override void DataPortal_DeleteSelf()
        {
            this.DataPortal_Delete(DesktopItemIDProperty);
        }
        /// <summary>
        /// RunLocal keeps creation on the calling machine instead of a remote data portal server,
        /// since it needs no database access.
        /// </summary>
        [RunLocal]
        protected override void DataPortal_Create()
        {
            // Runs every rule once, so a new object starts with its required strings reported
            // broken and IsValid false until they are filled in.
            ValidationRules.CheckRules();
        }

        private void DataPortal_Fetch(System.Guid DesktopItemID)
        {
            // GetManager uses the connection string named ConnString from configuration, sharing
            // one open connection with any enclosing ConnectionManager of the same name and
            // closing it when the last using block ends.
            using (var cm = ConnectionManager<SqlConnection>.GetManager("ConnString"))
            {
                IDb db = DbFactory.Instance.GetDb(cm.Connection);
                    IQuery q = db.Query();
                    q.Constrain("DesktopItemID").Equal(DesktopItemID);
                // Only element 0 of the result is copied; the query is constrained on the key
                // column.
                Set_DesktopItem data = db.Select<Set_DesktopItem>(q)[0];
                // LoadProperty sets the value without authorization checks, rule runs or marking
                // the object dirty, so a freshly fetched object is not flagged as changed.
                LoadProperty(DesktopItemIDProperty, data.DesktopItemID);
                LoadProperty(ItemNameProperty, data.ItemName);
                LoadProperty(ClickEventProperty, data.ClickEvent);
                LoadProperty(ParameterProperty, data.Parameter);
                LoadProperty(EntityNameProperty, data.EntityName);
                LoadProperty(RoleIdProperty, data.RoleId);
                LoadProperty(AddUserProperty, data.AddUser);
                LoadProperty(AddTimeProperty, data.AddTime);
                LoadProperty(SrcProperty, data.Src);
                LoadProperty(IsDefaltProperty, data.IsDefalt);
                LoadProperty(HeightProperty, data.Height);
            }
        }

        #endregion
    }
}
