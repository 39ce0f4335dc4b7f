/*
 * Defines a business object for one row of V_xzInsuranceConfig, mapped through two table
 * attributes from different mapping libraries, with seven managed properties from ID to
 * RegisteredType. The static New, Get and Delete methods go through DataPortal, which calls the
 * matching DataPortal_ method on this class. Fetch opens the "ConnString" connection, queries rows
 * by ID and copies the first row into this instance. Validation requires RegisteredType to be
 * non-empty and at most 100 characters.
 */
using System;
using Csla;
using BRARORIA.DBModule;
using System.ComponentModel;
using Csla.Data;
using System.Data.SqlClient;
using Csla.Validation;
using lite;
using System.Data;
using OpenExpressApp.ORM;

namespace BRARORIA.EHR.Library
{
    ////////////////////////此为保险单一表//////////////////////////

    #region xzInsuranceConfig业务对象

    [BRARORIA.DBModule.Table("V_xzInsuranceConfig", "ID")]
    [Serializable]

    [lite.Table(Name = "V_xzInsuranceConfig")]
    public class V_xzInsuranceConfig : BaseEntity
    {
        /// <summary>
        /// Each static PropertyInfo is registered once per type and is the key GetProperty and
        /// SetProperty use. SetProperty marks the object dirty and re-runs rules for that property;
        /// LoadProperty, used in fetch, does neither.
        /// </summary>
        private static PropertyInfo<Guid> IDProperty = RegisterProperty<Guid>(typeof(V_xzInsuranceConfig), new PropertyInfo<Guid>("ID"));
        /// <summary>
        /// Marks ID as the primary key and identity column for data-binding tools (isPrimaryKey,
        /// isIdentity).
        /// </summary>
        [System.ComponentModel.DataObjectField(true, true)]
        [Column]
        [PK]
        public Guid ID
        {
            get { return GetProperty<Guid>(IDProperty); }
            set { SetProperty<Guid>(IDProperty, value); }
        }

        /// <summary>
        /// Stored as the System.TypeCode enum, so the column holds that enum's underlying value.
        /// </summary>
        private static PropertyInfo<System.TypeCode> TypeCodeProperty = RegisterProperty<System.TypeCode>(typeof(V_xzInsuranceConfig), new PropertyInfo<System.TypeCode>("TypeCode"));
        [Column]
        public System.TypeCode TypeCode
        {
            get { return GetProperty<System.TypeCode>(TypeCodeProperty); }
            set { SetProperty<System.TypeCode>(TypeCodeProperty, value); }
        }

        private static PropertyInfo<DateTime> EffectDateProperty = RegisterProperty<DateTime>(typeof(V_xzInsuranceConfig), new PropertyInfo<DateTime>("EffectDate"));
        [Column]
        public DateTime EffectDate
        {
            get { return GetProperty<DateTime>(EffectDateProperty); }
            set { SetProperty<DateTime>(EffectDateProperty, value); }
        }

        private static PropertyInfo<DateTime> AbateDateProperty = RegisterProperty<DateTime>(typeof(V_xzInsuranceConfig), new PropertyInfo<DateTime>("AbateDate"));
        [Column]
        public DateTime AbateDate
        {
            get { return GetProperty<DateTime>(AbateDateProperty); }
            set { SetProperty<DateTime>(AbateDateProperty, value); }
        }

        private static PropertyInfo<decimal> WageRateProperty = RegisterProperty<decimal>(typeof(V_xzInsuranceConfig), new PropertyInfo<decimal>("WageRate"));
        [Column]
        public decimal WageRate
        {
            get { return GetProperty<decimal>(WageRateProperty); }
            set { SetProperty<decimal>(WageRateProperty, value); }
        }

        private static PropertyInfo<decimal> FixedInsuranceProperty = RegisterProperty<decimal>(typeof(V_xzInsuranceConfig), new PropertyInfo<decimal>("FixedInsurance"));
        [Column]
        public decimal FixedInsurance
        {
            get { return GetProperty<decimal>(FixedInsuranceProperty); }
            set { SetProperty<decimal>(FixedInsuranceProperty, value); }
        }
        /// <summary>
        /// 户口类型
        /// </summary>
        private static PropertyInfo<String> RegisteredTypeProperty = RegisterProperty<String>(typeof(V_xzInsuranceConfig), new PropertyInfo<String>("RegisteredType"));

