/*
 * Holds a CSLA business object with 21 registered properties, where every string property is
 * required and length-capped by validation rules. The static factory methods go through the
 * DataPortal to the hooks at the end of the class. Creation runs locally and checks the rules at
 * once. Fetching selects one row by ID with the lite query API and copies each column into its
 * registered property. Deleting itself runs in a transaction scope. Adding a column needs a
 * registered property, a lite column attribute and a LoadProperty line in the fetch, and a string
 * column also needs matching rules.
 */
using System;
using BRARORIA.DBModule;
using Csla;
using lite;
using Csla.Data;
using OpenExpressApp.ORM;
using System.Data.SqlClient;
using Csla.Validation;
using System.ComponentModel;
using OpenExpressApp.MetaModel;

namespace BRARORIA.EHR.Library
{
    /// <summary>
    /// Maps this entity to the V_xzEmpInsuranceNew source through two table attributes, one read by
    /// BRARORIA.DBModule and one by lite. Both name the same source and key column, so a rename
    /// must change both.
    /// </summary>
    [Serializable]
	[BRARORIA.DBModule.TableAttribute("V_xzEmpInsuranceNew", "ID")]
	[lite.TableAttribute(Name = "V_xzEmpInsuranceNew")]
    public class V_xzEmpInsuranceNew : BaseEntity
    {
		#region 业务方法(基础)
		
        /// <summary>
        /// Registered once for the type in a static field; the accessors, the rules and the fetch
        /// reach the value only through this PropertyInfo, so each property needs its own field
        /// registered under its own name.
        /// </summary>
        private static PropertyInfo<Guid> IDProperty = RegisterProperty<Guid>(typeof(V_xzEmpInsuranceNew), new PropertyInfo<Guid>("ID"));
		/// <summary>
		/// DataObjectField(true, true) flags ID as key and identity for System.ComponentModel
		/// data-binding tools, while lite finds the key through PKAttribute.
		/// </summary>
		[lite.ColumnAttribute]
		[lite.PKAttribute]
        [System.ComponentModel.DataObjectField(true, true)]
        public Guid ID
        {
            get { return GetProperty<Guid>(IDProperty); }
            set{ SetProperty<Guid>(IDProperty, value);}
        }

        /// <summary>
        /// CName is required and at most 20 characters long; the rules check its presence and
        /// length only, not its content.
        /// </summary>
        private static PropertyInfo<string> CNameProperty = RegisterProperty<string>(typeof(V_xzEmpInsuranceNew), new PropertyInfo<string>("CName"));
		[lite.ColumnAttribute]
        public string CName
        {
            get { return GetProperty<string>(CNameProperty); }
            set{ SetProperty<string>(CNameProperty, value);}
        }

        /// <summary>
        /// Gender is capped at 2 characters by the rules below, so a three-character value makes
        /// the object invalid.
        /// </summary>
        private static PropertyInfo<string> GenderProperty = RegisterProperty<string>(typeof(V_xzEmpInsuranceNew), new PropertyInfo<string>("Gender"));
		[lite.ColumnAttribute]
        public string Gender
        {
            get { return GetProperty<string>(GenderProperty); }
            set{ SetProperty<string>(GenderProperty, value);}
        }

        /// <summary>
        /// Age and CompanyAge are plain ints with no rule, so zero or negative values pass
        /// validation; they hold only what the fetch copies in or a caller sets.
        /// </summary>
        private static PropertyInfo<int> AgeProperty = RegisterProperty<int>(typeof(V_xzEmpInsuranceNew), new PropertyInfo<int>("Age"));
		[lite.ColumnAttribute]
        public int Age
        {
            get { return GetProperty<int>(AgeProperty); }
            set{ SetProperty<int>(AgeProperty, value);}
        }

        /// <summary>
        /// JoinDate is a non-nullable DateTime; an unset one reads as DateTime.MinValue and no rule
        /// rejects it.
        /// </summary>
        private static PropertyInfo<DateTime> JoinDateProperty = RegisterProperty<DateTime>(typeof(V_xzEmpInsuranceNew), new PropertyInfo<DateTime>("JoinDate"));
		[lite.ColumnAttribute]
        public DateTime JoinDate
        {
            get { return GetProperty<DateTime>(JoinDateProperty); }
            set{ SetProperty<DateTime>(JoinDateProperty, value);}
        }

