/*
 * Maps one V_xzEmpInsurance record, keyed by a Guid ID, as a CSLA business object made of
 * identifying strings such as EmployeeCode and DeptName plus a long run of decimal amounts. Many
 * of the amounts come in groups that share a stem, such as EndowmentLaborage, EmpEndowment and
 * CoEndowment. New, Get and Delete all go through the CSLA data portal: New creates an object and
 * validates it at once, while Get and Delete pass an ID. DataPortal_Fetch opens the ConnString
 * connection, queries V_xzEmpInsurance by ID through the lite API and copies each of the 36
 * registered properties from the first returned row. Nine string properties carry required and
 * maximum-length rules.
 */
using System;



using BRARORIA.DBModule;

using Csla;

using Csla.Validation;

using Csla.Data;



#region 统一编码
using lite;
using System.Data.SqlClient;

#endregion

namespace BRARORIA.EHR.Library
{
    /// <summary>
    /// V_xzEmpInsurance (动态读取xzEmpInsurance表数据)
    /// </summary>
    [Serializable()]
    [BRARORIA.DBModule.TableAttribute("V_xzEmpInsurance", "ID")]
    [lite.Table(Name = "V_xzEmpInsurance")]
    public class V_xzEmpInsurance : BRARORIA.DBModule.BaseEntity
    {


        #region 业务方法

