/*
 * Defines a CSLA business object over the V_xzEmpGJJTotal source, holding a Guid ID with
 * YearMonth, PayMoney, TotalEmp and Link1. Every accessor and the fetch path read and write the
 * field slots created by the static PropertyInfo registrations at the end of the class. New builds
 * an instance locally and checks its rules at once. Get goes through the data portal, whose fetch
 * selects the row by ID with the lite engine and copies it in with LoadProperty. Delete and
 * DeleteSelf route removal through the data portal.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using Csla;
using Csla.Data;
using lite;
using lite.Engines;
using OpenExpressApp.ORM;
using BRARORIA.DBModule;
using BRARORIA.Common;

namespace BRARORIA.EHR.Library
{
    /// <summary>
    /// The lite Table attribute names the source that _db.Select reads in DataPortal_Fetch, and the
    /// DBModule attribute names the same source with ID as its key column, so a rename must change
    /// both.
    /// </summary>
    [Serializable]
    [lite.Table(Name = "V_xzEmpGJJTotal")]
    [BRARORIA.DBModule.Table("V_xzEmpGJJTotal", "ID")]
    public class V_xzEmpGJJTotal : BaseEntity
    {
        /// <summary> 主键</summary>
        [PK]
        [DataObjectField(true, true)]
        [Column]
        public Guid ID
        {
            get { return GetProperty(IDProperty); }
            set { SetProperty(IDProperty, value); }
        }
        /// <summary> 考勤年月</summary>
        [Column]
        public string YearMonth
        {
            get { return GetProperty(YearMonthProperty); }
            // Each assignment reruns both YearMonth rules, so the value must be non-empty and at
            // most 50 characters.
            set { SetProperty(YearMonthProperty, value); }
        }
        /// <summary> 合计发放公积金</summary>
        [Column]
        public decimal PayMoney
        {
            get { return GetProperty(PayMoneyProperty); }
            set { SetProperty(PayMoneyProperty, value); }
        }
        /// <summary> 员工公积总数</summary>
        [Column]
        public int TotalEmp
        {
            get { return GetProperty(TotalEmpProperty); }
            set { SetProperty(TotalEmpProperty, value); }
        }
        /// <summary> 链接</summary>
        [Column]
        public string Link1
        {
            get { return GetProperty(Link1Property); }
            set { SetProperty(Link1Property, value); }
        }

        #region Business Rules
        /// <summary>Adds the business rules.</summary>
        protected override void AddBusinessRules()
        {
            ValidationRules.AddRule(Csla.Validation.CommonRules.StringRequired, "YearMonth");
            // A 51-character YearMonth breaks this rule and leaves IsValid false, while 50
            // characters pass.
            ValidationRules.AddRule(Csla.Validation.CommonRules.StringMaxLength, new Csla.Validation.CommonRules.MaxLengthRuleArgs("YearMonth", 50));
            ValidationRules.AddRule(Csla.Validation.CommonRules.StringRequired, "Link1");
            // Link1 is capped far lower than YearMonth: a 9-character value fails and an
            // 8-character one passes.
            ValidationRules.AddRule(Csla.Validation.CommonRules.StringMaxLength, new Csla.Validation.CommonRules.MaxLengthRuleArgs("Link1", 8));
        }
        #endregion

        #region Factory Methods
        /// <returns>新创建的对象</returns>
        public static V_xzEmpGJJTotal New()
        {
            return DataPortal.Create<V_xzEmpGJJTotal>();
        }

        /// <summary>
        /// 根据ID号获取信息
        /// </summary>
        /// <param name="ID">标识</param>
        /// <returns>信息内容</returns>
        public static V_xzEmpGJJTotal Get(Guid ID)
        {
            return DataPortal.Fetch<V_xzEmpGJJTotal>(new SingleLazyCriteria<V_xzEmpGJJTotal, Guid>(ID, false));
        }

        public static void Delete(Guid ID)
        {
            DataPortal.Delete<V_xzEmpGJJTotal>(ID);
        }

        #endregion

        #region 新建对象数据处理

        /// <summary>Called when [create].</summary>
        [RunLocal]
        protected override void DataPortal_Create()
        {
            // Because every rule runs at creation, a new object reports YearMonth and Link1 as
            // broken until both are set, rather than starting out valid.
            ValidationRules.CheckRules();
        }

        #endregion

        #region V_xzEmpGJJTotal数据加载处理

        /// <summary>Fetches the V_xzEmpGJJTotal.</summary>
        /// <param name="ID">标识</param>
        private void DataPortal_Fetch(Guid ID)
        {
            // The manager is keyed by the "ConnString" setting and disposed at the end of the
            // block, which releases this use of the connection.
            using (ConnectionManager<SqlConnection> dbManager = ConnectionManager<SqlConnection>.GetManager("ConnString"))
            {
                IDb _db = DbFactory.Instance.GetDb(dbManager.Connection);
                IQuery qh = _db.Query();
				qh.Constrain("ID").Equal(ID);
                // Only element 0 of the result is read, and ID is marked as the key. When no row
                // matches there is no element 0, so the fetch throws instead of returning an empty
                // object.
                V_xzEmpGJJTotal entity = _db.Select<V_xzEmpGJJTotal>(qh)[0];

                // LoadProperty copies values from the separately materialized entity into this
                // instance without rule checks or dirty marking, so the fetched object starts
                // clean.
                LoadProperty<Guid>(IDProperty, entity.ID);
                LoadProperty<string>(YearMonthProperty, entity.YearMonth);
                LoadProperty<decimal>(PayMoneyProperty, entity.PayMoney);
                LoadProperty<int>(TotalEmpProperty, entity.TotalEmp);
                LoadProperty<string>(Link1Property, entity.Link1);
            }
        }

        #endregion
		
		#region V_xzEmpGJJTotal数据删除处理

        [Transactional(TransactionalTypes.TransactionScope)]
        protected override void DataPortal_DeleteSelf()
        {
            DataPortal_Delete(IDProperty);
        }

        #endregion

        #region Property Registration

        /// <summary>
        /// Every GetProperty, SetProperty and LoadProperty call above uses these slots, and the
        /// rules find properties by these same name strings.
        /// </summary>
        private static PropertyInfo<Guid> IDProperty = RegisterProperty<Guid>(typeof(V_xzEmpGJJTotal), new PropertyInfo<Guid>("ID"));
        private static PropertyInfo<string> YearMonthProperty = RegisterProperty<string>(typeof(V_xzEmpGJJTotal), new PropertyInfo<string>("YearMonth"));
        private static PropertyInfo<decimal> PayMoneyProperty = RegisterProperty<decimal>(typeof(V_xzEmpGJJTotal), new PropertyInfo<decimal>("PayMoney"));
        private static PropertyInfo<int> TotalEmpProperty = RegisterProperty<int>(typeof(V_xzEmpGJJTotal), new PropertyInfo<int>("TotalEmp"));
        private static PropertyInfo<string> Link1Property = RegisterProperty<string>(typeof(V_xzEmpGJJTotal), new PropertyInfo<string>("Link1"));

        #endregion
    }
}