        private static PropertyInfo<int> CompanyAgeProperty = RegisterProperty<int>(typeof(V_xzEmpInsuranceNew), new PropertyInfo<int>("CompanyAge"));
		[lite.ColumnAttribute]
        public int CompanyAge
        {
            get { return GetProperty<int>(CompanyAgeProperty); }
            set{ SetProperty<int>(CompanyAgeProperty, value);}
        }

        /// <summary>
        /// EmployeeStatus is a byte, so only 0 to 255 fit, and no rule checks which of these values
        /// are used.
        /// </summary>
        private static PropertyInfo<byte> EmployeeStatusProperty = RegisterProperty<byte>(typeof(V_xzEmpInsuranceNew), new PropertyInfo<byte>("EmployeeStatus"));
		[lite.ColumnAttribute]
        public byte EmployeeStatus
        {
            get { return GetProperty<byte>(EmployeeStatusProperty); }
            set{ SetProperty<byte>(EmployeeStatusProperty, value);}
        }

        private static PropertyInfo<string> EmployeeTypeProperty = RegisterProperty<string>(typeof(V_xzEmpInsuranceNew), new PropertyInfo<string>("EmployeeType"));
		[lite.ColumnAttribute]
        public string EmployeeType
        {
            get { return GetProperty<string>(EmployeeTypeProperty); }
            set{ SetProperty<string>(EmployeeTypeProperty, value);}
        }

        private static PropertyInfo<string> DeptNameProperty = RegisterProperty<string>(typeof(V_xzEmpInsuranceNew), new PropertyInfo<string>("DeptName"));
		[lite.ColumnAttribute]
        public string DeptName
        {
            get { return GetProperty<string>(DeptNameProperty); }
            set{ SetProperty<string>(DeptNameProperty, value);}
        }

        private static PropertyInfo<string> PostNameProperty = RegisterProperty<string>(typeof(V_xzEmpInsuranceNew), new PropertyInfo<string>("PostName"));
		[lite.ColumnAttribute]
        public string PostName
        {
            get { return GetProperty<string>(PostNameProperty); }
            set{ SetProperty<string>(PostNameProperty, value);}
        }

        private static PropertyInfo<string> EmployeeCodeProperty = RegisterProperty<string>(typeof(V_xzEmpInsuranceNew), new PropertyInfo<string>("EmployeeCode"));
		[lite.ColumnAttribute]
        public string EmployeeCode
        {
            get { return GetProperty<string>(EmployeeCodeProperty); }
            set{ SetProperty<string>(EmployeeCodeProperty, value);}
        }

        /// <summary>
        /// IDCardNO is required and capped at 18 characters; a 19-character value breaks the length
        /// rule.
        /// </summary>
        private static PropertyInfo<string> IDCardNOProperty = RegisterProperty<string>(typeof(V_xzEmpInsuranceNew), new PropertyInfo<string>("IDCardNO"));
		[lite.ColumnAttribute]
        public string IDCardNO
        {
            get { return GetProperty<string>(IDCardNOProperty); }
            set{ SetProperty<string>(IDCardNOProperty, value);}
        }

        /// <summary>
        /// DeptID and PostID are Guids with no rule, so Guid.Empty passes validation.
        /// </summary>
        private static PropertyInfo<Guid> DeptIDProperty = RegisterProperty<Guid>(typeof(V_xzEmpInsuranceNew), new PropertyInfo<Guid>("DeptID"));
		[lite.ColumnAttribute]
        public Guid DeptID
        {
            get { return GetProperty<Guid>(DeptIDProperty); }
            set{ SetProperty<Guid>(DeptIDProperty, value);}
        }

        private static PropertyInfo<Guid> PostIDProperty = RegisterProperty<Guid>(typeof(V_xzEmpInsuranceNew), new PropertyInfo<Guid>("PostID"));
		[lite.ColumnAttribute]
        public Guid PostID
        {
            get { return GetProperty<Guid>(PostIDProperty); }
            set{ SetProperty<Guid>(PostIDProperty, value);}
        }

        /// <summary>
        /// DeptPath is required and capped at 50 characters; no rule in this class ties it to
        /// DeptID.
        /// </summary>
        private static PropertyInfo<string> DeptPathProperty = RegisterProperty<string>(typeof(V_xzEmpInsuranceNew), new PropertyInfo<string>("DeptPath"));
		[lite.ColumnAttribute]
        public string DeptPath
        {
            get { return GetProperty<string>(DeptPathProperty); }
            set{ SetProperty<string>(DeptPathProperty, value);}
        }

