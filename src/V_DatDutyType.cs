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
    #region V_DatDutyType

    /// <summary>
    /// V_DatDutyType (editable child object).<br/>
    /// This is a generated <see cref="V_DatDutyType"/> business object.
    /// </summary>
    /// <remarks>
    /// This class is an editable child object.
    /// </remarks>
    /// 域字典表
    [global::System.Serializable]
     [lite.Table(Name = "V_DatDutyType")]
    [BRARORIA.DBModule.Table("V_DatDutyType", "PhraseID")]
    public class V_DatDutyType : BaseEntity
    {

        #region Properties

        /// <summary>
        /// Gets or sets the PhraseID.
        /// </summary>
        /// <value>The PhraseID.</value>
        [DataObjectField(true, true)]
        [PK]
        [lite.Column]
        public Guid PhraseID
        {
            get { return GetProperty(PhraseIDProperty); }
            set { SetProperty(PhraseIDProperty, value); }
        }
										
		/// <summary>
        /// Gets or sets the PhraseText.
        /// </summary>
        /// <value>The PhraseText.</value>
        [lite.Column]
        public string PhraseText
        {
            get { return GetProperty(PhraseTextProperty); }
            set { SetProperty(PhraseTextProperty, value); }
        }
												
		/// <summary>
        /// Gets or sets the PhraseValue.
        /// </summary>
        /// <value>The PhraseValue.</value>
        [lite.Column]
        public string PhraseValue
        {
            get { return GetProperty(PhraseValueProperty); }
            set { SetProperty(PhraseValueProperty, value); }
        }
												
		/// <summary>
        /// Gets or sets the ClassID.
        /// </summary>
        /// <value>The ClassID.</value>
        [lite.Column]
        public Guid ClassID
        {
            get { return GetProperty(ClassIDProperty); }
            set { SetProperty(ClassIDProperty, value); }
        }
												
		/// <summary>
        /// Gets or sets the IsPause.
        /// </summary>
        /// <value>The IsPause.</value>
        [lite.Column]
        public bool IsPause
        {
            get { return GetProperty(IsPauseProperty); }
            set { SetProperty(IsPauseProperty, value); }
        }
												
		/// <summary>
        /// Gets or sets the IsLock.
        /// </summary>
        /// <value>The IsLock.</value>
        [lite.Column]
        public bool IsLock
        {
            get { return GetProperty(IsLockProperty); }
            set { SetProperty(IsLockProperty, value); }
        }
												
		/// <summary>
        /// Gets or sets the Seq.
        /// </summary>
        /// <value>The Seq.</value>
        [lite.Column]
        public int Seq
        {
            get { return GetProperty(SeqProperty); }
            set { SetProperty(SeqProperty, value); }
        }
        
        /// <summary>
        /// Gets or sets the IsDefault.
        /// </summary>
        /// <value>The IsDefault.</value>
        [lite.Column]
        public bool IsDefault
        {
            get { return GetProperty(IsDefaultProperty); }
            set { SetProperty(IsDefaultProperty, value); }
        }

        /// <summary>
        /// Property registration ties each field to its public property by name. The key is
        /// PhraseID, not ID, matching the table attribute above.
        /// </summary>
        private static PropertyInfo<Guid> PhraseIDProperty = RegisterProperty<Guid>(typeof(V_DatDutyType), new PropertyInfo<Guid>("PhraseID"));
        private static PropertyInfo<string> PhraseTextProperty = RegisterProperty<string>(typeof(V_DatDutyType), new PropertyInfo<string>("PhraseText"));
        private static PropertyInfo<string> PhraseValueProperty = RegisterProperty<string>(typeof(V_DatDutyType), new PropertyInfo<string>("PhraseValue"));
        private static PropertyInfo<Guid> ClassIDProperty = RegisterProperty<Guid>(typeof(V_DatDutyType), new PropertyInfo<Guid>("ClassID"));
        private static PropertyInfo<bool> IsPauseProperty = RegisterProperty<bool>(typeof(V_DatDutyType), new PropertyInfo<bool>("IsPause"));
        private static PropertyInfo<bool> IsLockProperty = RegisterProperty<bool>(typeof(V_DatDutyType), new PropertyInfo<bool>("IsLock"));
        private static PropertyInfo<int> SeqProperty = RegisterProperty<int>(typeof(V_DatDutyType), new PropertyInfo<int>("Seq"));
        private static PropertyInfo<bool> IsDefaultProperty = RegisterProperty<bool>(typeof(V_DatDutyType), new PropertyInfo<bool>("IsDefault"));
        #endregion

        #region Validation Rules

        /// <summary>
        /// Adds the validation rules.
        /// </summary>
        protected override void AddBusinessRules()
        {
            // PhraseText (up to 100 characters) and PhraseValue (up to 50) must both be non-empty.
            // The flag, sequence and class columns have no rules, so any value is accepted.
            ValidationRules.AddRule(CommonRules.StringRequired, "PhraseText");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("PhraseText", 100));
										
			ValidationRules.AddRule(CommonRules.StringRequired, "PhraseValue");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("PhraseValue", 50));
								
			
        }
		#endregion
		#region Factory Methods

        /// <summary>
        ///  新建V_DatDutyType.
        /// </summary>
        /// <returns>A reference to the created <see cref="V_DatDutyType"/> object.</returns>
        public static V_DatDutyType New()
        {
            // Goes through the data portal so that the rules in DataPortal_Create are applied to
            // the new entry.
            return DataPortal.Create<V_DatDutyType>();
        }

        /// <summary>
        /// Factory method. Loads a <see cref="V_DatDutyType"/> object from the database.
        /// </summary>
        /// <param name="PhraseID">The PhraseID.</param>
        /// <returns>A reference to the fetched <see cref="V_DatDutyType"/> object.</returns>

        public static V_DatDutyType Get(Guid PhraseID)
        {
            // The PhraseID is wrapped in the criteria object and arrives at DataPortal_Fetch as a
            // Guid.
            return DataPortal.Fetch<V_DatDutyType>(new SingleLazyCriteria<V_DatDutyType, Guid>(PhraseID, false));
        }

        /// <summary>
        /// Factory method. Deletes a <see cref="V_DatDutyType"/> object, based on given parameters.
        /// </summary>
        /// <param name="PhraseID">The PhraseID of the object to delete.</param>
        public static void Delete(Guid PhraseID)
        {
            DataPortal.Delete<V_DatDutyType>(PhraseID);
        }

        #endregion

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="V_DatDutyType"/> class.
        /// </summary>
        /// <remarks> Do not use to create a Csla object. Use factory methods instead.</remarks>
        public V_DatDutyType()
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
            // A new entry starts with empty PhraseText and PhraseValue, so checking here marks it
            // invalid until both are set.
            ValidationRules.CheckRules();
        }


        /// <summary>
        /// Load child object data.
        /// </summary>
        /// <param name="PhraseID">The PhraseID.</param>
        private void DataPortal_Fetch(Guid PhraseID)
        {
            // The connection is shared by name through the connection manager and closed when this
            // block ends.
            using (var ctx = ConnectionManager<SqlConnection>.GetManager("ConnString"))
            {
                IDb _db = DbFactory.Instance.GetDb(ctx.Connection);
                var query = _db.Query();
                // Filters on the key column named in the table attribute. A differently named
                // column would match nothing.
                query.Constrain("PhraseID").Equal(PhraseID);
                // The first row is taken without a count check, so a missing PhraseID fails at the
                // index.
                var entity = _db.Select<V_DatDutyType>(query)[0];
                // LoadProperty skips validation and change tracking, so loaded values are not
                // re-checked and the object stays unmodified.
                LoadProperty(PhraseIDProperty, entity.PhraseID);
                LoadProperty(PhraseTextProperty, entity.PhraseText);
                LoadProperty(PhraseValueProperty, entity.PhraseValue);
                LoadProperty(ClassIDProperty, entity.ClassID);
                LoadProperty(IsPauseProperty, entity.IsPause);
                LoadProperty(IsLockProperty, entity.IsLock);
                LoadProperty(SeqProperty, entity.Seq);
                LoadProperty(IsDefaultProperty, entity.IsDefault);
            }
        }
       

        /// <summary>
        /// Self delete.
        /// </summary>
        [Transactional(TransactionalTypes.TransactionScope)]
        protected override void DataPortal_DeleteSelf()
        {
            // The TransactionScope wraps the delete so that a failure leaves the row in place.
            DataPortal_Delete(PhraseIDProperty);
        }


        #endregion
    }
			
	#endregion
}
