/*
 * Exposes one V_xzEmpInsuranceConfig row as a CSLA business object: employee name, code and post,
 * plus an insurance type, effective and abate dates, a wage rate, a fixed amount and a registered
 * type. AddBusinessRules makes each of its five string properties required with a length cap. The
 * two dates and the two decimals get no rules. New checks all rules at once, so a new object is
 * invalid until those five strings are set. Get loads the row through lite by ID into the
 * registered slots, and the delete paths go through the data portal.
 */
using System;
using BRARORIA.DBModule;
using Csla;
using Csla.Data;
using Csla.Validation;
using Csla.Serialization;
using System.Data.SqlClient;
using OpenExpressApp.ORM;
using lite;


namespace BRARORIA.EHR.Library
{
    /// <summary>
    /// The type is mapped to V_xzEmpInsuranceConfig with ID as the key for both the
    /// BRARORIA.DBModule layer and lite; Serializable lets the data portal move instances between
    /// tiers.
    /// </summary>
    [global::System.Serializable]
    [BRARORIA.DBModule.TableAttribute("V_xzEmpInsuranceConfig", "ID")]
    [lite.TableAttribute(Name = "V_xzEmpInsuranceConfig")]
    public class V_xzEmpInsuranceConfig : BaseEntity
    {
        /// <summary>
        /// The ten registered PropertyInfo fields back the public properties, and each name string
        /// must equal its property name so that the rule names used in AddBusinessRules resolve.
        /// </summary>
        private static PropertyInfo<Guid> IDProperty = RegisterProperty<Guid>(typeof(V_xzEmpInsuranceConfig), new PropertyInfo<Guid>("ID"));
        private static PropertyInfo<string> CNameProperty = RegisterProperty<string>(typeof(V_xzEmpInsuranceConfig), new PropertyInfo<string>("CName"));
        private static PropertyInfo<string> EmployeeCodeProperty = RegisterProperty<string>(typeof(V_xzEmpInsuranceConfig), new PropertyInfo<string>("EmployeeCode"));
        private static PropertyInfo<string> PostNameProperty = RegisterProperty<string>(typeof(V_xzEmpInsuranceConfig), new PropertyInfo<string>("PostName"));
        private static PropertyInfo<string> InsuranceTypeProperty = RegisterProperty<string>(typeof(V_xzEmpInsuranceConfig), new PropertyInfo<string>("InsuranceType"));
        private static PropertyInfo<DateTime> EffectDateProperty = RegisterProperty<DateTime>(typeof(V_xzEmpInsuranceConfig), new PropertyInfo<DateTime>("EffectDate"));
        /// <summary>
        /// No rule ties AbateDate to EffectDate, so an abate date earlier than the effect date
        /// still validates.
        /// </summary>
        private static PropertyInfo<DateTime> AbateDateProperty = RegisterProperty<DateTime>(typeof(V_xzEmpInsuranceConfig), new PropertyInfo<DateTime>("AbateDate"));
        /// <summary>
        /// WageRate and FixedInsurance are decimals with no range or sign rule, so zero and
        /// negative amounts pass validation.
        /// </summary>
        private static PropertyInfo<decimal> WageRateProperty = RegisterProperty<decimal>(typeof(V_xzEmpInsuranceConfig), new PropertyInfo<decimal>("WageRate"));
        private static PropertyInfo<decimal> FixedInsuranceProperty = RegisterProperty<decimal>(typeof(V_xzEmpInsuranceConfig), new PropertyInfo<decimal>("FixedInsurance"));
        private static PropertyInfo<string> RegisteredTypeProperty = RegisterProperty<string>(typeof(V_xzEmpInsuranceConfig), new PropertyInfo<string>("RegisteredType"));

        /// <summary>
        /// DataObjectField(true, true) marks ID as primary key and identity for data-bound
        /// controls, and lite.PK marks it as the ORM key that the fetch filters on.
        /// </summary>
        [System.ComponentModel.DataObjectField(true, true)]
        [lite.Column]
        [lite.PK]
        public Guid ID
        {
            get { return GetProperty(IDProperty); }
            // SetProperty marks the object dirty and reruns the rules for the property, so each
            // edit changes IsValid right away.
            set { SetProperty(IDProperty, value); }
        }

        [lite.Column]
        public string CName
        {
            get { return GetProperty(CNameProperty); }
            set { SetProperty(CNameProperty, value); }
        }

        [lite.Column]
        public string EmployeeCode
        {
            get { return GetProperty(EmployeeCodeProperty); }
            set { SetProperty(EmployeeCodeProperty, value); }
        }

        [lite.Column]
        public string PostName
        {
            get { return GetProperty(PostNameProperty); }
            set { SetProperty(PostNameProperty, value); }
        }

        [lite.Column]
        public string InsuranceType
        {
            get { return GetProperty(InsuranceTypeProperty); }
            set { SetProperty(InsuranceTypeProperty, value); }
        }

        [lite.Column]
        public DateTime EffectDate
        {
            get { return GetProperty(EffectDateProperty); }
            set { SetProperty(EffectDateProperty, value); }
        }

        [lite.Column]
        public DateTime AbateDate
        {
            get { return GetProperty(AbateDateProperty); }
            set { SetProperty(AbateDateProperty, value); }
        }

        [lite.Column]
        public decimal WageRate
        {
            get { return GetProperty(WageRateProperty); }
            set { SetProperty(WageRateProperty, value); }
        }

