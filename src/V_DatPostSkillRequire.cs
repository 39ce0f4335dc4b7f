using System;
using System.Linq;
using System.ComponentModel;
using Csla;
using Csla.Data;
using Csla.Validation;
using lite.linq;
using lite;
using BRARORIA.Common;
using BRARORIA.DBModule;
using System.Data.SqlClient;
using System.Data;
using System.Web;
using OpenExpressApp.ORM;

namespace BRARORIA.EHR.Library
{
    #region V_DatPostSkillRequire

    /// <summary>
    /// V_DatPostSkillRequire (editable child object).<br/>
    /// This is a generated <see cref="V_DatPostSkillRequire"/> business object.
    /// </summary>
    /// <remarks>
    /// This class is an editable child object.
    /// </remarks>
    /// V_DatPostSkillRequires
    [global::System.Serializable]
     [lite.Table(Name = "V_DatPostSkillRequire")]
    [BRARORIA.DBModule.Table("V_DatPostSkillRequire", "ID")]
    public class V_DatPostSkillRequire : BaseEntity
    {

        #region Properties

        /// <summary>
        /// Gets or sets the ID.
        /// </summary>
        /// <value>The ID.</value>
        [DataObjectField(true, true)]
        [PK]
        [lite.Column]
        public Guid ID
        {
            get { return GetProperty(IDProperty); }
            set { SetProperty(IDProperty, value); }
        }

        /// <summary>
        /// Gets or sets the PostID.
        /// </summary>
        /// <value>The PostID.</value>
        [lite.Column]
        public Guid PostID
        {
            get { return GetProperty(PostIDProperty); }
            set { SetProperty(PostIDProperty, value); }
        }
												
		/// <summary>
        /// Gets or sets the PostName.
        /// </summary>
        /// <value>The PostName.</value>
        [lite.Column]
        public string PostName
        {
            get { return GetProperty(PostNameProperty); }
            set { SetProperty(PostNameProperty, value); }
        }
												
		/// <summary>
        /// Gets or sets the SkillName.
        /// </summary>
        /// <value>The SkillName.</value>
        [lite.Column]
        public string SkillName
        {
            get { return GetProperty(SkillNameProperty); }
            set { SetProperty(SkillNameProperty, value); }
        }
												
		/// <summary>
        /// Gets or sets the Category.
        /// </summary>
        /// <value>The Category.</value>
        [lite.Column]
        public string Category
        {
            get { return GetProperty(CategoryProperty); }
            set { SetProperty(CategoryProperty, value); }
        }
												
		/// <summary>
        /// Gets or sets the Require.
        /// </summary>
        /// <value>The Require.</value>
        [lite.Column]
        public string Require
        {
            get { return GetProperty(RequireProperty); }
            set { SetProperty(RequireProperty, value); }
        }
												
		/// <summary>
        /// Gets or sets the Level.
        /// </summary>
        /// <value>The Level.</value>
        [lite.Column]
        public int Level
        {
            get { return GetProperty(LevelProperty); }
            set { SetProperty(LevelProperty, value); }
        }
        
        /// <summary>
        /// Gets or sets the SkillLevelID.
        /// </summary>
        /// <value>The SkillLevelID.</value>
        [lite.Column]
        public Guid SkillLevelID
        {
            get { return GetProperty(SkillLevelIDProperty); }
            set { SetProperty(SkillLevelIDProperty, value); }
        }
												
		/// <summary>
        /// Gets or sets the SkillLevelName.
        /// </summary>
        /// <value>The SkillLevelName.</value>
        [lite.Column]
        public string SkillLevelName
        {
            get { return GetProperty(SkillLevelNameProperty); }
            set { SetProperty(SkillLevelNameProperty, value); }
        }
												
		/// <summary>
        /// Gets or sets the SkillLevel.
        /// </summary>
        /// <value>The SkillLevel.</value>
        [lite.Column]
        public int SkillLevel
        {
            get { return GetProperty(SkillLevelProperty); }
            set { SetProperty(SkillLevelProperty, value); }
        }
												
