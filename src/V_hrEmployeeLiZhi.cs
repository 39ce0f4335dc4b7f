/*
 * Presents one row of the V_hrEmployeeLiZhi source as a CSLA business object keyed by a Guid ID,
 * holding employee, department and post fields. Properties store their values through static
 * PropertyInfo registrations declared at the end of the class. New, Get and Delete are static
 * entry points into the CSLA DataPortal, which invokes DataPortal_Create, DataPortal_Fetch and the
 * delete handlers. Fetch pulls the first row whose ID matches through the lite query API and
 * copies it field by field into this instance, and AddBusinessRules limits which string values
 * count as valid.
 */
using System;
using Csla;
using Csla.Core;
using Csla.Data;
using System.Data;
using System.Data.SqlClient;
using BRARORIA.DBModule;
using System.ComponentModel.DataAnnotations;
using System.Reflection;
using System.ComponentModel;
using OpenExpressApp.ORM;
using lite;

namespace BRARORIA.EHR.Library
{
    /// <summary>
    /// Both table attributes name V_hrEmployeeLiZhi; the DBModule attribute also names ID as the
    /// key column, agreeing with the PKAttribute on the ID property.
    /// </summary>
    [Serializable()]
    [lite.TableAttribute(Name = "V_hrEmployeeLiZhi")]
    [BRARORIA.DBModule.TableAttribute("V_hrEmployeeLiZhi", "ID")]
    public class V_hrEmployeeLiZhi : BaseEntity
    {

        #region 业务方法

        /// <summary>
        /// ID is the key for Get, Delete and DataPortal_Fetch; DataObjectField(true, true) marks it
        /// as primary key and identity for data-binding components.
        /// </summary>
        [ColumnAttribute]
        [PKAttribute]
        [DataObjectField(true, true)]
        public System.Guid ID
        {
            get { return GetProperty<System.Guid>(IDProperty); }
            set { SetProperty<System.Guid>(IDProperty, value); }
        }
        [ColumnAttribute]
        public string CName
        {
            get { return GetProperty<string>(CNameProperty); }
            set { SetProperty<string>(CNameProperty, value); }
        }
        [ColumnAttribute]
        public string Gender
        {
            get { return GetProperty<string>(GenderProperty); }
            set { SetProperty<string>(GenderProperty, value); }
        }
        /// <summary>
        /// Age is a plain int with no rule attached, so zero or negative values are not rejected by
        /// this class.
        /// </summary>
        [ColumnAttribute]
        public int Age
        {
            get { return GetProperty<int>(AgeProperty); }
            set { SetProperty<int>(AgeProperty, value); }
        }
        [ColumnAttribute]
        public System.DateTime JoinDate
        {
            get { return GetProperty<System.DateTime>(JoinDateProperty); }
            set { SetProperty<System.DateTime>(JoinDateProperty, value); }
        }
        /// <summary>
        /// EmployeeStatus is stored as a byte, so only values 0 to 255 fit; no rule limits which of
        /// those are allowed.
        /// </summary>
        [ColumnAttribute]
        public byte EmployeeStatus
        {
            get { return GetProperty<byte>(EmployeeStatusProperty); }
            set { SetProperty<byte>(EmployeeStatusProperty, value); }
        }
        [ColumnAttribute]
        public string EmployeeType
        {
            get { return GetProperty<string>(EmployeeTypeProperty); }
            set { SetProperty<string>(EmployeeTypeProperty, value); }
        }
        [ColumnAttribute]
        public string DeptName
        {
            get { return GetProperty<string>(DeptNameProperty); }
            set { SetProperty<string>(DeptNameProperty, value); }
        }
        [ColumnAttribute]
        public string PostName
        {
            get { return GetProperty<string>(PostNameProperty); }
            set { SetProperty<string>(PostNameProperty, value); }
        }
        [ColumnAttribute]
        public string EmployeeCode
        {
            get { return GetProperty<string>(EmployeeCodeProperty); }
            set { SetProperty<string>(EmployeeCodeProperty, value); }
        }
        [ColumnAttribute]
        public string IDCardNO
        {
            get { return GetProperty<string>(IDCardNOProperty); }
            set { SetProperty<string>(IDCardNOProperty, value); }
        }
        [ColumnAttribute]
        public System.Guid DeptID
        {
            get { return GetProperty<System.Guid>(DeptIDProperty); }
            set { SetProperty<System.Guid>(DeptIDProperty, value); }
        }
        [ColumnAttribute]
        public System.Guid PostID
        {
            get { return GetProperty<System.Guid>(PostIDProperty); }
            set { SetProperty<System.Guid>(PostIDProperty, value); }
        }
        [ColumnAttribute]
        public string DeptPath
        {
            get { return GetProperty<string>(DeptPathProperty); }
            set { SetProperty<string>(DeptPathProperty, value); }
        }
        [ColumnAttribute]
        public string EName
        {
            get { return GetProperty<string>(ENameProperty); }
            set { SetProperty<string>(ENameProperty, value); }
        }
        /// <summary>
        /// Rules are keyed by property name strings that must equal the PropertyInfo names. Every
        /// string property gets both a required rule and a length limit; the Guid, int, byte and
        /// DateTime properties get none.
        /// </summary>
        protected override void AddBusinessRules()
        {
            //添加校验规则

            ValidationRules.AddRule(Csla.Validation.CommonRules.StringRequired, "CName");
            // CName must be non-empty and at most 20 characters; a 21-character name breaks the
            // length rule.
            ValidationRules.AddRule(Csla.Validation.CommonRules.StringMaxLength, new Csla.Validation.CommonRules.MaxLengthRuleArgs("CName", 20));
            ValidationRules.AddRule(Csla.Validation.CommonRules.StringRequired, "Gender");
            // Gender allows at most 2 characters, the smallest limit in this class.
            ValidationRules.AddRule(Csla.Validation.CommonRules.StringMaxLength, new Csla.Validation.CommonRules.MaxLengthRuleArgs("Gender", 2));
            ValidationRules.AddRule(Csla.Validation.CommonRules.StringRequired, "EmployeeType");
            // EmployeeType has the widest limit here at 100 characters; DeptName, PostName,
            // DeptPath and EName stop at 50.
            ValidationRules.AddRule(Csla.Validation.CommonRules.StringMaxLength, new Csla.Validation.CommonRules.MaxLengthRuleArgs("EmployeeType", 100));
            ValidationRules.AddRule(Csla.Validation.CommonRules.StringRequired, "DeptName");
            ValidationRules.AddRule(Csla.Validation.CommonRules.StringMaxLength, new Csla.Validation.CommonRules.MaxLengthRuleArgs("DeptName", 50));
            ValidationRules.AddRule(Csla.Validation.CommonRules.StringRequired, "PostName");
            ValidationRules.AddRule(Csla.Validation.CommonRules.StringMaxLength, new Csla.Validation.CommonRules.MaxLengthRuleArgs("PostName", 50));
            ValidationRules.AddRule(Csla.Validation.CommonRules.StringRequired, "EmployeeCode");
            ValidationRules.AddRule(Csla.Validation.CommonRules.StringMaxLength, new Csla.Validation.CommonRules.MaxLengthRuleArgs("EmployeeCode", 20));
            ValidationRules.AddRule(Csla.Validation.CommonRules.StringRequired, "IDCardNO");
            ValidationRules.AddRule(Csla.Validation.CommonRules.StringMaxLength, new Csla.Validation.CommonRules.MaxLengthRuleArgs("IDCardNO", 18));
            ValidationRules.AddRule(Csla.Validation.CommonRules.StringRequired, "DeptPath");
            ValidationRules.AddRule(Csla.Validation.CommonRules.StringMaxLength, new Csla.Validation.CommonRules.MaxLengthRuleArgs("DeptPath", 50));
            ValidationRules.AddRule(Csla.Validation.CommonRules.StringRequired, "EName");
            ValidationRules.AddRule(Csla.Validation.CommonRules.StringMaxLength, new Csla.Validation.CommonRules.MaxLengthRuleArgs("EName", 50));
        }
        /// <summary>
        /// 缺省构造函数
        /// </summary>
        public V_hrEmployeeLiZhi()
        { }

