/*
 * Maps each V_salDeptSolutionEmp row, an ID plus four more Guid columns, to a CSLA business object
 * with managed properties. The static factories send create, fetch and delete through the CSLA
 * data portal. A fetch reads the row through the ORM over a named SQL connection and copies it in
 * without running rules.
 */
using System;
using Csla;
using System.Data;
using Csla.Data;
using System.Data.SqlClient;
using System.ComponentModel;
using BRARORIA.DBModule;
using lite;
using OpenExpressApp.ORM;
namespace BRARORIA.EHR.Library
{
    [Serializable]
    [lite.Table(Name = "V_salDeptSolutionEmp")]
    [BRARORIA.DBModule.Table("V_salDeptSolutionEmp", "ID")]
    public class V_salDeptSolutionEmp : BaseEntity
    {

        /// <summary>
        /// The static registration ties ID to CSLA's managed-property store, and every instance
        /// reads and writes ID through this descriptor.
        /// </summary>
        private static PropertyInfo<System.Guid> IDProperty = RegisterProperty<System.Guid>(typeof(V_salDeptSolutionEmp), new PropertyInfo<System.Guid>("ID"));
        /// <summary>
        /// Column and PK make ID the ORM key, and DataObjectField(true, true) reports it as primary
        /// key and identity to data-bound controls.
        /// </summary>
        [Column, PK]
        [DataObjectField(true, true)]
        public System.Guid ID
        {
            get { return GetProperty<System.Guid>(IDProperty); }
            set { SetProperty<System.Guid>(IDProperty,value); }
        }

        private static PropertyInfo<System.Guid> SolutionIDProperty = RegisterProperty<System.Guid>(typeof(V_salDeptSolutionEmp), new PropertyInfo<System.Guid>("SolutionID"));
        [Column]
        public System.Guid SolutionID
        {
            get { return GetProperty<System.Guid>(SolutionIDProperty); }
            set { SetProperty<System.Guid>(SolutionIDProperty, value); }
        }

        private static PropertyInfo<System.Guid> EmpIDProperty = RegisterProperty<System.Guid>(typeof(V_salDeptSolutionEmp), new PropertyInfo<System.Guid>("EmpID"));
        [Column]
        public System.Guid EmpID
        {
            get { return GetProperty<System.Guid>(EmpIDProperty); }
            set { SetProperty<System.Guid>(EmpIDProperty, value); }
        }

        private static PropertyInfo<System.Guid> DeptIDProperty = RegisterProperty<System.Guid>(typeof(V_salDeptSolutionEmp), new PropertyInfo<System.Guid>("DeptID"));
        [Column]
        public System.Guid DeptID
        {
            get { return GetProperty<System.Guid>(DeptIDProperty); }
            set { SetProperty<System.Guid>(DeptIDProperty, value); }
        }

        private static PropertyInfo<System.Guid> PostIDProperty = RegisterProperty<System.Guid>(typeof(V_salDeptSolutionEmp), new PropertyInfo<System.Guid>("PostID"));
        [Column]
        public System.Guid PostID
        {
            get { return GetProperty<System.Guid>(PostIDProperty); }
            set { SetProperty<System.Guid>(PostIDProperty, value); }
        }

        #region 业务规则
        /// <summary>
        /// No rules are registered, so the CheckRules call in DataPortal_Create finds nothing
        /// broken for this type.
        /// </summary>
        protected override void AddBusinessRules()
        {
        }
        #endregion

        #region 工厂方法
        public V_salDeptSolutionEmp()
        {
        }

        public static V_salDeptSolutionEmp New()
        {
            return DataPortal.Create<V_salDeptSolutionEmp>();
        }

        public static V_salDeptSolutionEmp Get(System.Guid ID)
        {

            // The ID is wrapped in a SingleLazyCriteria with its flag false before the data portal
            // is asked to fetch.
            return DataPortal.Fetch<V_salDeptSolutionEmp>(new SingleLazyCriteria<V_salDeptSolutionEmp, System.Guid>(ID, false));
        }


        public static void Delete(System.Guid ID)
        {
            DataPortal.Delete<V_salDeptSolutionEmp>(ID);
        }

        /// <summary>
        /// RunLocal keeps creation on the calling side instead of sending it to a remote data
        /// portal server.
        /// </summary>
        [RunLocal]
        protected override void DataPortal_Create()
        {
            ValidationRules.CheckRules();
        }

        private void DataPortal_Fetch(System.Guid ID)
        {
            // The connection manager is keyed by the "ConnString" name and released when the using
            // block ends, so data-portal code nested inside that asks for the same name shares
            // this connection.
            using (var mgr = ConnectionManager<SqlConnection>.GetManager("ConnString"))
            {
                var _db = DbFactory.Instance.GetDb(mgr.Connection);
                var q = _db.Query();
                q.Constrain("ID").Equal(ID);
                // Only the first row of the result is used, and the query on ID is expected to
                // return at least one.
                var entity = _db.Select<V_salDeptSolutionEmp>(q)[0];

                // LoadProperty copies the values in without running rules or marking the object
                // changed, so a freshly fetched object starts unmodified.
                LoadProperty<System.Guid>(IDProperty, entity.ID);
                LoadProperty<System.Guid>(SolutionIDProperty, entity.SolutionID);
                LoadProperty<System.Guid>(EmpIDProperty, entity.EmpID);
                LoadProperty<System.Guid>(DeptIDProperty, entity.DeptID);
                LoadProperty<System.Guid>(PostIDProperty, entity.PostID);

            }

        }

        /// <summary>
        /// TransactionScope wraps the delete in an ambient System.Transactions transaction.
        /// </summary>
        [Transactional(TransactionalTypes.TransactionScope)]
        protected override void DataPortal_DeleteSelf()
        {
            DataPortal_Delete(IDProperty);
        }

        #endregion
    }

}
