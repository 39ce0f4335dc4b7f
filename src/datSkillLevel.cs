/*
 * Represents one datSkillLevel row as a CSLA business object keyed by a Guid ID. It pairs a
 * SkillID with an integer Level and a SkillRequire text, plus AddUser, AddTime and RecID columns.
 * Every column is a registered managed property, and SkillRequire is the only one validated. The
 * static factories route through the data portal. DataPortal_Fetch queries by ID through the lite
 * API over the shared ConnString connection, then copies each column in with LoadProperty.
 */
using System;
using Csla;
using Csla.Data;
using Csla.Validation;
using System.ComponentModel;
using Csla.Serialization;
using System.Data;
using System.Data.SqlClient;
using BRARORIA;
using OpenExpressApp.ORM;
using lite;
using BRARORIA.DBModule;

namespace BRARORIA.EHR.Library
{
	[Serializable]
	[BRARORIA.DBModule.Table("datSkillLevel","ID")]
	[lite.Table(Name="datSkillLevel")]
	public class datSkillLevel : BaseEntity
    {
        #region Business Properties and Methods
		
		private static PropertyInfo<System.Guid> IDProperty = RegisterProperty<System.Guid>(typeof(datSkillLevel), new PropertyInfo<System.Guid>("ID"));
		[PK]
		[Column]
        [DataObjectField(true, true)]
		public System.Guid ID
		{
			get { return GetProperty<System.Guid>(IDProperty); }
			set { SetProperty<System.Guid>(IDProperty, value); }
		}
		private static PropertyInfo<System.Guid> SkillIDProperty = RegisterProperty<System.Guid>(typeof(datSkillLevel), new PropertyInfo<System.Guid>("SkillID"));
		[Column]
		public System.Guid SkillID
		{
			get { return GetProperty<System.Guid>(SkillIDProperty); }
			set { SetProperty<System.Guid>(SkillIDProperty, value); }
		}
		/// <summary>
		/// Level is a plain int with no rule, so zero or negative values pass validation.
		/// </summary>
		private static PropertyInfo<int> LevelProperty = RegisterProperty<int>(typeof(datSkillLevel), new PropertyInfo<int>("Level"));
		[Column]
		public int Level
		{
			get { return GetProperty<int>(LevelProperty); }
			set { SetProperty<int>(LevelProperty, value); }
		}
		private static PropertyInfo<string> SkillRequireProperty = RegisterProperty<string>(typeof(datSkillLevel), new PropertyInfo<string>("SkillRequire"));
		[Column]
		public string SkillRequire
		{
			get { return GetProperty<string>(SkillRequireProperty); }
			set { SetProperty<string>(SkillRequireProperty, value); }
		}
		private static PropertyInfo<System.Guid> AddUserProperty = RegisterProperty<System.Guid>(typeof(datSkillLevel), new PropertyInfo<System.Guid>("AddUser"));
		[Column]
		public System.Guid AddUser
		{
			get { return GetProperty<System.Guid>(AddUserProperty); }
			set { SetProperty<System.Guid>(AddUserProperty, value); }
		}
		/// <summary>
		/// Nothing in this class fills AddUser or AddTime; they hold whatever a caller sets or the
		/// fetch loads.
		/// </summary>
		private static PropertyInfo<System.DateTime> AddTimeProperty = RegisterProperty<System.DateTime>(typeof(datSkillLevel), new PropertyInfo<System.DateTime>("AddTime"));
		[Column]
		public System.DateTime AddTime
		{
			get { return GetProperty<System.DateTime>(AddTimeProperty); }
			set { SetProperty<System.DateTime>(AddTimeProperty, value); }
		}
		/// <summary>
		/// RecID is an ordinary int column beside the Guid key. Neither the fetch nor the delete
		/// uses it to find the row.
		/// </summary>
		private static PropertyInfo<int> RecIDProperty = RegisterProperty<int>(typeof(datSkillLevel), new PropertyInfo<int>("RecID"));
		[Column]
		public int RecID
		{
			get { return GetProperty<int>(RecIDProperty); }
			set { SetProperty<int>(RecIDProperty, value); }
		}
		
		
		/// <summary>
		/// SkillRequire must be non-empty and at most 250 characters, so 250 passes and 251 breaks
		/// the rule. No other column is checked.
		/// </summary>
		protected override void AddBusinessRules()
		{
            ValidationRules.AddRule(CommonRules.StringRequired, "SkillRequire");
            ValidationRules.AddRule(CommonRules.StringMaxLength,
                new CommonRules.MaxLengthRuleArgs("SkillRequire", 250));
		}
		

        #endregion

        #region Factory Methods

	
        public static datSkillLevel New()
        {
            return DataPortal.Create<datSkillLevel>();
        }

        public static datSkillLevel Get(System.Guid ID)
        {
			return DataPortal.Fetch<datSkillLevel>(new Csla.SingleLazyCriteria<datSkillLevel,System.Guid>(ID, false));
        }

		public static void Delete(System.Guid ID)
		{
			DataPortal.Delete<datSkillLevel>(ID);
		}



        /// <summary>
        /// Creation stays on the client and runs every rule, so a new record reports SkillRequire
        /// as missing until it is set.
        /// </summary>
        [RunLocal]
        protected override void DataPortal_Create()
        {
            ValidationRules.CheckRules();
        }


        private void DataPortal_Fetch(System.Guid ID)
        {
            // ConnectionManager shares one open connection per name across nested data-portal
            // calls and closes it when the last using block ends.
            using (var connection = ConnectionManager<SqlConnection>.GetManager("ConnString"))
            {
                var db = DbFactory.Instance.GetDb(connection.Connection);
                var query = db.Query();
                query.Constrain("ID").Equal(ID);
                // Takes the first row the lite mapper returns for this ID without checking the
                // count, so a missing ID fails here.
                var record = db.Select<datSkillLevel>(query)[0];
                // LoadProperty sets each field without authorization or validation checks, so
                // stored values are accepted as they are, even if they break the SkillRequire
                // rules.
                LoadProperty<System.Guid>(IDProperty, record.ID);
                LoadProperty<System.Guid>(SkillIDProperty, record.SkillID);
                LoadProperty<int>(LevelProperty, record.Level);
                LoadProperty<string>(SkillRequireProperty, record.SkillRequire);
                LoadProperty<System.Guid>(AddUserProperty, record.AddUser);
                LoadProperty<System.DateTime>(AddTimeProperty, record.AddTime);
                LoadProperty<int>(RecIDProperty, record.RecID);
            }
        }


        /// <summary>
        /// Runs the inherited DataPortal_Delete with IDProperty inside a TransactionScope, so the
        /// delete commits or rolls back as a whole.
        /// </summary>
        [Transactional(TransactionalTypes.TransactionScope)]
        protected override void DataPortal_DeleteSelf()
        {
			this.DataPortal_Delete(IDProperty);
        }

        #endregion
        
    }
}
