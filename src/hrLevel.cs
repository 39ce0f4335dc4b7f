/*
 * Represents one level row of the HrLevel table as a CSLA business object keyed by LevelID. Its
 * seven columns are managed properties. AddBusinessRules requires LevelName and Explain and caps
 * their lengths. New builds the object locally and runs every rule, while Get and Delete pass the
 * key through the data portal. DataPortal_Fetch reads the row with the lite ORM and loads it into
 * this instance without marking it changed.
 */
using System;
using System.ComponentModel;
using Csla;
using Csla.Data;
using Csla.Validation;
using BRARORIA.DBModule;
using System.Data.SqlClient;
using OpenExpressApp.ORM;
using lite;

namespace BRARORIA.EHR.Library
{
    [Serializable()]
    [lite.TableAttribute(Name = "HrLevel")]
    [BRARORIA.DBModule.TableAttribute("HrLevel", "LevelID")]
    public class HrLevel : BaseEntity
    {
        #region Property declaration

        /// <summary>
        /// Serves as key for the lite ORM and for data-binding designers. The DBModule table
        /// attribute names the same LevelID column.
        /// </summary>
        private static PropertyInfo<Guid> LevelIDProperty =
            RegisterProperty<Guid>(typeof(HrLevel), new PropertyInfo<Guid>("LevelID"));
        [DataObjectField(true, true)]
        [lite.PK]
        [lite.Column]
        public Guid LevelID
        {
            get { return GetProperty<Guid>(LevelIDProperty); }
            set { SetProperty<Guid>(LevelIDProperty, value); }
        }
        /// <summary>
        /// The registered name must stay LevelName, because the rule registrations refer to the
        /// property by that string.
        /// </summary>
        private static PropertyInfo<string> LevelNameProperty =
            RegisterProperty<string>(typeof(HrLevel), new PropertyInfo<string>("LevelName"));
        #region LevelName

        [lite.Column]
        public string LevelName
        {
            get { return GetProperty<string>(LevelNameProperty); }
            set { SetProperty<string>(LevelNameProperty, value); }
        }
        #endregion
        /// <summary>
        /// Seq and IsValue carry no rules, so any int or bool value is accepted.
        /// </summary>
        private static PropertyInfo<int> SeqProperty =
            RegisterProperty<int>(typeof(HrLevel), new PropertyInfo<int>("Seq"));
        #region Seq

        [lite.Column]
        public int Seq
        {
            get { return GetProperty<int>(SeqProperty); }
            set { SetProperty<int>(SeqProperty, value); }
        }
        #endregion
        private static PropertyInfo<bool> IsValueProperty =
            RegisterProperty<bool>(typeof(HrLevel), new PropertyInfo<bool>("IsValue"));
        #region IsValue

        [lite.Column]
        public bool IsValue
        {
            get { return GetProperty<bool>(IsValueProperty); }
            set { SetProperty<bool>(IsValueProperty, value); }
        }
        #endregion
        private static PropertyInfo<string> ExplainProperty =
            RegisterProperty<string>(typeof(HrLevel), new PropertyInfo<string>("Explain"));
        #region Explain

        [lite.Column]
        public string Explain
        {
            get { return GetProperty<string>(ExplainProperty); }
            set { SetProperty<string>(ExplainProperty, value); }
        }
        #endregion
        /// <summary>
        /// CreateUser and CreateDate are not filled by DataPortal_Create. They keep whatever the
        /// caller or the fetched row supplies.
        /// </summary>
        private static PropertyInfo<Guid> CreateUserProperty =
            RegisterProperty<Guid>(typeof(HrLevel), new PropertyInfo<Guid>("CreateUser"));
        #region CreateUser

        [lite.Column]
        public Guid CreateUser
        {
            get { return GetProperty<Guid>(CreateUserProperty); }
            set { SetProperty<Guid>(CreateUserProperty, value); }
        }
        #endregion
        private static PropertyInfo<DateTime> CreateDateProperty =
            RegisterProperty<DateTime>(typeof(HrLevel), new PropertyInfo<DateTime>("CreateDate"));
        #region CreateDate
        [lite.Column]
        public DateTime CreateDate
        {
            get { return GetProperty<DateTime>(CreateDateProperty); }
            set { SetProperty<DateTime>(CreateDateProperty, value); }
        }

		#endregion

        #endregion

		#region Validation Rules

		/// <summary>
		/// Each string rule pairs with a length cap. LevelName allows up to 50 characters and
		/// Explain up to 100. An empty Explain breaks its required rule just as an empty LevelName
		/// does.
		/// </summary>
		protected override void AddBusinessRules()
		{
            ValidationRules.AddRule(CommonRules.StringRequired, "LevelName");
			ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("LevelName", 50));
            ValidationRules.AddRule(CommonRules.StringRequired, "Explain");
			ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("Explain", 100));
        }
		#endregion

		#region Factory Methods

		public HrLevel()
		{ }

        public static HrLevel New()
        {
            return DataPortal.Create<HrLevel>();
        }

        public static HrLevel Get(Guid LevelID)
        {
            return DataPortal.Fetch<HrLevel>(new SingleLazyCriteria<HrLevel, Guid>(LevelID, false));
        }

        public static void Delete(Guid LevelID)
        {
            DataPortal.Delete<HrLevel>(LevelID);
        }

		#endregion

		#region Data Access

        /// <summary>
        /// Runs on the calling side with no database access. CheckRules flags both required strings
        /// at once, so a new level is invalid until both are set.
        /// </summary>
        [RunLocal]
        protected override void DataPortal_Create()
        {
            ValidationRules.CheckRules();
        }

        /// <summary>
        /// Takes the first row whose LevelID matches, relying on at least one such row existing.
        /// </summary>
        private void DataPortal_Fetch(Guid LevelID)
        {
            using (var cm = ConnectionManager<SqlConnection>.GetManager("ConnString"))
            {
                IDb db = DbFactory.Instance.GetDb(cm.Connection);
                IQuery query = db.Query();
                query.Constrain("LevelID").Equal(LevelID);
                // The ORM fills a separate HrLevel object. LoadProperty copies its values into
                // this one while skipping rules and change tracking.
                HrLevel hrLevel = db.Select<HrLevel>(query)[0];
                LoadProperty<Guid>(LevelIDProperty, hrLevel.LevelID);
                LoadProperty<string>(LevelNameProperty, hrLevel.LevelName);
                LoadProperty<int>(SeqProperty, hrLevel.Seq);
                LoadProperty<bool>(IsValueProperty, hrLevel.IsValue);
                LoadProperty<string>(ExplainProperty, hrLevel.Explain);
                LoadProperty<Guid>(CreateUserProperty, hrLevel.CreateUser);
                LoadProperty<DateTime>(CreateDateProperty, hrLevel.CreateDate);
            }
       }
       /// <summary>
       /// Runs the delete inside a TransactionScope, which commits only if no exception escapes.
       /// </summary>
       [Transactional(TransactionalTypes.TransactionScope)]
        protected override void DataPortal_DeleteSelf()
        {
            DataPortal_Delete(LevelIDProperty);
        }
		#endregion
    }
}