        private static PropertyInfo<string> ENameProperty = RegisterProperty<string>(typeof(V_xzEmpInsuranceNew), new PropertyInfo<string>("EName"));
		[lite.ColumnAttribute]
        public string EName
        {
            get { return GetProperty<string>(ENameProperty); }
            set{ SetProperty<string>(ENameProperty, value);}
        }

        /// <summary>
        /// PostLevel and PostRank are strings, each required and capped at 100 characters, and this
        /// class never compares one level or rank with another.
        /// </summary>
        private static PropertyInfo<string> PostLevelProperty = RegisterProperty<string>(typeof(V_xzEmpInsuranceNew), new PropertyInfo<string>("PostLevel"));
		[lite.ColumnAttribute]
        public string PostLevel
        {
            get { return GetProperty<string>(PostLevelProperty); }
            set{ SetProperty<string>(PostLevelProperty, value);}
        }

        private static PropertyInfo<string> PostRankProperty = RegisterProperty<string>(typeof(V_xzEmpInsuranceNew), new PropertyInfo<string>("PostRank"));
		[lite.ColumnAttribute]
        public string PostRank
        {
            get { return GetProperty<string>(PostRankProperty); }
            set{ SetProperty<string>(PostRankProperty, value);}
        }

        private static PropertyInfo<string> TopDegreeProperty = RegisterProperty<string>(typeof(V_xzEmpInsuranceNew), new PropertyInfo<string>("TopDegree"));
		[lite.ColumnAttribute]
        public string TopDegree
        {
            get { return GetProperty<string>(TopDegreeProperty); }
            set{ SetProperty<string>(TopDegreeProperty, value);}
        }

        /// <summary>
        /// ContractEndDate is held as a string, not a DateTime, so it is only checked for presence
        /// and a 12-character cap; no date format is parsed or enforced.
        /// </summary>
        private static PropertyInfo<string> ContractEndDateProperty = RegisterProperty<string>(typeof(V_xzEmpInsuranceNew), new PropertyInfo<string>("ContractEndDate"));
		[lite.ColumnAttribute]
        public string ContractEndDate
        {
            get { return GetProperty<string>(ContractEndDateProperty); }
            set{ SetProperty<string>(ContractEndDateProperty, value);}
        }

        /// <summary>
        /// SocialInsuranceNO is required and capped at 20 characters.
        /// </summary>
        private static PropertyInfo<string> SocialInsuranceNOProperty = RegisterProperty<string>(typeof(V_xzEmpInsuranceNew), new PropertyInfo<string>("SocialInsuranceNO"));
		[lite.ColumnAttribute]
        public string SocialInsuranceNO
        {
            get { return GetProperty<string>(SocialInsuranceNOProperty); }
            set{ SetProperty<string>(SocialInsuranceNOProperty, value);}
        }

		#endregion // 业务方法

        #region 验证规则

