/*
 * Defines a CSLA business object over the xzEmpInsurance table, holding a Guid ID, an EmployeeID,
 * a YearMonth, a string Unemployment column and many decimal amounts. Most decimal groups pair an
 * Emp- and a Co- prefixed amount, and most pairs sit beside a Laborage figure. Every property
 * reads and writes through a static PropertyInfo registration. New creates an instance locally and
 * checks its rules at once. Get fetches through the data portal, where the lite engine selects the
 * row by ID and LoadProperty copies each column in. Delete and DeleteSelf send removal through the
 * data portal.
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
    /// The lite Table attribute names the table that _db.Select reads in DataPortal_Fetch, and the
    /// DBModule attribute names the same table with ID as its key column, so the two must stay in
    /// step if the table is renamed.
    /// </summary>
    [Serializable]
    [lite.Table(Name = "xzEmpInsurance")]
    [BRARORIA.DBModule.Table("xzEmpInsurance", "ID")]
    public class xzEmpInsurance : BaseEntity
    {
        /// <summary> 主键</summary>
        [PK]
        [DataObjectField(true, true)]
        [Column]
        public Guid ID
        {
            get { return GetProperty(IDProperty); }
            // SetProperty goes through the CSLA field manager, so an assignment marks the object
            // dirty and raises change notification. ID is also the only value the fetch query
            // filters on.
            set { SetProperty(IDProperty, value); }
        }
        /// <summary> 员工ID</summary>
        [Column]
        public Guid EmployeeID
        {
            get { return GetProperty(EmployeeIDProperty); }
            // No business rule covers EmployeeID, so the object stays valid whatever Guid it
            // holds. This class only stores and reloads it.
            set { SetProperty(EmployeeIDProperty, value); }
        }
        /// <summary> 考勤年月</summary>
        [Column]
        public string YearMonth
        {
            get { return GetProperty(YearMonthProperty); }
            // Each assignment reruns the two YearMonth rules: the value is required and may be at
            // most 100 characters. A 60-character value passes here, though it would break the
            // 50-character limit that V_xzEmpGJJTotal puts on its own YearMonth.
            set { SetProperty(YearMonthProperty, value); }
        }
        /// <summary> 员工养老保险 工资合计</summary>
        [Column]
        public decimal AccountReceivable
        {
            get { return GetProperty(AccountReceivableProperty); }
            // No code in this class derives AccountReceivable from the Emp and Co amounts beside
            // it, or any total from its parts, so every decimal is set and stored on its own.
            set { SetProperty(AccountReceivableProperty, value); }
        }
        [Column]
        public decimal EmpAccountReceivable
        {
            get { return GetProperty(EmpAccountReceivableProperty); }
            // Decimal properties have no rules, so zero or negative amounts are accepted. Setting
            // one never changes IsValid; it only marks the object dirty.
            set { SetProperty(EmpAccountReceivableProperty, value); }
        }
        [Column]
        public decimal CoAccountReceivable
        {
            get { return GetProperty(CoAccountReceivableProperty); }
            set { SetProperty(CoAccountReceivableProperty, value); }
        }
        /// <summary> 员工基本养老保险　工资合计</summary>
        [Column]
        public decimal Laborage
        {
            get { return GetProperty(LaborageProperty); }
            // Laborage has no Emp or Co amounts paired with it, unlike the named groups that
            // follow.
            set { SetProperty(LaborageProperty, value); }
        }
        [Column]
        public decimal EndowmentLaborage
        {
            get { return GetProperty(EndowmentLaborageProperty); }
            // EndowmentLaborage, EmpEndowment and CoEndowment form one group. The same pattern of
            // a Laborage figure followed by Emp and Co amounts repeats for Compo, Unemployment,
            // Procreate, Hospitalization and Accidental.
            set { SetProperty(EndowmentLaborageProperty, value); }
        }
        [Column]
        public decimal EmpEndowment
        {
            get { return GetProperty(EmpEndowmentProperty); }
            set { SetProperty(EmpEndowmentProperty, value); }
        }
        [Column]
        public decimal CoEndowment
        {
            get { return GetProperty(CoEndowmentProperty); }
            set { SetProperty(CoEndowmentProperty, value); }
        }
        [Column]
        public decimal EmpHousing
        {
            get { return GetProperty(EmpHousingProperty); }
            // The housing amounts come as an Emp/Co pair with no Laborage figure of their own.
            set { SetProperty(EmpHousingProperty, value); }
        }
        [Column]
        public decimal CoHousing
        {
            get { return GetProperty(CoHousingProperty); }
            set { SetProperty(CoHousingProperty, value); }
        }
        /// <summary> 员工补充养老保险　工资合计</summary>
        [Column]
        public decimal CompoLaborage
        {
            get { return GetProperty(CompoLaborageProperty); }
            set { SetProperty(CompoLaborageProperty, value); }
        }
        [Column]
        public decimal EmpCompo
        {
            get { return GetProperty(EmpCompoProperty); }
            set { SetProperty(EmpCompoProperty, value); }
        }
        [Column]
        public decimal CoCompo
        {
            get { return GetProperty(CoCompoProperty); }
            set { SetProperty(CoCompoProperty, value); }
        }
        /// <summary> 员工失业保险　工资小计</summary>
        [Column]
        public decimal UnemploymentLaborage
        {
            get { return GetProperty(UnemploymentLaborageProperty); }
            set { SetProperty(UnemploymentLaborageProperty, value); }
        }
        [Column]
        public decimal EmpUnemployment
        {
            get { return GetProperty(EmpUnemploymentProperty); }
            set { SetProperty(EmpUnemploymentProperty, value); }
        }
        [Column]
        public decimal CoUnemployment
        {
            get { return GetProperty(CoUnemploymentProperty); }
            set { SetProperty(CoUnemploymentProperty, value); }
        }
        [Column]
        public string Unemployment
        {
            get { return GetProperty(UnemploymentProperty); }
            // This string sits among the unemployment decimals, but it is the only property
            // besides YearMonth that has rules. Clearing it, or making it longer than 100
            // characters, makes the object invalid.
            set { SetProperty(UnemploymentProperty, value); }
        }
        /// <summary> 生育保险　工资合计</summary>
        [Column]
        public decimal ProcreateLaborage
        {
            get { return GetProperty(ProcreateLaborageProperty); }
            set { SetProperty(ProcreateLaborageProperty, value); }
        }
        [Column]
        public decimal EmpProcreate
        {
            get { return GetProperty(EmpProcreateProperty); }
            set { SetProperty(EmpProcreateProperty, value); }
        }
        [Column]
        public decimal CoProcreate
        {
            get { return GetProperty(CoProcreateProperty); }
            set { SetProperty(CoProcreateProperty, value); }
        }
        /// <summary> 医疗保险　工资小计</summary>
        [Column]
        public decimal HospitalizationLaborage
        {
            get { return GetProperty(HospitalizationLaborageProperty); }
            set { SetProperty(HospitalizationLaborageProperty, value); }
        }
        [Column]
        public decimal EmpHospitalization
        {
            get { return GetProperty(EmpHospitalizationProperty); }
            set { SetProperty(EmpHospitalizationProperty, value); }
        }
        [Column]
        public decimal CoHospitalization
        {
            get { return GetProperty(CoHospitalizationProperty); }
            set { SetProperty(CoHospitalizationProperty, value); }
        }
        /// <summary> 工伤保险　工资合计</summary>
        [Column]
        public decimal AccidentalLaborage
        {
            get { return GetProperty(AccidentalLaborageProperty); }
            set { SetProperty(AccidentalLaborageProperty, value); }
        }
        [Column]
        public decimal EmpAccidental
        {
            get { return GetProperty(EmpAccidentalProperty); }
            set { SetProperty(EmpAccidentalProperty, value); }
        }
        [Column]
        public decimal CoAccidental
        {
            get { return GetProperty(CoAccidentalProperty); }
            set { SetProperty(CoAccidentalProperty, value); }
        }

        #region Business Rules
        /// <summary>Adds the business rules.</summary>
        protected override void AddBusinessRules()
        {
            // Only the two string columns get rules, so every Guid and decimal property goes
            // unchecked.
            ValidationRules.AddRule(Csla.Validation.CommonRules.StringRequired, "YearMonth");
            ValidationRules.AddRule(Csla.Validation.CommonRules.StringMaxLength, new Csla.Validation.CommonRules.MaxLengthRuleArgs("YearMonth", 100));
            ValidationRules.AddRule(Csla.Validation.CommonRules.StringRequired, "Unemployment");
            // A 101-character Unemployment value breaks this rule, while 100 characters pass.
            ValidationRules.AddRule(Csla.Validation.CommonRules.StringMaxLength, new Csla.Validation.CommonRules.MaxLengthRuleArgs("Unemployment", 100));
        }
        #endregion

        #region Factory Methods
        /// <returns>新创建的对象</returns>
        public static xzEmpInsurance New()
        {
            // DataPortal.Create ends in DataPortal_Create below, which RunLocal keeps on the
            // calling side instead of sending it to a remote data portal.
            return DataPortal.Create<xzEmpInsurance>();
        }

        /// <summary>
        /// 根据ID号获取信息
        /// </summary>
        /// <param name="ID">标识</param>
        /// <returns>信息内容</returns>
        public static xzEmpInsurance Get(Guid ID)
        {
            // Get returns a new instance built by the data portal rather than reusing any existing
            // object.
            return DataPortal.Fetch<xzEmpInsurance>(new SingleLazyCriteria<xzEmpInsurance, Guid>(ID, false));
        }

        public static void Delete(Guid ID)
        {
            // Deletion by ID goes through the data portal without first loading the object.
            DataPortal.Delete<xzEmpInsurance>(ID);
        }

        #endregion

        #region 新建对象数据处理

        /// <summary>Called when [create].</summary>
        [RunLocal]
        protected override void DataPortal_Create()
        {
            // Because every rule runs at creation, a new object reports YearMonth and Unemployment
            // as broken until both are set, so IsValid is false from the start.
            ValidationRules.CheckRules();
        }

        #endregion

        #region xzEmpInsurance数据加载处理

        /// <summary>Fetches the xzEmpInsurance.</summary>
        /// <param name="ID">标识</param>
        private void DataPortal_Fetch(Guid ID)
        {
            // GetManager reuses a connection already held for the "ConnString" setting in this
            // context. Disposing it at the end of the block releases this use.
            using (ConnectionManager<SqlConnection> dbManager = ConnectionManager<SqlConnection>.GetManager("ConnString"))
            {
                // The lite IDb is built over that same connection, so the query runs on it rather
                // than opening another.
                IDb _db = DbFactory.Instance.GetDb(dbManager.Connection);
                IQuery qh = _db.Query();
				qh.Constrain("ID").Equal(ID);
                // Only element 0 of the result is read, and ID is marked as the key. When no row
                // matches there is no element 0, so the fetch throws instead of returning an empty
                // object.
                xzEmpInsurance entity = _db.Select<xzEmpInsurance>(qh)[0];

                // LoadProperty writes into this instance's fields without rule checks or dirty
                // marking, so the fetched object starts clean. The ORM's own entity serves only as
                // a source of values for the copy.
                LoadProperty<Guid>(IDProperty, entity.ID);
                LoadProperty<Guid>(EmployeeIDProperty, entity.EmployeeID);
                LoadProperty<string>(YearMonthProperty, entity.YearMonth);
                LoadProperty<decimal>(AccountReceivableProperty, entity.AccountReceivable);
                LoadProperty<decimal>(EmpAccountReceivableProperty, entity.EmpAccountReceivable);
                LoadProperty<decimal>(CoAccountReceivableProperty, entity.CoAccountReceivable);
                LoadProperty<decimal>(LaborageProperty, entity.Laborage);
                LoadProperty<decimal>(EndowmentLaborageProperty, entity.EndowmentLaborage);
                LoadProperty<decimal>(EmpEndowmentProperty, entity.EmpEndowment);
                LoadProperty<decimal>(CoEndowmentProperty, entity.CoEndowment);
                LoadProperty<decimal>(EmpHousingProperty, entity.EmpHousing);
                LoadProperty<decimal>(CoHousingProperty, entity.CoHousing);
                LoadProperty<decimal>(CompoLaborageProperty, entity.CompoLaborage);
                LoadProperty<decimal>(EmpCompoProperty, entity.EmpCompo);
                LoadProperty<decimal>(CoCompoProperty, entity.CoCompo);
                LoadProperty<decimal>(UnemploymentLaborageProperty, entity.UnemploymentLaborage);
                LoadProperty<decimal>(EmpUnemploymentProperty, entity.EmpUnemployment);
                LoadProperty<decimal>(CoUnemploymentProperty, entity.CoUnemployment);
                // Unemployment is the one string copied inside the decimal block, so its type
                // argument differs from the lines around it.
                LoadProperty<string>(UnemploymentProperty, entity.Unemployment);
                LoadProperty<decimal>(ProcreateLaborageProperty, entity.ProcreateLaborage);
                LoadProperty<decimal>(EmpProcreateProperty, entity.EmpProcreate);
                LoadProperty<decimal>(CoProcreateProperty, entity.CoProcreate);
                LoadProperty<decimal>(HospitalizationLaborageProperty, entity.HospitalizationLaborage);
                LoadProperty<decimal>(EmpHospitalizationProperty, entity.EmpHospitalization);
                LoadProperty<decimal>(CoHospitalizationProperty, entity.CoHospitalization);
                LoadProperty<decimal>(AccidentalLaborageProperty, entity.AccidentalLaborage);
                LoadProperty<decimal>(EmpAccidentalProperty, entity.EmpAccidental);
                // Every registered property is copied in this list. A new column needs both a
                // registration and a line here, or fetched objects keep the property's default.
                LoadProperty<decimal>(CoAccidentalProperty, entity.CoAccidental);
            }
        }

        #endregion
		
		#region xzEmpInsurance数据删除处理

        /// <summary>
        /// The Transactional attribute has the data portal run this delete inside a
        /// TransactionScope, so it commits or rolls back as one unit.
        /// </summary>
        [Transactional(TransactionalTypes.TransactionScope)]
        protected override void DataPortal_DeleteSelf()
        {
            // DeleteSelf is the path an object marked for deletion takes when it is saved, as
            // opposed to the static Delete by ID above.
            DataPortal_Delete(IDProperty);
        }

        #endregion

        #region Property Registration

        /// <summary>
        /// These static registrations create the field slots that GetProperty, SetProperty and
        /// LoadProperty use. The rules in AddBusinessRules find properties by these same name
        /// strings, so a rename must change both places.
        /// </summary>
        private static PropertyInfo<Guid> IDProperty = RegisterProperty<Guid>(typeof(xzEmpInsurance), new PropertyInfo<Guid>("ID"));
        private static PropertyInfo<Guid> EmployeeIDProperty = RegisterProperty<Guid>(typeof(xzEmpInsurance), new PropertyInfo<Guid>("EmployeeID"));
        private static PropertyInfo<string> YearMonthProperty = RegisterProperty<string>(typeof(xzEmpInsurance), new PropertyInfo<string>("YearMonth"));
        private static PropertyInfo<decimal> AccountReceivableProperty = RegisterProperty<decimal>(typeof(xzEmpInsurance), new PropertyInfo<decimal>("AccountReceivable"));
        private static PropertyInfo<decimal> EmpAccountReceivableProperty = RegisterProperty<decimal>(typeof(xzEmpInsurance), new PropertyInfo<decimal>("EmpAccountReceivable"));
        private static PropertyInfo<decimal> CoAccountReceivableProperty = RegisterProperty<decimal>(typeof(xzEmpInsurance), new PropertyInfo<decimal>("CoAccountReceivable"));
        private static PropertyInfo<decimal> LaborageProperty = RegisterProperty<decimal>(typeof(xzEmpInsurance), new PropertyInfo<decimal>("Laborage"));
        private static PropertyInfo<decimal> EndowmentLaborageProperty = RegisterProperty<decimal>(typeof(xzEmpInsurance), new PropertyInfo<decimal>("EndowmentLaborage"));
        private static PropertyInfo<decimal> EmpEndowmentProperty = RegisterProperty<decimal>(typeof(xzEmpInsurance), new PropertyInfo<decimal>("EmpEndowment"));
        private static PropertyInfo<decimal> CoEndowmentProperty = RegisterProperty<decimal>(typeof(xzEmpInsurance), new PropertyInfo<decimal>("CoEndowment"));
        private static PropertyInfo<decimal> EmpHousingProperty = RegisterProperty<decimal>(typeof(xzEmpInsurance), new PropertyInfo<decimal>("EmpHousing"));
        private static PropertyInfo<decimal> CoHousingProperty = RegisterProperty<decimal>(typeof(xzEmpInsurance), new PropertyInfo<decimal>("CoHousing"));
        private static PropertyInfo<decimal> CompoLaborageProperty = RegisterProperty<decimal>(typeof(xzEmpInsurance), new PropertyInfo<decimal>("CompoLaborage"));
        private static PropertyInfo<decimal> EmpCompoProperty = RegisterProperty<decimal>(typeof(xzEmpInsurance), new PropertyInfo<decimal>("EmpCompo"));
        private static PropertyInfo<decimal> CoCompoProperty = RegisterProperty<decimal>(typeof(xzEmpInsurance), new PropertyInfo<decimal>("CoCompo"));
        private static PropertyInfo<decimal> UnemploymentLaborageProperty = RegisterProperty<decimal>(typeof(xzEmpInsurance), new PropertyInfo<decimal>("UnemploymentLaborage"));
        private static PropertyInfo<decimal> EmpUnemploymentProperty = RegisterProperty<decimal>(typeof(xzEmpInsurance), new PropertyInfo<decimal>("EmpUnemployment"));
        private static PropertyInfo<decimal> CoUnemploymentProperty = RegisterProperty<decimal>(typeof(xzEmpInsurance), new PropertyInfo<decimal>("CoUnemployment"));
        /// <summary>
        /// Unemployment is registered as a string, unlike the decimal unemployment amounts beside
        /// it.
        /// </summary>
        private static PropertyInfo<string> UnemploymentProperty = RegisterProperty<string>(typeof(xzEmpInsurance), new PropertyInfo<string>("Unemployment"));
        private static PropertyInfo<decimal> ProcreateLaborageProperty = RegisterProperty<decimal>(typeof(xzEmpInsurance), new PropertyInfo<decimal>("ProcreateLaborage"));
        private static PropertyInfo<decimal> EmpProcreateProperty = RegisterProperty<decimal>(typeof(xzEmpInsurance), new PropertyInfo<decimal>("EmpProcreate"));
        private static PropertyInfo<decimal> CoProcreateProperty = RegisterProperty<decimal>(typeof(xzEmpInsurance), new PropertyInfo<decimal>("CoProcreate"));
        private static PropertyInfo<decimal> HospitalizationLaborageProperty = RegisterProperty<decimal>(typeof(xzEmpInsurance), new PropertyInfo<decimal>("HospitalizationLaborage"));
        private static PropertyInfo<decimal> EmpHospitalizationProperty = RegisterProperty<decimal>(typeof(xzEmpInsurance), new PropertyInfo<decimal>("EmpHospitalization"));
        private static PropertyInfo<decimal> CoHospitalizationProperty = RegisterProperty<decimal>(typeof(xzEmpInsurance), new PropertyInfo<decimal>("CoHospitalization"));
        private static PropertyInfo<decimal> AccidentalLaborageProperty = RegisterProperty<decimal>(typeof(xzEmpInsurance), new PropertyInfo<decimal>("AccidentalLaborage"));
        private static PropertyInfo<decimal> EmpAccidentalProperty = RegisterProperty<decimal>(typeof(xzEmpInsurance), new PropertyInfo<decimal>("EmpAccidental"));
        private static PropertyInfo<decimal> CoAccidentalProperty = RegisterProperty<decimal>(typeof(xzEmpInsurance), new PropertyInfo<decimal>("CoAccidental"));

        #endregion
    }
}