        /// <summary>
        /// Each PropertyInfo registers a backing field with CSLA under a name string that matches
        /// the public property. AddBusinessRules refers to properties by these same strings, and
        /// GetProperty, SetProperty and LoadProperty all go through these fields.
        /// </summary>
        private static PropertyInfo<Guid> IDProperty = RegisterProperty<Guid>(typeof(V_xzEmpInsurance), new PropertyInfo<Guid>("ID"));
        private static PropertyInfo<string> CNameProperty = RegisterProperty<string>(typeof(V_xzEmpInsurance), new PropertyInfo<string>("CName"));
        private static PropertyInfo<string> EmployeeCodeProperty = RegisterProperty<string>(typeof(V_xzEmpInsurance), new PropertyInfo<string>("EmployeeCode"));
        private static PropertyInfo<string> PostNameProperty = RegisterProperty<string>(typeof(V_xzEmpInsurance), new PropertyInfo<string>("PostName"));
        /// <summary>
        /// DeptID is the only Guid besides ID, and it has no validation rule, so Guid.Empty is
        /// accepted.
        /// </summary>
        private static PropertyInfo<Guid> DeptIDProperty = RegisterProperty<Guid>(typeof(V_xzEmpInsurance), new PropertyInfo<Guid>("DeptID"));
        private static PropertyInfo<string> DeptNameProperty = RegisterProperty<string>(typeof(V_xzEmpInsurance), new PropertyInfo<string>("DeptName"));
        private static PropertyInfo<string> DeptPathProperty = RegisterProperty<string>(typeof(V_xzEmpInsurance), new PropertyInfo<string>("DeptPath"));
        private static PropertyInfo<string> SocialInsuranceNOProperty = RegisterProperty<string>(typeof(V_xzEmpInsurance), new PropertyInfo<string>("SocialInsuranceNO"));
        private static PropertyInfo<string> EmployeeStatusProperty = RegisterProperty<string>(typeof(V_xzEmpInsurance), new PropertyInfo<string>("EmployeeStatus"));
        /// <summary>
        /// EffectiveDate and YearMonth are stored as strings, so no date parsing or range check
        /// happens here. Only YearMonth gets rules.
        /// </summary>
        private static PropertyInfo<string> EffectiveDateProperty = RegisterProperty<string>(typeof(V_xzEmpInsurance), new PropertyInfo<string>("EffectiveDate"));
        private static PropertyInfo<string> YearMonthProperty = RegisterProperty<string>(typeof(V_xzEmpInsurance), new PropertyInfo<string>("YearMonth"));
        /// <summary>
        /// The decimal fields from here on have no rules. DataPortal_Create does not set them, and
        /// LoadProperty overwrites them on fetch.
        /// </summary>
        private static PropertyInfo<decimal> AccountReceivableProperty = RegisterProperty<decimal>(typeof(V_xzEmpInsurance), new PropertyInfo<decimal>("AccountReceivable"));
        private static PropertyInfo<decimal> EmpAccountReceivableProperty = RegisterProperty<decimal>(typeof(V_xzEmpInsurance), new PropertyInfo<decimal>("EmpAccountReceivable"));
        private static PropertyInfo<decimal> CoAccountReceivableProperty = RegisterProperty<decimal>(typeof(V_xzEmpInsurance), new PropertyInfo<decimal>("CoAccountReceivable"));
        private static PropertyInfo<decimal> LaborageProperty = RegisterProperty<decimal>(typeof(V_xzEmpInsurance), new PropertyInfo<decimal>("Laborage"));
        /// <summary>
        /// Most amounts come in threes: a Laborage figure followed by Emp and Co values with the
        /// same stem. Housing has only the Emp and Co pair, and the AccountReceivable group uses
        /// the bare name in place of Laborage.
        /// </summary>
        private static PropertyInfo<decimal> EndowmentLaborageProperty = RegisterProperty<decimal>(typeof(V_xzEmpInsurance), new PropertyInfo<decimal>("EndowmentLaborage"));
        private static PropertyInfo<decimal> EmpEndowmentProperty = RegisterProperty<decimal>(typeof(V_xzEmpInsurance), new PropertyInfo<decimal>("EmpEndowment"));
        private static PropertyInfo<decimal> CoEndowmentProperty = RegisterProperty<decimal>(typeof(V_xzEmpInsurance), new PropertyInfo<decimal>("CoEndowment"));
        private static PropertyInfo<decimal> EmpHousingProperty = RegisterProperty<decimal>(typeof(V_xzEmpInsurance), new PropertyInfo<decimal>("EmpHousing"));
        private static PropertyInfo<decimal> CoHousingProperty = RegisterProperty<decimal>(typeof(V_xzEmpInsurance), new PropertyInfo<decimal>("CoHousing"));
        private static PropertyInfo<decimal> CompoLaborageProperty = RegisterProperty<decimal>(typeof(V_xzEmpInsurance), new PropertyInfo<decimal>("CompoLaborage"));
        private static PropertyInfo<decimal> EmpCompoProperty = RegisterProperty<decimal>(typeof(V_xzEmpInsurance), new PropertyInfo<decimal>("EmpCompo"));
        private static PropertyInfo<decimal> CoCompoProperty = RegisterProperty<decimal>(typeof(V_xzEmpInsurance), new PropertyInfo<decimal>("CoCompo"));
        private static PropertyInfo<decimal> UnemploymentLaborageProperty = RegisterProperty<decimal>(typeof(V_xzEmpInsurance), new PropertyInfo<decimal>("UnemploymentLaborage"));
        private static PropertyInfo<decimal> EmpUnemploymentProperty = RegisterProperty<decimal>(typeof(V_xzEmpInsurance), new PropertyInfo<decimal>("EmpUnemployment"));
        private static PropertyInfo<decimal> CoUnemploymentProperty = RegisterProperty<decimal>(typeof(V_xzEmpInsurance), new PropertyInfo<decimal>("CoUnemployment"));
        /// <summary>
        /// Unemployment is a string, unlike the decimal UnemploymentLaborage, EmpUnemployment and
        /// CoUnemployment around it. It is required and limited to 100 characters.
        /// </summary>
        private static PropertyInfo<string> UnemploymentProperty = RegisterProperty<string>(typeof(V_xzEmpInsurance), new PropertyInfo<string>("Unemployment"));
        private static PropertyInfo<decimal> ProcreateLaborageProperty = RegisterProperty<decimal>(typeof(V_xzEmpInsurance), new PropertyInfo<decimal>("ProcreateLaborage"));
        private static PropertyInfo<decimal> EmpProcreateProperty = RegisterProperty<decimal>(typeof(V_xzEmpInsurance), new PropertyInfo<decimal>("EmpProcreate"));
        private static PropertyInfo<decimal> CoProcreateProperty = RegisterProperty<decimal>(typeof(V_xzEmpInsurance), new PropertyInfo<decimal>("CoProcreate"));
        private static PropertyInfo<decimal> HospitalizationLaborageProperty = RegisterProperty<decimal>(typeof(V_xzEmpInsurance), new PropertyInfo<decimal>("HospitalizationLaborage"));
        private static PropertyInfo<decimal> EmpHospitalizationProperty = RegisterProperty<decimal>(typeof(V_xzEmpInsurance), new PropertyInfo<decimal>("EmpHospitalization"));
        private static PropertyInfo<decimal> CoHospitalizationProperty = RegisterProperty<decimal>(typeof(V_xzEmpInsurance), new PropertyInfo<decimal>("CoHospitalization"));
        private static PropertyInfo<decimal> AccidentalLaborageProperty = RegisterProperty<decimal>(typeof(V_xzEmpInsurance), new PropertyInfo<decimal>("AccidentalLaborage"));
        private static PropertyInfo<decimal> EmpAccidentalProperty = RegisterProperty<decimal>(typeof(V_xzEmpInsurance), new PropertyInfo<decimal>("EmpAccidental"));
        private static PropertyInfo<decimal> CoAccidentalProperty = RegisterProperty<decimal>(typeof(V_xzEmpInsurance), new PropertyInfo<decimal>("CoAccidental"));

