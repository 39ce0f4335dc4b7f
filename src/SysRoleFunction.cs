/*
 * Maps one row of the SysRoleFunction table to a CSLA business object that ties a role ID to a
 * function ID and carries four string permission columns. Every property is backed by a static
 * PropertyInfo registered with CSLA, so reads and writes go through GetProperty and SetProperty
 * rather than private fields. New runs DataPortal_Create on the calling machine, which only checks
 * rules, and this class adds none. DataPortal_Fetch queries the table by RoleFunctionID through
 * the lite ORM and copies the first returned row into this instance with LoadProperty. The static
 * Delete passes the bare key to the data portal.
 */
using System;
using System.Linq;
using System.ComponentModel;

using Csla;
using Csla.Data;
using Csla.Validation;
using OpenExpressApp.ORM;
using System.Reflection;
using BRARORIA.DBModule;

namespace BRARORIA.EHR.Library
{
    /// <summary>
    /// lite.Table names the table that the lite ORM reads in DataPortal_Fetch, and the DBModule
    /// Table attribute also records RoleFunctionID as the key column; Serializable is what lets the
    /// CSLA data portal move instances between tiers.
    /// </summary>
    [Serializable()]
    [lite.Table(Name = "SysRoleFunction")]
    [BRARORIA.DBModule.Table("SysRoleFunction", "RoleFunctionID")]
    public class SysRoleFunction : BaseEntity
    {
        #region RoleFunctionID Property

        /// <summary>
        /// The PropertyInfo registered here is the single handle for reading, writing and loading
        /// this value; the name string given to it is the name CSLA uses for rules and change
        /// notifications.
        /// </summary>
        private static PropertyInfo<Guid> RoleFunctionIDProperty = RegisterProperty<Guid>(typeof(SysRoleFunction), new PropertyInfo<Guid>("RoleFunctionID"));
        /// <summary>
        /// lite.PK and lite.Column mark the mapped primary-key column; DataObjectField(true, true)
        /// reports it to data-bound components as both primary key and identity.
        /// </summary>
        [lite.PK]
        [lite.Column]
        [System.ComponentModel.DataObjectField(true, true)]
        public Guid RoleFunctionID
        {
            get { return GetProperty<Guid>(RoleFunctionIDProperty); }

            // Unlike LoadProperty in DataPortal_Fetch, SetProperty goes through CSLA's write path:
            // it checks write authorization, marks the object dirty and runs any rules for this
            // property.
            set { SetProperty(RoleFunctionIDProperty, value); }
        }
        #endregion

        #region RoleID Property

        /// <summary>
        /// An unset RoleID reads as Guid.Empty, and nothing in this class checks that the value
        /// refers to an existing role.
        /// </summary>
        private static PropertyInfo<Guid> RoleIDProperty = RegisterProperty<Guid>(typeof(SysRoleFunction), new PropertyInfo<Guid>("RoleID"));
        [lite.Column]
        public Guid RoleID
        {
            get { return GetProperty<Guid>(RoleIDProperty); }

            set { SetProperty(RoleIDProperty, value); }
        }
        #endregion

        #region FunctionID Property

        private static PropertyInfo<Guid> FunctionIDProperty = RegisterProperty<Guid>(typeof(SysRoleFunction), new PropertyInfo<Guid>("FunctionID"));
        [lite.Column]
        public Guid FunctionID
        {
            get { return GetProperty<Guid>(FunctionIDProperty); }

            set { SetProperty(FunctionIDProperty, value); }
        }
        #endregion

        /// <summary>
        /// No required or length rule is added for this or the other three string columns, so null,
        /// empty and long strings all pass validation here.
        /// </summary>
        private static PropertyInfo<string> OperateRangeTypeProperty = RegisterProperty<string>(typeof(SysRoleFunction), new PropertyInfo<string>("OperateRangeType"));
        /// <summary>
        /// 菜单权限
        /// </summary>
        [lite.Column]
        public string OperateRangeType
        {
            get { return GetProperty<string>(OperateRangeTypeProperty); }
            set { SetProperty(OperateRangeTypeProperty, value); }
        }

