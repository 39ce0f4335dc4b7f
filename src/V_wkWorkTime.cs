/*
 * Holds one work-time record from the V_wkWorkTime table as a CSLA business object. Each column is
 * a registered managed property, so writes through the setters run the rules declared in
 * AddBusinessRules. New creates the object on the calling side and runs every rule at once, so a
 * fresh instance starts invalid until its required strings are filled. Get and Delete pass the key
 * through the data portal. DataPortal_Fetch reads the matching row with the lite ORM into a
 * temporary instance and copies its values in without triggering rules or change tracking.
 */
using System;
using System.Data.SqlClient;
using System.ComponentModel;
using Csla;
using Csla.Data;
using Csla.Validation;
using BRARORIA.DBModule;
using OpenExpressApp.ORM;
using lite;
namespace BRARORIA.EHR.Library
{
    /// <summary>
    /// Serializable lets the data portal move the object across its boundary. The lite attribute
    /// names the table that the ORM queries in DataPortal_Fetch. The DBModule attribute names the
    /// same table and gives ID as its key column, so a rename must touch both.
    /// </summary>
    [Serializable()]
    [lite.TableAttribute(Name = "V_wkWorkTime")]
    [BRARORIA.DBModule.TableAttribute("V_wkWorkTime", "ID")]
    public class V_wkWorkTime : BaseEntity
    {
        /// <summary>
        /// Registered once per type. The string given to PropertyInfo must equal the property name,
        /// because CSLA matches rules and change notifications by that string, as the AddRule calls
        /// below do.
        /// </summary>
        private static PropertyInfo<Guid> IDProperty =
            RegisterProperty<Guid>(typeof(V_wkWorkTime), new PropertyInfo<Guid>("ID"));
        /// <summary>
        /// Marked as key for the lite ORM through PK. DataObjectField(true, true) flags it as
        /// primary key and identity for data-binding designers.
        /// </summary>
        [lite.Column]
        [lite.PK]
        [DataObjectField(true, true)]
        public Guid ID
        {
            get { return GetProperty<Guid>(IDProperty); }
            // SetProperty runs the rules tied to this property and marks the object changed,
            // unlike the LoadProperty calls used during fetch.
            set { SetProperty<Guid>(IDProperty, value); }
        }

        private static PropertyInfo<string> NameProperty =
            RegisterProperty<string>(typeof(V_wkWorkTime), new PropertyInfo<string>("Name"));
        [lite.Column]
        public string Name
        {
            get { return GetProperty<string>(NameProperty); }
            set { SetProperty<string>(NameProperty, value); }
        }

        /// <summary>
        /// Begin and end times are kept as text and never parsed here. Any non-empty string of at
        /// most 10 characters passes the rules, so the format is not enforced.
        /// </summary>
        private static PropertyInfo<string> BeginTimeProperty =
            RegisterProperty<string>(typeof(V_wkWorkTime), new PropertyInfo<string>("BeginTime"));
        [lite.Column]
        public string BeginTime
        {
            get { return GetProperty<string>(BeginTimeProperty); }
            set { SetProperty<string>(BeginTimeProperty, value); }
        }

        private static PropertyInfo<string> EndTimeProperty =
            RegisterProperty<string>(typeof(V_wkWorkTime), new PropertyInfo<string>("EndTime"));
        [lite.Column]
        public string EndTime
        {
            get { return GetProperty<string>(EndTimeProperty); }
            set { SetProperty<string>(EndTimeProperty, value); }
        }

        /// <summary>
        /// TimeLength has no rule and is not computed from BeginTime and EndTime anywhere in this
        /// class, so zero or negative values are accepted as given.
        /// </summary>
        private static PropertyInfo<decimal> TimeLengthProperty =
            RegisterProperty<decimal>(typeof(V_wkWorkTime), new PropertyInfo<decimal>("TimeLength"));
        [lite.Column]
        public decimal TimeLength
        {
            get { return GetProperty<decimal>(TimeLengthProperty); }
            set { SetProperty<decimal>(TimeLengthProperty, value); }
        }

        private static PropertyInfo<string> WorkDateTypeProperty =
            RegisterProperty<string>(typeof(V_wkWorkTime), new PropertyInfo<string>("WorkDateType"));
        [lite.Column]
        public string WorkDateType
        {
            get { return GetProperty<string>(WorkDateTypeProperty); }
            set { SetProperty<string>(WorkDateTypeProperty, value); }
        }

