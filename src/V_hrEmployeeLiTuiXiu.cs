/*
 * Maps one row of the V_hrEmployeeLiTuiXiu table or view onto a CSLA business object holding an
 * employee's name, department, post, codes and status. Each field is a static PropertyInfo
 * registered for the type, paired with a property that reads and writes through CSLA's field
 * manager. The static New, Get and Delete methods hand work to DataPortal, and the data access
 * itself sits in DataPortal_Create, DataPortal_Fetch and DataPortal_DeleteSelf. Fetch opens the
 * shared "ConnString" connection, queries by ID through the ORM and copies the result in with
 * LoadProperty. AddBusinessRules declares required and maximum-length checks for the text fields,
 * and Create runs them at once.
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
    /// The two table attributes name the same source, one for the lite ORM that Fetch queries and
    /// one for DBModule with "ID" as its key column, so renaming the source means changing both.
    /// Serializable lets DataPortal move the object across a remote boundary.
    /// </summary>
    [System.Serializable, lite.Table(Name="V_hrEmployeeLiTuiXiu"), BRARORIA.DBModule.TableAttribute("V_hrEmployeeLiTuiXiu", "ID")]
    public class V_hrEmployeeLiTuiXiu : BaseEntity
    {

        // ID
        private static PropertyInfo<Guid> IDProperty = RegisterProperty<Guid>(typeof(V_hrEmployeeLiTuiXiu), new PropertyInfo<Guid>("ID"));
        /// <summary>
        /// ID is the column the Fetch query filters on; PK marks it as the key for the lite ORM,
        /// and DataObjectField(true, true) tells data-binding tools it is the primary key and an
        /// identity column.
        /// </summary>
        [lite.Column(), PK()]
        [System.ComponentModel.DataObjectField(true, true)]
        public Guid ID
        {
            // GetProperty reads through CSLA's field manager, which applies read authorization
            // before returning the stored value.
            get { return GetProperty<Guid>(IDProperty); }
            // Unlike LoadProperty in Fetch, SetProperty marks the object dirty, raises change
            // notification and reruns the rules attached to this property.
            set { SetProperty<Guid>(IDProperty, value); }
        }

        // CName
        private static PropertyInfo<string> CNameProperty = RegisterProperty<string>(typeof(V_hrEmployeeLiTuiXiu), new PropertyInfo<string>("CName"));
        [lite.Column()]
        public string CName
        {
            get { return GetProperty<string>(CNameProperty); }
            set { SetProperty<string>(CNameProperty, value); }
        }

        // Gender
        private static PropertyInfo<string> GenderProperty = RegisterProperty<string>(typeof(V_hrEmployeeLiTuiXiu), new PropertyInfo<string>("Gender"));
        [lite.Column()]
        public string Gender
        {
            get { return GetProperty<string>(GenderProperty); }
            set { SetProperty<string>(GenderProperty, value); }
        }

        // Age
        private static PropertyInfo<int> AgeProperty = RegisterProperty<int>(typeof(V_hrEmployeeLiTuiXiu), new PropertyInfo<int>("Age"));
        /// <summary>
        /// Age, JoinDate, EmployeeStatus, DeptID and PostID get no rules in AddBusinessRules, so
        /// any value of their types passes validation.
        /// </summary>
        [lite.Column()]
        public int Age
        {
            get { return GetProperty<int>(AgeProperty); }
            set { SetProperty<int>(AgeProperty, value); }
        }

        // JoinDate
        private static PropertyInfo<DateTime> JoinDateProperty = RegisterProperty<DateTime>(typeof(V_hrEmployeeLiTuiXiu), new PropertyInfo<DateTime>("JoinDate"));
        [lite.Column()]
        public DateTime JoinDate
        {
            get { return GetProperty<DateTime>(JoinDateProperty); }
            set { SetProperty<DateTime>(JoinDateProperty, value); }
        }

        // EmployeeStatus
        private static PropertyInfo<byte> EmployeeStatusProperty = RegisterProperty<byte>(typeof(V_hrEmployeeLiTuiXiu), new PropertyInfo<byte>("EmployeeStatus"));
        /// <summary>
        /// Held as a byte, so a status code must lie between 0 and 255.
        /// </summary>
        [lite.Column()]
        public byte EmployeeStatus
        {
            get { return GetProperty<byte>(EmployeeStatusProperty); }
            set { SetProperty<byte>(EmployeeStatusProperty, value); }
        }

        // EmployeeType
        private static PropertyInfo<string> EmployeeTypeProperty = RegisterProperty<string>(typeof(V_hrEmployeeLiTuiXiu), new PropertyInfo<string>("EmployeeType"));
        [lite.Column()]
        public string EmployeeType
        {
            get { return GetProperty<string>(EmployeeTypeProperty); }
            set { SetProperty<string>(EmployeeTypeProperty, value); }
        }

        // DeptName
        private static PropertyInfo<string> DeptNameProperty = RegisterProperty<string>(typeof(V_hrEmployeeLiTuiXiu), new PropertyInfo<string>("DeptName"));
        [lite.Column()]
        public string DeptName
        {
            get { return GetProperty<string>(DeptNameProperty); }
            set { SetProperty<string>(DeptNameProperty, value); }
        }

        // PostName
        private static PropertyInfo<string> PostNameProperty = RegisterProperty<string>(typeof(V_hrEmployeeLiTuiXiu), new PropertyInfo<string>("PostName"));
        [lite.Column()]
        public string PostName
        {
            get { return GetProperty<string>(PostNameProperty); }
            set { SetProperty<string>(PostNameProperty, value); }
        }

        // EmployeeCode
        private static PropertyInfo<string> EmployeeCodeProperty = RegisterProperty<string>(typeof(V_hrEmployeeLiTuiXiu), new PropertyInfo<string>("EmployeeCode"));
        [lite.Column()]
        public string EmployeeCode
        {
            get { return GetProperty<string>(EmployeeCodeProperty); }
            set { SetProperty<string>(EmployeeCodeProperty, value); }
        }

        // IDCardNO
        private static PropertyInfo<string> IDCardNOProperty = RegisterProperty<string>(typeof(V_hrEmployeeLiTuiXiu), new PropertyInfo<string>("IDCardNO"));
        [lite.Column()]
        public string IDCardNO
        {
            get { return GetProperty<string>(IDCardNOProperty); }
            set { SetProperty<string>(IDCardNOProperty, value); }
        }

        // DeptID
        private static PropertyInfo<Guid> DeptIDProperty = RegisterProperty<Guid>(typeof(V_hrEmployeeLiTuiXiu), new PropertyInfo<Guid>("DeptID"));
        [lite.Column()]
        public Guid DeptID
        {
            get { return GetProperty<Guid>(DeptIDProperty); }
            set { SetProperty<Guid>(DeptIDProperty, value); }
        }

        // PostID
        private static PropertyInfo<Guid> PostIDProperty = RegisterProperty<Guid>(typeof(V_hrEmployeeLiTuiXiu), new PropertyInfo<Guid>("PostID"));
        [lite.Column()]
        public Guid PostID
        {
            get { return GetProperty<Guid>(PostIDProperty); }
            set { SetProperty<Guid>(PostIDProperty, value); }
        }

        // DeptPath
        private static PropertyInfo<string> DeptPathProperty = RegisterProperty<string>(typeof(V_hrEmployeeLiTuiXiu), new PropertyInfo<string>("DeptPath"));
        [lite.Column()]
        public string DeptPath
        {
            get { return GetProperty<string>(DeptPathProperty); }
            set { SetProperty<string>(DeptPathProperty, value); }
        }

        // EName
        private static PropertyInfo<string> ENameProperty = RegisterProperty<string>(typeof(V_hrEmployeeLiTuiXiu), new PropertyInfo<string>("EName"));
        [lite.Column()]
        public string EName
        {
            get { return GetProperty<string>(ENameProperty); }
            set { SetProperty<string>(ENameProperty, value); }
        }



        /// <summary>
        /// Every string property gets the same pair: StringRequired, broken by null or empty text,
        /// and StringMaxLength with the limit given. Rules are keyed by the property name as text,
        /// so renaming a property means updating its name here too.
        /// </summary>
        protected override void AddBusinessRules()
        {
            base.ValidationRules.AddRule(CommonRules.StringRequired, "CName");
            // A CName of 21 characters breaks this rule and one of 20 passes; the count is the
            // string's character length.
            base.ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("CName", 20));
            base.ValidationRules.AddRule(CommonRules.StringRequired, "Gender");
            // Gender accepts at most two characters, so any longer spelled-out value is rejected.
            base.ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("Gender", 2));
            base.ValidationRules.AddRule(CommonRules.StringRequired, "EmployeeType");
            base.ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("EmployeeType", 100));
            base.ValidationRules.AddRule(CommonRules.StringRequired, "DeptName");
            base.ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("DeptName", 50));
            base.ValidationRules.AddRule(CommonRules.StringRequired, "PostName");
            base.ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("PostName", 50));
            base.ValidationRules.AddRule(CommonRules.StringRequired, "EmployeeCode");
            base.ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("EmployeeCode", 20));
            base.ValidationRules.AddRule(CommonRules.StringRequired, "IDCardNO");
            // IDCardNO is capped at 18 characters; 19 or more breaks the rule.
            base.ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("IDCardNO", 18));
            base.ValidationRules.AddRule(CommonRules.StringRequired, "DeptPath");
            base.ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("DeptPath", 50));
            base.ValidationRules.AddRule(CommonRules.StringRequired, "EName");
            base.ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("EName", 50));
        }
        /// <summary>
        /// Goes through DataPortal.Create, whose work is in DataPortal_Create below; no database
        /// row is read.
        /// </summary>
        public static V_hrEmployeeLiTuiXiu New()
        {
            return DataPortal.Create<V_hrEmployeeLiTuiXiu>();
        }

        /// <summary>
        /// Wraps the key in a SingleLazyCriteria, with false as its second argument, and passes it
        /// to DataPortal.Fetch.
        /// </summary>
        public static V_hrEmployeeLiTuiXiu Get(Guid ID)
        {
            return DataPortal.Fetch<V_hrEmployeeLiTuiXiu>(new SingleLazyCriteria<V_hrEmployeeLiTuiXiu, Guid>(ID, false));
        }

        /// <summary>
        /// Passes the bare key to DataPortal.Delete, so no object is loaded before deleting.
        /// </summary>
        public static void Delete(Guid ID)
        {
            DataPortal.Delete<V_hrEmployeeLiTuiXiu>(ID);
        }

        /// <summary>
        /// RunLocal keeps creation on the calling machine instead of a remote data portal, since
        /// nothing here reads the database.
        /// </summary>
        [RunLocal]
        protected override void DataPortal_Create()
        {
            // Running every rule now means a new object already lists each required text field as
            // broken until it is filled in.
            base.ValidationRules.CheckRules();
        }

        private void DataPortal_Fetch(Guid ID)
        {
            // GetManager reuses an open connection of the same name held in the current context
            // and closes it only when the outermost using block ends, so nested data access shares
            // one connection.
            using (ConnectionManager<SqlConnection> mgr = ConnectionManager<SqlConnection>.GetManager("ConnString"))
            {
                IDb db = OpenExpressApp.ORM.DbFactory.Instance.GetDb(mgr.Connection);
                lite.IQuery q = db.Query();
                // Restricts the query to rows whose ID column equals the requested key.
                q.Constrain("ID").Equal(ID);
                // Only the first returned row is copied; because ID is the key, the query is
                // expected to match one row.
                V_hrEmployeeLiTuiXiu databaseResult = db.Select<V_hrEmployeeLiTuiXiu>(q)[0];
                
                // LoadProperty writes values without marking the object dirty or running rules, so
                // a fetched object starts clean; the public setters here would flag it as changed.
                LoadProperty<Guid>(IDProperty, databaseResult.ID);
                LoadProperty<string>(CNameProperty, databaseResult.CName);
                LoadProperty<string>(GenderProperty, databaseResult.Gender);
                LoadProperty<int>(AgeProperty, databaseResult.Age);
                LoadProperty<DateTime>(JoinDateProperty, databaseResult.JoinDate);
                LoadProperty<byte>(EmployeeStatusProperty, databaseResult.EmployeeStatus);
                LoadProperty<string>(EmployeeTypeProperty, databaseResult.EmployeeType);
                LoadProperty<string>(DeptNameProperty, databaseResult.DeptName);
                LoadProperty<string>(PostNameProperty, databaseResult.PostName);
                LoadProperty<string>(EmployeeCodeProperty, databaseResult.EmployeeCode);
                LoadProperty<string>(IDCardNOProperty, databaseResult.IDCardNO);
                LoadProperty<Guid>(DeptIDProperty, databaseResult.DeptID);
                LoadProperty<Guid>(PostIDProperty, databaseResult.PostID);
                LoadProperty<string>(DeptPathProperty, databaseResult.DeptPath);
                LoadProperty<string>(ENameProperty, databaseResult.EName);
            }


        }

        /// <summary>
        /// The delete runs inside a System.Transactions TransactionScope, so it commits or rolls
        /// back as one unit with other database work in that scope.
        /// </summary>
        [Transactional(TransactionalTypes.TransactionScope)]
        protected override void DataPortal_DeleteSelf()
        {
            DataPortal_Delete(IDProperty);
        }



    }
}