        private static PropertyInfo<string> BarItemsProperty = RegisterProperty<string>(typeof(SysRoleFunction), new PropertyInfo<string>("BarItems"));
        /// <summary>
        /// 操作按钮权限
        /// </summary>
        [lite.Column]
        public string BarItems
        {
            get { return GetProperty<string>(BarItemsProperty); }
            set { SetProperty(BarItemsProperty, value); }
        }

        private static PropertyInfo<string> DeptsProperty = RegisterProperty<string>(typeof(SysRoleFunction), new PropertyInfo<string>("Depts"));
        /// <summary>
        /// 科室权限
        /// </summary>
        [lite.Column]
        public string Depts
        {
            get { return GetProperty<string>(DeptsProperty); }
            set { SetProperty(DeptsProperty, value); }
        }

        private static PropertyInfo<string> ConditionProperty = RegisterProperty<string>(typeof(SysRoleFunction), new PropertyInfo<string>("Condition"));
        /// <summary>
        /// 条件权限
        /// </summary>
        [lite.Column]
        public string Condition
        {
            get { return GetProperty<string>(ConditionProperty); }
            set { SetProperty(ConditionProperty, value); }
        }

        /// <summary>
        /// Left empty, so CheckRules in DataPortal_Create finds no rules of this class to break.
        /// </summary>
        protected override void AddBusinessRules()
        {

        }



        #region Factory Methods

        public SysRoleFunction()
        {
        }
        /// <summary>
        /// Creating through the data portal rather than the constructor makes DataPortal_Create run
        /// and leaves the object in CSLA's new state.
        /// </summary>
        public static SysRoleFunction New()
        {
            return DataPortal.Create<SysRoleFunction>();
        }



        public static SysRoleFunction Get(Guid RoleFunctionID)
        {
            // Wraps the key in a SingleLazyCriteria, passing false as its second argument, and
            // asks the data portal for a fetched instance.
            return DataPortal.Fetch<SysRoleFunction>(new SingleLazyCriteria<SysRoleFunction, System.Guid>(RoleFunctionID, false));
        }

        public static void Delete(Guid RoleFunctionID)
        {
            DataPortal.Delete<SysRoleFunction>(RoleFunctionID);
        }
        #endregion

        #region Data Access

        /// <summary>
        /// RunLocal keeps creation on the calling machine, since nothing here touches the database.
        /// </summary>
        [RunLocal]
        protected override void DataPortal_Create()
        {
            ValidationRules.CheckRules();
        }

        private void DataPortal_Fetch(Guid RoleFunctionID)
        {
            // ConnectionManager hands out the connection registered under the ConnString name, and
            // the using block releases it when the fetch ends, even on an exception.
            using (ConnectionManager<System.Data.SqlClient.SqlConnection> cm = ConnectionManager<System.Data.SqlClient.SqlConnection>.GetManager("ConnString"))
            {
                lite.IDb db = DbFactory.Instance.GetDb(cm.Connection);
                lite.IQuery q = db.Query();
                // Equality filter on the key column, so at most one row is expected back.
                q.Constrain("RoleFunctionID").Equal(RoleFunctionID);

                // If no row matches, the array is empty and r[0] throws IndexOutOfRangeException;
                // if several rows came back, only the first would be used.
                SysRoleFunction[] r = db.Select<SysRoleFunction>(q);

                // LoadProperty stores each value without authorization checks, dirty marking or
                // rule runs, so a freshly fetched object is not flagged as changed.
                LoadProperty<System.Guid>(RoleFunctionIDProperty, r[0].RoleFunctionID);
                LoadProperty<System.Guid>(RoleIDProperty, r[0].RoleID);
                LoadProperty<System.Guid>(FunctionIDProperty, r[0].FunctionID);
                LoadProperty<string>(OperateRangeTypeProperty, r[0].OperateRangeType);
                LoadProperty<string>(BarItemsProperty, r[0].BarItems);
                LoadProperty<string>(DeptsProperty, r[0].Depts);
                LoadProperty<string>(ConditionProperty, r[0].Condition);
            }
        }


        /// <summary>
        /// The delete runs inside a System.Transactions TransactionScope, so it commits or rolls
        /// back as one unit.
        /// </summary>
        [Transactional(TransactionalTypes.TransactionScope)]
        protected override void DataPortal_DeleteSelf()
        {
            DataPortal_Delete(SysRoleFunction.RoleFunctionIDProperty);
        }

        #endregion
    }
}