        /// <summary>
        /// Kept as text rather than bool. The rules only require it non-empty and at most 50
        /// characters, so its values are not limited to a fixed set here.
        /// </summary>
        private static PropertyInfo<string> IsWeekendProperty =
            RegisterProperty<string>(typeof(V_wkWorkTime), new PropertyInfo<string>("IsWeekend"));
        [lite.Column]
        public string IsWeekend
        {
            get { return GetProperty<string>(IsWeekendProperty); }
            set { SetProperty<string>(IsWeekendProperty, value); }
        }

        private static PropertyInfo<string> DeptNameProperty =
            RegisterProperty<string>(typeof(V_wkWorkTime), new PropertyInfo<string>("DeptName"));
        [lite.Column]
        public string DeptName
        {
            get { return GetProperty<string>(DeptNameProperty); }
            set { SetProperty<string>(DeptNameProperty, value); }
        }

        private static PropertyInfo<string> PostNameProperty =
            RegisterProperty<string>(typeof(V_wkWorkTime), new PropertyInfo<string>("PostName"));
        [lite.Column]
        public string PostName
        {
            get { return GetProperty<string>(PostNameProperty); }
            set { SetProperty<string>(PostNameProperty, value); }
        }

        /// <summary>
        /// The audit columns AddTime, AddUserId, EditWhoId and EditDate have no rules and are not
        /// set by DataPortal_Create, so they hold whatever the caller or the fetched row supplies.
        /// </summary>
        private static PropertyInfo<DateTime> AddTimeProperty =
            RegisterProperty<DateTime>(typeof(V_wkWorkTime), new PropertyInfo<DateTime>("AddTime"));
        [lite.Column]
        public DateTime AddTime
        {
            get { return GetProperty<DateTime>(AddTimeProperty); }
            set { SetProperty<DateTime>(AddTimeProperty, value); }
        }

        private static PropertyInfo<Guid> AddUserIdProperty =
            RegisterProperty<Guid>(typeof(V_wkWorkTime), new PropertyInfo<Guid>("AddUserId"));
        [lite.Column]
        public Guid AddUserId
        {
            get { return GetProperty<Guid>(AddUserIdProperty); }
            set { SetProperty<Guid>(AddUserIdProperty, value); }
        }

        private static PropertyInfo<string> AddUserNameProperty =
            RegisterProperty<string>(typeof(V_wkWorkTime), new PropertyInfo<string>("AddUserName"));
        [lite.Column]
        public string AddUserName
        {
            get { return GetProperty<string>(AddUserNameProperty); }
            set { SetProperty<string>(AddUserNameProperty, value); }
        }

        private static PropertyInfo<Guid> EditWhoIdProperty =
            RegisterProperty<Guid>(typeof(V_wkWorkTime), new PropertyInfo<Guid>("EditWhoId"));
        [lite.Column]
        public Guid EditWhoId
        {
            get { return GetProperty<Guid>(EditWhoIdProperty); }
            set { SetProperty<Guid>(EditWhoIdProperty, value); }
        }

        private static PropertyInfo<string> EditWhoNameProperty =
            RegisterProperty<string>(typeof(V_wkWorkTime), new PropertyInfo<string>("EditWhoName"));
        [lite.Column]
        public string EditWhoName
        {
            get { return GetProperty<string>(EditWhoNameProperty); }
            set { SetProperty<string>(EditWhoNameProperty, value); }
        }

        private static PropertyInfo<DateTime> EditDateProperty =
            RegisterProperty<DateTime>(typeof(V_wkWorkTime), new PropertyInfo<DateTime>("EditDate"));
        [lite.Column]
        public DateTime EditDate
        {
            get { return GetProperty<DateTime>(EditDateProperty); }
            set { SetProperty<DateTime>(EditDateProperty, value); }
        }

        #region Business Methods

