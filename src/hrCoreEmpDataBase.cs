/*
 * Represents one hrCoreEmpDataBase row as a CSLA business object whose eleven managed properties
 * mirror its columns. Its four string columns carry required and maximum-length rules, and static
 * factories send create, fetch and delete through the data portal. A fetch reads the row by ID
 * over a named SQL connection and loads it without rule checks. CheckData stamps the modifying
 * user from the web session, the current time and an IsPost value of "N" before handing over to
 * the base CheckData.
 */
using System;
using Csla;
using System.Data;
using Csla.Data;
using Csla.Validation;
using System.Data.SqlClient;
using System.ComponentModel;
using BRARORIA.DBModule;
using lite;
using OpenExpressApp.ORM;
using System.Web;
using BRARORIA.Common;
namespace BRARORIA.EHR.Library
{
    [Serializable]
    [lite.Table(Name = "hrCoreEmpDataBase")]
    [BRARORIA.DBModule.Table("hrCoreEmpDataBase", "ID")]
    public class hrCoreEmpDataBase : BaseEntity
    {

        private static PropertyInfo<System.Guid> IDProperty = RegisterProperty<System.Guid>(typeof(hrCoreEmpDataBase), new PropertyInfo<System.Guid>("ID"));
        /// <summary>
        /// Column, DataObjectField(true, true) and PK together make ID the key for the ORM and for
        /// data-bound controls.
        /// </summary>
        [Column]
        [DataObjectField(true, true)]
        [PK]
        public System.Guid ID
        {
            get { return GetProperty<System.Guid>(IDProperty); }
            set { SetProperty<System.Guid>(IDProperty,value); }
        }


        private static PropertyInfo<System.Guid> ParentIDProperty = RegisterProperty<System.Guid>(typeof(hrCoreEmpDataBase), new PropertyInfo<System.Guid>("ParentID"));
        [Column]
        public System.Guid ParentID
        {
            get { return GetProperty<System.Guid>(ParentIDProperty); }
            set { SetProperty<System.Guid>(ParentIDProperty, value); }
            
        }

        /// <summary>
        /// The string columns are held as managed properties so that the rules registered below can
        /// watch them by name.
        /// </summary>
        private static PropertyInfo<string> ClassNameProperty = RegisterProperty<string>(typeof(hrCoreEmpDataBase), new PropertyInfo<string>("ClassName"));

        [Column]
        public string ClassName
        {
            get { return GetProperty<string>(ClassNameProperty); }
            set { SetProperty<string>(ClassNameProperty, value); }
        }

        /// <summary>
        /// IsPost is text, not a bool: CheckData sets it to "N", and the rules allow up to 50
        /// characters.
        /// </summary>
        private static PropertyInfo<string> IsPostProperty = RegisterProperty<string>(typeof(hrCoreEmpDataBase), new PropertyInfo<string>("IsPost"));

        [Column]
        public string IsPost
        {
            get { return GetProperty<string>(IsPostProperty); }
            set { SetProperty<string>(IsPostProperty, value); }
        }

        private static PropertyInfo<System.Guid> DutyInfoIDProperty = RegisterProperty<System.Guid>(typeof(hrCoreEmpDataBase), new PropertyInfo<System.Guid>("DutyInfoID"));
        [Column]
        public System.Guid DutyInfoID
        {
            get { return GetProperty<System.Guid>(DutyInfoIDProperty); }
            set { SetProperty<System.Guid>(DutyInfoIDProperty, value); }
        }

        private static PropertyInfo<string> SeqNoProperty = RegisterProperty<string>(typeof(hrCoreEmpDataBase), new PropertyInfo<string>("SeqNo"));
        [Column]
        public string SeqNo
        {
            get { return GetProperty<string>(SeqNoProperty); }
            set { SetProperty<string>(SeqNoProperty, value); }
        }

        private static PropertyInfo<string> RemarkProperty = RegisterProperty<string>(typeof(hrCoreEmpDataBase), new PropertyInfo<string>("Remark"));
        [Column]
        public string Remark
        {
            get { return GetProperty<string>(RemarkProperty); }
            set { SetProperty<string>(RemarkProperty, value); }
        }

        private static PropertyInfo<System.Guid> AddUserProperty = RegisterProperty<System.Guid>(typeof(hrCoreEmpDataBase), new PropertyInfo<System.Guid>("AddUser"));
        [Column]
        public System.Guid AddUser
        {
            get { return GetProperty<System.Guid>(AddUserProperty); }
            set { SetProperty<System.Guid>(AddUserProperty, value); }
        }

        private static PropertyInfo<System.DateTime> AddTimeProperty = RegisterProperty<System.DateTime>(typeof(hrCoreEmpDataBase), new PropertyInfo<System.DateTime>("AddTime"));
        [Column]
        public System.DateTime AddTime
        {
            get { return GetProperty<System.DateTime>(AddTimeProperty); }
            set { SetProperty<System.DateTime>(AddTimeProperty, value); }
        }

