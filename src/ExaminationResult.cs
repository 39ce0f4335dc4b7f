/*
 * Wraps one row of the ExaminationResult table as a CSLA business object that two mapping layers
 * use: the class attributes name the table and its ID key, and each public property is marked as a
 * column. Every value lives in CSLA field storage keyed by the static PropertyInfo descriptors,
 * which the getters, setters and the fetch routine all go through. New builds an instance through
 * the data portal and checks the empty rule set. Get passes a key to the data portal for fetching,
 * and DataPortal_Fetch copies the matching row into this instance. Delete removes a row by key.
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
    /// 零售行业法律法规考核表 (ExaminationResult) 
    /// </summary>
    [Serializable]
    [BRARORIA.DBModule.TableAttribute("ExaminationResult", "ID")]
    [lite.TableAttribute(Name = "ExaminationResult")]
    public class ExaminationResult : BaseEntity
    {
        #region 属性名称
        //属性名称
        private static PropertyInfo<Guid> IDProperty = RegisterProperty<Guid>(typeof(ExaminationResult), new PropertyInfo<Guid>("ID"));
        /// <summary>
        /// Each descriptor is registered once per type when the class loads. Its name string is
        /// what CSLA reports in change notifications and rule results, so it must match the
        /// property it backs.
        /// </summary>
        private static PropertyInfo<Guid> EmployeeIDProperty = RegisterProperty<Guid>(typeof(ExaminationResult), new PropertyInfo<Guid>("EmployeeID"));
        private static PropertyInfo<DateTime> EffectDateProperty = RegisterProperty<DateTime>(typeof(ExaminationResult), new PropertyInfo<DateTime>("EffectDate"));
        private static PropertyInfo<Guid> PlanIDProperty = RegisterProperty<Guid>(typeof(ExaminationResult), new PropertyInfo<Guid>("PlanID"));
        private static PropertyInfo<Guid> SolutionIDProperty = RegisterProperty<Guid>(typeof(ExaminationResult), new PropertyInfo<Guid>("SolutionID"));
        private static PropertyInfo<Guid> ItemIDProperty = RegisterProperty<Guid>(typeof(ExaminationResult), new PropertyInfo<Guid>("ItemID"));
        private static PropertyInfo<Guid> RoleIDProperty = RegisterProperty<Guid>(typeof(ExaminationResult), new PropertyInfo<Guid>("RoleID"));
        private static PropertyInfo<Guid> ExaminationorProperty = RegisterProperty<Guid>(typeof(ExaminationResult), new PropertyInfo<Guid>("Examinationor"));
        /// <summary>
        /// The descriptor name Socre matches the property and fetch code as spelled, so renaming
        /// only one of them would break the link.
        /// </summary>
        private static PropertyInfo<decimal> SocreProperty = RegisterProperty<decimal>(typeof(ExaminationResult), new PropertyInfo<decimal>("Socre"));
        private static PropertyInfo<DateTime> AddTimeProperty = RegisterProperty<DateTime>(typeof(ExaminationResult), new PropertyInfo<DateTime>("AddTime"));
        #endregion

        #region 属性
                /// <summary>
        /// 主键ID属性
        /// </summary>
        [PK, DataObjectField(true, true)]
        [ColumnAttribute]
        public Guid ID
        {
            // The getter reads from CSLA field storage, not from a backing field, so it returns
            // whatever DataPortal_Fetch loaded through LoadProperty.
            get { return GetProperty<Guid>(IDProperty); }
            // SetProperty goes through CSLA change tracking: it marks the object dirty and reruns
            // any rules on the property, unlike LoadProperty in the fetch.
            set { SetProperty<Guid>(IDProperty, value); }
        }
        
        /// <summary>
        /// 员工编号 EmployeeID属性
        /// </summary>
        [ColumnAttribute]
        public Guid EmployeeID
        {
            get { return GetProperty<Guid>(EmployeeIDProperty); }
            set { SetProperty<Guid>(EmployeeIDProperty, value); }
        }
        
        /// <summary>
        /// EffectDate属性
        /// </summary>
        [ColumnAttribute]
        public DateTime EffectDate
        {
            get { return GetProperty<DateTime>(EffectDateProperty); }
            set { SetProperty<DateTime>(EffectDateProperty, value); }
        }
        
        /// <summary>
        /// PlanID属性
        /// </summary>
        [ColumnAttribute]
        public Guid PlanID
        {
            get { return GetProperty<Guid>(PlanIDProperty); }
            set { SetProperty<Guid>(PlanIDProperty, value); }
        }
        
        /// <summary>
        /// SolutionID属性
        /// </summary>
        [ColumnAttribute]
        public Guid SolutionID
        {
            get { return GetProperty<Guid>(SolutionIDProperty); }
            set { SetProperty<Guid>(SolutionIDProperty, value); }
        }
        
        /// <summary>
        /// 记录ID ItemID属性
        /// </summary>
        [ColumnAttribute]
        public Guid ItemID
        {
            get { return GetProperty<Guid>(ItemIDProperty); }
            set { SetProperty<Guid>(ItemIDProperty, value); }
        }
        
        /// <summary>
        /// RoleID属性
        /// </summary>
        [ColumnAttribute]
        public Guid RoleID
        {
            get { return GetProperty<Guid>(RoleIDProperty); }
            set { SetProperty<Guid>(RoleIDProperty, value); }
        }
        
        /// <summary>
        /// Examinationor属性
        /// </summary>
        [ColumnAttribute]
        public Guid Examinationor
        {
            get { return GetProperty<Guid>(ExaminationorProperty); }
            set { SetProperty<Guid>(ExaminationorProperty, value); }
        }
        
        /// <summary>
        /// Socre属性
        /// </summary>
        [ColumnAttribute]
        public decimal Socre
        {
            get { return GetProperty<decimal>(SocreProperty); }
            set { SetProperty<decimal>(SocreProperty, value); }
        }
        
        /// <summary>
        /// AddTime属性
        /// </summary>
        [ColumnAttribute]
        public DateTime AddTime
        {
            get { return GetProperty<DateTime>(AddTimeProperty); }
            set { SetProperty<DateTime>(AddTimeProperty, value); }
        }
        #endregion
        
        /// <summary>
        /// 增加业务规则。
        /// 可以通过重载此方法来增加自定义的业务规则。
        /// </summary>
        protected override void AddBusinessRules()
        {
        }

        public ExaminationResult() { }
        /// <summary>
        /// The data portal calls DataPortal_Create, which is marked RunLocal, so it runs in the
        /// caller's process.
        /// </summary>
        public static ExaminationResult New() { return DataPortal.Create<ExaminationResult>(); }
        /// <summary>
        /// The ID is wrapped in a SingleLazyCriteria before it is passed to the data portal for
        /// fetching.
        /// </summary>
        public static ExaminationResult Get(Guid ID) { return DataPortal.Fetch<ExaminationResult>(new SingleLazyCriteria<ExaminationResult, Guid>(ID)); }
        /// <summary>
        /// Only the bare key is passed to the data portal; the object is not loaded first.
        /// </summary>
        public static void Delete(Guid ID) { DataPortal.Delete<ExaminationResult>(ID); }

        #region Data Access Portal
        [RunLocal]
        protected override void DataPortal_Create()
        {
            // AddBusinessRules adds no rules, so this check cannot break anything, and a new
            // instance starts valid with every property at its type's default value.
            ValidationRules.CheckRules();
        }

        private void DataPortal_Fetch(Guid ID)
        {
         
            // ConnectionManager shares one open connection per name across nested calls and closes
            // it when the outermost using block is disposed.
            using (var ctx = ConnectionManager<System.Data.SqlClient.SqlConnection>.GetManager("ConnString"))
            {
                // The ORM database object is built over the connection that CSLA manages here, so
                // the query runs on that same connection.
                IDb db = OpenExpressApp.ORM.DbFactory.Instance.GetDb(ctx.Connection);

                IQuery query = db.Query();
                // The column name is passed as text and must match the column behind the ID
                // property.
                query.Constrain("ID").Equal(ID);
               // Only the first returned row is read, so the ID is expected to match exactly one
               // row. The ORM builds a separate ExaminationResult, and its values are copied into
               // this instance below.
               ExaminationResult obj = db.Select<ExaminationResult>(query)[0];

                // LoadProperty writes a value without marking the object dirty or running rules,
                // so a freshly fetched object reads as unchanged.
                LoadProperty<Guid>(IDProperty, obj.ID);

                LoadProperty<Guid>(EmployeeIDProperty, obj.EmployeeID);

                LoadProperty<DateTime>(EffectDateProperty, obj.EffectDate);

                LoadProperty<Guid>(PlanIDProperty, obj.PlanID);

                LoadProperty<Guid>(SolutionIDProperty, obj.SolutionID);

                LoadProperty<Guid>(ItemIDProperty, obj.ItemID);

                LoadProperty<Guid>(RoleIDProperty, obj.RoleID);

                LoadProperty<Guid>(ExaminationorProperty, obj.Examinationor);

                LoadProperty<decimal>(SocreProperty, obj.Socre);

                LoadProperty<DateTime>(AddTimeProperty, obj.AddTime);

            }
        }

        /// <summary>
        /// The data portal wraps this delete in a TransactionScope, which commits only if the
        /// method returns without an exception.
        /// </summary>
        [Transactional(TransactionalTypes.TransactionScope)]
        protected override void DataPortal_DeleteSelf()
        {
            DataPortal_Delete(IDProperty);
        }
        #endregion

    }
}
