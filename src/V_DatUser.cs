/*
 * Maps one row of the V_DatUser table or view to a CSLA business object with eleven managed
 * properties, keyed by the UserID Guid. Callers use the static New, Get and Delete methods, which
 * go through the CSLA DataPortal. DataPortal_Create only runs the validation rules.
 * DataPortal_Fetch opens the shared "ConnString" connection, queries the lite database layer by
 * UserID and copies the first returned object's values into this instance with LoadProperty. The
 * rules registered in AddBusinessRules are all checked on creation, and a property's own rules are
 * checked again whenever its setter runs.
 */
using System;
using System.Linq;

using lite;
using OpenExpressApp.ORM;
using OpenExpressApp.DB.Utils;

using Csla;
using Csla.Data;
using Csla.Serialization;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using BRARORIA.EHR.Library;
using BRARORIA.DBModule;

namespace BRARORIA.EHR.Library
{
    /// <summary>
    /// Serializable lets the DataPortal move the object between client and server. The two Table
    /// attributes give the same table name to both the BRARORIA.DBModule mapper, which also
    /// receives "UserID", and the lite mapper that DataPortal_Fetch queries through.
    /// </summary>
    [Serializable()]
    [BRARORIA.DBModule.Table("V_DatUser", "UserID")]
    [lite.Table(Name = "V_DatUser")]
    public class V_DatUser: BaseEntity
    {
        #region Business Methods 

        #region UserID

        /// <summary>
        /// The static registration ties the string "UserID" to this type once. CSLA keeps the value
        /// in its field manager rather than in a backing field. Rule registrations and the query in
        /// DataPortal_Fetch refer to properties by such strings, so the string must stay equal to
        /// the property name.
        /// </summary>
        private static PropertyInfo<Guid> UserIDProperty = RegisterProperty<Guid>(typeof(V_DatUser), new PropertyInfo<Guid>("UserID"));

        /// <summary>
        /// DataObjectField(true, true) flags UserID as primary key and identity for
        /// System.ComponentModel data binding. lite.PK marks it as the key column for the lite
        /// mapper.
        /// </summary>
        [System.ComponentModel.DataObjectField(true, true)]
        [lite.PK]
        [lite.Column]
        public Guid UserID
        {
            get { return GetProperty<Guid>(UserIDProperty); }
            // SetProperty, unlike the LoadProperty calls in DataPortal_Fetch, runs this property's
            // rules and marks the object dirty. The same holds for every managed setter in this
            // class.
            set { SetProperty<Guid>(UserIDProperty, value); }
        }
        #endregion

        #region LoginName

        private static PropertyInfo<string> LoginNameProperty = RegisterProperty<string>(typeof(V_DatUser), new PropertyInfo<string>("LoginName"));

        [lite.Column]
        public string LoginName
        {
            get { return GetProperty<string>(LoginNameProperty); }
            set { SetProperty<string>(LoginNameProperty, value); }
        }
        #endregion

        #region UName

        private static PropertyInfo<string> UNameProperty = RegisterProperty<string>(typeof(V_DatUser), new PropertyInfo<string>("UName"));

        [lite.Column]
        public string UName
        {
            get { return GetProperty<string>(UNameProperty); }
            set { SetProperty<string>(UNameProperty, value); }
        }
        #endregion

        #region Email

        private static PropertyInfo<string> EmailProperty = RegisterProperty<string>(typeof(V_DatUser), new PropertyInfo<string>("Email"));

        [lite.Column]
        public string Email
        {
            get { return GetProperty<string>(EmailProperty); }
            set { SetProperty<string>(EmailProperty, value); }
        }
        #endregion

        #region CreateDate

        /// <summary>
        /// This is a non-nullable DateTime, and DataPortal_Create assigns nothing to it, so a
        /// freshly created object holds default(DateTime) until a value is set or fetched.
        /// </summary>
        private static PropertyInfo<DateTime> CreateDateProperty = RegisterProperty<DateTime>(typeof(V_DatUser), new PropertyInfo<DateTime>("CreateDate"));

        [lite.Column]
        public DateTime CreateDate
        {
            get { return GetProperty<DateTime>(CreateDateProperty); }
            set { SetProperty<DateTime>(CreateDateProperty, value); }
        }
        #endregion

        #region IsOutsite

