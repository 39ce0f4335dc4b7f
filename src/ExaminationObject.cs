/*
 * Wraps one ExaminationObject row as a CSLA business object that holds a post, an employee and a
 * plan as Guid columns. The static factories send creation, lookup and deletion through the CSLA
 * data portal. The fetch step reads the row with the lite query API over a shared SqlConnection
 * and copies its four columns into the registered property slots. The public properties and the
 * data-access methods all read and write those same slots.
 */
using System;
using BRARORIA.DBModule;
using Csla;
using Csla.Data;
using Csla.Validation;
using Csla.Serialization;
using System.Data.SqlClient;
using OpenExpressApp.ORM;
using lite;


namespace BRARORIA.EHR.Library
{
    /// <summary>
    /// The type is mapped to the ExaminationObject table twice, once for the BRARORIA.DBModule
    /// layer and once for lite, with ID as the key in both; Serializable lets the data portal move
    /// instances across process boundaries.
    /// </summary>
    [global::System.Serializable]
    [BRARORIA.DBModule.TableAttribute("ExaminationObject", "ID")]
    [lite.TableAttribute(Name = "ExaminationObject")]
    public class ExaminationObject : BaseEntity
    {
        /// <summary>
        /// Each PropertyInfo is registered once per type during static initialization, and its name
        /// string must equal the public property name so that rules and change notifications find
        /// the right slot.
        /// </summary>
        private static PropertyInfo<Guid> IDProperty = RegisterProperty<Guid>(typeof(ExaminationObject), new PropertyInfo<Guid>("ID"));
        private static PropertyInfo<Guid> PostIDProperty = RegisterProperty<Guid>(typeof(ExaminationObject), new PropertyInfo<Guid>("PostID"));
        private static PropertyInfo<Guid> EmployeeIDProperty = RegisterProperty<Guid>(typeof(ExaminationObject), new PropertyInfo<Guid>("EmployeeID"));
        private static PropertyInfo<Guid> PlanIDProperty = RegisterProperty<Guid>(typeof(ExaminationObject), new PropertyInfo<Guid>("PlanID"));

        [System.ComponentModel.DataObjectField(true, true)]
        [lite.PK]
        [lite.Column]
        public Guid ID
        {
            get { return GetProperty(IDProperty); }
            // SetProperty marks the object dirty, reruns any rules for ID and raises change
            // notification, which LoadProperty in the fetch does not do.
            set { SetProperty(IDProperty, value); }
        }

        /// <summary>
        /// 岗位ID
        /// </summary>
        [lite.Column]
        public Guid PostID
        {
            get { return GetProperty(PostIDProperty); }
            set { SetProperty(PostIDProperty, value); }
        }

        [lite.Column]
        public Guid EmployeeID
        {
            get { return GetProperty(EmployeeIDProperty); }
            set { SetProperty(EmployeeIDProperty, value); }
        }

        [lite.Column]
        public Guid PlanID
        {
            get { return GetProperty(PlanIDProperty); }
            set { SetProperty(PlanIDProperty, value); }
        }
        #region Business Methods

        /// <summary>
        /// 添加新业务规则。
        /// </summary>
        protected override void AddBusinessRules()
        {
        }

        #endregion


        #region Factory Methods


        /// <summary>
        /// 工厂方法。构建一个新的ExaminationObject对象。
        /// </summary>
        /// <returns>新构建的ExaminationObject对象。</returns>
        public static ExaminationObject New()
        {
            return DataPortal.Create<ExaminationObject>();
        }

        /// <summary>
        /// 工厂方法。依据ID获取已存在的ExaminationObject对象。
        /// </summary>
        /// <param name="ID">要获取的ExaminationObject的ID。</param>
        /// <returns>已存在的ExaminationObject对象。</returns>
        public static ExaminationObject Get(Guid ID)
        {
            return DataPortal.Fetch<ExaminationObject>(new SingleLazyCriteria<ExaminationObject,  Guid>(ID, false));
        }

        /// <summary>
        /// 删除已存在的ExaminationObject对象。
        /// </summary>
        /// <param name="ID">要删除的ExaminationObject的ID。</param>
        public static void Delete(Guid ID)
        {
            DataPortal.Delete<ExaminationObject>(ID);
        }

        #endregion


        #region DataAccess

        #region Data Access Portal


        /// <summary>
        /// 当对象被创建的时候调用。为新对象提供一个机会，来装载默认的数据。
        /// 提供这个方法，用于确保对象在创建后总是没有脏数据。
        /// </summary>
        [RunLocal]
        protected override void DataPortal_Create()
        {
            // AddBusinessRules in this class registers nothing, so this check adds no broken rules
            // of its own to a new object.
            ValidationRules.CheckRules();

        }

        /// <summary>
        /// 从数据库中装载对象。
        /// </summary>
        /// <param name="ID">对象的ID</param>
        private void DataPortal_Fetch(Guid ID)
        {
            // GetManager reuses a connection already opened under the "ConnString" name in the
            // current context and closes it only when the last holder disposes, so nested data
            // access shares one connection.
            using (var _ConnectionManager = ConnectionManager<SqlConnection>.GetManager("ConnString"))
            {
                IDb db = DbFactory.Instance.GetDb(_ConnectionManager.Connection);

                IQuery query = db.Query();
                query.Constrain("ID").Equal(ID);

                // lite materializes a separate ExaminationObject, and only its first row is read;
                // when nothing matches, there is no element at index 0 to read.
                ExaminationObject e = db.Select<ExaminationObject>(query)[0];

                // LoadProperty stores the values without marking the object dirty or running
                // rules, so a freshly fetched object reads as unchanged.
                LoadProperty<Guid>(IDProperty, e.ID);LoadProperty<Guid>(PostIDProperty, e.PostID);LoadProperty<Guid>(EmployeeIDProperty, e.EmployeeID);LoadProperty<Guid>(PlanIDProperty, e.PlanID);
            }
        }


        #region Transactional

        /// <summary>
        /// 从数据库中删除对象的具体操作。
        /// </summary>
        [Transactional(TransactionalTypes.TransactionScope)]
        protected override void DataPortal_DeleteSelf()
        {
            // Because of the Transactional attribute, this runs inside a System.Transactions
            // TransactionScope, so the delete commits or rolls back as a unit.
            DataPortal_Delete(IDProperty);
        }
        #endregion
        #endregion

        #endregion

    }
}
