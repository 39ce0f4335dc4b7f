/*
 * Maps one row of V_hrEmployee, keyed by the Guid ID, onto a CSLA business object. Twenty columns
 * are registered CSLA properties, and DocNo and DutyName are plain backing fields. New goes
 * through DataPortal_Create, which evaluates the required and maximum-length rules set in
 * AddBusinessRules. Get asks the portal to fetch by ID, and DataPortal_Fetch queries through the
 * lite IDb layer on the "ConnString" connection, copying the first matching row into this object.
 * Every registered string column has rules, the numeric, date and Guid columns have none, and
 * deleting an instance runs in a TransactionScope.
 */
using System;
using Csla;
using Csla.Data;
using Csla.Validation;
using lite;
using BRARORIA.DBModule;
using BRARORIA.Common;
using OpenExpressApp.ORM;

namespace BRARORIA.EHR.Library
{
    /// <summary>
    /// 实体类“V_hrEmployee”。
    /// </summary>
    [Serializable]
    [BRARORIA.DBModule.TableAttribute("V_hrEmployee", "ID")]
    [lite.TableAttribute(Name = "V_hrEmployee")]
    public class V_hrEmployee : BaseEntity
    {
        #region 属性

        #region ID

        /// <summary>
        /// ID is the key for every lookup. Get, Delete and DataPortal_Fetch all work from it, and
        /// the DBModule TableAttribute on the class names it as the key column.
        /// </summary>
        private static readonly PropertyInfo<Guid> IDProperty = RegisterProperty<Guid>(typeof(V_hrEmployee), new PropertyInfo<Guid>("ID"));
        /// <summary>
        /// lite.PKAttribute marks ID for the lite mapper. DataObjectField(true, true) flags it as
        /// primary key and identity for data-bound controls.
        /// </summary>
        [lite.PKAttribute]
        [lite.ColumnAttribute]
        [System.ComponentModel.DataObjectField(true, true)]
        public Guid ID
        {
            get { return GetProperty<Guid>(IDProperty); }
            // SetProperty runs any rules for ID and marks the object dirty. None are registered,
            // so Guid.Empty is accepted.
            set { SetProperty<Guid>(IDProperty, value); }
        }

        #endregion

        #region CName

        /// <summary>
        /// CName is required and capped at 20 characters. The rule refers to it by the string
        /// "CName", so the names must stay in step.
        /// </summary>
        private static readonly PropertyInfo<String> CNameProperty = RegisterProperty<String>(typeof(V_hrEmployee), new PropertyInfo<String>("CName"));
        [lite.ColumnAttribute]
        public String CName
        {
            get { return GetProperty<String>(CNameProperty); }
            set { SetProperty<String>(CNameProperty, value); }
        }

        #endregion

        #region Gender

        /// <summary>
        /// Gender is limited to 2 characters by its rule, which keeps it to a short code rather
        /// than free text.
        /// </summary>
        private static readonly PropertyInfo<String> GenderProperty = RegisterProperty<String>(typeof(V_hrEmployee), new PropertyInfo<String>("Gender"));
        [lite.ColumnAttribute]
        public String Gender
        {
            get { return GetProperty<String>(GenderProperty); }
            set { SetProperty<String>(GenderProperty, value); }
        }

        #endregion

        #region Age

        /// <summary>
        /// Age and CompanyAge are plain int columns with no rules. An unset value reads as 0 and is
        /// not reported as invalid.
        /// </summary>
        private static readonly PropertyInfo<int> AgeProperty = RegisterProperty<int>(typeof(V_hrEmployee), new PropertyInfo<int>("Age"));
        [lite.ColumnAttribute]
        public int Age
        {
            get { return GetProperty<int>(AgeProperty); }
            set { SetProperty<int>(AgeProperty, value); }
        }

        #endregion

        #region JoinDate