        /// <summary>
        /// No rule covers this flag, and a new object starts with false.
        /// </summary>
        private static PropertyInfo<bool> IsOutsiteProperty = RegisterProperty<bool>(typeof(V_DatUser), new PropertyInfo<bool>("IsOutsite"));

        [lite.Column]
        public bool IsOutsite
        {
            get { return GetProperty<bool>(IsOutsiteProperty); }
            set { SetProperty<bool>(IsOutsiteProperty, value); }
        }
        #endregion

        #region ParentName

        private static PropertyInfo<string> ParentNameProperty = RegisterProperty<string>(typeof(V_DatUser), new PropertyInfo<string>("ParentName"));

        [lite.Column]
        public string ParentName
        {
            get { return GetProperty<string>(ParentNameProperty); }
            set { SetProperty<string>(ParentNameProperty, value); }
        }
        #endregion

        #region DeptName

        private static PropertyInfo<string> DeptNameProperty = RegisterProperty<string>(typeof(V_DatUser), new PropertyInfo<string>("DeptName"));

        [lite.Column]
        public string DeptName
        {
            get { return GetProperty<string>(DeptNameProperty); }
            set { SetProperty<string>(DeptNameProperty, value); }
        }
        #endregion

        #region EmpCode

        private static PropertyInfo<string> EmpCodeProperty = RegisterProperty<string>(typeof(V_DatUser), new PropertyInfo<string>("EmpCode"));

        [lite.Column]
        public string EmpCode
        {
            get { return GetProperty<string>(EmpCodeProperty); }
            set { SetProperty<string>(EmpCodeProperty, value); }
        }
        #endregion

        #region PostName

        private static PropertyInfo<string> PostNameProperty = RegisterProperty<string>(typeof(V_DatUser), new PropertyInfo<string>("PostName"));

        [lite.Column]
        public string PostName
        {
            get { return GetProperty<string>(PostNameProperty); }
            set { SetProperty<string>(PostNameProperty, value); }
        }
        #endregion

        #region Sex

        private static PropertyInfo<string> SexProperty = RegisterProperty<string>(typeof(V_DatUser), new PropertyInfo<string>("Sex"));

        [lite.Column]
        public string Sex
        {
            get { return GetProperty<string>(SexProperty); }
            set { SetProperty<string>(SexProperty, value); }
        }
        #endregion

        #endregion

        #region Validation Rules

        /// <summary>
        /// Add validation rules
        /// </summary>
        protected override void AddBusinessRules()
        {
            // StringRequired fails on null or empty text, so an object from New() is invalid until
            // each required string is filled. StringMaxLength counts characters: a 100-character
            // LoginName passes, while a 101-character one breaks the rule.
            ValidationRules.AddRule(Csla.Validation.CommonRules.StringRequired, "LoginName");
            ValidationRules.AddRule(Csla.Validation.CommonRules.StringMaxLength, new Csla.Validation.CommonRules.MaxLengthRuleArgs("LoginName", 100));

            ValidationRules.AddRule(Csla.Validation.CommonRules.StringRequired, "UName");
            ValidationRules.AddRule(Csla.Validation.CommonRules.StringMaxLength, new Csla.Validation.CommonRules.MaxLengthRuleArgs("UName", 30));

            ValidationRules.AddRule(Csla.Validation.CommonRules.StringRequired, "Email");
            ValidationRules.AddRule(Csla.Validation.CommonRules.StringMaxLength, new Csla.Validation.CommonRules.MaxLengthRuleArgs("Email", 255));

            ValidationRules.AddRule(Csla.Validation.CommonRules.StringRequired, "CompanyName");
            ValidationRules.AddRule(Csla.Validation.CommonRules.StringMaxLength, new Csla.Validation.CommonRules.MaxLengthRuleArgs("CompanyName", 100));

            ValidationRules.AddRule(Csla.Validation.CommonRules.StringRequired, "DeptNames");
            ValidationRules.AddRule(Csla.Validation.CommonRules.StringMaxLength, new Csla.Validation.CommonRules.MaxLengthRuleArgs("DeptNames", 4000));

            // ParentName and DeptName are both required and each is capped at 50 characters. A
            // fetched row whose DeptName is empty still loads, because LoadProperty skips rules,
            // but IsValid then reports it.
            ValidationRules.AddRule(Csla.Validation.CommonRules.StringRequired, "ParentName");
            ValidationRules.AddRule(Csla.Validation.CommonRules.StringMaxLength, new Csla.Validation.CommonRules.MaxLengthRuleArgs("ParentName", 50));

            ValidationRules.AddRule(Csla.Validation.CommonRules.StringRequired, "DeptName");
            ValidationRules.AddRule(Csla.Validation.CommonRules.StringMaxLength, new Csla.Validation.CommonRules.MaxLengthRuleArgs("DeptName", 50));
        }
        #endregion