        /// <summary>
        /// Every string column gets a required rule paired with a length cap, while non-string
        /// columns get none. StringRequired fails on null or empty text. StringMaxLength fails once
        /// the length exceeds the cap: a 50-character Name passes, but a 51-character one breaks
        /// the rule.
        /// </summary>
        protected override void AddBusinessRules()
        {
            ValidationRules.AddRule(CommonRules.StringRequired, "Name");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("Name", 50));
            ValidationRules.AddRule(CommonRules.StringRequired, "BeginTime");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("BeginTime", 10));
            ValidationRules.AddRule(CommonRules.StringRequired, "EndTime");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("EndTime", 10));
            ValidationRules.AddRule(CommonRules.StringRequired, "WorkDateType");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("WorkDateType", 16));
            ValidationRules.AddRule(CommonRules.StringRequired, "IsWeekend");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("IsWeekend", 50));
            ValidationRules.AddRule(CommonRules.StringRequired, "DeptName");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("DeptName", 4000));
            ValidationRules.AddRule(CommonRules.StringRequired, "PostName");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("PostName", 4000));
            ValidationRules.AddRule(CommonRules.StringRequired, "AddUserName");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("AddUserName", 30));
            ValidationRules.AddRule(CommonRules.StringRequired, "EditWhoName");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("EditWhoName", 30));
        }

        #endregion

        #region Factory Methods

        /// <summary>
        /// Public parameterless constructor, so code such as db.Select in DataPortal_Fetch can
        /// build instances. Callers normally use New or Get so that rule checking or loading
        /// happens.
        /// </summary>
        public V_wkWorkTime() {
        }
        /// <summary>
        /// Goes through the data portal, which reaches DataPortal_Create below.
        /// </summary>
        public static V_wkWorkTime New()
        {
            return DataPortal.Create<V_wkWorkTime>();
        }

        /// <summary>
        /// Wraps the key in a SingleLazyCriteria with false as its second argument and returns the
        /// object the data portal fetches.
        /// </summary>
        public static V_wkWorkTime Get(Guid ID)
        {
            return DataPortal.Fetch<V_wkWorkTime>(new SingleLazyCriteria<V_wkWorkTime, Guid>(ID, false));
        }

        /// <summary>
        /// Deletes by key through the data portal without loading the object first.
        /// </summary>
        public static void Delete(Guid ID)
        {
            DataPortal.Delete<V_wkWorkTime>(ID);
        }

        #endregion

        #region Data Access

        /// <summary>
        /// RunLocal keeps creation on the calling side with no database access. CheckRules
        /// evaluates every rule, so the unset required strings are flagged immediately.
        /// </summary>
        [RunLocal]
        protected override void DataPortal_Create()
        {
            ValidationRules.CheckRules();
        }

        /// <summary>
        /// Loads the row whose ID matches. Only the first element of the result is used, so the
        /// code assumes at least one match and ignores any extras.
        /// </summary>
        private void DataPortal_Fetch(Guid ID)
        {
            // The connection manager opens the connection named ConnString and releases it when
            // the using block ends. Nested calls with the same name share one connection.
            using (var cm = ConnectionManager<SqlConnection>.GetManager("ConnString"))
            {
                IDb db = DbFactory.Instance.GetDb(cm.Connection);
                IQuery query = db.Query();
                query.Constrain("ID").Equal(ID);
                // Select builds a separate instance from the row, so its values must be copied
                // into this object below.
                V_wkWorkTime wkWorkTime = db.Select<V_wkWorkTime>(query)[0];
                // LoadProperty writes values without running rules or marking the object changed,
                // so a fetched object starts unchanged and is not re-validated here.
                LoadProperty<Guid>(IDProperty, wkWorkTime.ID);
                LoadProperty<string>(NameProperty, wkWorkTime.Name);
                LoadProperty<string>(BeginTimeProperty, wkWorkTime.BeginTime);
                LoadProperty<string>(EndTimeProperty, wkWorkTime.EndTime);
                LoadProperty<decimal>(TimeLengthProperty, wkWorkTime.TimeLength);
                LoadProperty<string>(WorkDateTypeProperty, wkWorkTime.WorkDateType);
                LoadProperty<string>(IsWeekendProperty, wkWorkTime.IsWeekend);
                LoadProperty<string>(DeptNameProperty, wkWorkTime.DeptName);
                LoadProperty<string>(PostNameProperty, wkWorkTime.PostName);
                LoadProperty<DateTime>(AddTimeProperty, wkWorkTime.AddTime);
                LoadProperty<Guid>(AddUserIdProperty, wkWorkTime.AddUserId);
                LoadProperty<string>(AddUserNameProperty, wkWorkTime.AddUserName);
                LoadProperty<Guid>(EditWhoIdProperty, wkWorkTime.EditWhoId);
                LoadProperty<string>(EditWhoNameProperty, wkWorkTime.EditWhoName);
                LoadProperty<DateTime>(EditDateProperty, wkWorkTime.EditDate);
            }
        }
        /// <summary>
        /// Runs the delete inside a TransactionScope, which commits only if the call finishes
        /// without an exception.
        /// </summary>
        [Transactional(TransactionalTypes.TransactionScope)]
        protected override void DataPortal_DeleteSelf()
        {
            DataPortal_Delete(IDProperty);
        }
        #endregion
    }
}