        /// <summary>
        /// JoinDate is a non-nullable DateTime without a rule, so an unloaded value is
        /// DateTime.MinValue rather than an error.
        /// </summary>
        private static readonly PropertyInfo<DateTime> JoinDateProperty = RegisterProperty<DateTime>(typeof(V_hrEmployee), new PropertyInfo<DateTime>("JoinDate"));
        [lite.ColumnAttribute]
        public DateTime JoinDate
        {
            get { return GetProperty<DateTime>(JoinDateProperty); }
            set { SetProperty<DateTime>(JoinDateProperty, value); }
        }

        #endregion

        #region CompanyAge

        private static readonly PropertyInfo<int> CompanyAgeProperty = RegisterProperty<int>(typeof(V_hrEmployee), new PropertyInfo<int>("CompanyAge"));
        [lite.ColumnAttribute]
        public int CompanyAge
        {
            get { return GetProperty<int>(CompanyAgeProperty); }
            set { SetProperty<int>(CompanyAgeProperty, value); }
        }

        #endregion

        #region EmployeeStatus

        /// <summary>
        /// EmployeeStatus is stored as a byte, so it holds 0 to 255. No rule narrows that range
        /// further.
        /// </summary>
        private static readonly PropertyInfo<byte> EmployeeStatusProperty = RegisterProperty<byte>(typeof(V_hrEmployee), new PropertyInfo<byte>("EmployeeStatus"));
        [lite.ColumnAttribute]
        public byte EmployeeStatus
        {
            get { return GetProperty<byte>(EmployeeStatusProperty); }
            set { SetProperty<byte>(EmployeeStatusProperty, value); }
        }

        #endregion

        #region EmployeeType

        /// <summary>
        /// EmployeeType, PostLevel and PostRank share the 100-character limit, the widest in this
        /// class.
        /// </summary>
        private static readonly PropertyInfo<String> EmployeeTypeProperty = RegisterProperty<String>(typeof(V_hrEmployee), new PropertyInfo<String>("EmployeeType"));
        [lite.ColumnAttribute]
        public String EmployeeType
        {
            get { return GetProperty<String>(EmployeeTypeProperty); }
            set { SetProperty<String>(EmployeeTypeProperty, value); }
        }

        #endregion

        #region DeptName

        private static readonly PropertyInfo<String> DeptNameProperty = RegisterProperty<String>(typeof(V_hrEmployee), new PropertyInfo<String>("DeptName"));
        [lite.ColumnAttribute]
        public String DeptName
        {
            get { return GetProperty<String>(DeptNameProperty); }
            set { SetProperty<String>(DeptNameProperty, value); }
        }

        #endregion

        #region PostName

        private static readonly PropertyInfo<String> PostNameProperty = RegisterProperty<String>(typeof(V_hrEmployee), new PropertyInfo<String>("PostName"));
        [lite.ColumnAttribute]
        public String PostName
        {
            get { return GetProperty<String>(PostNameProperty); }
            set { SetProperty<String>(PostNameProperty, value); }
        }

        #endregion

        #region EmployeeCode

        private static readonly PropertyInfo<String> EmployeeCodeProperty = RegisterProperty<String>(typeof(V_hrEmployee), new PropertyInfo<String>("EmployeeCode"));
        [lite.ColumnAttribute]
        public String EmployeeCode
        {
            get { return GetProperty<String>(EmployeeCodeProperty); }
            set { SetProperty<String>(EmployeeCodeProperty, value); }
        }

        #endregion

        #region IDCardNO

        /// <summary>
        /// The rule strings in AddBusinessRules refer to this property as "IDCardNO". A rename here
        /// must be matched there, since rules are looked up by name; the limit is 18 characters.
        /// </summary>
        private static readonly PropertyInfo<String> IDCardNOProperty = RegisterProperty<String>(typeof(V_hrEmployee), new PropertyInfo<String>("IDCardNO"));
        [lite.ColumnAttribute]
        public String IDCardNO
        {
            get { return GetProperty<String>(IDCardNOProperty); }
            set { SetProperty<String>(IDCardNOProperty, value); }
        }

