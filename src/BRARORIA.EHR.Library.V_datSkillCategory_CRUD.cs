/*
 * Maps one row of the V_datSkillCategory source onto a CSLA business object keyed by the Guid ID.
 * It can be created with its rules checked, loaded through the lite mapper, or deleted through the
 * data portal. Properties are registered statically and read and written through CSLA's field
 * manager. Setting them from code runs the string rules below, while the fetch copies stored
 * values in with LoadProperty so that no rules run and nothing is marked changed.
 */
#region Using directives

using System.Data;
using Csla;
using Csla.Core;
using Csla.Data;
using Csla.Security;
using Csla.Validation;
using System.Data.SqlClient;
using System;
using BRARORIA.DBModule;
using BRARORIA.Common;
using lite;
using OpenExpressApp.ORM;

#endregion
#pragma warning disable 1591
namespace BRARORIA.EHR.Library
{
    /// <summary>
    /// Serializable is required for the data portal to pass the object between tiers. Both table
    /// attributes name V_datSkillCategory, and the DBModule one also names ID as the key column.
    /// </summary>
    [Serializable]
    [BRARORIA.DBModule.TableAttribute("V_datSkillCategory", "ID")]
    [lite.TableAttribute(Name = "V_datSkillCategory")]
    public class V_datSkillCategory : BaseEntity
    {
    #region Business Methods

        /// <summary>
        /// One static descriptor per property, shared by all instances; it is the handle
        /// GetProperty, SetProperty and LoadProperty use for the stored value.
        /// </summary>
        private static PropertyInfo<Guid> IDProperty = RegisterProperty<Guid>(typeof(V_datSkillCategory), new PropertyInfo<Guid>("ID"));
        /// <summary>
        /// DataObjectField(true, true) marks ID as primary key and identity for data-binding tools,
        /// and lite.PK marks it as the key for the lite mapper.
        /// </summary>
        [System.ComponentModel.DataObjectField(true, true)]
        [lite.PK]
        [lite.Column]
        public Guid ID
        {
            get { return GetProperty(IDProperty); }
            // Going through SetProperty marks the object changed and reruns rules for the
            // property, which is why the fetch routine uses LoadProperty instead.
            set { SetProperty(IDProperty, value); }
        }

        /// <summary>
        /// The rules refer to this property by the string "Category", which must stay in step with
        /// the registered name.
        /// </summary>
        private static PropertyInfo<string> CategoryProperty = RegisterProperty<string>(typeof(V_datSkillCategory), new PropertyInfo<string>("Category"));
        [lite.Column]
        public string Category
        {
            get { return GetProperty(CategoryProperty); }
            set { SetProperty(CategoryProperty, value); }
        }

        private static PropertyInfo<string> NotesProperty = RegisterProperty<string>(typeof(V_datSkillCategory), new PropertyInfo<string>("Notes"));
        [lite.Column]
        public string Notes
        {
            get { return GetProperty(NotesProperty); }
            set { SetProperty(NotesProperty, value); }
        }

        private static PropertyInfo<Guid> ParentIDProperty = RegisterProperty<Guid>(typeof(V_datSkillCategory), new PropertyInfo<Guid>("ParentID"));
        [lite.Column]
        public Guid ParentID
        {
            get { return GetProperty(ParentIDProperty); }
            set { SetProperty(ParentIDProperty, value); }
        }

        /// <summary>
        /// seq is an int with no rule, so a new object starts at 0 and is still valid.
        /// </summary>
        private static PropertyInfo<int> seqProperty = RegisterProperty<int>(typeof(V_datSkillCategory), new PropertyInfo<int>("seq"));
        [lite.Column]
        public int seq
        {
            get { return GetProperty(seqProperty); }
            set { SetProperty(seqProperty, value); }
        }

        /// <summary>
        /// The DateTime columns AddTime and ModifyTime carry no rules and are never filled in by
        /// DataPortal_Create, so a new object holds DateTime.MinValue until code sets them.
        /// </summary>
        private static PropertyInfo<DateTime> AddTimeProperty = RegisterProperty<DateTime>(typeof(V_datSkillCategory), new PropertyInfo<DateTime>("AddTime"));
        [lite.Column]
        public DateTime AddTime
        {
            get { return GetProperty(AddTimeProperty); }
            set { SetProperty(AddTimeProperty, value); }
        }

        private static PropertyInfo<Guid> AddUserProperty = RegisterProperty<Guid>(typeof(V_datSkillCategory), new PropertyInfo<Guid>("AddUser"));
        [lite.Column]
        public Guid AddUser
        {
            get { return GetProperty(AddUserProperty); }
            set { SetProperty(AddUserProperty, value); }
        }

        private static PropertyInfo<string> AddUserNameProperty = RegisterProperty<string>(typeof(V_datSkillCategory), new PropertyInfo<string>("AddUserName"));
        [lite.Column]
        public string AddUserName
        {
            get { return GetProperty(AddUserNameProperty); }
            set { SetProperty(AddUserNameProperty, value); }
        }

        /// <summary>
        /// ModifyUser, like AddUser and ParentID, is a Guid with no rule, so Guid.Empty passes
        /// validation.
        /// </summary>
        private static PropertyInfo<Guid> ModifyUserProperty = RegisterProperty<Guid>(typeof(V_datSkillCategory), new PropertyInfo<Guid>("ModifyUser"));
        [lite.Column]
        public Guid ModifyUser
        {
            get { return GetProperty(ModifyUserProperty); }
            set { SetProperty(ModifyUserProperty, value); }
        }