        private static PropertyInfo<System.Guid> ModifyUserProperty = RegisterProperty<System.Guid>(typeof(hrCoreEmpDataBase), new PropertyInfo<System.Guid>("ModifyUser"));
        [Column]
        public System.Guid ModifyUser
        {
            get { return GetProperty<System.Guid>(ModifyUserProperty); }
            set { SetProperty<System.Guid>(ModifyUserProperty, value); }
        }

        private static PropertyInfo<System.DateTime> ModifyTimeProperty = RegisterProperty<System.DateTime>(typeof(hrCoreEmpDataBase), new PropertyInfo<System.DateTime>("ModifyTime"));
        [Column]
        public System.DateTime ModifyTime
        {
            get { return GetProperty<System.DateTime>(ModifyTimeProperty); }
            set { SetProperty<System.DateTime>(ModifyTimeProperty, value); }
        }


        #region 业务规则
        protected override void AddBusinessRules()
        {

            // Each string column gets a pair of rules: required, which a null or empty value
            // breaks, and a length cap. For example, a 201-character ClassName breaks the 200
            // limit while 200 characters pass.
            ValidationRules.AddRule(CommonRules.StringRequired, "ClassName");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("ClassName", 200));

            ValidationRules.AddRule(CommonRules.StringRequired, "IsPost");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("IsPost", 50));

            ValidationRules.AddRule(CommonRules.StringRequired, "SeqNo");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("SeqNo", 50));

            // Remark is required as well, so an empty remark leaves the object invalid.
            ValidationRules.AddRule(CommonRules.StringRequired, "Remark");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("Remark", 1000));
        }
        #endregion

        #region 工厂方法
        public hrCoreEmpDataBase()
        { }

        public static hrCoreEmpDataBase New()
        {
            return DataPortal.Create<hrCoreEmpDataBase>();
        }

        public static hrCoreEmpDataBase Get(System.Guid ID)
        {

            // The ID is wrapped in a SingleLazyCriteria with its flag false and passed to the data
            // portal.
            return DataPortal.Fetch<hrCoreEmpDataBase>(new SingleLazyCriteria<hrCoreEmpDataBase, System.Guid>(ID, false));
        }


        public static void Delete(System.Guid ID)
        {
            DataPortal.Delete<hrCoreEmpDataBase>(ID);
        }

        [RunLocal]
        protected override void DataPortal_Create()
        {
            // Running all rules at creation makes a new object report its unfilled required
            // strings as broken straight away.
            ValidationRules.CheckRules();
        }

        private void DataPortal_Fetch(System.Guid ID)
        {
            // The connection is looked up by the "ConnString" name and released at the end of the
            // using block.
            using (var mgr = ConnectionManager<SqlConnection>.GetManager("ConnString"))
            {
                var _db = DbFactory.Instance.GetDb(mgr.Connection);
                var q = _db.Query();
                q.Constrain("ID").Equal(ID);
                // The first row matching the ID is taken, and at least one match is expected.
                var entity = _db.Select<hrCoreEmpDataBase>(q)[0];

                // LoadProperty fills the values without running rules or marking the object
                // changed.
                LoadProperty<System.Guid>(IDProperty, entity.ID);
                LoadProperty<System.Guid>(ParentIDProperty, entity.ParentID);
                LoadProperty<string>(ClassNameProperty, entity.ClassName);
                LoadProperty<string>(IsPostProperty, entity.IsPost);
                LoadProperty<System.Guid>(DutyInfoIDProperty, entity.DutyInfoID);
                LoadProperty<string>(SeqNoProperty, entity.SeqNo);
                LoadProperty<string>(RemarkProperty, entity.Remark);
                LoadProperty<System.Guid>(AddUserProperty, entity.AddUser);
                LoadProperty<System.DateTime>(AddTimeProperty, entity.AddTime);
                LoadProperty<System.Guid>(ModifyUserProperty, entity.ModifyUser);
                LoadProperty<System.DateTime>(ModifyTimeProperty, entity.ModifyTime);

            }

        }

        /// <summary>
        /// TransactionScope makes the delete run inside an ambient System.Transactions transaction.
        /// </summary>
        [Transactional(TransactionalTypes.TransactionScope)]
        protected override void DataPortal_DeleteSelf()
        {
            DataPortal_Delete(IDProperty);
        }

        /// <summary>
        /// The audit fields are stamped before the base check is called, so the base check sees the
        /// new values on this object.
        /// </summary>
        public override string CheckData()
        {
            // Requires a current HTTP request whose session holds a DatUser under "User"; without
            // one, this line or the next throws.
            DatUser datUser = (DatUser)HttpContext.Current.Session["User"];
            ModifyUser = datUser.UserID;
            ModifyTime = DateTime.Now;
            // Setting IsPost through its setter reruns its rules, and "N" meets both the required
            // check and the 50-character check.
            IsPost = "N";
            return base.CheckData();
        }

        #endregion

    }


    
}