        #endregion

        #region 工厂方法

        #region Factory Methods

        /// <summary>
        /// 工厂方法，创建一个新的对象
        /// </summary>
        /// <returns></returns>
        public static V_hrEmployeeLiZhi New()
        {
            // DataPortal.Create leads to DataPortal_Create, which is RunLocal and so executes in
            // the calling process.
            return DataPortal.Create<V_hrEmployeeLiZhi>();
        }
        /// <summary>
        /// 进行数据门户的查询
        /// </summary>
        /// <param name="ID">主键</param>
        public static V_hrEmployeeLiZhi Get(System.Guid ID)
        {
            // The Guid key is wrapped in a SingleLazyCriteria with false as the second argument;
            // DataPortal.Fetch chooses the DataPortal_Fetch overload by the criteria's type.
            return DataPortal.Fetch<V_hrEmployeeLiZhi>(new SingleLazyCriteria<V_hrEmployeeLiZhi, System.Guid>(ID, false));
        }

        /// <summary>
        /// 删除数据
        /// </summary>
        public static void Delete(System.Guid ID)
        {
            // Sends the bare Guid to DataPortal.Delete, which passes it on to the matching delete
            // handler without loading the object first.
            DataPortal.Delete<V_hrEmployeeLiZhi>(ID);
        }
        #endregion

        #endregion

