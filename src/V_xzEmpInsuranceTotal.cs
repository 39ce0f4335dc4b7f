/*
 * Maps the V_xzEmpInsuranceTotal view to a CSLA business object keyed by the string YearMonth
 * rather than a Guid. Its three values are held in CSLA field storage through static descriptors.
 * Get and DataPortal_Fetch select the single row whose YearMonth matches and load it without
 * marking the object dirty. No business rules are added, so New always yields a valid instance.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using Csla;
using Csla.Data;
using Csla.Validation;
using lite;
using BRARORIA.Common;
using BRARORIA.DBModule;
using OpenExpressApp.ORM;

namespace BRARORIA.EHR.Library
{
    /// <summary>
    /// V_xzEmpInsuranceTotal
    /// </summary>
    [Serializable]
    [BRARORIA.DBModule.TableAttribute("V_xzEmpInsuranceTotal", "YearMonth")]
    [lite.TableAttribute(Name = "V_xzEmpInsuranceTotal")]
    public class V_xzEmpInsuranceTotal : BaseEntity
    {
        #region 属性名称
        //属性名称
        private static PropertyInfo<string> YearMonthProperty = RegisterProperty<string>(typeof(V_xzEmpInsuranceTotal), new PropertyInfo<string>("YearMonth"));
        /// <summary>
        /// AccountReceivable is a decimal, which keeps monetary totals exact without floating-point
        /// rounding.
        /// </summary>
        private static PropertyInfo<decimal> AccountReceivableProperty = RegisterProperty<decimal>(typeof(V_xzEmpInsuranceTotal), new PropertyInfo<decimal>("AccountReceivable"));
        /// <summary>
        /// TotalEmp is an int count with no rule, so zero and any other integer pass validation.
        /// </summary>
        private static PropertyInfo<int> TotalEmpProperty = RegisterProperty<int>(typeof(V_xzEmpInsuranceTotal), new PropertyInfo<int>("TotalEmp"));
        #endregion

        #region 属性
                /// <summary>
        /// YearMonth属性
        /// </summary>
        [PK, DataObjectField(true, true)]
        [ColumnAttribute]
        public string YearMonth
        {
            // YearMonth is both the key and a plain string: matching in the fetch compares the
            // exact text, so the caller must use the same format as the view.
            get { return GetProperty<string>(YearMonthProperty); }
            set { SetProperty<string>(YearMonthProperty, value); }
        }
        
        /// <summary>
        /// 应收 AccountReceivable属性
        /// </summary>
        [ColumnAttribute]
        public decimal AccountReceivable
        {
            get { return GetProperty<decimal>(AccountReceivableProperty); }
            set { SetProperty<decimal>(AccountReceivableProperty, value); }
        }
        
        /// <summary>
        /// 参保人数 TotalEmp属性
        /// </summary>
        [ColumnAttribute]
        public int TotalEmp
        {
            get { return GetProperty<int>(TotalEmpProperty); }
            set { SetProperty<int>(TotalEmpProperty, value); }
        }
        #endregion
        
        /// <summary>
        /// 增加业务规则。
        /// 可以通过重载此方法来增加自定义的业务规则。
        /// </summary>
        protected override void AddBusinessRules()
        {
        }

        public V_xzEmpInsuranceTotal() { }
        public static V_xzEmpInsuranceTotal New() { return DataPortal.Create<V_xzEmpInsuranceTotal>(); }
        /// <summary>
        /// Unlike the Guid-keyed entities, the key here is a string, wrapped in a
        /// SingleLazyCriteria for the data portal.
        /// </summary>
        public static V_xzEmpInsuranceTotal Get(string YearMonth) { return DataPortal.Fetch<V_xzEmpInsuranceTotal>(new SingleLazyCriteria<V_xzEmpInsuranceTotal, string>(YearMonth)); }
        public static void Delete(string YearMonth) { DataPortal.Delete<V_xzEmpInsuranceTotal>(YearMonth); }

        #region Data Access Portal
        [RunLocal]
        protected override void DataPortal_Create()
        {
            // There are no rules, so this check leaves a new instance valid, with an empty
            // YearMonth, zero AccountReceivable and zero TotalEmp.
            ValidationRules.CheckRules();
        }

        private void DataPortal_Fetch(string YearMonth)
        {
         
            using (var ctx = ConnectionManager<System.Data.SqlClient.SqlConnection>.GetManager("ConnString"))
            {
                IDb db = OpenExpressApp.ORM.DbFactory.Instance.GetDb(ctx.Connection);

                IQuery query = db.Query();
                // The YearMonth text is compared for equality, so values that differ in format do
                // not match.
                query.Constrain("YearMonth").Equal(YearMonth);
               // Only the first matching row is read, which assumes that each YearMonth appears
               // once in the view.
               V_xzEmpInsuranceTotal obj = db.Select<V_xzEmpInsuranceTotal>(query)[0];

                // LoadProperty copies the values without dirty tracking, so the fetched object
                // reports no changes.
                LoadProperty<string>(YearMonthProperty, obj.YearMonth);

                LoadProperty<decimal>(AccountReceivableProperty, obj.AccountReceivable);

                LoadProperty<int>(TotalEmpProperty, obj.TotalEmp);

            }
        }

        [Transactional(TransactionalTypes.TransactionScope)]
        protected override void DataPortal_DeleteSelf()
        {
            // The data portal runs this delete inside a TransactionScope and commits only if no
            // exception escapes.
            DataPortal_Delete(YearMonthProperty);
        }
        #endregion

    }
}
