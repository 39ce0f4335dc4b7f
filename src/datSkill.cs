/*
 * Represents one row of the datSkill table, keyed by a Guid ID, as a CSLA business object. It
 * holds a caption, notes, a requirement text, a category by ID and by name, an integer level, and
 * who added and last changed the row and when. Values sit in CSLA fields registered by the static
 * PropertyInfo members and are accessed through GetProperty and SetProperty. New checks the rules
 * on a fresh object through the data portal, and Get sends the ID to the portal for a fetch.
 * DataPortal_Fetch reads the first row matching the ID over the ConnString connection and loads
 * every column. DataPortal_DeleteSelf removes the object inside a transaction scope.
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
    /// datSkill
    /// </summary>
    [BRARORIA.DBModule.TableAttribute("datSkill", "ID")]
    [Serializable]
    [lite.TableAttribute(Name = "datSkill")]
    public class datSkill : BaseEntity
    {
        #region Business Properties and Methods

        /// <summary>
        /// ID
        /// </summary>
        [System.ComponentModel.DataObjectField(true, true)]
        [ColumnAttribute]
        [PKAttribute]
        public Guid ID
        {
            // Get, Delete and the fetch query all select by this value, and the query's "ID"
            // column string must match it.
            get { return GetProperty<Guid>(IDProperty); }
            set { SetProperty<Guid>(IDProperty, value); }
        }
        /// <summary>
        /// Caption
        /// </summary>
        [ColumnAttribute]
        public String Caption
        {
            get { return GetProperty<String>(CaptionProperty); }
            set { SetProperty<String>(CaptionProperty, value); }
        }
        /// <summary>
        /// Notes
        /// </summary>
        [ColumnAttribute]
        public String Notes
        {
            get { return GetProperty<String>(NotesProperty); }
            set { SetProperty<String>(NotesProperty, value); }
        }
        /// <summary>
        /// 职业资格要求
        /// </summary>
        [ColumnAttribute]
        public String Require
        {
            get { return GetProperty<String>(RequireProperty); }
            set { SetProperty<String>(RequireProperty, value); }
        }
        /// <summary>
        /// 种类ID
        /// </summary>
        [ColumnAttribute]
        public Guid CategoryID
        {
            // CategoryID and Category are stored independently; no rule or code here checks that
            // the name belongs to the ID.
            get { return GetProperty<Guid>(CategoryIDProperty); }
            set { SetProperty<Guid>(CategoryIDProperty, value); }
        }
        /// <summary>
        /// 种类
        /// </summary>
        [ColumnAttribute]
        public String Category
        {
            get { return GetProperty<String>(CategoryProperty); }
            set { SetProperty<String>(CategoryProperty, value); }
        }
        /// <summary>
        /// 等级（5级-1初）
        /// </summary>
        [ColumnAttribute]
        public Int32 Level
        {
            // Level has no range rule, so any Int32 value is accepted on set and loaded as stored
            // on fetch.
            get { return GetProperty<Int32>(LevelProperty); }
            set { SetProperty<Int32>(LevelProperty, value); }
        }
        /// <summary>
        /// 添加人员
        /// </summary>
        [ColumnAttribute]
        public Guid AddUser
        {
            // The add and modify user and time fields carry no rules, and nothing in this class
            // fills them; they hold whatever is assigned or fetched.
            get { return GetProperty<Guid>(AddUserProperty); }
            set { SetProperty<Guid>(AddUserProperty, value); }
        }
        /// <summary>
        /// 添加时间
        /// </summary>
        [ColumnAttribute]
        public DateTime AddTime
        {
            get { return GetProperty<DateTime>(AddTimeProperty); }
            set { SetProperty<DateTime>(AddTimeProperty, value); }
        }
        /// <summary>
        /// 修改人员
        /// </summary>
        [ColumnAttribute]
        public Guid ModifyUser
        {
            get { return GetProperty<Guid>(ModifyUserProperty); }
            set { SetProperty<Guid>(ModifyUserProperty, value); }
        }
        /// <summary>
        /// 修改时间
        /// </summary>
        [ColumnAttribute]
        public DateTime ModifyTime
        {
            get { return GetProperty<DateTime>(ModifyTimeProperty); }
            set { SetProperty<DateTime>(ModifyTimeProperty, value); }
        }
        #endregion

        #region Business Rules

        protected override void AddBusinessRules()
        {
            // Caption and Category allow 100 characters, Notes 150 and Require 500, and each is
            // also required. For example, an empty Notes or a 101-character Caption leaves the
            // object invalid.
            ValidationRules.AddRule(CommonRules.StringRequired, "Caption");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("Caption", 100));
            ValidationRules.AddRule(CommonRules.StringRequired, "Notes");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("Notes", 150));
            ValidationRules.AddRule(CommonRules.StringRequired, "Require");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("Require", 500));
            ValidationRules.AddRule(CommonRules.StringRequired, "Category");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("Category", 100));
        }
        #endregion

        #region Factory Methods

        #region Constructor
        /// <summary>
        /// Constructor
        /// </summary>
        public datSkill()
        { }

        #endregion
        #endregion

        public static datSkill New()
        {
            return DataPortal.Create<datSkill>();
        }

        public static datSkill Get(Guid ID)
        {
            return DataPortal.Fetch<datSkill>(new SingleLazyCriteria<datSkill, Guid>(ID, false));
        }

        public static void Delete(Guid ID)
        {
            DataPortal.Delete<datSkill>(ID);
        }

        [RunLocal]
        protected override void DataPortal_Create()
        {
            // Nothing is loaded before CheckRules, so Caption, Notes, Require and Category all
            // start empty with their required rules broken. The object stays invalid until all
            // four are set.
            ValidationRules.CheckRules();
        }

        #region Data Access

        #region Fetch

        private void DataPortal_Fetch(System.Guid ID)
        {
            // GetManager opens or reuses the connection named ConnString for the current context,
            // and disposing the manager at the end of the block releases it.
            using (ConnectionManager<System.Data.SqlClient.SqlConnection> cm = ConnectionManager<System.Data.SqlClient.SqlConnection>.GetManager("ConnString"))
            {
                IDb db = DbFactory.Instance.GetDb(cm.Connection);
                IQuery q = db.Query();


                q.Constrain("ID").Equal(ID);

                // Only the first row returned is used, so the ID is assumed to match at least one
                // row; any additional rows are ignored.
                var data = db.Select<datSkill>(q)[0];

                // LoadProperty sets each field without rerunning rules or marking it changed, so
                // the eleven columns arrive exactly as stored.
                LoadProperty<System.Guid>(IDProperty, data.ID);
                LoadProperty<System.String>(CaptionProperty, data.Caption);
                LoadProperty<System.String>(NotesProperty, data.Notes);
                LoadProperty<System.String>(RequireProperty, data.Require);
                LoadProperty<System.Guid>(CategoryIDProperty, data.CategoryID);
                LoadProperty<System.String>(CategoryProperty, data.Category);
                LoadProperty<System.Int32>(LevelProperty, data.Level);
                LoadProperty<System.Guid>(AddUserProperty, data.AddUser);
                LoadProperty<System.DateTime>(AddTimeProperty, data.AddTime);
                LoadProperty<System.Guid>(ModifyUserProperty, data.ModifyUser);
                LoadProperty<System.DateTime>(ModifyTimeProperty, data.ModifyTime);
            }
        }

        #endregion


        #region Delete

        /// <summary>
        /// Each registration's name string must equal the name of the property it backs, since
        /// GetProperty, SetProperty and the string-named rules all rely on that match.
        /// </summary>
        private static PropertyInfo<System.Guid> IDProperty = RegisterProperty<System.Guid>(typeof(datSkill), new PropertyInfo<System.Guid>("ID"));
        private static PropertyInfo<System.String> CaptionProperty = RegisterProperty<System.String>(typeof(datSkill), new PropertyInfo<System.String>("Caption"));
        private static PropertyInfo<System.String> NotesProperty = RegisterProperty<System.String>(typeof(datSkill), new PropertyInfo<System.String>("Notes"));
        private static PropertyInfo<System.String> RequireProperty = RegisterProperty<System.String>(typeof(datSkill), new PropertyInfo<System.String>("Require"));
        private static PropertyInfo<System.Guid> CategoryIDProperty = RegisterProperty<System.Guid>(typeof(datSkill), new PropertyInfo<System.Guid>("CategoryID"));
        private static PropertyInfo<System.String> CategoryProperty = RegisterProperty<System.String>(typeof(datSkill), new PropertyInfo<System.String>("Category"));
        private static PropertyInfo<System.Int32> LevelProperty = RegisterProperty<System.Int32>(typeof(datSkill), new PropertyInfo<System.Int32>("Level"));
        private static PropertyInfo<System.Guid> AddUserProperty = RegisterProperty<System.Guid>(typeof(datSkill), new PropertyInfo<System.Guid>("AddUser"));
        private static PropertyInfo<System.DateTime> AddTimeProperty = RegisterProperty<System.DateTime>(typeof(datSkill), new PropertyInfo<System.DateTime>("AddTime"));
        private static PropertyInfo<System.Guid> ModifyUserProperty = RegisterProperty<System.Guid>(typeof(datSkill), new PropertyInfo<System.Guid>("ModifyUser"));
        private static PropertyInfo<System.DateTime> ModifyTimeProperty = RegisterProperty<System.DateTime>(typeof(datSkill), new PropertyInfo<System.DateTime>("ModifyTime"));
        /// <summary>
        /// The Transactional attribute runs this deletion inside a TransactionScope, so its
        /// database work commits or rolls back as a whole.
        /// </summary>
        [Transactional(TransactionalTypes.TransactionScope)]
        protected override void DataPortal_DeleteSelf()
        {
            DataPortal_Delete(IDProperty);
        }
        #endregion

        #endregion
    }
}
