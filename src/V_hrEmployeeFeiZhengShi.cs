/*
 * Maps one row of the V_hrEmployeeFeiZhengShi table or view to a CSLA business object that holds
 * fifteen employee values, from name, gender and age through department, post and ID card number.
 * Each property is backed by a statically registered PropertyInfo, so CSLA's field manager holds
 * the values instead of fields of this class. The static New, Get and Delete methods go through
 * the DataPortal, which calls DataPortal_Create, the private DataPortal_Fetch or the delete
 * routine. Fetch reads the row over the "ConnString" connection with the lite query API and copies
 * every column in with LoadProperty, while AddBusinessRules puts validation rules on nine string
 * properties.
 */
using System;
using System.Data;
using System.Linq;
using BRARORIA.DBModule;
using lite;
using OpenExpressApp.ORM;
using Csla;
using Csla.Core;
using Csla.Validation;
using Csla.Data;
using System.Data.SqlClient;

namespace BRARORIA.EHR.Library {
    //**********************************
    // V_hrEmployeeFeiZhengShi
    // ID:Guid
    // CName:string
    // Gender:string
    // Age:int
    // JoinDate:DateTime
    // EmployeeStatus:byte
    // EmployeeType:string
    // DeptName:string
    // PostName:string
    // EmployeeCode:string
    // IDCardNO:string
    // DeptID:Guid
    // PostID:Guid
    // DeptPath:string
    // EName:string
    //**********************************
    [Serializable()]
    [BRARORIA.DBModule.Table("V_hrEmployeeFeiZhengShi","ID")]
    [lite.Table(Name="V_hrEmployeeFeiZhengShi")]
    public class V_hrEmployeeFeiZhengShi : BaseEntity {
        /// <summary>
        /// Registering ties the name "ID" to this type; the accessors below hand this PropertyInfo
        /// to CSLA instead of reading a backing field, and DataPortal_Fetch and
        /// DataPortal_DeleteSelf use it directly.
        /// </summary>
        private static PropertyInfo<System.Guid> IDProperty = RegisterProperty<System.Guid>(typeof(V_hrEmployeeFeiZhengShi),new PropertyInfo<System.Guid>("ID"));
        /// <summary>
        /// Tells data-bound components that ID is the primary key and an identity, in line with the
        /// lite PK attribute and the "ID" key named in the Table attribute above.
        /// </summary>
        [System.ComponentModel.DataObjectField(true,true)]
        [lite.Column()]
        [lite.PK()]
        public System.Guid ID {
           // GetProperty applies CSLA's read authorization check before it returns the stored
           // value.
           get {
               return GetProperty<System.Guid>(IDProperty);
           }
            // SetProperty checks write authorization, stores the value, marks the object dirty and
            // reruns any rules tied to the property; ID has no rules.
            set {
                SetProperty<System.Guid>(IDProperty,value);
		    }
        }

        /// <summary>
        /// AddBusinessRules makes CName required and caps it at 20 characters, so an empty name or
        /// a 21-character name leaves the object invalid.
        /// </summary>
        private static PropertyInfo<string> CNameProperty = RegisterProperty<string>(typeof(V_hrEmployeeFeiZhengShi),new PropertyInfo<string>("CName"));
        [lite.Column()]
        public string CName {
           get {
               return GetProperty<string>(CNameProperty);
           }
            set {
                SetProperty<string>(CNameProperty,value);
		    }
        }

        /// <summary>
        /// Gender is required and may be at most 2 characters long.
        /// </summary>
        private static PropertyInfo<string> GenderProperty = RegisterProperty<string>(typeof(V_hrEmployeeFeiZhengShi),new PropertyInfo<string>("Gender"));
        [lite.Column()]
        public string Gender {
           get {
               return GetProperty<string>(GenderProperty);
           }
            set {
                SetProperty<string>(GenderProperty,value);
		    }
        }

