/*
 * Holds one row that ties a post to a skill and a skill level, with a short note, as a CSLA
 * business object keyed by a Guid ID. The static factories hand work to the CSLA data portal. That
 * portal builds a blank object and checks its rules locally, loads one row from
 * DatPostSkillRequire through the lite query layer, or deletes by key. Values live in CSLA's
 * registered-property store, so setters run rule checks while the fetch path loads values
 * directly.
 */
using System;
using Csla;
using lite;
using BRARORIA.DBModule;
using System.Data.SqlClient;

namespace BRARORIA.EHR.Library
{
    [Serializable()]
    [lite.TableAttribute(Name = "DatPostSkillRequire")]
    [BRARORIA.DBModule.Table("DatPostSkillRequire", "ID")]
    public class DatPostSkillRequire: BaseEntity
    {
        #region PropertiesList

        private static PropertyInfo<Guid> IDProperty =
            RegisterProperty<Guid>(typeof(DatPostSkillRequire), new PropertyInfo<Guid>("ID"));
        /// <summary>
        /// Marks ID as primary key and identity for data-binding tools; the PK and Column
        /// attributes give the mapping layer the same ID column named in the Table attribute.
        /// </summary>
        [System.ComponentModel.DataObjectField(true, true)]
        [PK]
        [Column]
        public Guid ID
        {
            get { return GetProperty<Guid>(IDProperty); }
            set { SetProperty<Guid>(IDProperty, value); }
        }
        private static PropertyInfo<Guid> PostIDProperty =
            RegisterProperty<Guid>(typeof(DatPostSkillRequire), new PropertyInfo<Guid>("PostID"));
        [Column]
        public Guid PostID
        {
            get { return GetProperty<Guid>(PostIDProperty); }
            set { SetProperty<Guid>(PostIDProperty, value); }
        }
        private static PropertyInfo<Guid> SkillIDProperty =
            RegisterProperty<Guid>(typeof(DatPostSkillRequire), new PropertyInfo<Guid>("SkillID"));
        [Column]
        public Guid SkillID
        {
            get { return GetProperty<Guid>(SkillIDProperty); }
            set { SetProperty<Guid>(SkillIDProperty, value); }
        }
        private static PropertyInfo<Guid> SkillLevelIDProperty =
            RegisterProperty<Guid>(typeof(DatPostSkillRequire), new PropertyInfo<Guid>("SkillLevelID"));
        [Column]
        public Guid SkillLevelID
        {
            get { return GetProperty<Guid>(SkillLevelIDProperty); }
            set { SetProperty<Guid>(SkillLevelIDProperty, value); }
        }
        /// <summary>
        /// The registered name "Notes" is the same string the validation rules below use to target
        /// this property, so the two must change together.
        /// </summary>
        private static PropertyInfo<string> NotesProperty =
            RegisterProperty<string>(typeof(DatPostSkillRequire), new PropertyInfo<string>("Notes"));
        [Column]
        public string Notes
        {
            get { return GetProperty<string>(NotesProperty); }
            set { SetProperty<string>(NotesProperty, value); }
        }

        #endregion

        #region VlidateRules
        protected override void AddBusinessRules()
        {
            // Notes is mandatory: null or empty text breaks this rule, so a fresh object with no
            // note starts out invalid.
            ValidationRules.AddRule(
              Csla.Validation.CommonRules.StringRequired, "Notes");
            // A note of 101 characters breaks this rule; 100 characters still passes.
            ValidationRules.AddRule(Csla.Validation.CommonRules.StringMaxLength,
              new Csla.Validation.CommonRules.MaxLengthRuleArgs("Notes", 100));
        }
        #endregion


        #region Factory Methods

        public static DatPostSkillRequire New()
        {
            // Goes through DataPortal_Create, which runs locally and only checks rules, so
            // creating an object touches no database.
            return Csla.DataPortal.Create<DatPostSkillRequire>();
        }

        public static DatPostSkillRequire Get(Guid ID)
        {
            // The ID is wrapped in a SingleLazyCriteria before it is handed to the data portal.
            return Csla.DataPortal.Fetch<DatPostSkillRequire>(
              new Csla.SingleLazyCriteria<DatPostSkillRequire, Guid>(ID, false));
        }

        public static void Delete(Guid ID)
        {
            // The raw ID is passed as the delete criteria, without any wrapping.
            Csla.DataPortal.Delete<DatPostSkillRequire>(ID);
        }

        #endregion

        #region Constructor


        public DatPostSkillRequire()
        {
        }
        #endregion

        #region method

        #region DataAccess Portal

        [Csla.RunLocalAttribute()]
        protected override void DataPortal_Create()
        {
            // Runs every rule once, so the blank object already reports its broken Notes rule.
            ValidationRules.CheckRules();
        }

        private void DataPortal_Fetch(Guid ID)
        {
            // Gets or reuses the connection registered under the ConnString name; leaving the
            // using block releases this reference to it.
            using (Csla.Data.ConnectionManager<SqlConnection> cmanager = Csla.Data.ConnectionManager<SqlConnection>.GetManager("ConnString"))
            {
                lite.IDb db = OpenExpressApp.ORM.DbFactory.Instance.GetDb(cmanager.Connection);
                lite.IQuery query = db.Query();
                query.Constrain("ID").Equal(ID);
                // Only the first row matching the ID is kept; an empty result makes the index fail
                // instead of yielding a blank object.
                var obj = db.Select<DatPostSkillRequire>(query)[0];
                // LoadProperty sets values without running rules or marking the object dirty, so a
                // freshly fetched object does not report changes.
                LoadProperty<Guid>(IDProperty, obj.ID);
                LoadProperty<Guid>(PostIDProperty, obj.PostID);
                LoadProperty<Guid>(SkillIDProperty, obj.SkillID);
                LoadProperty<Guid>(SkillLevelIDProperty, obj.SkillLevelID);
                LoadProperty<string>(NotesProperty, obj.Notes);

            }
        }

        [Csla.Transactional(Csla.TransactionalTypes.TransactionScope)]
        protected override void DataPortal_DeleteSelf()
        {
            // Delegates to the inherited DataPortal_Delete, passing the ID property descriptor,
            // inside the TransactionScope the attribute sets up.
            DataPortal_Delete(IDProperty);
        }


        #endregion
        #endregion
    }
}
