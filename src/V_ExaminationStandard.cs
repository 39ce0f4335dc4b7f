/*
 * Carries one V_ExaminationStandard row: solution and category identifiers and names, the decimals
 * Socre and FinishRate, an AddTime and an AddUser Guid. It uses the same CSLA pattern as the other
 * entity here. Each field is a registered managed property read and written through GetProperty
 * and SetProperty. New checks rules locally, DataPortal_Fetch loads all nine fields from the row
 * whose ID matches, and Delete and DeleteSelf route removal through the data portal.
 */
using System;
using Csla;
using Csla.Validation;
using lite;
using OpenExpressApp.ORM;
using BRARORIA.DBModule;
using Csla.Data;
using System.Data.SqlClient;

namespace BRARORIA.EHR.Library
{
    /// <summary>
    /// Both Table attributes map the type to V_ExaminationStandard, and the DBModule one names ID
    /// as its key column; Serializable lets the object cross the data portal.
    /// </summary>
    [Serializable]
    [lite.Table(Name = "V_ExaminationStandard")]
    [BRARORIA.DBModule.Table("V_ExaminationStandard", "ID")]
    public class V_ExaminationStandard : BaseEntity
    {
        #region Business Properties and Methods

        /// <summary>
        /// Each PropertyInfo is registered once for the type and keyed by a name that must match
        /// its public property.
        /// </summary>
        private static PropertyInfo<Guid> IDProperty = RegisterProperty<Guid>(typeof(V_ExaminationStandard), new PropertyInfo<Guid>("ID"));
        [Column]
        [PK]
        [System.ComponentModel.DataObjectField(true, true)]
        public Guid ID
        {
            get { return GetProperty<Guid>(IDProperty); }
            set { SetProperty<Guid>(IDProperty, value); }
        }
        private static PropertyInfo<Guid> SolutionIDProperty = RegisterProperty<Guid>(typeof(V_ExaminationStandard), new PropertyInfo<Guid>("SolutionID"));
        [Column]
        public Guid SolutionID
        {
            get { return GetProperty<Guid>(SolutionIDProperty); }
            set { SetProperty<Guid>(SolutionIDProperty, value); }
        }

        private static PropertyInfo<string> SolutionNameProperty = RegisterProperty<string>(typeof(V_ExaminationStandard), new PropertyInfo<string>("SolutionName"));
        [Column]
        public string SolutionName
        {
            get { return GetProperty<string>(SolutionNameProperty); }
            set { SetProperty<string>(SolutionNameProperty, value); }
        }

        /// <summary>
        /// CateoryID is a string rather than a Guid, so it falls under the required and
        /// 50-character rules like the name fields.
        /// </summary>
        private static PropertyInfo<string> CateoryIDProperty = RegisterProperty<string>(typeof(V_ExaminationStandard), new PropertyInfo<string>("CateoryID"));
        [Column]
        public string CateoryID
        {
            get { return GetProperty<string>(CateoryIDProperty); }
            set { SetProperty<string>(CateoryIDProperty, value); }
        }

        private static PropertyInfo<string> CateoryNameProperty = RegisterProperty<string>(typeof(V_ExaminationStandard), new PropertyInfo<string>("CateoryName"));
        [Column]
        public string CateoryName
        {
            get { return GetProperty<string>(CateoryNameProperty); }
            set { SetProperty<string>(CateoryNameProperty, value); }
        }

        /// <summary>
        /// Socre and FinishRate have no rules, so any decimal value, including negatives, is
        /// accepted.
        /// </summary>
        private static PropertyInfo<decimal> SocreProperty = RegisterProperty<decimal>(typeof(V_ExaminationStandard), new PropertyInfo<decimal>("Socre"));
        [Column]
        public decimal Socre
        {
            get { return GetProperty<decimal>(SocreProperty); }
            set { SetProperty<decimal>(SocreProperty, value); }
        }

        private static PropertyInfo<decimal> FinishRateProperty = RegisterProperty<decimal>(typeof(V_ExaminationStandard), new PropertyInfo<decimal>("FinishRate"));
        [Column]
        public decimal FinishRate
        {
            get { return GetProperty<decimal>(FinishRateProperty); }
            set { SetProperty<decimal>(FinishRateProperty, value); }
        }