        /// <summary>
        /// No rule covers Age, JoinDate, EmployeeStatus, DeptID or PostID, so any value of their
        /// types is accepted, including defaults such as 0.
        /// </summary>
        private static PropertyInfo<int> AgeProperty = RegisterProperty<int>(typeof(V_hrEmployeeFeiZhengShi),new PropertyInfo<int>("Age"));
        [lite.Column()]
        public int Age {
           get {
               return GetProperty<int>(AgeProperty);
           }
            set {
                SetProperty<int>(AgeProperty,value);
		    }
        }

        private static PropertyInfo<System.DateTime> JoinDateProperty = RegisterProperty<System.DateTime>(typeof(V_hrEmployeeFeiZhengShi),new PropertyInfo<System.DateTime>("JoinDate"));
        [lite.Column()]
        public System.DateTime JoinDate {
           get {
               return GetProperty<System.DateTime>(JoinDateProperty);
           }
            set {
                SetProperty<System.DateTime>(JoinDateProperty,value);
		    }
        }

        /// <summary>
        /// Held as a byte, so only status values from 0 to 255 can be stored.
        /// </summary>
        private static PropertyInfo<byte> EmployeeStatusProperty = RegisterProperty<byte>(typeof(V_hrEmployeeFeiZhengShi),new PropertyInfo<byte>("EmployeeStatus"));
        [lite.Column()]
        public byte EmployeeStatus {
           get {
               return GetProperty<byte>(EmployeeStatusProperty);
           }
            set {
                SetProperty<byte>(EmployeeStatusProperty,value);
		    }
        }

        private static PropertyInfo<string> EmployeeTypeProperty = RegisterProperty<string>(typeof(V_hrEmployeeFeiZhengShi),new PropertyInfo<string>("EmployeeType"));
        [lite.Column()]
        public string EmployeeType {
           get {
               return GetProperty<string>(EmployeeTypeProperty);
           }
            set {
                SetProperty<string>(EmployeeTypeProperty,value);
		    }
        }

        private static PropertyInfo<string> DeptNameProperty = RegisterProperty<string>(typeof(V_hrEmployeeFeiZhengShi),new PropertyInfo<string>("DeptName"));
        [lite.Column()]
        public string DeptName {
           get {
               return GetProperty<string>(DeptNameProperty);
           }
            set {
                SetProperty<string>(DeptNameProperty,value);
		    }
        }

        private static PropertyInfo<string> PostNameProperty = RegisterProperty<string>(typeof(V_hrEmployeeFeiZhengShi),new PropertyInfo<string>("PostName"));
        [lite.Column()]
        public string PostName {
           get {
               return GetProperty<string>(PostNameProperty);
           }
            set {
                SetProperty<string>(PostNameProperty,value);
		    }
        }

        /// <summary>
        /// EmployeeCode is required and capped at 20 characters.
        /// </summary>
        private static PropertyInfo<string> EmployeeCodeProperty = RegisterProperty<string>(typeof(V_hrEmployeeFeiZhengShi),new PropertyInfo<string>("EmployeeCode"));
        [lite.Column()]
        public string EmployeeCode {
           get {
               return GetProperty<string>(EmployeeCodeProperty);
           }
            set {
                SetProperty<string>(EmployeeCodeProperty,value);
		    }
        }

        /// <summary>
        /// IDCardNO is required and capped at 18 characters: an 18-character value passes and a
        /// 19-character one breaks the rule.
        /// </summary>
        private static PropertyInfo<string> IDCardNOProperty = RegisterProperty<string>(typeof(V_hrEmployeeFeiZhengShi),new PropertyInfo<string>("IDCardNO"));
        [lite.Column()]
        public string IDCardNO {
           get {
               return GetProperty<string>(IDCardNOProperty);
           }
            set {
                SetProperty<string>(IDCardNOProperty,value);
		    }
        }

        private static PropertyInfo<System.Guid> DeptIDProperty = RegisterProperty<System.Guid>(typeof(V_hrEmployeeFeiZhengShi),new PropertyInfo<System.Guid>("DeptID"));
        [lite.Column()]
        public System.Guid DeptID {
           get {
               return GetProperty<System.Guid>(DeptIDProperty);
           }
            set {
                SetProperty<System.Guid>(DeptIDProperty,value);
		    }
        }