		/// <summary>
        /// Gets or sets the SkillRequire.
        /// </summary>
        /// <value>The SkillRequire.</value>
        [lite.Column]
        public string SkillRequire
        {
            get { return GetProperty(SkillRequireProperty); }
            set { SetProperty(SkillRequireProperty, value); }
        }

        /// <summary>
        /// Each PropertyInfo is registered once per type, and CSLA matches it to the public
        /// property by the name string, so a renamed property must keep this string in step. The
        /// same holds for the rule names in AddBusinessRules.
        /// </summary>
        private static PropertyInfo<Guid> IDProperty = RegisterProperty<Guid>(typeof(V_DatPostSkillRequire), new PropertyInfo<Guid>("ID"));
        private static PropertyInfo<Guid> PostIDProperty = RegisterProperty<Guid>(typeof(V_DatPostSkillRequire), new PropertyInfo<Guid>("PostID"));
        private static PropertyInfo<string> PostNameProperty = RegisterProperty<string>(typeof(V_DatPostSkillRequire), new PropertyInfo<string>("PostName"));
        private static PropertyInfo<string> SkillNameProperty = RegisterProperty<string>(typeof(V_DatPostSkillRequire), new PropertyInfo<string>("SkillName"));
        private static PropertyInfo<string> CategoryProperty = RegisterProperty<string>(typeof(V_DatPostSkillRequire), new PropertyInfo<string>("Category"));
        private static PropertyInfo<string> RequireProperty = RegisterProperty<string>(typeof(V_DatPostSkillRequire), new PropertyInfo<string>("Require"));
        private static PropertyInfo<int> LevelProperty = RegisterProperty<int>(typeof(V_DatPostSkillRequire), new PropertyInfo<int>("Level"));
        private static PropertyInfo<Guid> SkillLevelIDProperty = RegisterProperty<Guid>(typeof(V_DatPostSkillRequire), new PropertyInfo<Guid>("SkillLevelID"));
        private static PropertyInfo<string> SkillLevelNameProperty = RegisterProperty<string>(typeof(V_DatPostSkillRequire), new PropertyInfo<string>("SkillLevelName"));
        private static PropertyInfo<int> SkillLevelProperty = RegisterProperty<int>(typeof(V_DatPostSkillRequire), new PropertyInfo<int>("SkillLevel"));
        private static PropertyInfo<string> SkillRequireProperty = RegisterProperty<string>(typeof(V_DatPostSkillRequire), new PropertyInfo<string>("SkillRequire"));
        #endregion

        #region Validation Rules

        /// <summary>
        /// Adds the validation rules.
        /// </summary>
        protected override void AddBusinessRules()
        {
            // Every text column is both required and capped, so a new object fails validation
            // until all six are filled. PostName allows 50 characters; the others allow 100, 250
            // or 500.
            ValidationRules.AddRule(CommonRules.StringRequired, "PostName");
            // The cap counts characters in the string, so a 51-character PostName breaks this rule
            // and leaves the object invalid until it is shortened.
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("PostName", 50));
										
			ValidationRules.AddRule(CommonRules.StringRequired, "SkillName");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("SkillName", 100));
										