        #region 数据门户Create  Fetch
        /// <summary>
        /// 数据门户Creat方法
        /// </summary>
        [RunLocal]
        protected override void DataPortal_Create()
        {
            // Checking all rules at creation means a new object at once reports its empty required
            // string fields as broken.
            ValidationRules.CheckRules();
        }
        /// <summary>
        /// Copies the first row whose ID equals the argument into this instance. An empty result
        /// makes the [0] access throw; if several rows matched, only the first would be kept.
        /// </summary>
        private void DataPortal_Fetch(System.Guid ID)
        {
            // The connection comes from the "ConnString" configuration entry and is released when
            // the using block exits, normally or by exception.
            using (var ctx = ConnectionManager<SqlConnection>.GetManager("ConnString"))
            {
                var db = DbFactory.Instance.GetDb(ctx.Connection);
                var q = db.Query();
                q.Constrain("ID").Equal(ID);
                // The selected row is a separate object; only its values are kept, moved into this
                // instance below.
                V_hrEmployeeLiZhi p = db.Select<V_hrEmployeeLiZhi>(q)[0];

                // LoadProperty writes each value without triggering rules or change tracking, so
                // the result starts unmodified; all fifteen registered properties are copied.
                LoadProperty<System.Guid>(IDProperty, p.ID);
                LoadProperty<string>(CNameProperty, p.CName);
                LoadProperty<string>(GenderProperty, p.Gender);
                LoadProperty<int>(AgeProperty, p.Age);
                LoadProperty<System.DateTime>(JoinDateProperty, p.JoinDate);
                LoadProperty<byte>(EmployeeStatusProperty, p.EmployeeStatus);
                LoadProperty<string>(EmployeeTypeProperty, p.EmployeeType);
                LoadProperty<string>(DeptNameProperty, p.DeptName);
                LoadProperty<string>(PostNameProperty, p.PostName);
                LoadProperty<string>(EmployeeCodeProperty, p.EmployeeCode);
                LoadProperty<string>(IDCardNOProperty, p.IDCardNO);
                LoadProperty<System.Guid>(DeptIDProperty, p.DeptID);
                LoadProperty<System.Guid>(PostIDProperty, p.PostID);
                LoadProperty<string>(DeptPathProperty, p.DeptPath);
                LoadProperty<string>(ENameProperty, p.EName);

            }
        }
        #endregion

        #region 数据门户Delete 删除
        /// <summary>
        /// 数据门户删除方法
        /// </summary>
        [TransactionalAttribute(TransactionalTypes.TransactionScope)]
        protected override void DataPortal_DeleteSelf()
        {
            // The TransactionScope attribute makes the delete handler's database work a single
            // unit that either commits or rolls back.
            DataPortal_Delete(IDProperty);
        }
        #endregion

        #region 属性  Property

        /// <summary>
        /// Each static registration ties a name to this type when the type initializes, before any
        /// instance uses the properties above; the name must stay equal to the property name and
        /// the rule strings.
        /// </summary>
        private static PropertyInfo<System.Guid> IDProperty = RegisterProperty<System.Guid>(typeof(V_hrEmployeeLiZhi), new PropertyInfo<System.Guid>("ID"));
        private static PropertyInfo<string> CNameProperty = RegisterProperty<string>(typeof(V_hrEmployeeLiZhi), new PropertyInfo<string>("CName"));
        private static PropertyInfo<string> GenderProperty = RegisterProperty<string>(typeof(V_hrEmployeeLiZhi), new PropertyInfo<string>("Gender"));
        private static PropertyInfo<int> AgeProperty = RegisterProperty<int>(typeof(V_hrEmployeeLiZhi), new PropertyInfo<int>("Age"));
        private static PropertyInfo<System.DateTime> JoinDateProperty = RegisterProperty<System.DateTime>(typeof(V_hrEmployeeLiZhi), new PropertyInfo<System.DateTime>("JoinDate"));
        private static PropertyInfo<byte> EmployeeStatusProperty = RegisterProperty<byte>(typeof(V_hrEmployeeLiZhi), new PropertyInfo<byte>("EmployeeStatus"));
        private static PropertyInfo<string> EmployeeTypeProperty = RegisterProperty<string>(typeof(V_hrEmployeeLiZhi), new PropertyInfo<string>("EmployeeType"));
        private static PropertyInfo<string> DeptNameProperty = RegisterProperty<string>(typeof(V_hrEmployeeLiZhi), new PropertyInfo<string>("DeptName"));
        private static PropertyInfo<string> PostNameProperty = RegisterProperty<string>(typeof(V_hrEmployeeLiZhi), new PropertyInfo<string>("PostName"));
        private static PropertyInfo<string> EmployeeCodeProperty = RegisterProperty<string>(typeof(V_hrEmployeeLiZhi), new PropertyInfo<string>("EmployeeCode"));
        private static PropertyInfo<string> IDCardNOProperty = RegisterProperty<string>(typeof(V_hrEmployeeLiZhi), new PropertyInfo<string>("IDCardNO"));
        private static PropertyInfo<System.Guid> DeptIDProperty = RegisterProperty<System.Guid>(typeof(V_hrEmployeeLiZhi), new PropertyInfo<System.Guid>("DeptID"));
        private static PropertyInfo<System.Guid> PostIDProperty = RegisterProperty<System.Guid>(typeof(V_hrEmployeeLiZhi), new PropertyInfo<System.Guid>("PostID"));
        private static PropertyInfo<string> DeptPathProperty = RegisterProperty<string>(typeof(V_hrEmployeeLiZhi), new PropertyInfo<string>("DeptPath"));
        private static PropertyInfo<string> ENameProperty = RegisterProperty<string>(typeof(V_hrEmployeeLiZhi), new PropertyInfo<string>("EName"));
        #endregion


    }
}