        private static PropertyInfo<string> EditWhoNameProperty = RegisterProperty<string>(typeof(V_datSkillCategory), new PropertyInfo<string>("EditWhoName"));
        [lite.Column]
        public string EditWhoName
        {
            get { return GetProperty(EditWhoNameProperty); }
            set { SetProperty(EditWhoNameProperty, value); }
        }

        private static PropertyInfo<DateTime> ModifyTimeProperty = RegisterProperty<DateTime>(typeof(V_datSkillCategory), new PropertyInfo<DateTime>("ModifyTime"));
        [lite.Column]
        public DateTime ModifyTime
        {
            get { return GetProperty(ModifyTimeProperty); }
            set { SetProperty(ModifyTimeProperty, value); }
        }

        /// <summary>
        /// StringRequired breaks on null or empty, and StringMaxLength on anything over the limit.
        /// For example, a Notes value of 251 characters breaks its length rule, while 250 is
        /// accepted.
        /// </summary>
        protected override void AddBusinessRules()
        {
            ValidationRules.AddRule(CommonRules.StringRequired, "Category");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("Category", 100));
            ValidationRules.AddRule(CommonRules.StringRequired, "Notes");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("Notes", 250));
            // AddUserName and EditWhoName are capped at 30 characters, the tightest limits on this
            // object.
            ValidationRules.AddRule(CommonRules.StringRequired, "AddUserName");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("AddUserName", 30));
            ValidationRules.AddRule(CommonRules.StringRequired, "EditWhoName");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("EditWhoName", 30));
        }

        /// <summary>
        /// This parameterless constructor is how the data portal and factory methods build
        /// instances; nothing is initialised here.
        /// </summary>
        public V_datSkillCategory()
        {
        }

        /// <summary>
        /// 根据业务对象创建此类实例
        /// </summary>
        /// <returns></returns>
        public static V_datSkillCategory New()
        {
            // The data portal runs DataPortal_Create before returning, so the new object arrives
            // with its rules already checked.
            return DataPortal.Create<V_datSkillCategory>();
        }

        /// <summary>
        /// Factory method. Loads a <see cref="V_datSkillCategory"/> object from the database.
        /// </summary>
        /// <param name="ID">The Id.</param>
        /// <returns>A reference to the fetched <see cref="V_datSkillCategory"/> object.</returns>
        public static V_datSkillCategory Get(Guid ID)
        {
            // The ID is wrapped in a SingleLazyCriteria with false and sent through
            // DataPortal.Fetch. The caller receives the instance the data portal filled in.
            return DataPortal.Fetch<V_datSkillCategory>(new SingleLazyCriteria<V_datSkillCategory, Guid>(ID, false));
        }

        /// <summary>
        /// Factory method. Deletes a <see cref="V_datSkillCategory"/> object, based on given parameters.
        /// </summary>
        /// <param name="ID">The Id.</param>
        public static void Delete(Guid ID)
        {
            // Removes the record by key without fetching it; the Guid itself travels as the
            // criteria.
            DataPortal.Delete<V_datSkillCategory>(ID);
        }

	    #endregion // Business Methods

        #region Factory Methods

        /// <summary>
        /// Create a new object.
        /// </summary>
        [RunLocal]
        protected override void DataPortal_Create()
        {
            // Runs on the calling side because of RunLocal. Checking all rules at once marks
            // Category, Notes, AddUserName and EditWhoName broken while they are still empty.
            ValidationRules.CheckRules();
        }

        /// <summary>
        /// Loads an object from the database, based on given criteria.
        /// </summary>
        /// <param name="ID">The Id.</param>
        private void DataPortal_Fetch(Guid ID)
        {
            // The connection is obtained by the name ConnString through CSLA's ConnectionManager.
            // Nested users of that name share one connection, and disposal at the end of the block
            // releases this use of it.
            using (var cm = ConnectionManager<SqlConnection>.GetManager("ConnString"))
            {
                // The lite wrapper works over the managed connection, and the query is built from
                // it.
                IDb db = DbFactory.Instance.GetDb(cm.Connection);
                IQuery q = db.Query();
                // The equality constraint on ID limits the select to rows with that key.
                q.Constrain("ID").Equal(ID);
                var rbds = db.Select<V_datSkillCategory>(q);
                // Only the first row is taken; further rows, if any, are ignored.
                V_datSkillCategory rbd = rbds[0];
                    // Values are copied from the returned row object into this instance.
                    // LoadProperty bypasses change tracking and rules, so the loaded object does
                    // not look edited.
                    LoadProperty(IDProperty, rbd.ID);
                    LoadProperty(CategoryProperty, rbd.Category);
                    LoadProperty(NotesProperty, rbd.Notes);
                    LoadProperty(ParentIDProperty, rbd.ParentID);
                    LoadProperty(seqProperty, rbd.seq);
                    LoadProperty(AddTimeProperty, rbd.AddTime);
                    LoadProperty(AddUserProperty, rbd.AddUser);
                    LoadProperty(AddUserNameProperty, rbd.AddUserName);
                    LoadProperty(ModifyUserProperty, rbd.ModifyUser);
                    LoadProperty(EditWhoNameProperty, rbd.EditWhoName);
                    LoadProperty(ModifyTimeProperty, rbd.ModifyTime);
            }
        }
        #endregion // Data Access

        #region DELETE

        /// <summary>
        /// Self() deletes the object directly.
        /// </summary>
        [Transactional(TransactionalTypes.TransactionScope)]
        protected override void DataPortal_DeleteSelf()
        {
            // The TransactionScope attribute has the data portal wrap this call in a
            // System.Transactions scope, so the inherited delete it hands off to commits or rolls
            // back as one unit.
            DataPortal_Delete(IDProperty);
        }

        #endregion
} 
}
#pragma warning restore 1591