        /// <summary>
        /// DataObjectField(true, true) flags the key as primary key and identity for data-binding
        /// tools, and PK marks it as the key for mapping.
        /// </summary>
        [ColumnAttribute()]
        [System.ComponentModel.DataObjectField(true, true)]
        [PK()]
        public Guid ID
        {
            get { return GetProperty<Guid>(IDProperty); }
            // SetProperty marks the object dirty and reruns the rules attached to this property,
            // so assigning a changed value updates IsValid at once.
            set { SetProperty<Guid>(IDProperty, value); }
        }

        [ColumnAttribute()]
        public string CName
        {
            get { return GetProperty<string>(CNameProperty); }
            // Because CName carries rules, each assignment here reruns both its required check and
            // its 20-character check.
            set { SetProperty<string>(CNameProperty, value); }
        }

        [ColumnAttribute()]
        public string EmployeeCode
        {
            get { return GetProperty<string>(EmployeeCodeProperty); }
            set { SetProperty<string>(EmployeeCodeProperty, value); }
        }

        [ColumnAttribute()]
        public string PostName
        {
            get { return GetProperty<string>(PostNameProperty); }
            set { SetProperty<string>(PostNameProperty, value); }
        }

        [ColumnAttribute()]
        public Guid DeptID
        {
            get { return GetProperty<Guid>(DeptIDProperty); }
            // DeptID can be set apart from DeptName and DeptPath, and nothing here keeps the three
            // consistent.
            set { SetProperty<Guid>(DeptIDProperty, value); }
        }

        [ColumnAttribute()]
        public string DeptName
        {
            get { return GetProperty<string>(DeptNameProperty); }
            set { SetProperty<string>(DeptNameProperty, value); }
        }

        [ColumnAttribute()]
        public string DeptPath
        {
            get { return GetProperty<string>(DeptPathProperty); }
            set { SetProperty<string>(DeptPathProperty, value); }
        }

        [ColumnAttribute()]
        public string SocialInsuranceNO
        {
            get { return GetProperty<string>(SocialInsuranceNOProperty); }
            // SocialInsuranceNO is held as text, so leading zeros survive. It must be 1 to 20
            // characters long.
            set { SetProperty<string>(SocialInsuranceNOProperty, value); }
        }

        [ColumnAttribute()]
        public string EmployeeStatus
        {
            get { return GetProperty<string>(EmployeeStatusProperty); }
            set { SetProperty<string>(EmployeeStatusProperty, value); }
        }

        [ColumnAttribute()]
        public string EffectiveDate
        {
            get { return GetProperty<string>(EffectiveDateProperty); }
            // EffectiveDate has no rule at all, so any text is accepted on assignment.
            set { SetProperty<string>(EffectiveDateProperty, value); }
        }

        [ColumnAttribute()]
        public string YearMonth
        {
            get { return GetProperty<string>(YearMonthProperty); }
            set { SetProperty<string>(YearMonthProperty, value); }
        }

        [ColumnAttribute()]
        public decimal AccountReceivable
        {
            get { return GetProperty<decimal>(AccountReceivableProperty); }
            // Setting any decimal amount triggers no rule, since AddBusinessRules registers none
            // for decimals, but it still marks the object dirty.
            set { SetProperty<decimal>(AccountReceivableProperty, value); }
        }

        [ColumnAttribute()]
        public decimal EmpAccountReceivable
        {
            get { return GetProperty<decimal>(EmpAccountReceivableProperty); }
            set { SetProperty<decimal>(EmpAccountReceivableProperty, value); }
        }

        [ColumnAttribute()]
        public decimal CoAccountReceivable
        {
            get { return GetProperty<decimal>(CoAccountReceivableProperty); }
            set { SetProperty<decimal>(CoAccountReceivableProperty, value); }
        }

