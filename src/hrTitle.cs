/*
 * Represents one title row of the HrTitle table as a CSLA business object keyed by TitleID,
 * following the same pattern as HrLevel. New creates the object locally and runs its rules, so
 * TitleName and Explain start as broken required fields. Get and Delete pass the key through the
 * data portal. DataPortal_Fetch loads the row through the lite ORM and copies each column into
 * this instance with LoadProperty.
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
using System.Data;
namespace BRARORIA.EHR.Library
{
    [Serializable()]
    [lite.TableAttribute(Name = "HrTitle")]
    [BRARORIA.DBModule.TableAttribute("HrTitle", "TitleID")]
    public class HrTitle : BaseEntity
    {
        #region Property declaration

        /// <summary>
        /// Serves as key for the lite ORM through PK and for data-binding designers through
        /// DataObjectField. The DBModule table attribute names the same TitleID column.
        /// </summary>
        private static PropertyInfo<Guid> TitleIDProperty =
            RegisterProperty<Guid>(typeof(HrTitle), new PropertyInfo<Guid>("TitleID"));
        [lite.PK]
        [DataObjectField(true, true)]
        [lite.Column]
        public Guid TitleID
        {
            get { return GetProperty<Guid>(TitleIDProperty); }
            set { SetProperty<Guid>(TitleIDProperty, value); }
        }
        /// <summary>
        /// The registered name must match the property name, because AddBusinessRules refers to
        /// TitleName by that string.
        /// </summary>
        private static PropertyInfo<string> TitleNameProperty =
            RegisterProperty<string>(typeof(HrTitle), new PropertyInfo<string>("TitleName"));
        [lite.Column]
        public string TitleName
        {
            get { return GetProperty<string>(TitleNameProperty); }
            set { SetProperty<string>(TitleNameProperty, value); }
        }

        /// <summary>
        /// Seq and IsValue have no rules, so any value is accepted.
        /// </summary>
        private static PropertyInfo<int> SeqProperty =
            RegisterProperty<int>(typeof(HrTitle), new PropertyInfo<int>("Seq"));
        [lite.Column]
        public int Seq
        {
            get { return GetProperty<int>(SeqProperty); }
            set { SetProperty<int>(SeqProperty, value); }
        }

        private static PropertyInfo<bool> IsValueProperty =
            RegisterProperty<bool>(typeof(HrTitle), new PropertyInfo<bool>("IsValue"));
        [lite.Column]
        public bool IsValue
        {
            get { return GetProperty<bool>(IsValueProperty); }
            set { SetProperty<bool>(IsValueProperty, value); }
        }

        private static PropertyInfo<string> ExplainProperty =
            RegisterProperty<string>(typeof(HrTitle), new PropertyInfo<string>("Explain"));
        [lite.Column]
        public string Explain
        {
            get { return GetProperty<string>(ExplainProperty); }
            set { SetProperty<string>(ExplainProperty, value); }
        }

        /// <summary>
        /// CreateUser and CreateDate are not set during creation. They hold whatever the caller or
        /// the stored row provides.
        /// </summary>
        private static PropertyInfo<Guid> CreateUserProperty =
            RegisterProperty<Guid>(typeof(HrTitle), new PropertyInfo<Guid>("CreateUser"));
        [lite.Column]
        public Guid CreateUser
        {
            get { return GetProperty<Guid>(CreateUserProperty); }
            set { SetProperty<Guid>(CreateUserProperty, value); }
        }

        private static PropertyInfo<DateTime> CreateDateProperty =
            RegisterProperty<DateTime>(typeof(HrTitle), new PropertyInfo<DateTime>("CreateDate"));
        [lite.Column]
        public DateTime CreateDate
        {
            get { return GetProperty<DateTime>(CreateDateProperty); }
            set { SetProperty<DateTime>(CreateDateProperty, value); }
        }

		#endregion

		#region Validation Rules

		/// <summary>
		/// TitleName is capped at 40 characters and Explain at 100, and both must be non-empty. For
		/// example, a 41-character title breaks the length rule.
		/// </summary>
		protected override void AddBusinessRules()
		{
            ValidationRules.AddRule(CommonRules.StringRequired, "TitleName");
			ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("TitleName", 40));
            ValidationRules.AddRule(CommonRules.StringRequired, "Explain");
			ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("Explain", 100));
        }
		#endregion

		#region Factory Methods

		public HrTitle()
		{ }

        public static HrTitle New()
        {
            return DataPortal.Create<HrTitle>();
        }

        public static HrTitle Get(Guid TitleID)
        {
            return DataPortal.Fetch<HrTitle>(new SingleLazyCriteria<HrTitle, Guid>(TitleID, false));
        }

        public static void Delete(Guid TitleID)
        {
            DataPortal.Delete<HrTitle>(TitleID);
        }

		#endregion

		#region Data Access

        /// <summary>
        /// Stays on the calling side and only evaluates the rules, so the object is invalid until
        /// both required strings are filled.
        /// </summary>
        [RunLocal]
        protected override void DataPortal_Create()
        {
            ValidationRules.CheckRules();
        }

        /// <summary>
        /// Uses the first row matching TitleID, so at least one matching row must exist.
        /// </summary>
        private void DataPortal_Fetch(Guid TitleID)
        {
            using (var cm = ConnectionManager<SqlConnection>.GetManager("ConnString"))
            {
                IDb db = DbFactory.Instance.GetDb(cm.Connection);
                IQuery query = db.Query();
                query.Constrain("TitleID").Equal(TitleID);
                // The ORM returns separate instances. Values from the first one are copied in
                // below without running rules or marking this object changed.
                HrTitle hrTitle = db.Select<HrTitle>(query)[0];
                LoadProperty<Guid>(TitleIDProperty, hrTitle.TitleID);
                LoadProperty<string>(TitleNameProperty, hrTitle.TitleName);
                LoadProperty<int>(SeqProperty, hrTitle.Seq);
                LoadProperty<bool>(IsValueProperty, hrTitle.IsValue);
                LoadProperty<string>(ExplainProperty, hrTitle.Explain);
                LoadProperty<Guid>(CreateUserProperty, hrTitle.CreateUser);
                LoadProperty<DateTime>(CreateDateProperty, hrTitle.CreateDate);
            }
        }
        /// <summary>
        /// Runs the delete in a TransactionScope, which commits only if the call completes without
        /// an exception.
        /// </summary>
        [Transactional(TransactionalTypes.TransactionScope)]
        protected override void DataPortal_DeleteSelf()
        {
            DataPortal_Delete(TitleIDProperty);
        }
		#endregion
    }
}