        #region Factory Methods

        /// <summary>
        /// Create a new object
        /// </summary>
        public static V_DatUser New()
        {
            // Reaches DataPortal_Create below, whose RunLocal attribute keeps the work in the
            // caller's process.
            return DataPortal.Create<V_DatUser>();
        }

        /// <summary>
        /// Get object by primary key
        /// </summary>
        public static V_DatUser Get(Guid UserID)
        {
            // Wraps the key in a SingleLazyCriteria for the DataPortal fetch. The rows are
            // actually read in DataPortal_Fetch.
            return DataPortal.Fetch<V_DatUser>(new SingleLazyCriteria<V_DatUser, Guid>(UserID, false));
        }

        /// <summary>
        /// Delete object by primary key
        /// </summary>
        public static void Delete(Guid UserID)
        {
            // Passes the bare Guid to the DataPortal as the delete criteria.
            DataPortal.Delete<V_DatUser>(UserID);
        }

        /// <summary>
        /// RunLocal keeps creation on the client, because no database access is needed to start an
        /// empty object.
        /// </summary>
        [RunLocal]
        protected override void DataPortal_Create()
        {
            // Runs every registered rule at once, so broken rules are visible on a new object
            // before any setter has run. Without this call, an untouched object would report no
            // errors.
            ValidationRules.CheckRules();
        }

        /// <summary>
        /// Load data by primary key
        /// </summary>
        private void DataPortal_Fetch(Guid UserID)
        {
            // GetManager reuses an already open connection registered under the same name in the
            // current context and closes it only when the outermost user disposes. Nested data
            // access therefore shares one connection.
            using (ConnectionManager<SqlConnection> cm = ConnectionManager<SqlConnection>.GetManager("ConnString"))
            {
                // Wraps the CSLA-managed connection in the lite database object so that queries
                // run on that same connection.
                var db = DbFactory.Instance.GetDb(cm.Connection);

                IQuery qry = db.Query();
                // Builds a single equality condition on the UserID column, with the key passed in
                // as its value.
                qry.Constrain("UserID").Equal(UserID);

                // Only the first returned object is used. Its values are copied into this instance
                // instead of returning it, because the DataPortal hands the caller the instance on
                // which DataPortal_Fetch runs.
                var obj = db.Select<V_DatUser>(qry)[0];

                // Each value is loaded without running rules, so a row that breaks a rule still
                // loads. Any property added to the class must also be added to this list, or it
                // stays at its default after a fetch.
                LoadProperty<Guid>(UserIDProperty, obj.UserID);
                LoadProperty<string>(LoginNameProperty, obj.LoginName);
                LoadProperty<string>(UNameProperty, obj.UName);
                LoadProperty<string>(EmailProperty, obj.Email);
                LoadProperty<DateTime>(CreateDateProperty, obj.CreateDate);
                LoadProperty<bool>(IsOutsiteProperty, obj.IsOutsite);
                LoadProperty<string>(ParentNameProperty, obj.ParentName);
                LoadProperty<string>(DeptNameProperty, obj.DeptName);
                LoadProperty<string>(EmpCodeProperty, obj.EmpCode);
                LoadProperty<string>(PostNameProperty, obj.PostName);
                LoadProperty<string>(SexProperty, obj.Sex);
            }
        }

        /// <summary>
        /// Delete object by primary key
        /// </summary>
        [Transactional(TransactionalTypes.TransactionScope)]
        protected override void DataPortal_DeleteSelf()
        {
            // The Transactional attribute wraps this call in a TransactionScope, so the database
            // work done during the delete commits or rolls back as a unit.
            DataPortal_Delete(UserIDProperty);
        }

        #endregion
    }
}
