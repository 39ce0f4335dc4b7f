/*
 * Maps rows of the hrEmployeeProjects table onto a CSLA business object describing one project an
 * employee took part in, tied to the employee through EmployeeID. Fields are registered
 * PropertyInfo statics read and written through CSLA's field manager. New, Get and Delete hand
 * work to DataPortal, and DataPortal_Create, DataPortal_Fetch and DataPortal_DeleteSelf hold the
 * data access. Fetch queries the table by ID over the shared "ConnString" connection and loads the
 * result without marking the object changed. AddBusinessRules requires each text field and caps
 * its length.
 */
namespace BRARORIA.EHR.Library
{
    using lite;
    using System;
    using System.Data.SqlClient;
    using System.Runtime.CompilerServices;
    using BRARORIA.DBModule;
    using Csla;
    using System.Data;
    using OpenExpressApp.ORM;
    using System.Data.SqlTypes;
    using Csla.Data;
    using Csla.Core;
    using Csla.Validation;
    using BRARORIA.Common;
    

    /// <summary>
    /// Both attributes name the hrEmployeeProjects table, one for the lite ORM used in Fetch and
    /// one for DBModule with "ID" as key, so a table rename touches both.
    /// </summary>
    [System.Serializable, lite.Table(Name="hrEmployeeProjects"), BRARORIA.DBModule.TableAttribute("hrEmployeeProjects", "ID")]
    public class hrEmployeeProjects : BaseEntity
    {

        // ID
        private static PropertyInfo<Guid> IDProperty = RegisterProperty<Guid>(typeof(hrEmployeeProjects), new PropertyInfo<Guid>("ID"));
        /// <summary>
        /// ID is the key the Fetch query filters on; DataObjectField(true, true) marks it as
        /// primary key and identity for data-binding tools.
        /// </summary>
        [lite.Column(), PK()]
        [System.ComponentModel.DataObjectField(true, true)]
        public Guid ID
        {
            get { return GetProperty<Guid>(IDProperty); }
            set { SetProperty<Guid>(IDProperty, value); }
        }

        // EmployeeID
        private static PropertyInfo<Guid> EmployeeIDProperty = RegisterProperty<Guid>(typeof(hrEmployeeProjects), new PropertyInfo<Guid>("EmployeeID"));
        /// <summary>
        /// EmployeeID, Partners, BeginDate and EndDate have no rules in AddBusinessRules, so any
        /// value of their types passes validation.
        /// </summary>
        [lite.Column()]
        public Guid EmployeeID
        {
            get { return GetProperty<Guid>(EmployeeIDProperty); }
            set { SetProperty<Guid>(EmployeeIDProperty, value); }
        }

        // ProjectName
        private static PropertyInfo<string> ProjectNameProperty = RegisterProperty<string>(typeof(hrEmployeeProjects), new PropertyInfo<string>("ProjectName"));
        [lite.Column()]
        public string ProjectName
        {
            get { return GetProperty<string>(ProjectNameProperty); }
            set { SetProperty<string>(ProjectNameProperty, value); }
        }

        // Partners
        private static PropertyInfo<int> PartnersProperty = RegisterProperty<int>(typeof(hrEmployeeProjects), new PropertyInfo<int>("Partners"));
        [lite.Column()]
        public int Partners
        {
            get { return GetProperty<int>(PartnersProperty); }
            set { SetProperty<int>(PartnersProperty, value); }
        }

        // BeginDate
        private static PropertyInfo<DateTime> BeginDateProperty = RegisterProperty<DateTime>(typeof(hrEmployeeProjects), new PropertyInfo<DateTime>("BeginDate"));
        [lite.Column()]
        public DateTime BeginDate
        {
            get { return GetProperty<DateTime>(BeginDateProperty); }
            set { SetProperty<DateTime>(BeginDateProperty, value); }
        }

        // EndDate
        private static PropertyInfo<DateTime> EndDateProperty = RegisterProperty<DateTime>(typeof(hrEmployeeProjects), new PropertyInfo<DateTime>("EndDate"));
        [lite.Column()]
        public DateTime EndDate
        {
            get { return GetProperty<DateTime>(EndDateProperty); }
            set { SetProperty<DateTime>(EndDateProperty, value); }
        }

        // Fee
        private static PropertyInfo<string> FeeProperty = RegisterProperty<string>(typeof(hrEmployeeProjects), new PropertyInfo<string>("Fee"));
        /// <summary>
        /// Fee is stored as text and capped at 10 characters, so "12345.6789" (10 characters)
        /// passes while "12345.67890" (11) breaks the rule.
        /// </summary>
        [lite.Column()]
        public string Fee
        {
            get { return GetProperty<string>(FeeProperty); }
            set { SetProperty<string>(FeeProperty, value); }
        }

        // ProjectDesc
        private static PropertyInfo<string> ProjectDescProperty = RegisterProperty<string>(typeof(hrEmployeeProjects), new PropertyInfo<string>("ProjectDesc"));
        [lite.Column()]
        public string ProjectDesc
        {
            get { return GetProperty<string>(ProjectDescProperty); }
            set { SetProperty<string>(ProjectDescProperty, value); }
        }

