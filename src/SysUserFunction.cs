/*
 * Maps one row of the SysUserFunction table to a CSLA business object that links a user ID to a
 * function ID and carries four string permission columns. It has the same structure as
 * SysRoleFunction, with the grant keyed to a user instead of a role. Each property reads and
 * writes through a registered static PropertyInfo. New builds an instance through a local
 * DataPortal_Create that only checks rules, and this class adds none. DataPortal_Fetch loads the
 * first row whose UserFunctionID equals the key, using LoadProperty so the result starts
 * unchanged. The static Delete sends the key to the data portal.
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
    /// The two Table attributes map the class to SysUserFunction for the lite ORM and the DBModule
    /// layer, the latter naming UserFunctionID as the key; Serializable lets the data portal carry
    /// instances across tiers.
    /// </summary>
    [Serializable()]
    [lite.Table(Name = "SysUserFunction")]
    [BRARORIA.DBModule.Table("SysUserFunction", "UserFunctionID")]
    public class SysUserFunction : BaseEntity
    {
        #region UserFunctionID Property

        /// <summary>
        /// The name string passed to the PropertyInfo is what CSLA uses for change notification and
        /// rules, so it matches the public property.
        /// </summary>
        private static PropertyInfo<Guid> UserFunctionIDProperty = RegisterProperty<Guid>(typeof(SysUserFunction), new PropertyInfo<Guid>("UserFunctionID"));
        /// <summary>
        /// Primary-key column for the lite ORM; DataObjectField(true, true) marks it as primary key
        /// and identity for data binding.
        /// </summary>
        [lite.PK]
        [lite.Column]
        [System.ComponentModel.DataObjectField(true, true)]
        public Guid UserFunctionID
        {
            get { return GetProperty<Guid>(UserFunctionIDProperty); }

            // SetProperty checks write authorization, marks the object dirty and runs any rules
            // for this property; fetching uses LoadProperty to avoid all three.
            set { SetProperty(UserFunctionIDProperty, value); }
        }
        #endregion

        #region UserID Property

        /// <summary>
        /// UserID and FunctionID default to Guid.Empty until set, and no rule here requires either
        /// to be filled.
        /// </summary>
        private static PropertyInfo<Guid> UserIDProperty = RegisterProperty<Guid>(typeof(SysUserFunction), new PropertyInfo<Guid>("UserID"));
        [lite.Column]
        public Guid UserID
        {
            get { return GetProperty<Guid>(UserIDProperty); }

            set { SetProperty(UserIDProperty, value); }
        }
        #endregion

        #region FunctionID Property

        private static PropertyInfo<Guid> FunctionIDProperty = RegisterProperty<Guid>(typeof(SysUserFunction), new PropertyInfo<Guid>("FunctionID"));
        [lite.Column]
        public Guid FunctionID
        {
            get { return GetProperty<Guid>(FunctionIDProperty); }

            set { SetProperty(FunctionIDProperty, value); }
        }
        #endregion

        /// <summary>
        /// None of the four string columns has a rule, so any value, including null or empty, is
        /// accepted.
        /// </summary>
        private static PropertyInfo<string> OperateRangeTypeProperty = RegisterProperty<string>(typeof(SysUserFunction), new PropertyInfo<string>("OperateRangeType"));
        /// <summary>
        /// 菜单权限
        /// </summary>
        [lite.Column]
        public string OperateRangeType
        {
            get { return GetProperty<string>(OperateRangeTypeProperty); }
            set { SetProperty(OperateRangeTypeProperty, value); }
        }

        private static PropertyInfo<string> BarItemsProperty = RegisterProperty<string>(typeof(SysUserFunction), new PropertyInfo<string>("BarItems"));
        /// <summary>
        /// 操作按钮权限
        /// </summary>
        [lite.Column]
        public string BarItems
        {
            get { return GetProperty<string>(BarItemsProperty); }
            set { SetProperty(BarItemsProperty, value); }
        }

        private static PropertyInfo<string> DeptsProperty = RegisterProperty<string>(typeof(SysUserFunction), new PropertyInfo<string>("Depts"));
        /// <summary>
        /// 科室权限
        /// </summary>
        [lite.Column]
        public string Depts
        {
            get { return GetProperty<string>(DeptsProperty); }
            set { SetProperty(DeptsProperty, value); }
        }

        private static PropertyInfo<string> ConditionProperty = RegisterProperty<string>(typeof(SysUserFunction), new PropertyInfo<string>("Condition"));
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
        /// Empty rule set: a new instance is valid as far as this class is concerned.
        /// </summary>
        protected override void AddBusinessRules()
        {

        }



        #region Factory Methods

        public SysUserFunction()
        {
        }
        /// <summary>
        /// Goes through DataPortal.Create so DataPortal_Create runs and the object is marked new.
        /// </summary>
        public static SysUserFunction New()
        {
            return DataPortal.Create<SysUserFunction>();
        }



        public static SysUserFunction Get(Guid UserFunctionID)
        {
            // Passes the key inside a SingleLazyCriteria, with false as its second argument, to
            // the data portal's fetch.
            return DataPortal.Fetch<SysUserFunction>(new SingleLazyCriteria<SysUserFunction, System.Guid>(UserFunctionID, false));
        }

        public static void Delete(Guid UserFunctionID)
        {
            DataPortal.Delete<SysUserFunction>(UserFunctionID);
        }
        #endregion

        #region Data Access

        /// <summary>
        /// RunLocal: creation does no data access, so it stays on the caller's side.
        /// </summary>
        [RunLocal]
        protected override void DataPortal_Create()
        {
            ValidationRules.CheckRules();
        }

        private void DataPortal_Fetch(Guid UserFunctionID)
        {
            // The using block gives the connection named ConnString back to ConnectionManager when
            // the fetch finishes or fails.
            using (ConnectionManager<System.Data.SqlClient.SqlConnection> cm = ConnectionManager<System.Data.SqlClient.SqlConnection>.GetManager("ConnString"))
            {
                lite.IDb db = DbFactory.Instance.GetDb(cm.Connection);
                lite.IQuery q = db.Query();
                q.Constrain("UserFunctionID").Equal(UserFunctionID);

                // An empty result makes r[0] throw IndexOutOfRangeException, so a Get with an
                // unknown key fails rather than returning a blank object.
                SysUserFunction[] r = db.Select<SysUserFunction>(q);

                // LoadProperty copies values from the ORM's row object without marking this
                // instance dirty or running rules.
                LoadProperty<System.Guid>(UserFunctionIDProperty, r[0].UserFunctionID);
                LoadProperty<System.Guid>(UserIDProperty, r[0].UserID);
                LoadProperty<System.Guid>(FunctionIDProperty, r[0].FunctionID);
                LoadProperty<string>(OperateRangeTypeProperty, r[0].OperateRangeType);
                LoadProperty<string>(BarItemsProperty, r[0].BarItems);
                LoadProperty<string>(DeptsProperty, r[0].Depts);
                LoadProperty<string>(ConditionProperty, r[0].Condition);
            }
        }


        /// <summary>
        /// The self-delete runs inside a TransactionScope and is rolled back if it throws.
        /// </summary>
        [Transactional(TransactionalTypes.TransactionScope)]
        protected override void DataPortal_DeleteSelf()
        {
            DataPortal_Delete(SysUserFunction.UserFunctionIDProperty);
        }

        #endregion
    }
}
