/*
 * Maps rows of V_datSkill to a CSLA business object describing one skill: caption, notes,
 * requirement text, category, level, and who added or modified it and when. It is keyed by the
 * Guid ID column. Each property reads and writes through a registered static PropertyInfo.
 * AddBusinessRules makes six string fields required and length-limited. Because DataPortal_Create
 * runs CheckRules, New returns an object with six broken rules that becomes valid only after all
 * six are filled within their limits. DataPortal_Fetch selects the row whose ID matches through
 * the lite ORM and copies all thirteen columns into this instance with LoadProperty, leaving it
 * unchanged and with no rules run.
 */
using System;
using System.Linq;
using System.ComponentModel;

using Csla;
using Csla.Data;
using Csla.Validation;
using OpenExpressApp.ORM;
using System.Reflection;
using BRARORIA.DBModule;

namespace BRARORIA.EHR.Library
{
    /// <summary>
    /// lite.Table and the DBModule Table attribute both point at V_datSkill, the latter naming ID
    /// as the key column; Serializable lets the data portal pass instances between tiers.
    /// </summary>
    [Serializable()]
    [lite.Table(Name = "V_datSkill")]
    [BRARORIA.DBModule.Table("V_datSkill", "ID")]
    public class V_datSkill : BaseEntity
    {
        #region ID Property

        /// <summary>
        /// The registered name string is what rules and change notifications use, and
        /// AddBusinessRules refers to the other properties by the same kind of name strings.
        /// </summary>
        private static PropertyInfo<Guid> IDProperty = RegisterProperty<Guid>(typeof(V_datSkill), new PropertyInfo<Guid>("ID"));
        /// <summary>
        /// lite.PK marks ID as the ORM key; DataObjectField(true, true) reports it as primary key
        /// and identity to data-bound components.
        /// </summary>
        [lite.PK]
        [lite.Column]
        [System.ComponentModel.DataObjectField(true, true)]
        public Guid ID
        {
            get { return GetProperty<Guid>(IDProperty); }

            // SetProperty checks write authorization, marks the object dirty and reruns the rules
            // attached to this property, so editing Caption immediately updates its broken-rule
            // state.
            set { SetProperty(IDProperty, value); }
        }
        #endregion

        #region Caption Property

        /// <summary>
        /// Required, at most 100 characters.
        /// </summary>
        private static PropertyInfo<System.String> CaptionProperty = RegisterProperty<System.String>(typeof(V_datSkill), new PropertyInfo<System.String>("Caption"));
        [lite.Column]
        public System.String Caption
        {
            get { return GetProperty<System.String>(CaptionProperty); }

            set { SetProperty(CaptionProperty, value); }
        }
        #endregion

        #region Notes Property

        /// <summary>
        /// Required, at most 150 characters; a 151-character note breaks the rule.
        /// </summary>
        private static PropertyInfo<System.String> NotesProperty = RegisterProperty<System.String>(typeof(V_datSkill), new PropertyInfo<System.String>("Notes"));
        [lite.Column]
        public System.String Notes
        {
            get { return GetProperty<System.String>(NotesProperty); }

            set { SetProperty(NotesProperty, value); }
        }
        #endregion

        #region Require Property

        /// <summary>
        /// Required, at most 500 characters, the largest limit on this type.
        /// </summary>
        private static PropertyInfo<System.String> RequireProperty = RegisterProperty<System.String>(typeof(V_datSkill), new PropertyInfo<System.String>("Require"));
        [lite.Column]
        public System.String Require
        {
            get { return GetProperty<System.String>(RequireProperty); }

            set { SetProperty(RequireProperty, value); }
        }
        #endregion

        #region CategoryID Property

        /// <summary>
        /// CategoryID has no rule; an unset value reads as Guid.Empty. Category, its text
        /// counterpart, is validated separately, so nothing here keeps the two consistent.
        /// </summary>
        private static PropertyInfo<Guid> CategoryIDProperty = RegisterProperty<Guid>(typeof(V_datSkill), new PropertyInfo<Guid>("CategoryID"));
        [lite.Column]
        public Guid CategoryID
        {
            get { return GetProperty<Guid>(CategoryIDProperty); }

            set { SetProperty(CategoryIDProperty, value); }
        }
        #endregion

