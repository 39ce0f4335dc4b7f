/*
 * Stores one link between an employee and a part-time department as a row of
 * EmployeePastTimeDepts, keyed by ID. It uses the same CSLA pattern as the other entities: managed
 * properties behind static descriptors, data-portal factory methods, a by-key fetch through lite,
 * and a transactional self-delete, with no business rules declared.
 */
using System;
using Csla;
using Csla.Data;
using Csla.DataPortalClient;
using BRARORIA.Common;
using BRARORIA.DBModule;
using OpenExpressApp.ORM;
using lite;

namespace BRARORIA.EHR.Library
{
    /// <summary>
    /// 操作人员兼职部门
    /// </summary>
    [Serializable]
    [lite.Table(Name = "EmployeePastTimeDepts")]
    [BRARORIA.DBModule.Table("EmployeePastTimeDepts", "ID")]
    public class EmployeePastTimeDepts : BaseEntity
    {
        #region Business Methods

		/// <summary>
		/// 主键
		/// </summary>
		[System.ComponentModel.DataObjectField(true, true)]
        [lite.Column]
        [lite.PK]
		public Guid ID
		{
			get { return GetProperty(IDProperty); }
			set { SetProperty(IDProperty, value); }
		}
		/// <summary>
		/// 人员ID
		/// </summary>
        [lite.Column]
		public Guid EmpID
		{
			get { return GetProperty(EmpIDProperty); }
			set { SetProperty(EmpIDProperty, value); }
		}
		/// <summary>
		/// 兼职部门
		/// </summary>
        [lite.Column]
		public Guid DeptID
		{
			get { return GetProperty(DeptIDProperty); }
			set { SetProperty(DeptIDProperty, value); }
		}



        #endregion


        #region Common Methods

        /// <summary>
        /// 添加业务规则
        /// </summary>
        protected override void AddBusinessRules() { }
  
        #endregion
   
        #region Factory Methods

        /// <summary>
        /// Unlike DatEmployee, the constructor assigns no key, so ID stays Guid.Empty until a
        /// caller sets it.
        /// </summary>
        public EmployeePastTimeDepts() { }

        /// <summary>
        /// 新建一个实例对象
        /// </summary>
        /// <returns></returns>
        public static EmployeePastTimeDepts New()
        {
            return DataPortal.Create<EmployeePastTimeDepts>();
        }

        /// <summary>
        /// 返回实体对象
        /// </summary>
        /// <param name="ID">主键</param>
        /// <returns>实体对象</returns>
        public static EmployeePastTimeDepts Get(Guid ID)
        {
            return DataPortal.Fetch<EmployeePastTimeDepts>(new SingleLazyCriteria<EmployeePastTimeDepts, Guid>(ID, false));
        }

        /// <summary>
        /// 按指定的主键删除实体对象
        /// </summary>
        /// <param name="ID">主键</param>
        public static void Delete(Guid ID)
        {
            DataPortal.Delete<EmployeePastTimeDepts>(ID);
        }

        [RunLocal]
        protected override void DataPortal_Create()
        {
            // With no rules registered in AddBusinessRules, CheckRules finds nothing to break, so
            // a new link is valid immediately.
            ValidationRules.CheckRules();
        }
        /// <summary>
        /// Filters on ID, takes the single row at index 0, and copies its three columns in with
        /// LoadProperty so the object starts unchanged.
        /// </summary>
        private void DataPortal_Fetch(Guid ID)
        {

            // The connection comes from the shared "ConnString" manager and is released at the end
            // of the using block.
            using (var cn = ConnectionManager<System.Data.SqlClient.SqlConnection>.
                GetManager("ConnString"))
            {
                IDb db = DbFactory.Instance.GetDb(cn.Connection);

                IQuery q = db.Query();
                q.Constrain("ID").Equal(ID);

                var r = db.Select<EmployeePastTimeDepts>(q)[0];

                LoadProperty(IDProperty, r.ID);
                LoadProperty(EmpIDProperty, r.EmpID);
                LoadProperty(DeptIDProperty, r.DeptID);
            }
        }

        /// <summary>
        /// 删除自身的内部方法
        /// </summary>
        [Transactional(TransactionalTypes.TransactionScope)]
        protected override void DataPortal_DeleteSelf()
        {
            // Runs in a TransactionScope, passing the ID descriptor on to DataPortal_Delete.
            DataPortal_Delete(IDProperty);
        }

        #endregion

        #region 属性结构

        /// <summary>
        /// 属性结构
        /// </summary>
        private static PropertyInfo<Guid> IDProperty = RegisterProperty<Guid>(typeof(EmployeePastTimeDepts), new PropertyInfo<Guid>("ID"));
        /// <summary>
        /// EmpID and DeptID are plain Guids; nothing in this class checks that the employee or
        /// department exists.
        /// </summary>
        private static PropertyInfo<Guid> EmpIDProperty = RegisterProperty<Guid>(typeof(EmployeePastTimeDepts), new PropertyInfo<Guid>("EmpID"));
        private static PropertyInfo<Guid> DeptIDProperty = RegisterProperty<Guid>(typeof(EmployeePastTimeDepts), new PropertyInfo<Guid>("DeptID"));
        #endregion
    }
}