        [lite.Column]
        public decimal FixedInsurance
        {
            get { return GetProperty(FixedInsuranceProperty); }
            set { SetProperty(FixedInsuranceProperty, value); }
        }

        [lite.Column]
        public string RegisteredType
        {
            get { return GetProperty(RegisteredTypeProperty); }
            set { SetProperty(RegisteredTypeProperty, value); }
        }
        #region Business Methods

        /// <summary>
        /// 添加新业务规则。
        /// </summary>
        protected override void AddBusinessRules()
        {
            // CName and EmployeeCode are each capped at 20 characters: a 20-character value
            // passes, and a 21-character value breaks the rule.
            ValidationRules.AddRule(CommonRules.StringRequired, "CName");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("CName", 20));
            ValidationRules.AddRule(CommonRules.StringRequired, "EmployeeCode");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("EmployeeCode", 20));
            ValidationRules.AddRule(CommonRules.StringRequired, "PostName");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("PostName", 50));
            ValidationRules.AddRule(CommonRules.StringRequired, "InsuranceType");
            // InsuranceType and RegisteredType allow up to 100 characters each, and PostName
            // allows 50, so a 51-character PostName fails while a 51-character InsuranceType
            // passes.
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("InsuranceType", 100));
            ValidationRules.AddRule(CommonRules.StringRequired, "RegisteredType");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("RegisteredType", 100));
        }

        #endregion


        #region Factory Methods


        /// <summary>
        /// 工厂方法。构建一个新的V_xzEmpInsuranceConfig对象。
        /// </summary>
        /// <returns>新构建的V_xzEmpInsuranceConfig对象。</returns>
        public static V_xzEmpInsuranceConfig New()
        {
            // The data portal calls DataPortal_Create, which checks every rule, so the five unset
            // required strings leave the new object invalid.
            return DataPortal.Create<V_xzEmpInsuranceConfig>();
        }

        /// <summary>
        /// 工厂方法。依据ID获取已存在的V_xzEmpInsuranceConfig对象。
        /// </summary>
        /// <param name="ID">要获取的V_xzEmpInsuranceConfig的ID。</param>
        /// <returns>已存在的V_xzEmpInsuranceConfig对象。</returns>
        public static V_xzEmpInsuranceConfig Get(Guid ID)
        {
            // The ID reaches the data portal wrapped in a SingleLazyCriteria built with false as
            // its second argument.
            return DataPortal.Fetch<V_xzEmpInsuranceConfig>(new SingleLazyCriteria<V_xzEmpInsuranceConfig,  Guid>(ID, false));
        }

        /// <summary>
        /// 删除已存在的V_xzEmpInsuranceConfig对象。
        /// </summary>
        /// <param name="ID">要删除的V_xzEmpInsuranceConfig的ID。</param>
        public static void Delete(Guid ID)
        {
            DataPortal.Delete<V_xzEmpInsuranceConfig>(ID);
        }

        #endregion


        #region DataAccess

        #region Data Access Portal


        /// <summary>
        /// 当对象被创建的时候调用。为新对象提供一个机会，来装载默认的数据。
        /// 提供这个方法，用于确保对象在创建后总是没有脏数据。
        /// </summary>
        [RunLocal]
        protected override void DataPortal_Create()
        {
            // Checking all rules at creation makes the required-string rules show as broken before
            // any property is edited.
            ValidationRules.CheckRules();

        }

        /// <summary>
        /// 从数据库中装载对象。
        /// </summary>
        /// <param name="ID">对象的ID</param>
        private void DataPortal_Fetch(Guid ID)
        {
            // The connection is taken from the context-shared manager for "ConnString" and is
            // released when the using block disposes it.
            using (var _ConnectionManager = ConnectionManager<SqlConnection>.GetManager("ConnString"))
            {
                IDb db = DbFactory.Instance.GetDb(_ConnectionManager.Connection);

                IQuery query = db.Query();
                query.Constrain("ID").Equal(ID);

                // Only the first row that lite returns for the ID is used; when nothing matches,
                // there is no element at index 0 to read.
                V_xzEmpInsuranceConfig e = db.Select<V_xzEmpInsuranceConfig>(query)[0];

                // All ten columns are loaded with LoadProperty, which neither marks the object
                // dirty nor runs rules, so a fetched object starts unchanged.
                LoadProperty<Guid>(IDProperty, e.ID);LoadProperty<string>(CNameProperty, e.CName);LoadProperty<string>(EmployeeCodeProperty, e.EmployeeCode);LoadProperty<string>(PostNameProperty, e.PostName);LoadProperty<string>(InsuranceTypeProperty, e.InsuranceType);LoadProperty<DateTime>(EffectDateProperty, e.EffectDate);LoadProperty<DateTime>(AbateDateProperty, e.AbateDate);LoadProperty<decimal>(WageRateProperty, e.WageRate);LoadProperty<decimal>(FixedInsuranceProperty, e.FixedInsurance);LoadProperty<string>(RegisteredTypeProperty, e.RegisteredType);
            }
        }


        #region Transactional

        /// <summary>
        /// 从数据库中删除对象的具体操作。
        /// </summary>
        [Transactional(TransactionalTypes.TransactionScope)]
        protected override void DataPortal_DeleteSelf()
        {
            // Because of the Transactional attribute, the delete runs inside a System.Transactions
            // TransactionScope and commits or rolls back as a unit.
            DataPortal_Delete(IDProperty);
        }
        #endregion
        #endregion

        #endregion

    }
}