        private static PropertyInfo<System.Guid> PostIDProperty = RegisterProperty<System.Guid>(typeof(V_hrEmployeeFeiZhengShi),new PropertyInfo<System.Guid>("PostID"));
        [lite.Column()]
        public System.Guid PostID {
           get {
               return GetProperty<System.Guid>(PostIDProperty);
           }
            set {
                SetProperty<System.Guid>(PostIDProperty,value);
		    }
        }

        /// <summary>
        /// DeptPath is required and capped at 50 characters, the same as DeptName, PostName and
        /// EName.
        /// </summary>
        private static PropertyInfo<string> DeptPathProperty = RegisterProperty<string>(typeof(V_hrEmployeeFeiZhengShi),new PropertyInfo<string>("DeptPath"));
        [lite.Column()]
        public string DeptPath {
           get {
               return GetProperty<string>(DeptPathProperty);
           }
            set {
                SetProperty<string>(DeptPathProperty,value);
		    }
        }

        private static PropertyInfo<string> ENameProperty = RegisterProperty<string>(typeof(V_hrEmployeeFeiZhengShi),new PropertyInfo<string>("EName"));
        [lite.Column()]
        public string EName {
           get {
               return GetProperty<string>(ENameProperty);
           }
            set {
                SetProperty<string>(ENameProperty,value);
		    }
        }

        /// <summary>
        /// Registers a pair of rules for each of nine string properties: StringRequired flags an
        /// empty value and StringMaxLength flags one longer than the given count. CSLA checks a
        /// property's rules when its setter runs and checks them all on CheckRules; values loaded
        /// in DataPortal_Fetch through LoadProperty do not trigger them.
        /// </summary>
        protected override void AddBusinessRules ()
        {
            ValidationRules.AddRule(CommonRules.StringRequired,"CName");
            // The limit counts characters, so a CName of 20 characters is valid and one of 21 is
            // broken.
            ValidationRules.AddRule(CommonRules.StringMaxLength,new CommonRules.MaxLengthRuleArgs("CName",20));
            ValidationRules.AddRule(CommonRules.StringRequired,"Gender");
            ValidationRules.AddRule(CommonRules.StringMaxLength,new CommonRules.MaxLengthRuleArgs("Gender",2));
            ValidationRules.AddRule(CommonRules.StringRequired,"EmployeeType");
            ValidationRules.AddRule(CommonRules.StringMaxLength,new CommonRules.MaxLengthRuleArgs("EmployeeType",100));
            ValidationRules.AddRule(CommonRules.StringRequired,"DeptName");
            ValidationRules.AddRule(CommonRules.StringMaxLength,new CommonRules.MaxLengthRuleArgs("DeptName",50));
            ValidationRules.AddRule(CommonRules.StringRequired,"PostName");
            ValidationRules.AddRule(CommonRules.StringMaxLength,new CommonRules.MaxLengthRuleArgs("PostName",50));
            ValidationRules.AddRule(CommonRules.StringRequired,"EmployeeCode");
            ValidationRules.AddRule(CommonRules.StringMaxLength,new CommonRules.MaxLengthRuleArgs("EmployeeCode",20));
            ValidationRules.AddRule(CommonRules.StringRequired,"IDCardNO");
            ValidationRules.AddRule(CommonRules.StringMaxLength,new CommonRules.MaxLengthRuleArgs("IDCardNO",18));
            ValidationRules.AddRule(CommonRules.StringRequired,"DeptPath");
            ValidationRules.AddRule(CommonRules.StringMaxLength,new CommonRules.MaxLengthRuleArgs("DeptPath",50));
            ValidationRules.AddRule(CommonRules.StringRequired,"EName");
            ValidationRules.AddRule(CommonRules.StringMaxLength,new CommonRules.MaxLengthRuleArgs("EName",50));

        }

        /// <summary>
        /// 建构函数
        /// </summary>
		public V_hrEmployeeFeiZhengShi ()
        {
        }