        [ColumnAttribute()]
        public decimal Laborage
        {
            get { return GetProperty<decimal>(LaborageProperty); }
            set { SetProperty<decimal>(LaborageProperty, value); }
        }

        [ColumnAttribute()]
        public decimal EndowmentLaborage
        {
            get { return GetProperty<decimal>(EndowmentLaborageProperty); }
            set { SetProperty<decimal>(EndowmentLaborageProperty, value); }
        }

        [ColumnAttribute()]
        public decimal EmpEndowment
        {
            // Like every decimal here, EmpEndowment accepts any value, negative ones included,
            // because no range rule is registered.
            get { return GetProperty<decimal>(EmpEndowmentProperty); }
            set { SetProperty<decimal>(EmpEndowmentProperty, value); }
        }

        [ColumnAttribute()]
        public decimal CoEndowment
        {
            get { return GetProperty<decimal>(CoEndowmentProperty); }
            set { SetProperty<decimal>(CoEndowmentProperty, value); }
        }

        [ColumnAttribute()]
        public decimal EmpHousing
        {
            get { return GetProperty<decimal>(EmpHousingProperty); }
            set { SetProperty<decimal>(EmpHousingProperty, value); }
        }

        [ColumnAttribute()]
        public decimal CoHousing
        {
            get { return GetProperty<decimal>(CoHousingProperty); }
            set { SetProperty<decimal>(CoHousingProperty, value); }
        }

        [ColumnAttribute()]
        public decimal CompoLaborage
        {
            get { return GetProperty<decimal>(CompoLaborageProperty); }
            set { SetProperty<decimal>(CompoLaborageProperty, value); }
        }

        [ColumnAttribute()]
        public decimal EmpCompo
        {
            get { return GetProperty<decimal>(EmpCompoProperty); }
            set { SetProperty<decimal>(EmpCompoProperty, value); }
        }

        [ColumnAttribute()]
        public decimal CoCompo
        {
            get { return GetProperty<decimal>(CoCompoProperty); }
            set { SetProperty<decimal>(CoCompoProperty, value); }
        }

        [ColumnAttribute()]
        public decimal UnemploymentLaborage
        {
            get { return GetProperty<decimal>(UnemploymentLaborageProperty); }
            set { SetProperty<decimal>(UnemploymentLaborageProperty, value); }
        }

        [ColumnAttribute()]
        public decimal EmpUnemployment
        {
            get { return GetProperty<decimal>(EmpUnemploymentProperty); }
            set { SetProperty<decimal>(EmpUnemploymentProperty, value); }
        }

        [ColumnAttribute()]
        public decimal CoUnemployment
        {
            get { return GetProperty<decimal>(CoUnemploymentProperty); }
            set { SetProperty<decimal>(CoUnemploymentProperty, value); }
        }

        [ColumnAttribute()]
        public string Unemployment
        {
            // Setting Unemployment reruns its required and 100-character rules, unlike the
            // neighbouring decimal setters.
            get { return GetProperty<string>(UnemploymentProperty); }
            set { SetProperty<string>(UnemploymentProperty, value); }
        }

        [ColumnAttribute()]
        public decimal ProcreateLaborage
        {
            get { return GetProperty<decimal>(ProcreateLaborageProperty); }
            set { SetProperty<decimal>(ProcreateLaborageProperty, value); }
        }

        [ColumnAttribute()]
        public decimal EmpProcreate
        {
            get { return GetProperty<decimal>(EmpProcreateProperty); }
            set { SetProperty<decimal>(EmpProcreateProperty, value); }
        }

        [ColumnAttribute()]
        public decimal CoProcreate
        {
            get { return GetProperty<decimal>(CoProcreateProperty); }
            set { SetProperty<decimal>(CoProcreateProperty, value); }
        }

        [ColumnAttribute()]
        public decimal HospitalizationLaborage
        {
            get { return GetProperty<decimal>(HospitalizationLaborageProperty); }
            set { SetProperty<decimal>(HospitalizationLaborageProperty, value); }
        }

        [ColumnAttribute()]
        public decimal EmpHospitalization
        {
            get { return GetProperty<decimal>(EmpHospitalizationProperty); }
            set { SetProperty<decimal>(EmpHospitalizationProperty, value); }
        }

        [ColumnAttribute()]
        public decimal CoHospitalization
        {
            get { return GetProperty<decimal>(CoHospitalizationProperty); }
            set { SetProperty<decimal>(CoHospitalizationProperty, value); }
        }