        #endregion

        #region DeptID

        /// <summary>
        /// DeptID and PostID are Guid columns with no rules. Only DeptName and PostName carry
        /// validation.
        /// </summary>
        private static readonly PropertyInfo<Guid> DeptIDProperty = RegisterProperty<Guid>(typeof(V_hrEmployee), new PropertyInfo<Guid>("DeptID"));
        [lite.ColumnAttribute]
        public Guid DeptID
        {
            get { return GetProperty<Guid>(DeptIDProperty); }
            set { SetProperty<Guid>(DeptIDProperty, value); }
        }

        #endregion

        #region PostID

        private static readonly PropertyInfo<Guid> PostIDProperty = RegisterProperty<Guid>(typeof(V_hrEmployee), new PropertyInfo<Guid>("PostID"));
        [lite.ColumnAttribute]
        public Guid PostID
        {
            get { return GetProperty<Guid>(PostIDProperty); }
            set { SetProperty<Guid>(PostIDProperty, value); }
        }

        #endregion

        #region DeptPath

        /// <summary>
        /// DeptPath is required and capped at 50 characters, the same limit as DeptName.
        /// </summary>
        private static readonly PropertyInfo<String> DeptPathProperty = RegisterProperty<String>(typeof(V_hrEmployee), new PropertyInfo<String>("DeptPath"));
        [lite.ColumnAttribute]
        public String DeptPath
        {
            get { return GetProperty<String>(DeptPathProperty); }
            set { SetProperty<String>(DeptPathProperty, value); }
        }

        #endregion

        #region EName

        private static readonly PropertyInfo<String> ENameProperty = RegisterProperty<String>(typeof(V_hrEmployee), new PropertyInfo<String>("EName"));
        [lite.ColumnAttribute]
        public String EName
        {
            get { return GetProperty<String>(ENameProperty); }
            set { SetProperty<String>(ENameProperty, value); }
        }

        #endregion

        #region PostLevel

        private static readonly PropertyInfo<String> PostLevelProperty = RegisterProperty<String>(typeof(V_hrEmployee), new PropertyInfo<String>("PostLevel"));
        [lite.ColumnAttribute]
        public String PostLevel
        {
            get { return GetProperty<String>(PostLevelProperty); }
            set { SetProperty<String>(PostLevelProperty, value); }
        }

        #endregion

        #region PostRank

        private static readonly PropertyInfo<String> PostRankProperty = RegisterProperty<String>(typeof(V_hrEmployee), new PropertyInfo<String>("PostRank"));
        [lite.ColumnAttribute]
        public String PostRank
        {
            get { return GetProperty<String>(PostRankProperty); }
            set { SetProperty<String>(PostRankProperty, value); }
        }

        #endregion

        #region TopDegree

        private static readonly PropertyInfo<String> TopDegreeProperty = RegisterProperty<String>(typeof(V_hrEmployee), new PropertyInfo<String>("TopDegree"));
        [lite.ColumnAttribute]
        public String TopDegree
        {
            get { return GetProperty<String>(TopDegreeProperty); }
            set { SetProperty<String>(TopDegreeProperty, value); }
        }

        #endregion

        #region ContractEndDate

        /// <summary>
        /// ContractEndDate is held as a string, not a DateTime, and its rule limits it to 12
        /// characters. Any date text longer than that fails validation.
        /// </summary>
        private static readonly PropertyInfo<String> ContractEndDateProperty = RegisterProperty<String>(typeof(V_hrEmployee), new PropertyInfo<String>("ContractEndDate"));
        [lite.ColumnAttribute]
        public String ContractEndDate
        {
            get { return GetProperty<String>(ContractEndDateProperty); }
            set { SetProperty<String>(ContractEndDateProperty, value); }
        }

        #endregion

