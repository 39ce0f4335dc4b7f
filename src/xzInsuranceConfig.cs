/*
 * Defines a CSLA business object for an xzInsuranceConfig row, keyed by a Guid ID: a type string,
 * a pair of dates, two decimal rates, a fixed decimal amount and a registered-type string. Only
 * InsuranceType and RegisteredType are validated, and each is required and limited to 100
 * characters. New builds an instance locally and runs the rules, and DataPortal_Fetch loads one
 * row by ID through lite. Get and Delete forward an ID to the data portal.
 */
using System;
using System.Linq;
using Csla;
using System.ComponentModel;
using Csla.Data;
using Csla.Validation;
using OpenExpressApp.Util;
using OpenExpressApp.ORM;
using lite;
using BRARORIA.Common;
using System.Data.SqlClient;
using System.Data;
using BRARORIA.DBModule;

namespace BRARORIA.EHR.Library
{
    /// <summary>
    /// The DBModule and lite table attributes both name xzInsuranceConfig with ID as its key, and
    /// Serializable allows the data portal to ship the object.
    /// </summary>
    [BRARORIA.DBModule.Table("xzInsuranceConfig", "ID")]

    [Serializable]
    [lite.Table(Name = "xzInsuranceConfig")]
    public class xzInsuranceConfig:BaseEntity
    {
        #region 属性和字段
		/// <summary>
		/// Static registration gives each property one shared PropertyInfo. The string name passed
		/// here is what rules and property-change notifications use.
		/// </summary>
		private static PropertyInfo<Guid> IDProperty = RegisterProperty<Guid>(typeof(xzInsuranceConfig), new PropertyInfo<Guid>("ID"));
		[lite.Column]
        [lite.PK]
        [DataObjectField(true, true)]
        public Guid ID
		{
			get{return GetProperty(IDProperty);}
            set{SetProperty(IDProperty, value);
				}
		}


		private static PropertyInfo<string> InsuranceTypeProperty = RegisterProperty<string>(typeof(xzInsuranceConfig), new PropertyInfo<string>("InsuranceType"));
		[lite.Column]
		public string InsuranceType
		{
			get{return GetProperty(InsuranceTypeProperty);}
            set {SetProperty(InsuranceTypeProperty, value);
				}
		}


		private static PropertyInfo<DateTime> EffectDateProperty = RegisterProperty<DateTime>(typeof(xzInsuranceConfig), new PropertyInfo<DateTime>("EffectDate"));
		[lite.Column]
		public DateTime EffectDate
		{
			get{return GetProperty(EffectDateProperty);}
            set {SetProperty(EffectDateProperty, value);
				}
		}


		private static PropertyInfo<DateTime> AbateDateProperty = RegisterProperty<DateTime>(typeof(xzInsuranceConfig), new PropertyInfo<DateTime>("AbateDate"));
		[lite.Column]
		public DateTime AbateDate
		{
			get{return GetProperty(AbateDateProperty);}
            set {SetProperty(AbateDateProperty, value);
				}
		}


		/// <summary>
		/// The decimal rates and the fixed amount have no range rule, so zero and negative values
		/// are accepted as set.
		/// </summary>
		private static PropertyInfo<decimal> WageRateProperty = RegisterProperty<decimal>(typeof(xzInsuranceConfig), new PropertyInfo<decimal>("WageRate"));
		[lite.Column]
		public decimal WageRate
		{
			get{return GetProperty(WageRateProperty);}
            set{SetProperty(WageRateProperty, value);
				}
		}


		private static PropertyInfo<decimal> CoWageRateProperty = RegisterProperty<decimal>(typeof(xzInsuranceConfig), new PropertyInfo<decimal>("CoWageRate"));
		[lite.Column]
		public decimal CoWageRate
		{
			get{return GetProperty(CoWageRateProperty);}
            set{SetProperty(CoWageRateProperty, value);
				}
		}


		private static PropertyInfo<decimal> FixedInsuranceProperty = RegisterProperty<decimal>(typeof(xzInsuranceConfig), new PropertyInfo<decimal>("FixedInsurance"));
		[lite.Column]
		public decimal FixedInsurance
		{
			get{return GetProperty(FixedInsuranceProperty);}
            set {SetProperty(FixedInsuranceProperty, value);
				}
		}


		private static PropertyInfo<string> RegisteredTypeProperty = RegisterProperty<string>(typeof(xzInsuranceConfig), new PropertyInfo<string>("RegisteredType"));
		[lite.Column]
		public string RegisteredType
		{
			get{return GetProperty(RegisteredTypeProperty);}
            set {SetProperty(RegisteredTypeProperty, value);
				}
		}


		#endregion
		#region 验证规则
		protected override void AddBusinessRules()
		{


            // Both strings share the same limits: required, and at most 100 characters. A
            // 100-character InsuranceType passes, and a 101-character one fails.
            ValidationRules.AddRule(CommonRules.StringRequired, "InsuranceType");
			ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("InsuranceType", 100));


            ValidationRules.AddRule(CommonRules.StringRequired, "RegisteredType");
			ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("RegisteredType", 100));


		}


		#endregion



        #region 构造函数
        public xzInsuranceConfig()
        {
        }



        #endregion

        #region 工厂方法

        public static xzInsuranceConfig New()
        {
           return DataPortal.Create<xzInsuranceConfig>();
        }
        public static xzInsuranceConfig Get(Guid ID)
        {
            return DataPortal.Fetch<xzInsuranceConfig>(new SingleLazyCriteria<xzInsuranceConfig, Guid>(ID));
        }
        public static void Delete(Guid ID)
        {
            DataPortal.Delete<xzInsuranceConfig>(ID);
        }
        #endregion

        #region 数据访问
        [RunLocal]
        protected override void DataPortal_Create()
        {
            // Evaluates all rules now, so a new instance is invalid until InsuranceType and
            // RegisteredType are both set.
            ValidationRules.CheckRules();

        }
        private void DataPortal_Fetch(Guid ID)
        {
            // ConnectionManager reuses an open ConnString connection if one exists in this
            // context. It closes the connection at the end of the using block when no other holder
            // remains.
            using (ConnectionManager<SqlConnection> cm = ConnectionManager<SqlConnection>.GetManager("ConnString"))
            {
                IDb db = DbFactory.Instance.GetDb(cm.Connection);
                IQuery w = db.Query();
                w.Constrain("ID").Equal(ID);
                // Key lookup that reads the first element without checking the count, so the ID
                // must exist.
                xzInsuranceConfig result = db.Select<xzInsuranceConfig>(w)[0];

                // Copies eight columns with LoadProperty, which avoids marking the object dirty or
                // running rules during the load.
                LoadProperty(IDProperty, result.ID);
                LoadProperty(InsuranceTypeProperty, result.InsuranceType);
                LoadProperty(EffectDateProperty, result.EffectDate);
                LoadProperty(AbateDateProperty, result.AbateDate);
                LoadProperty(WageRateProperty, result.WageRate);
                LoadProperty(CoWageRateProperty, result.CoWageRate);
                LoadProperty(FixedInsuranceProperty, result.FixedInsurance);
                LoadProperty(RegisteredTypeProperty, result.RegisteredType);
            }
        }

        /// <summary>
        /// TransactionScope wraps the delete so any database work it does is committed or rolled
        /// back together.
        /// </summary>
        [Transactional(TransactionalTypes.TransactionScope)]
        protected override void DataPortal_DeleteSelf()
        {
            DataPortal_Delete(IDProperty);
        }
        #endregion
    }
}