        [ColumnAttribute()]
        public decimal AccidentalLaborage
        {
            get { return GetProperty<decimal>(AccidentalLaborageProperty); }
            set { SetProperty<decimal>(AccidentalLaborageProperty, value); }
        }

        [ColumnAttribute()]
        public decimal EmpAccidental
        {
            get { return GetProperty<decimal>(EmpAccidentalProperty); }
            set { SetProperty<decimal>(EmpAccidentalProperty, value); }
        }

        [ColumnAttribute()]
        public decimal CoAccidental
        {
            get { return GetProperty<decimal>(CoAccidentalProperty); }
            set { SetProperty<decimal>(CoAccidentalProperty, value); }
        }

        #endregion

        #region 验证规则

        /// <summary>
        /// Rules are added in pairs, a required check and then a maximum length. An empty value
        /// fails only the required rule, and an overlong one fails only the length rule.
        /// </summary>
        protected override void AddBusinessRules()
        {
            // Example: a CName of 21 characters passes StringRequired but breaks the 20-character
            // limit, which marks the object invalid.
            ValidationRules.AddRule(CommonRules.StringRequired, "CName");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("CName", 20));
            // EmployeeCode has the same 20-character cap as CName.
            ValidationRules.AddRule(CommonRules.StringRequired, "EmployeeCode");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("EmployeeCode", 20));
            ValidationRules.AddRule(CommonRules.StringRequired, "PostName");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("PostName", 50));
            // DeptName and PostName both allow 50 characters.
            ValidationRules.AddRule(CommonRules.StringRequired, "DeptName");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("DeptName", 50));
            ValidationRules.AddRule(CommonRules.StringRequired, "DeptPath");
            // DeptPath is limited to 50 characters, the same as DeptName, so a longer path is
            // rejected.
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("DeptPath", 50));
            ValidationRules.AddRule(CommonRules.StringRequired, "SocialInsuranceNO");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("SocialInsuranceNO", 20));
            ValidationRules.AddRule(CommonRules.StringRequired, "EmployeeStatus");
            // EmployeeStatus accepts at most 4 characters, so a five-character value breaks this
            // rule.
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("EmployeeStatus", 4));
            ValidationRules.AddRule(CommonRules.StringRequired, "YearMonth");
            // YearMonth allows up to 100 characters. Nothing here checks its format or content
            // beyond it being non-empty.
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("YearMonth", 100));
            ValidationRules.AddRule(CommonRules.StringRequired, "Unemployment");
            // Unemployment is the last rule. No rule covers EffectiveDate or any decimal or Guid
            // property.
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("Unemployment", 100));
        }
        #endregion

        #region 工厂方法
        /// <summary>
        /// Because the constructor is public, instances can be created with new as well as through
        /// the factories. Such instances skip DataPortal_Create and its rule check.
        /// </summary>
        public V_xzEmpInsurance()
        {
        }
        /// <summary>
        /// New goes through DataPortal.Create, which calls DataPortal_Create below.
        /// </summary>
        public static V_xzEmpInsurance New()
        {
            // The object returned here has already had its rules checked by DataPortal_Create.
            return DataPortal.Create<V_xzEmpInsurance>();
        }

        public static V_xzEmpInsurance Get(Guid ID)
        {
            // The ID travels wrapped in a SingleLazyCriteria together with a false flag.
            return DataPortal.Fetch<V_xzEmpInsurance>(
                new SingleLazyCriteria<V_xzEmpInsurance, Guid>(ID, false)
                );
        }

        public static void Delete(Guid ID)
        {
            // Delete passes only the raw ID and does not load an object first.
            DataPortal.Delete<V_xzEmpInsurance>(ID);
        }

        #endregion

        #region DataPortal

        /// <summary>
        /// RunLocal keeps creation on the calling side, since this method only runs rules and
        /// touches no database.
        /// </summary>
        [RunLocal()]
        protected override void DataPortal_Create()
        {
            // CheckRules runs every registered rule, so a new object reports all nine required
            // strings as broken. IsValid stays false until they are set.
            ValidationRules.CheckRules();
        }

        private void DataPortal_Fetch(Guid ID)
        {
            // ConnectionManager reuses an open connection of the same name within one data portal
            // call and closes it when the last user disposes of it.
            using (ConnectionManager<SqlConnection> DataSource = ConnectionManager<SqlConnection>.GetManager("ConnString"))
            {
                // The DB object is built over the connection held by the manager, and the query is
                // created from it.
                IDb db = OpenExpressApp.ORM.DbFactory.Instance.GetDb(DataSource.Connection);
                IQuery query = db.Query();

                //构造查询条件，可以连续增加多个查询条件。
                query.Constrain("ID").Equal(ID);
                // Only element 0 of the result is used. v is a separate instance whose values are
                // copied onto this one below.
                V_xzEmpInsurance v = db.Select<V_xzEmpInsurance>(query)[0];

                // LoadProperty writes without authorization checks, rule runs or dirty marking, so
                // the fetched object starts unchanged and its rules are not re-evaluated here.
                base.LoadProperty<Guid>(IDProperty, v.ID);
                base.LoadProperty<string>(CNameProperty, v.CName);
                base.LoadProperty<string>(EmployeeCodeProperty, v.EmployeeCode);
                base.LoadProperty<string>(PostNameProperty, v.PostName);
                base.LoadProperty<Guid>(DeptIDProperty, v.DeptID);
                base.LoadProperty<string>(DeptNameProperty, v.DeptName);
                base.LoadProperty<string>(DeptPathProperty, v.DeptPath);
                base.LoadProperty<string>(SocialInsuranceNOProperty, v.SocialInsuranceNO);
                base.LoadProperty<string>(EmployeeStatusProperty, v.EmployeeStatus);
                base.LoadProperty<string>(EffectiveDateProperty, v.EffectiveDate);
                base.LoadProperty<string>(YearMonthProperty, v.YearMonth);
                // Amounts are copied one by one in declaration order. A property added to the
                // class also needs a line here, or it keeps its default after Get.
                base.LoadProperty<decimal>(AccountReceivableProperty, v.AccountReceivable);
                base.LoadProperty<decimal>(EmpAccountReceivableProperty, v.EmpAccountReceivable);
                base.LoadProperty<decimal>(CoAccountReceivableProperty, v.CoAccountReceivable);
                base.LoadProperty<decimal>(LaborageProperty, v.Laborage);
                base.LoadProperty<decimal>(EndowmentLaborageProperty, v.EndowmentLaborage);
                base.LoadProperty<decimal>(EmpEndowmentProperty, v.EmpEndowment);
                base.LoadProperty<decimal>(CoEndowmentProperty, v.CoEndowment);
                base.LoadProperty<decimal>(EmpHousingProperty, v.EmpHousing);
                base.LoadProperty<decimal>(CoHousingProperty, v.CoHousing);
                base.LoadProperty<decimal>(CompoLaborageProperty, v.CompoLaborage);
                base.LoadProperty<decimal>(EmpCompoProperty, v.EmpCompo);
                base.LoadProperty<decimal>(CoCompoProperty, v.CoCompo);
                base.LoadProperty<decimal>(UnemploymentLaborageProperty, v.UnemploymentLaborage);
                base.LoadProperty<decimal>(EmpUnemploymentProperty, v.EmpUnemployment);
                base.LoadProperty<decimal>(CoUnemploymentProperty, v.CoUnemployment);
                base.LoadProperty<string>(UnemploymentProperty, v.Unemployment);
                base.LoadProperty<decimal>(ProcreateLaborageProperty, v.ProcreateLaborage);
                base.LoadProperty<decimal>(EmpProcreateProperty, v.EmpProcreate);
                base.LoadProperty<decimal>(CoProcreateProperty, v.CoProcreate);
                base.LoadProperty<decimal>(HospitalizationLaborageProperty, v.HospitalizationLaborage);
                base.LoadProperty<decimal>(EmpHospitalizationProperty, v.EmpHospitalization);
                base.LoadProperty<decimal>(CoHospitalizationProperty, v.CoHospitalization);
                base.LoadProperty<decimal>(AccidentalLaborageProperty, v.AccidentalLaborage);
                base.LoadProperty<decimal>(EmpAccidentalProperty, v.EmpAccidental);
                // CoAccidental is the last of the 36 copies, one for each registered field, which
                // gives a full load.
                base.LoadProperty<decimal>(CoAccidentalProperty, v.CoAccidental);

            }

        }


        /// <summary>
        /// The delete runs inside a System.Transactions TransactionScope, which commits only if no
        /// exception leaves the method.
        /// </summary>
        [Transactional(TransactionalTypes.TransactionScope)]
        protected override void DataPortal_DeleteSelf()
        {
            DataPortal_Delete(IDProperty);
        }
        #endregion
    }
}