        /// <summary>
        /// DocNo and DutyName use plain backing fields instead of registered properties. They get
        /// no CSLA change tracking or validation.
        /// </summary>
        private String __DocNo;
        /// <summary>
        /// DocNo keeps its lite column mapping. That is how the row object returned by db.Select in
        /// DataPortal_Fetch carries a DocNo value to copy.
        /// </summary>
        [lite.ColumnAttribute]
        public String DocNo
        {
            get { return this.__DocNo; }
            set { this.__DocNo = value; }
        }

        /// <summary>
        /// DutyName follows the same pattern as DocNo: a plain field, no rule, and a direct
        /// assignment in DataPortal_Fetch.
        /// </summary>
        private String __DutyName;
        [lite.ColumnAttribute]
        public String DutyName
        {
            get { return this.__DutyName; }
            set { this.__DutyName = value; }
        }


        #endregion

        #region 业务规则

        /// <summary>
        /// 定义对象的验证规则。
        /// 具体请参照“自定义验证规则和验证规则概述”帮助主题。
        /// </summary>
        protected override void AddBusinessRules()
        {
            // Each registered string column gets a pair of rules. StringRequired rejects a blank
            // value, and StringMaxLength caps the length; for example, a 3-character Gender goes
            // past its 2-character limit and leaves the object invalid.
            ValidationRules.AddRule(CommonRules.StringRequired, "CName");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("CName", 20));
            ValidationRules.AddRule(CommonRules.StringRequired, "Gender");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("Gender", 2));
            ValidationRules.AddRule(CommonRules.StringRequired, "EmployeeType");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("EmployeeType", 100));
            ValidationRules.AddRule(CommonRules.StringRequired, "DeptName");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("DeptName", 50));
            ValidationRules.AddRule(CommonRules.StringRequired, "PostName");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("PostName", 50));
            ValidationRules.AddRule(CommonRules.StringRequired, "EmployeeCode");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("EmployeeCode", 20));
            ValidationRules.AddRule(CommonRules.StringRequired, "IDCardNO");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("IDCardNO", 18));
            ValidationRules.AddRule(CommonRules.StringRequired, "DeptPath");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("DeptPath", 50));
            ValidationRules.AddRule(CommonRules.StringRequired, "EName");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("EName", 50));
            ValidationRules.AddRule(CommonRules.StringRequired, "PostLevel");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("PostLevel", 100));
            ValidationRules.AddRule(CommonRules.StringRequired, "PostRank");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("PostRank", 100));
            ValidationRules.AddRule(CommonRules.StringRequired, "TopDegree");
            // TopDegree allows only 6 characters, so a longer degree name makes the object invalid
            // even though the setter stores it.
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("TopDegree", 6));
            ValidationRules.AddRule(CommonRules.StringRequired, "ContractEndDate");
            // ContractEndDate is the last rule added. DocNo and DutyName get none, because they
            // are not registered properties.
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("ContractEndDate", 12));
        }

        #endregion

        #region 构造函数
        /// <summary>
        /// 构造函数(通过工厂方法调用)
        /// </summary>
        public V_hrEmployee() { /* Required by LiteWebFx */
            // The constructor does no setup of its own. Defaults for registered properties come
            // from their PropertyInfo descriptors, and the two plain fields start as null.
            ;

        }

        #endregion

        #region 工厂方法

        /// <summary>
        /// 创建新对象。
        /// </summary>
        /// <returns>新建对象的引用。</returns>
        public static V_hrEmployee New()
        {
            // DataPortal_Create carries RunLocal, so New builds the object on the calling side
            // with its rules already evaluated.
            return DataPortal.Create<V_hrEmployee>();
        }

        /// <summary>
        /// 读取现存对象。
        /// </summary>
        public static V_hrEmployee Get(Guid ID)
        {
            // The Guid is wrapped in a SingleLazyCriteria with false as its second argument.
            // Delete below passes the bare Guid instead.
            return DataPortal.Fetch<V_hrEmployee>(new SingleLazyCriteria<V_hrEmployee, Guid>(ID, false));
        }

        /// <summary>
        /// 删除现存对象。
        /// </summary>
        public static void Delete(Guid ID)
        {
            // Deletion by key hands the raw ID to the portal, without loading the object first.
            DataPortal.Delete<V_hrEmployee>(ID);
        }
        #endregion

        #region 数据门户

        /// <summary>
        /// 调用对象工厂以加载对象字段的新实例。
        /// </summary>
        [RunLocal]
        protected override void DataPortal_Create()
        {
            // Running every rule at creation means a new employee reports all thirteen required
            // string columns as broken until each one is filled in.
            ValidationRules.CheckRules();


        }

        /// <summary>
        /// 从数据库读取对象。
        /// </summary>
        private void DataPortal_Fetch(Guid ID)
        {
            // The connection manager is looked up by the name "ConnString" and released when the
            // using block ends, so the query and copy must finish inside it.
            using (ConnectionManager<System.Data.SqlClient.SqlConnection> cm = ConnectionManager<System.Data.SqlClient.SqlConnection>.GetManager("ConnString"))
            {
                IDb db = DbFactory.Instance.GetDb(cm.Connection);
                IQuery q = db.Query();
                // Filters the view with an equality match on the ID column.
                q.Constrain("ID").Equal(ID);
                // Only element 0 of the result is used. Any further rows with the same ID are
                // ignored.
                V_hrEmployee v = db.Select<V_hrEmployee>(q)[0];

                // LoadProperty stores each registered value without running rules or marking the
                // object dirty, so a fetched employee starts clean.
                LoadProperty<System.Guid>(IDProperty, v.ID);
                LoadProperty<System.String>(CNameProperty, v.CName);
                LoadProperty<System.String>(GenderProperty, v.Gender);
                LoadProperty<System.Int32>(AgeProperty, v.Age);
                LoadProperty<System.DateTime>(JoinDateProperty, v.JoinDate);
                LoadProperty<System.Int32>(CompanyAgeProperty, v.CompanyAge);
                LoadProperty<System.Byte>(EmployeeStatusProperty, v.EmployeeStatus);
                LoadProperty<System.String>(EmployeeTypeProperty, v.EmployeeType);
                LoadProperty<System.String>(DeptNameProperty, v.DeptName);
                LoadProperty<System.String>(PostNameProperty, v.PostName);
                LoadProperty<System.String>(EmployeeCodeProperty, v.EmployeeCode);
                LoadProperty<System.String>(IDCardNOProperty, v.IDCardNO);
                LoadProperty<System.Guid>(DeptIDProperty, v.DeptID);
                LoadProperty<System.Guid>(PostIDProperty, v.PostID);
                LoadProperty<System.String>(DeptPathProperty, v.DeptPath);
                LoadProperty<System.String>(ENameProperty, v.EName);
                LoadProperty<System.String>(PostLevelProperty, v.PostLevel);
                LoadProperty<System.String>(PostRankProperty, v.PostRank);
                LoadProperty<System.String>(TopDegreeProperty, v.TopDegree);
                // DocNo and DutyName are not registered, so they are assigned straight to their
                // backing fields rather than through LoadProperty.
                this.__DocNo = v.DocNo;
                this.__DutyName = v.DutyName;
                LoadProperty<System.String>(ContractEndDateProperty, v.ContractEndDate);
            }


        }

        /// <summary>
        /// 删除数据库中对象。
        /// </summary>
        [Transactional(TransactionalTypes.TransactionScope)]
        protected override void DataPortal_DeleteSelf()
        {
            // The Transactional attribute wraps the work in a TransactionScope. The delete itself
            // is carried out by the inherited DataPortal_Delete, called with the ID property
            // descriptor.
            this.DataPortal_Delete(IDProperty);


        }
        #endregion
    }
}