        /// <summary>
        /// Each of the 14 string properties gets a required rule and a max-length rule keyed by its
        /// registered name, while the 7 Guid, int, byte and DateTime properties get none. A rename
        /// must change both the RegisterProperty name and the string here, or the rule no longer
        /// tracks the property.
        /// </summary>
        protected override void AddBusinessRules()
        {
            base.ValidationRules.AddRule(CommonRules.StringRequired, "CName"); 
            base.ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("CName", 20));
            base.ValidationRules.AddRule(CommonRules.StringRequired, "Gender"); 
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
            base.ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("IDCardNO", 18));
            base.ValidationRules.AddRule(CommonRules.StringRequired, "DeptPath"); 
            base.ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("DeptPath", 50));
            base.ValidationRules.AddRule(CommonRules.StringRequired, "EName"); 
            base.ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("EName", 50));
            base.ValidationRules.AddRule(CommonRules.StringRequired, "PostLevel"); 
            base.ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("PostLevel", 100));
            base.ValidationRules.AddRule(CommonRules.StringRequired, "PostRank"); 
            base.ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("PostRank", 100));
            base.ValidationRules.AddRule(CommonRules.StringRequired, "TopDegree"); 
            // TopDegree allows at most 6 characters: a 6-character value passes, a 7-character one
            // breaks this rule.
            base.ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("TopDegree", 6));
            base.ValidationRules.AddRule(CommonRules.StringRequired, "ContractEndDate"); 
            base.ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("ContractEndDate", 12));
            base.ValidationRules.AddRule(CommonRules.StringRequired, "SocialInsuranceNO"); 
            base.ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("SocialInsuranceNO", 20));
        }

        #endregion // 验证规则
		
		#region 工厂方法

        public V_xzEmpInsuranceNew()
        { }

        /// <summary>
        /// Goes through the DataPortal, which calls DataPortal_Create below, so the returned object
        /// has already had its rules checked.
        /// </summary>
        public static V_xzEmpInsuranceNew New()
        {
            return DataPortal.Create<V_xzEmpInsuranceNew>();
        }

        public static V_xzEmpInsuranceNew Get(Guid ID)
        {
            return DataPortal.Fetch<V_xzEmpInsuranceNew>(new SingleLazyCriteria<V_xzEmpInsuranceNew, Guid>(ID, false));
        }

        /// <summary>
        /// Deletes by key without loading the object first, and the raw Guid is the criteria handed
        /// to the data portal.
        /// </summary>
        public static void Delete(Guid ID)
        {
            DataPortal.Delete<V_xzEmpInsuranceNew>(ID);
        }
		
		#endregion // 工厂方法
		
		#region DataPortal 钩子方法

        /// <summary>
        /// RunLocal keeps creation on the calling side, with no trip to a remote data portal.
        /// CheckRules runs every rule at once, so a new object whose 14 strings are unset starts
        /// out invalid until each one is filled.
        /// </summary>
        [RunLocal]
        protected override void DataPortal_Create()
        {
            base.ValidationRules.CheckRules();
        }
		
		private void DataPortal_Fetch(Guid ID)
        {
            // ConnectionManager reuses a connection already opened under the ConnString name in
            // the same context and releases its hold when the using block ends.
            using (var ctx = ConnectionManager<SqlConnection>.GetManager("ConnString"))
            {
                IDb db = DbFactory.Instance.GetDb(ctx.Connection);
                IQuery q = db.Query();
                // Filters on the ID column. If no row matches, indexing [0] on the empty result
                // throws, so a missing key fails the fetch rather than returning a blank object.
                q.Constrain("ID").Equal(ID);
                V_xzEmpInsuranceNew data = db.Select<V_xzEmpInsuranceNew>(q)[0];

                // LoadProperty sets each value without running rules or marking the object
                // changed, so a freshly fetched object is not dirty. A column left out of this
                // list keeps its type's default.
                LoadProperty(IDProperty, data.ID);
                LoadProperty(CNameProperty, data.CName);
                LoadProperty(GenderProperty, data.Gender);
                LoadProperty(AgeProperty, data.Age);
                LoadProperty(JoinDateProperty, data.JoinDate);
                LoadProperty(CompanyAgeProperty, data.CompanyAge);
                LoadProperty(EmployeeStatusProperty, data.EmployeeStatus);
                LoadProperty(EmployeeTypeProperty, data.EmployeeType);
                LoadProperty(DeptNameProperty, data.DeptName);
                LoadProperty(PostNameProperty, data.PostName);
                LoadProperty(EmployeeCodeProperty, data.EmployeeCode);
                LoadProperty(IDCardNOProperty, data.IDCardNO);
                LoadProperty(DeptIDProperty, data.DeptID);
                LoadProperty(PostIDProperty, data.PostID);
                LoadProperty(DeptPathProperty, data.DeptPath);
                LoadProperty(ENameProperty, data.EName);
                LoadProperty(PostLevelProperty, data.PostLevel);
                LoadProperty(PostRankProperty, data.PostRank);
                LoadProperty(TopDegreeProperty, data.TopDegree);
                LoadProperty(ContractEndDateProperty, data.ContractEndDate);
                LoadProperty(SocialInsuranceNOProperty, data.SocialInsuranceNO);
            }
        }

        /// <summary>
        /// TransactionScope makes the data portal run the delete inside a System.Transactions
        /// scope, so its work commits or rolls back together.
        /// </summary>
        [TransactionalAttribute(TransactionalTypes.TransactionScope)]
        protected override void DataPortal_DeleteSelf()
        {
            this.DataPortal_Delete(IDProperty);
        }

        #endregion // DataPortal 钩子方法
    }
}