        #region Category Property

        private static PropertyInfo<System.String> CategoryProperty = RegisterProperty<System.String>(typeof(V_datSkill), new PropertyInfo<System.String>("Category"));
        [lite.Column]
        public System.String Category
        {
            get { return GetProperty<System.String>(CategoryProperty); }

            set { SetProperty(CategoryProperty, value); }
        }
        #endregion

        #region Level Property

        /// <summary>
        /// Level is an unvalidated Int32: unset it reads as 0, and negative values are accepted.
        /// </summary>
        private static PropertyInfo<System.Int32> LevelProperty = RegisterProperty<System.Int32>(typeof(V_datSkill), new PropertyInfo<System.Int32>("Level"));
        [lite.Column]
        public System.Int32 Level
        {
            get { return GetProperty<System.Int32>(LevelProperty); }

            set { SetProperty(LevelProperty, value); }
        }
        #endregion

        #region AddTime Property

        /// <summary>
        /// AddTime and ModifyTime are not filled in by this class; unset they read as
        /// DateTime.MinValue.
        /// </summary>
        private static PropertyInfo<System.DateTime> AddTimeProperty = RegisterProperty<System.DateTime>(typeof(V_datSkill), new PropertyInfo<System.DateTime>("AddTime"));
        [lite.Column]
        public System.DateTime AddTime
        {
            get { return GetProperty<System.DateTime>(AddTimeProperty); }

            set { SetProperty(AddTimeProperty, value); }
        }
        #endregion

        #region AddUser Property

        /// <summary>
        /// AddUser and ModifyUser are plain Guids with no rule; only their name fields AddUserName
        /// and EditWhoName are validated.
        /// </summary>
        private static PropertyInfo<Guid> AddUserProperty = RegisterProperty<Guid>(typeof(V_datSkill), new PropertyInfo<Guid>("AddUser"));
        [lite.Column]
        public Guid AddUser
        {
            get { return GetProperty<Guid>(AddUserProperty); }

            set { SetProperty(AddUserProperty, value); }
        }
        #endregion

        #region AddUserName Property

        /// <summary>
        /// Required, at most 30 characters.
        /// </summary>
        private static PropertyInfo<System.String> AddUserNameProperty = RegisterProperty<System.String>(typeof(V_datSkill), new PropertyInfo<System.String>("AddUserName"));
        [lite.Column]
        public System.String AddUserName
        {
            get { return GetProperty<System.String>(AddUserNameProperty); }

            set { SetProperty(AddUserNameProperty, value); }
        }
        #endregion

        #region ModifyUser Property

        private static PropertyInfo<Guid> ModifyUserProperty = RegisterProperty<Guid>(typeof(V_datSkill), new PropertyInfo<Guid>("ModifyUser"));
        [lite.Column]
        public Guid ModifyUser
        {
            get { return GetProperty<Guid>(ModifyUserProperty); }

            set { SetProperty(ModifyUserProperty, value); }
        }
        #endregion

        #region EditWhoName Property

        /// <summary>
        /// Required, at most 30 characters; a 31-character name breaks the rule.
        /// </summary>
        private static PropertyInfo<System.String> EditWhoNameProperty = RegisterProperty<System.String>(typeof(V_datSkill), new PropertyInfo<System.String>("EditWhoName"));
        [lite.Column]
        public System.String EditWhoName
        {
            get { return GetProperty<System.String>(EditWhoNameProperty); }

            set { SetProperty(EditWhoNameProperty, value); }
        }
        #endregion

        #region ModifyTime Property

        private static PropertyInfo<System.DateTime> ModifyTimeProperty = RegisterProperty<System.DateTime>(typeof(V_datSkill), new PropertyInfo<System.DateTime>("ModifyTime"));
        [lite.Column]
        public System.DateTime ModifyTime
        {
            get { return GetProperty<System.DateTime>(ModifyTimeProperty); }

            set { SetProperty(ModifyTimeProperty, value); }
        }
        #endregion