        [Column]
        public String RegisteredType
        {
            get { return GetProperty<String>(RegisteredTypeProperty); }
            set { SetProperty<String>(RegisteredTypeProperty, value); }
        }

        protected override void AddBusinessRules()
        {

            // With both rules registered, RegisteredType fails if null or empty, and also fails at
            // 101 characters or more.
            ValidationRules.AddRule(Csla.Validation.CommonRules.StringRequired, "RegisteredType");
            ValidationRules.AddRule(Csla.Validation.CommonRules.StringMaxLength, new Csla.Validation.CommonRules.MaxLengthRuleArgs("RegisteredType", 100));
        }

        #region 工厂方法

        /// <summary>
        /// 用于输出新的子对象实体
        /// </summary>
        public static V_xzInsuranceConfig New()
        {
            // Goes to DataPortal_Create, which is marked RunLocal and so runs in the calling
            // process.
            return DataPortal.Create<V_xzInsuranceConfig>();
        }
        /// <summary>
        /// 用于已知主键的情况下输出对象实体
        /// </summary>
        /// <param name="ID">主键</param>
        public static V_xzInsuranceConfig Get(Guid ID)
        {
            // Wraps the ID in a SingleLazyCriteria before handing it to the data portal.
            return DataPortal.Fetch<V_xzInsuranceConfig>(new SingleLazyCriteria<V_xzInsuranceConfig, Guid>(ID, false));
        }
        /// <summary>
        /// 用于对象实体的删除
        /// </summary>
        /// <param name="ID">主键</param>
        public static void Delete(Guid ID)
        {
            // Passes the bare Guid as the delete criteria, with no object loaded first.
            DataPortal.Delete<V_xzInsuranceConfig>(ID);
        }
        #endregion

        #region DataPortal方法
        /// <summary>
        /// 默认的构造方法（用户请不要删除此方法），用于实现Create()方法
        /// </summary>
        [RunLocal]
        protected override void DataPortal_Create()
        {
            // Checks rules right away, so a new object whose RegisteredType is still unset reports
            // itself invalid before any edit.
            this.ValidationRules.CheckRules();

        }
        /// <summary>
        /// 用于获取对象实体
        /// </summary>
        /// <param name="ID">对象实体的主键</param>
        private void DataPortal_Fetch(Guid ID)
        {

            // ConnectionManager shares one open connection per name within the call and closes it
            // when the outermost using ends.
            using (ConnectionManager<SqlConnection> cm = ConnectionManager<SqlConnection>.GetManager("ConnString"))
            {
                IDb db = DbFactory.Instance.GetDb(cm.Connection);
                IQuery sql = db.Query();
                sql.Constrain("ID").Equal(ID);
                // Indexing [0] takes the first match; if no row has this ID, the empty result
                // throws an exception instead of returning null.
                V_xzInsuranceConfig t = db.Select<V_xzInsuranceConfig>(sql)[0];

                // Copies fields from the queried instance into this one with LoadProperty, so the
                // fetched object is not marked dirty and its rules are not run.
                this.LoadProperty<Guid>(IDProperty, t.ID);
                this.LoadProperty<System.TypeCode>(TypeCodeProperty, t.TypeCode);
                this.LoadProperty<DateTime>(EffectDateProperty, t.EffectDate);
                this.LoadProperty<DateTime>(AbateDateProperty, t.AbateDate);
                this.LoadProperty<decimal>(WageRateProperty, t.WageRate);
                this.LoadProperty<decimal>(FixedInsuranceProperty, t.FixedInsurance);

                this.LoadProperty<String>(RegisteredTypeProperty, t.RegisteredType);
            }

        }


        /// <summary>
        /// 用于对象实体的删除
        /// </summary>

        [Transactional(TransactionalTypes.TransactionScope)]
        protected override void DataPortal_DeleteSelf()
        {
            // Runs inside a TransactionScope, as set by the Transactional attribute, and hands off
            // to DataPortal_Delete.
            DataPortal_Delete(IDProperty);
        }

        #endregion
    }

    #endregion
}
