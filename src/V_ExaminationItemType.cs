/*
 * Defines a CSLA business object for one V_ExaminationItemType row, keyed by the Guid PhraseID,
 * with text, value, class, sequence and three flag columns. The static factories send creation,
 * loading and deletion through the CSLA data portal, which calls back into the DataPortal_ methods
 * at the end of the class. Creation runs locally and only evaluates the validation rules. Fetching
 * opens the SQL connection named ConnString, selects the row by key through the lite query API and
 * copies every column into the managed properties.
 */
using System;
using lite;
using Csla;
using Csla.Data;
using Csla.Validation;
using OpenExpressApp.ORM;
using BRARORIA.DBModule;

namespace BRARORIA.EHR.Library
{
    /// <summary>
    /// Serializable is required because the CSLA data portal serializes the object to move it
    /// between client and server.
    /// </summary>
    [Serializable]
    [lite.Table(Name = "V_ExaminationItemType")]
    [BRARORIA.DBModule.TableAttribute("V_ExaminationItemType", "PhraseID")]
    public class V_ExaminationItemType : BaseEntity
    {
        /// <summary>
        /// Each PropertyInfo is static, so it is registered once per type and shared by all
        /// instances; its name string must match the property name, because rules and queries refer
        /// to columns by that text.
        /// </summary>
        private static PropertyInfo<Guid> PhraseIDProperty = RegisterProperty<Guid>(typeof(V_ExaminationItemType), new PropertyInfo<Guid>("PhraseID"));
        /// <summary>
        /// DataObjectField(true, true) tells data-binding tools that PhraseID is the primary key
        /// and an identity field.
        /// </summary>
        [Column()]
        [System.ComponentModel.DataObjectField(true, true)]
        [PK()]
        public Guid PhraseID
        {
            get { return GetProperty<Guid>(PhraseIDProperty); }
            // SetProperty checks authorization, marks the object dirty and reruns the rules
            // attached to this property, unlike LoadProperty in the fetch.
            set { SetProperty<Guid>(PhraseIDProperty, value); }
        }
        private static PropertyInfo<String> PhraseTextProperty = RegisterProperty<String>(typeof(V_ExaminationItemType), new PropertyInfo<String>("PhraseText"));
        [Column()]
        public String PhraseText
        {
            get { return GetProperty<String>(PhraseTextProperty); }
            set { SetProperty<String>(PhraseTextProperty, value); }
        }
        private static PropertyInfo<String> PhraseValueProperty = RegisterProperty<String>(typeof(V_ExaminationItemType), new PropertyInfo<String>("PhraseValue"));
        [Column()]
        public String PhraseValue
        {
            get { return GetProperty<String>(PhraseValueProperty); }
            set { SetProperty<String>(PhraseValueProperty, value); }
        }
        private static PropertyInfo<Guid> ClassIDProperty = RegisterProperty<Guid>(typeof(V_ExaminationItemType), new PropertyInfo<Guid>("ClassID"));
        [Column()]
        public Guid ClassID
        {
            get { return GetProperty<Guid>(ClassIDProperty); }
            set { SetProperty<Guid>(ClassIDProperty, value); }
        }
        private static PropertyInfo<bool> IsPauseProperty = RegisterProperty<bool>(typeof(V_ExaminationItemType), new PropertyInfo<bool>("IsPause"));
        [Column()]
        public bool IsPause
        {
            get { return GetProperty<bool>(IsPauseProperty); }
            set { SetProperty<bool>(IsPauseProperty, value); }
        }
        private static PropertyInfo<bool> IsLockProperty = RegisterProperty<bool>(typeof(V_ExaminationItemType), new PropertyInfo<bool>("IsLock"));
        [Column()]
        public bool IsLock
        {
            get { return GetProperty<bool>(IsLockProperty); }
            set { SetProperty<bool>(IsLockProperty, value); }
        }
        private static PropertyInfo<int> SeqProperty = RegisterProperty<int>(typeof(V_ExaminationItemType), new PropertyInfo<int>("Seq"));
        [Column()]
        public int Seq
        {
            get { return GetProperty<int>(SeqProperty); }
            set { SetProperty<int>(SeqProperty, value); }
        }
        private static PropertyInfo<bool> IsDefaultProperty = RegisterProperty<bool>(typeof(V_ExaminationItemType), new PropertyInfo<bool>("IsDefault"));
        [Column()]
        public bool IsDefault
        {
            get { return GetProperty<bool>(IsDefaultProperty); }
            set { SetProperty<bool>(IsDefaultProperty, value); }
        }

        protected override void AddBusinessRules()
        {
            // Only the two strings are validated. Null or empty fails StringRequired, and length
            // is checked against the limit, so a 100-character PhraseText passes and 101
            // characters breaks the rule; the Guid, bool and int properties accept any value.
            ValidationRules.AddRule(CommonRules.StringRequired, "PhraseText");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("PhraseText", 100));
            ValidationRules.AddRule(CommonRules.StringRequired, "PhraseValue");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("PhraseValue", 50));
        }

        public V_ExaminationItemType()
        { }

        public static V_ExaminationItemType New()
        {
            // The returned object has already had its rules checked by DataPortal_Create.
            return DataPortal.Create<V_ExaminationItemType>();
        }

        public static V_ExaminationItemType Get(Guid PhraseID)
        {
            return DataPortal.Fetch<V_ExaminationItemType>(new SingleLazyCriteria<V_ExaminationItemType, Guid>(PhraseID, false));
        }

        public static void Delete(Guid PhraseID)
        {
            // Deletes by key without loading the object first.
            DataPortal.Delete<V_ExaminationItemType>(PhraseID);
        }

        [RunLocal]
        protected override void DataPortal_Create()
        {
            // Running every rule here means a new object reports itself invalid until both
            // PhraseText and PhraseValue are filled in.
            ValidationRules.CheckRules();
        }

        private void DataPortal_Fetch(Guid PhraseID)
        {
            // GetManager reads the ConnString connection string from configuration and reuses a
            // connection already open under that name; disposing the manager releases it.
            using (var ctx = ConnectionManager<System.Data.SqlClient.SqlConnection>.GetManager("ConnString"))
            {
                var db = DbFactory.Instance.GetDb(ctx.Connection);
                var query = db.Query();
                query.Constrain("PhraseID").Equal(PhraseID);
                // Only the first matching row is used; if no row has this key, indexing [0] throws
                // and the fetch fails.
                var data = db.Select<V_ExaminationItemType>(query)[0];
                // LoadProperty sets values without running rules or marking the object dirty, so a
                // freshly fetched object starts out clean.
                LoadProperty<Guid>(PhraseIDProperty, data.PhraseID);
                LoadProperty<String>(PhraseTextProperty, data.PhraseText);
                LoadProperty<String>(PhraseValueProperty, data.PhraseValue);
                LoadProperty<Guid>(ClassIDProperty, data.ClassID);
                LoadProperty<bool>(IsPauseProperty, data.IsPause);
                LoadProperty<bool>(IsLockProperty, data.IsLock);
                LoadProperty<int>(SeqProperty, data.Seq);
                LoadProperty<bool>(IsDefaultProperty, data.IsDefault);
            }
        }

        /// <summary>
        /// The delete runs inside a System.Transactions TransactionScope, so its database work
        /// commits or rolls back as one unit.
        /// </summary>
        [Transactional(TransactionalTypes.TransactionScope)]
        protected override void DataPortal_DeleteSelf()
        {
            DataPortal_Delete(PhraseIDProperty);
        }
    }
}