        protected override void AddBusinessRules()
        {
            // StringRequired treats null and "" alike. Each required field is paired with a
            // MaxLength rule, so a value must be non-empty and within its limit: for example, a
            // Caption of 100 characters passes and one of 101 fails.
            ValidationRules.AddRule(CommonRules.StringRequired, "Caption");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("Caption", 100));
            ValidationRules.AddRule(CommonRules.StringRequired, "Notes");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("Notes", 150));
            ValidationRules.AddRule(CommonRules.StringRequired, "Require");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("Require", 500));
            ValidationRules.AddRule(CommonRules.StringRequired, "Category");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("Category", 100));
            // The two user-name fields have the tightest limit of 30 characters.
            ValidationRules.AddRule(CommonRules.StringRequired, "AddUserName");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("AddUserName", 30));
            ValidationRules.AddRule(CommonRules.StringRequired, "EditWhoName");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("EditWhoName", 30));
        }



        #region Factory Methods

        public V_datSkill()
        {
        }
        /// <summary>
        /// Going through DataPortal.Create runs DataPortal_Create, so the new object already lists
        /// its broken rules.
        /// </summary>
        public static V_datSkill New()
        {
            return DataPortal.Create<V_datSkill>();
        }



        public static V_datSkill Get(Guid ID)
        {
            // Wraps the ID in a SingleLazyCriteria, passing false as its second argument, and asks
            // the data portal for a fetched instance.
            return DataPortal.Fetch<V_datSkill>(new SingleLazyCriteria<V_datSkill, System.Guid>(ID, false));
        }

        public static void Delete(Guid ID)
        {
            // Passes the bare Guid as the delete criteria to the data portal.
            DataPortal.Delete<V_datSkill>(ID);
        }
        #endregion

        #region Data Access

        /// <summary>
        /// RunLocal: creation only checks rules and does no data access, so it runs on the caller.
        /// </summary>
        [RunLocal]
        protected override void DataPortal_Create()
        {
            // With every string empty, all six StringRequired rules break here, so IsValid is
            // false until Caption, Notes, Require, Category, AddUserName and EditWhoName are set.
            ValidationRules.CheckRules();
        }

        private void DataPortal_Fetch(Guid ID)
        {
            // Borrows the ConnString connection from ConnectionManager; the using block releases
            // it even if the select throws.
            using (ConnectionManager<System.Data.SqlClient.SqlConnection> cm = ConnectionManager<System.Data.SqlClient.SqlConnection>.GetManager("ConnString"))
            {
                lite.IDb db = DbFactory.Instance.GetDb(cm.Connection);
                lite.IQuery q = db.Query();
                // Equality filter on the key column; the ID is unique, so at most one row is
                // expected.
                q.Constrain("ID").Equal(ID);

                // An empty result makes r[0] throw IndexOutOfRangeException, so an unknown ID
                // fails the fetch instead of yielding a blank skill.
                V_datSkill[] r = db.Select<V_datSkill>(q);

                // LoadProperty stores each of the thirteen values without dirty marking or rule
                // checks, so over-length or empty stored strings load as-is without being flagged
                // as broken until a rule check runs.
                LoadProperty<System.Guid>(IDProperty, r[0].ID);
                LoadProperty<System.String>(CaptionProperty, r[0].Caption);
                LoadProperty<System.String>(NotesProperty, r[0].Notes);
                LoadProperty<System.String>(RequireProperty, r[0].Require);
                LoadProperty<System.Guid>(CategoryIDProperty, r[0].CategoryID);
                LoadProperty<System.String>(CategoryProperty, r[0].Category);
                LoadProperty<System.Int32>(LevelProperty, r[0].Level);
                LoadProperty<System.DateTime>(AddTimeProperty, r[0].AddTime);
                LoadProperty<System.Guid>(AddUserProperty, r[0].AddUser);
                LoadProperty<System.String>(AddUserNameProperty, r[0].AddUserName);
                LoadProperty<System.Guid>(ModifyUserProperty, r[0].ModifyUser);
                LoadProperty<System.String>(EditWhoNameProperty, r[0].EditWhoName);
                LoadProperty<System.DateTime>(ModifyTimeProperty, r[0].ModifyTime);
            }
        }


        /// <summary>
        /// The self-delete runs inside a TransactionScope and rolls back if it throws.
        /// </summary>
        [Transactional(TransactionalTypes.TransactionScope)]
        protected override void DataPortal_DeleteSelf()
        {
            DataPortal_Delete(V_datSkill.IDProperty);
        }

        #endregion
    }
}