        /// <summary>
        /// DataPortal.Create runs the RunLocal DataPortal_Create below and returns the new instance
        /// with its rules already checked.
        /// </summary>
        public static V_hrEmployeeFeiZhengShi New()
        {
            return DataPortal.Create<V_hrEmployeeFeiZhengShi>();
        }

        /// <summary>
        /// The key travels inside a SingleLazyCriteria, and the object that comes back is the one
        /// the DataPortal filled; DataPortal_Fetch shows how the columns are copied.
        /// </summary>
        public static V_hrEmployeeFeiZhengShi Get(System.Guid ID)
        {
            return DataPortal.Fetch<V_hrEmployeeFeiZhengShi>(new SingleLazyCriteria<V_hrEmployeeFeiZhengShi,System.Guid>(ID, false));
        }

        /// <summary>
        /// The bare Guid is passed as the delete criteria, so the row is deleted without fetching
        /// the object first.
        /// </summary>
        public static void Delete(System.Guid ID)
        {
            DataPortal.Delete<V_hrEmployeeFeiZhengShi>(ID);
        }

        /// <summary>
        /// RunLocal keeps creation on the calling side. CheckRules evaluates every rule at once, so
        /// a fresh object whose nine required strings are all empty starts with IsValid false until
        /// each of them is set.
        /// </summary>
        [RunLocal]
        protected override void DataPortal_Create()
        {
            ValidationRules.CheckRules();
        }

        /// <summary>
        /// Gets the connection for "ConnString" through ConnectionManager, which is released when
        /// the using block ends. It queries for rows whose ID equals the key, takes only the first
        /// row returned, which assumes at least one matches, and copies each of its fifteen values
        /// into this instance.
        /// </summary>
        private void DataPortal_Fetch(System.Guid ID)
        {
            using(var mgr = ConnectionManager<SqlConnection>.GetManager("ConnString")) {
                IDb db = DbFactory.Instance.GetDb(mgr.Connection);
                IQuery query = db.Query();
                query.Constrain("ID").Equal(ID);
                // lite builds a separate instance only to carry the column values, and that
                // instance is dropped once the copying below is done.
                V_hrEmployeeFeiZhengShi data = db.Select<V_hrEmployeeFeiZhengShi>(query)[0];
                // LoadProperty stores a value with no authorization check, no rule run and no
                // dirty marking, so a freshly fetched object does not count as changed.
                LoadProperty<System.Guid>(IDProperty,data.ID);
                LoadProperty<string>(CNameProperty,data.CName);
                LoadProperty<string>(GenderProperty,data.Gender);
                LoadProperty<int>(AgeProperty,data.Age);
                LoadProperty<System.DateTime>(JoinDateProperty,data.JoinDate);
                LoadProperty<byte>(EmployeeStatusProperty,data.EmployeeStatus);
                LoadProperty<string>(EmployeeTypeProperty,data.EmployeeType);
                LoadProperty<string>(DeptNameProperty,data.DeptName);
                LoadProperty<string>(PostNameProperty,data.PostName);
                LoadProperty<string>(EmployeeCodeProperty,data.EmployeeCode);
                LoadProperty<string>(IDCardNOProperty,data.IDCardNO);
                LoadProperty<System.Guid>(DeptIDProperty,data.DeptID);
                LoadProperty<System.Guid>(PostIDProperty,data.PostID);
                LoadProperty<string>(DeptPathProperty,data.DeptPath);
                LoadProperty<string>(ENameProperty,data.EName);
        }
        }

        /// <summary>
        /// TransactionScope wraps the delete in a System.Transactions transaction, so the database
        /// work inside it commits or rolls back as one unit.
        /// </summary>
        [Transactional(TransactionalTypes.TransactionScope)]
        protected override void DataPortal_DeleteSelf()
        {
            // ReadProperty reads the key without the authorization check that the ID getter
            // applies, then passes it to the same delete routine that the static Delete reaches
            // through the DataPortal.
            DataPortal_Delete(ReadProperty<System.Guid>(IDProperty));
        }
    }
}
