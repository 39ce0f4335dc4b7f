/*
 * Maps one row of the hrInterview table onto a CSLA business object keyed by the Guid ID. The
 * object holds the interview's date, flags, salary strings and remarks. It can be created with its
 * rules checked, fetched through the lite mapper over a named SqlConnection, or deleted through
 * the data portal. Values set from code go through SetProperty and trigger the string rules.
 * Values loaded from the database go through LoadProperty, so loading neither runs rules nor marks
 * the object changed.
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
    /// Serializable lets the data portal ship the object between tiers. Both table attributes name
    /// hrInterview, and the DBModule one also names ID as the key column.
    /// </summary>
    [Serializable]
    [BRARORIA.DBModule.TableAttribute("hrInterview", "ID")]
    [lite.TableAttribute(Name = "hrInterview")]
    public class hrInterview : BaseEntity
    {
    #region Business Methods

        /// <summary>
        /// The static descriptor is shared by all instances and is the handle the property
        /// accessors and LoadProperty use to reach this instance's value.
        /// </summary>
        private static PropertyInfo<Guid> IDProperty = RegisterProperty<Guid>(typeof(hrInterview), new PropertyInfo<Guid>("ID"));
        /// <summary>
        /// lite.Column and lite.PK map ID as the lite key column. DataObjectField(true, true) marks
        /// it as primary key and identity for data-binding tools.
        /// </summary>
        [lite.Column]
        [System.ComponentModel.DataObjectField(true, true)]
        [lite.PK]
        public Guid ID
        {
            get { return GetProperty(IDProperty); }
            // SetProperty marks the object changed and reruns any rules for this property, unlike
            // the LoadProperty calls in the fetch routine.
            set { SetProperty(IDProperty, value); }
        }

        private static PropertyInfo<Guid> CandidateIDProperty = RegisterProperty<Guid>(typeof(hrInterview), new PropertyInfo<Guid>("CandidateID"));
        [lite.Column]
        public Guid CandidateID
        {
            get { return GetProperty(CandidateIDProperty); }
            set { SetProperty(CandidateIDProperty, value); }
        }

        private static PropertyInfo<DateTime> InterviewDateProperty = RegisterProperty<DateTime>(typeof(hrInterview), new PropertyInfo<DateTime>("InterviewDate"));
        [lite.Column]
        public DateTime InterviewDate
        {
            get { return GetProperty(InterviewDateProperty); }
            set { SetProperty(InterviewDateProperty, value); }
        }

        /// <summary>
        /// OnDuty is a plain bool with no rule, so a new object starts false and remains valid.
        /// </summary>
        private static PropertyInfo<bool> OnDutyProperty = RegisterProperty<bool>(typeof(hrInterview), new PropertyInfo<bool>("OnDuty"));
        [lite.Column]
        public bool OnDuty
        {
            get { return GetProperty(OnDutyProperty); }
            set { SetProperty(OnDutyProperty, value); }
        }

        /// <summary>
        /// HasFamilyMember is stored as a string, not a bool. The rules require it to be non-empty
        /// and at most 20 characters.
        /// </summary>
        private static PropertyInfo<string> HasFamilyMemberProperty = RegisterProperty<string>(typeof(hrInterview), new PropertyInfo<string>("HasFamilyMember"));
        [lite.Column]
        public string HasFamilyMember
        {
            get { return GetProperty(HasFamilyMemberProperty); }
            set { SetProperty(HasFamilyMemberProperty, value); }
        }

        private static PropertyInfo<string> AppraiseProperty = RegisterProperty<string>(typeof(hrInterview), new PropertyInfo<string>("Appraise"));
        [lite.Column]
        public string Appraise
        {
            get { return GetProperty(AppraiseProperty); }
            set { SetProperty(AppraiseProperty, value); }
        }

        private static PropertyInfo<Guid> InterviewerIDProperty = RegisterProperty<Guid>(typeof(hrInterview), new PropertyInfo<Guid>("InterviewerID"));
        [lite.Column]
        public Guid InterviewerID
        {
            get { return GetProperty(InterviewerIDProperty); }
            set { SetProperty(InterviewerIDProperty, value); }
        }

        /// <summary>
        /// IsPassed is a byte with no rule, so any value from 0 to 255 passes validation, and a new
        /// object starts at 0.
        /// </summary>
        private static PropertyInfo<byte> IsPassedProperty = RegisterProperty<byte>(typeof(hrInterview), new PropertyInfo<byte>("IsPassed"));
        [lite.Column]
        public byte IsPassed
        {
            get { return GetProperty(IsPassedProperty); }
            set { SetProperty(IsPassedProperty, value); }
        }

        /// <summary>
        /// ExpectSalary and OfferSalary are strings, not numbers. Each must be non-empty and at
        /// most 50 characters, and no numeric check is made.
        /// </summary>
        private static PropertyInfo<string> ExpectSalaryProperty = RegisterProperty<string>(typeof(hrInterview), new PropertyInfo<string>("ExpectSalary"));
        [lite.Column]
        public string ExpectSalary
        {
            get { return GetProperty(ExpectSalaryProperty); }
            set { SetProperty(ExpectSalaryProperty, value); }
        }

        private static PropertyInfo<string> OfferSalaryProperty = RegisterProperty<string>(typeof(hrInterview), new PropertyInfo<string>("OfferSalary"));
        [lite.Column]
        public string OfferSalary
        {
            get { return GetProperty(OfferSalaryProperty); }
            set { SetProperty(OfferSalaryProperty, value); }
        }

        private static PropertyInfo<string> RemarkProperty = RegisterProperty<string>(typeof(hrInterview), new PropertyInfo<string>("Remark"));
        [lite.Column]
        public string Remark
        {
            get { return GetProperty(RemarkProperty); }
            set { SetProperty(RemarkProperty, value); }
        }

        /// <summary>
        /// StringRequired breaks on null or empty, and StringMaxLength breaks over the limit. For
        /// example, a 256-character Remark breaks its rule, while 255 is accepted. Appraise allows
        /// up to 500 characters.
        /// </summary>
        protected override void AddBusinessRules()
        {
            ValidationRules.AddRule(CommonRules.StringRequired, "HasFamilyMember");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("HasFamilyMember", 20));
            ValidationRules.AddRule(CommonRules.StringRequired, "Appraise");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("Appraise", 500));
            ValidationRules.AddRule(CommonRules.StringRequired, "ExpectSalary");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("ExpectSalary", 50));
            ValidationRules.AddRule(CommonRules.StringRequired, "OfferSalary");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("OfferSalary", 50));
            // Remark is required as well, so an interview with no remark text stays invalid once
            // rules run.
            ValidationRules.AddRule(CommonRules.StringRequired, "Remark");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("Remark", 255));
        }

        /// <summary>
        /// The data portal and factory methods create instances through this parameterless
        /// constructor; it leaves every property at its default.
        /// </summary>
        public hrInterview()
        {
        }

        /// <summary>
        /// 根据业务对象创建此类实例
        /// </summary>
        /// <returns></returns>
        public static hrInterview New()
        {
            // Creating via the data portal makes DataPortal_Create run first, so the new object
            // already reports its broken rules.
            return DataPortal.Create<hrInterview>();
        }

        /// <summary>
        /// Factory method. Loads a <see cref="hrInterview"/> object from the database.
        /// </summary>
        /// <param name="ID">The Id.</param>
        /// <returns>A reference to the fetched <see cref="hrInterview"/> object.</returns>
        public static hrInterview Get(Guid ID)
        {
            // The ID is wrapped in a SingleLazyCriteria with false and passed to DataPortal.Fetch.
            // What comes back is the instance the data portal populated.
            return DataPortal.Fetch<hrInterview>(new SingleLazyCriteria<hrInterview, Guid>(ID, false));
        }

        /// <summary>
        /// Factory method. Deletes a <see cref="hrInterview"/> object, based on given parameters.
        /// </summary>
        /// <param name="ID">The Id.</param>
        public static void Delete(Guid ID)
        {
            // Deletes by key with no prior fetch, passing the Guid straight through as the
            // criteria.
            DataPortal.Delete<hrInterview>(ID);
        }

	    #endregion // Business Methods

        #region Factory Methods

        /// <summary>
        /// Create a new object.
        /// </summary>
        [RunLocal]
        protected override void DataPortal_Create()
        {
            // RunLocal keeps this on the caller's side. Running all rules immediately flags the
            // five required strings as broken while they are empty, so IsValid is false until they
            // are filled.
            ValidationRules.CheckRules();
        }

        /// <summary>
        /// Loads an object from the database, based on given criteria.
        /// </summary>
        /// <param name="ID">The Id.</param>
        private void DataPortal_Fetch(Guid ID)
        {
            // ConnectionManager hands out the connection named ConnString and shares it with
            // nested users of the same name. Leaving the using block releases this use of it.
            using (var cm = ConnectionManager<SqlConnection>.GetManager("ConnString"))
            {
                // The lite wrapper is built over the managed connection, and the key query is
                // built from it.
                IDb db = DbFactory.Instance.GetDb(cm.Connection);
                IQuery q = db.Query();
                // Constraining ID by equality limits the select to the interview with that key.
                q.Constrain("ID").Equal(ID);
                var rbds = db.Select<hrInterview>(q);
                // Only the first returned row is read; any others are ignored.
                hrInterview rbd = rbds[0];
                    // Each column is copied from the returned row object into this instance with
                    // LoadProperty, which neither marks the object changed nor reruns rules.
                    LoadProperty(IDProperty, rbd.ID);
                    LoadProperty(CandidateIDProperty, rbd.CandidateID);
                    LoadProperty(InterviewDateProperty, rbd.InterviewDate);
                    LoadProperty(OnDutyProperty, rbd.OnDuty);
                    LoadProperty(HasFamilyMemberProperty, rbd.HasFamilyMember);
                    LoadProperty(AppraiseProperty, rbd.Appraise);
                    LoadProperty(InterviewerIDProperty, rbd.InterviewerID);
                    LoadProperty(IsPassedProperty, rbd.IsPassed);
                    LoadProperty(ExpectSalaryProperty, rbd.ExpectSalary);
                    LoadProperty(OfferSalaryProperty, rbd.OfferSalary);
                    LoadProperty(RemarkProperty, rbd.Remark);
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
            // The TransactionScope attribute makes the data portal run the delete inside a
            // System.Transactions scope, so its database work commits or rolls back together.
            DataPortal_Delete(IDProperty);
        }

        #endregion
} 
}
#pragma warning restore 1591