        // Responsibility
        private static PropertyInfo<string> ResponsibilityProperty = RegisterProperty<string>(typeof(hrEmployeeProjects), new PropertyInfo<string>("Responsibility"));
        [lite.Column()]
        public string Responsibility
        {
            get { return GetProperty<string>(ResponsibilityProperty); }
            set { SetProperty<string>(ResponsibilityProperty, value); }
        }

        // Role
        private static PropertyInfo<string> RoleProperty = RegisterProperty<string>(typeof(hrEmployeeProjects), new PropertyInfo<string>("Role"));
        [lite.Column()]
        public string Role
        {
            get { return GetProperty<string>(RoleProperty); }
            set { SetProperty<string>(RoleProperty, value); }
        }



        /// <summary>
        /// Each of the five string properties must be non-empty and within its length limit; the
        /// names are given as text, so a renamed property must be renamed here as well.
        /// </summary>
        protected override void AddBusinessRules()
        {
            base.ValidationRules.AddRule(CommonRules.StringRequired, "ProjectName");
            base.ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("ProjectName", 60));
            base.ValidationRules.AddRule(CommonRules.StringRequired, "Fee");
            base.ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("Fee", 10));
            base.ValidationRules.AddRule(CommonRules.StringRequired, "ProjectDesc");
            // ProjectDesc allows up to 300 characters, the largest limit here; Responsibility
            // follows with 200.
            base.ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("ProjectDesc", 300));
            base.ValidationRules.AddRule(CommonRules.StringRequired, "Responsibility");
            base.ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("Responsibility", 200));
            base.ValidationRules.AddRule(CommonRules.StringRequired, "Role");
            // Role is capped at 16 characters; a 17-character value breaks the rule.
            base.ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("Role", 16));
        }
        /// <summary>
        /// DataPortal.Create ends in DataPortal_Create below, so the new object is built without a
        /// database read.
        /// </summary>
        public static hrEmployeeProjects New()
        {
            return DataPortal.Create<hrEmployeeProjects>();
        }

        /// <summary>
        /// The key travels inside a SingleLazyCriteria, with false as its second argument, to
        /// DataPortal.Fetch.
        /// </summary>
        public static hrEmployeeProjects Get(Guid ID)
        {
            return DataPortal.Fetch<hrEmployeeProjects>(new SingleLazyCriteria<hrEmployeeProjects, Guid>(ID, false));
        }

        /// <summary>
        /// The delete is issued by key alone, without fetching the record first.
        /// </summary>
        public static void Delete(Guid ID)
        {
            DataPortal.Delete<hrEmployeeProjects>(ID);
        }

        /// <summary>
        /// RunLocal skips any remote data portal for creation; CheckRules then marks every required
        /// text field broken until it is set.
        /// </summary>
        [RunLocal]
        protected override void DataPortal_Create()
        {
            base.ValidationRules.CheckRules();
        }

        private void DataPortal_Fetch(Guid ID)
        {
            // GetManager shares one open connection per name within the current context, closing
            // it when the outermost using block ends.
            using (ConnectionManager<SqlConnection> mgr = ConnectionManager<SqlConnection>.GetManager("ConnString"))
            {
                IDb db = OpenExpressApp.ORM.DbFactory.Instance.GetDb(mgr.Connection);
                lite.IQuery q = db.Query();
                q.Constrain("ID").Equal(ID);
                // Only the first row from the query is copied; with ID as the key, one match is
                // expected.
                hrEmployeeProjects databaseResult = db.Select<hrEmployeeProjects>(q)[0];
                
                // LoadProperty fills fields without marking the object dirty or rerunning rules,
                // so a fetched record is not reported as changed.
                LoadProperty<Guid>(IDProperty, databaseResult.ID);
                LoadProperty<Guid>(EmployeeIDProperty, databaseResult.EmployeeID);
                LoadProperty<string>(ProjectNameProperty, databaseResult.ProjectName);
                LoadProperty<int>(PartnersProperty, databaseResult.Partners);
                LoadProperty<DateTime>(BeginDateProperty, databaseResult.BeginDate);
                LoadProperty<DateTime>(EndDateProperty, databaseResult.EndDate);
                LoadProperty<string>(FeeProperty, databaseResult.Fee);
                LoadProperty<string>(ProjectDescProperty, databaseResult.ProjectDesc);
                LoadProperty<string>(ResponsibilityProperty, databaseResult.Responsibility);
                LoadProperty<string>(RoleProperty, databaseResult.Role);
            }


        }

        /// <summary>
        /// TransactionScope wraps the delete in a System.Transactions transaction that commits or
        /// rolls back as one unit.
        /// </summary>
        [Transactional(TransactionalTypes.TransactionScope)]
        protected override void DataPortal_DeleteSelf()
        {
            DataPortal_Delete(IDProperty);
        }



    }
}