        private static PropertyInfo<DateTime> AddTimeProperty = RegisterProperty<DateTime>(typeof(V_ExaminationStandard), new PropertyInfo<DateTime>("AddTime"));
        [Column]
        public DateTime AddTime
        {
            get { return GetProperty<DateTime>(AddTimeProperty); }
            set { SetProperty<DateTime>(AddTimeProperty, value); }
        }

        /// <summary>
        /// Nothing in New or DataPortal_Create fills AddTime or AddUser, so a new object keeps
        /// their type defaults until the caller sets them.
        /// </summary>
        private static PropertyInfo<Guid> AddUserProperty = RegisterProperty<Guid>(typeof(V_ExaminationStandard), new PropertyInfo<Guid>("AddUser"));
        [Column]
        public Guid AddUser
        {
            get { return GetProperty<Guid>(AddUserProperty); }
            set { SetProperty<Guid>(AddUserProperty, value); }
        }


        /// <summary>
        /// Only three string fields carry rules, each both required and length-limited:
        /// SolutionName and CateoryID up to 50 characters and CateoryName up to 100. A blank
        /// CateoryName or a 101-character one makes the object invalid.
        /// </summary>
        protected override void AddBusinessRules()
        {
            ValidationRules.AddRule(CommonRules.StringRequired, "SolutionName");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("SolutionName", 50));

            ValidationRules.AddRule(CommonRules.StringRequired, "CateoryID");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("CateoryID", 50));

            ValidationRules.AddRule(CommonRules.StringRequired, "CateoryName");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("CateoryName", 100));
        }

        /// <summary>
        /// Kept parameterless so the data portal and the ORM's Select&lt;T&gt; can construct
        /// instances.
        /// </summary>
        public V_ExaminationStandard()
        { }

        #endregion


        #region Factory Methods


        public static V_ExaminationStandard New()
        {


            // Goes through the data portal so DataPortal_Create runs before the object is
            // returned.
            return DataPortal.Create<V_ExaminationStandard>();
        }
        public static V_ExaminationStandard Get(Guid ID)
        {

            // Wraps the ID in a SingleLazyCriteria with false as its second argument and asks the
            // data portal to fetch.
            return DataPortal.Fetch<V_ExaminationStandard>(new SingleLazyCriteria<V_ExaminationStandard, Guid>(ID, false));
        }
        public static void Delete(Guid ID)
        {

            // Sends only the ID as delete criteria, without loading the object.
            DataPortal.Delete<V_ExaminationStandard>(ID);
        }
        [RunLocal]
        protected override void DataPortal_Create()
        {

            // Checks all rules at creation, so a new object is invalid until its three required
            // strings are filled within their limits.
            ValidationRules.CheckRules();

        }

        private void DataPortal_Fetch(Guid ID)
        {
            // Opens or reuses the connection named ConnString for the length of the using block.
            using (ConnectionManager<SqlConnection> mgr = ConnectionManager<SqlConnection>.GetManager("ConnString"))
            {
                IDb db = DbFactory.Instance.GetDb(mgr.Connection);
                IQuery query = db.Query();
                query.Constrain("ID").Equal(ID);
                // Takes the first row whose ID matches, which relies on the ID identifying a
                // single row.
                BRARORIA.EHR.Library.V_ExaminationStandard data = db.Select<BRARORIA.EHR.Library.V_ExaminationStandard>(query)[0];

                // LoadProperty fills each field without rule checks or dirty tracking; any new
                // property needs its own line here to be loaded.
                LoadProperty<Guid>(IDProperty, data.ID);
                LoadProperty<Guid>(SolutionIDProperty, data.SolutionID);
                LoadProperty<string>(SolutionNameProperty, data.SolutionName);
                LoadProperty<string>(CateoryIDProperty, data.CateoryID);
                LoadProperty<string>(CateoryNameProperty, data.CateoryName);
                LoadProperty<decimal>(SocreProperty, data.Socre);
                LoadProperty<decimal>(FinishRateProperty, data.FinishRate);
                LoadProperty<DateTime>(AddTimeProperty, data.AddTime);
                LoadProperty<Guid>(AddUserProperty, data.AddUser);

            }
        }
        /// <summary>
        /// The delete runs inside a TransactionScope, so the inherited DataPortal_Delete's work
        /// commits or rolls back as a whole.
        /// </summary>
        [Transactional(TransactionalTypes.TransactionScope)]
        protected override void DataPortal_DeleteSelf()
        {
            this.DataPortal_Delete(IDProperty);
        }
        #endregion


    }
}