			ValidationRules.AddRule(CommonRules.StringRequired, "Category");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("Category", 100));
										
			ValidationRules.AddRule(CommonRules.StringRequired, "Require");
            // Require allows 500 characters while SkillRequire allows 250. The two similar names
            // do not share a limit.
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("Require", 500));
								
			ValidationRules.AddRule(CommonRules.StringRequired, "SkillLevelName");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("SkillLevelName", 100));
										
			ValidationRules.AddRule(CommonRules.StringRequired, "SkillRequire");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("SkillRequire", 250));
										
			
        }
		#endregion
		#region Factory Methods

        /// <summary>
        ///  新建V_DatPostSkillRequire.
        /// </summary>
        /// <returns>A reference to the created <see cref="V_DatPostSkillRequire"/> object.</returns>
        public static V_DatPostSkillRequire New()
        {
            // Object creation goes through the data portal so that DataPortal_Create runs and the
            // rules are checked before the caller sees the object.
            return DataPortal.Create<V_DatPostSkillRequire>();
        }

        /// <summary>
        /// Factory method. Loads a <see cref="V_DatPostSkillRequire"/> object from the database.
        /// </summary>
        /// <param name="ID">The ID.</param>
        /// <returns>A reference to the fetched <see cref="V_DatPostSkillRequire"/> object.</returns>

        public static V_DatPostSkillRequire Get(Guid ID)
        {
            // The criteria carries the key to the fetch on the data portal, and DataPortal_Fetch
            // below receives it as a Guid.
            return DataPortal.Fetch<V_DatPostSkillRequire>(new SingleLazyCriteria<V_DatPostSkillRequire, Guid>(ID, false));
        }

        /// <summary>
        /// Factory method. Deletes a <see cref="V_DatPostSkillRequire"/> object, based on given parameters.
        /// </summary>
        /// <param name="ID">The ID of the object to delete.</param>
        public static void Delete(Guid ID)
        {
            DataPortal.Delete<V_DatPostSkillRequire>(ID);
        }

        #endregion

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="V_DatPostSkillRequire"/> class.
        /// </summary>
        /// <remarks> Do not use to create a Csla object. Use factory methods instead.</remarks>
        public V_DatPostSkillRequire()
        {
        }

        #endregion


        #region Data Access

        /// <summary>
        /// Creates a new child object.
        /// </summary>
        [RunLocal]
        protected override void DataPortal_Create()
        {
            // Checking the rules right away makes a new object report its empty required strings
            // as broken, rather than looking valid until the first edit.
            ValidationRules.CheckRules();
        }


        /// <summary>
        /// Load child object data.
        /// </summary>
        /// <param name="ID">The ID.</param>
        private void DataPortal_Fetch(Guid ID)
        {
            // The connection manager is keyed by the connection string name, so nested data access
            // under the same name shares one open connection, which is released when the using
            // block ends.
            using (var ctx = ConnectionManager<SqlConnection>.GetManager("ConnString"))
            {
                IDb _db = DbFactory.Instance.GetDb(ctx.Connection);
                var query = _db.Query();
                // The match is on the primary key, so at most one row is expected.
                query.Constrain("ID").Equal(ID);
                // Indexing the first result assumes the row exists. An unknown ID fails here
                // rather than giving back an empty object.
                var entity = _db.Select<V_DatPostSkillRequire>(query)[0];
                // LoadProperty sets the field without running rules or marking the object changed,
                // so a freshly fetched object does not count as edited.
                LoadProperty(IDProperty, entity.ID);
                LoadProperty(PostIDProperty, entity.PostID);
                LoadProperty(PostNameProperty, entity.PostName);
                LoadProperty(SkillNameProperty, entity.SkillName);
                LoadProperty(CategoryProperty, entity.Category);
                LoadProperty(RequireProperty, entity.Require);
                LoadProperty(LevelProperty, entity.Level);
                LoadProperty(SkillLevelIDProperty, entity.SkillLevelID);
                LoadProperty(SkillLevelNameProperty, entity.SkillLevelName);
                LoadProperty(SkillLevelProperty, entity.SkillLevel);
                LoadProperty(SkillRequireProperty, entity.SkillRequire);
            }
        }
       

        /// <summary>
        /// Self delete.
        /// </summary>
        [Transactional(TransactionalTypes.TransactionScope)]
        protected override void DataPortal_DeleteSelf()
        {
            // Runs inside a TransactionScope, so any database work done by the delete commits or
            // rolls back as one unit.
            DataPortal_Delete(IDProperty);
        }


        #endregion
    }
			
	#endregion
}
