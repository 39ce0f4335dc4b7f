using System;
using System.Data;
using System.Data.SqlClient;
using Csla;
using Csla.Data;
using lite;
using OpenExpressApp.ORM;
using BRARORIA.DBModule;

namespace BRARORIA.EHR.Library
{
    /// <summary>
    /// Business object for one row of the wkPositionWorkTime table, linking a position to a
    /// work-time scheme. Both table attributes name the same table and key column, so a rename has
    /// to change both.
    /// </summary>
    [global::System.Serializable]
    [lite.TableAttribute(Name = "wkPositionWorkTime")]
    [BRARORIA.DBModule.TableAttribute("wkPositionWorkTime", "ID")]
    public class wkPositionWorkTime : BaseEntity
    {

        #region   构造函数

        public wkPositionWorkTime() { }

        #endregion

        #region 属性及字段

        /// <summary>
        /// The property name registered here is the key used by GetProperty, SetProperty and
        /// LoadProperty; it must match the public property name.
        /// </summary>
        private static PropertyInfo<System.Guid> IDProperty = RegisterProperty<System.Guid>(typeof(wkPositionWorkTime), new PropertyInfo<System.Guid>("ID"));
        [global::System.ComponentModel.DataObjectField(true, true)]
        [ColumnAttribute]
        [PKAttribute]
        public System.Guid ID
        {
            get { return GetProperty<System.Guid>(IDProperty); }
            set { SetProperty<System.Guid>(IDProperty, value); }
        }

        /// <summary>
        /// The spelling "PostitionID" is also the column name the mapper uses, so correcting it
        /// here alone would break the mapping.
        /// </summary>
        private static PropertyInfo<System.Guid> PostitionIDProperty = RegisterProperty<System.Guid>(typeof(wkPositionWorkTime), new PropertyInfo<System.Guid>("PostitionID"));
        [ColumnAttribute]
        public System.Guid PostitionID
        {
            get { return GetProperty<System.Guid>(PostitionIDProperty); }
            set { SetProperty<System.Guid>(PostitionIDProperty, value); }
        }

        private static PropertyInfo<System.Guid> WorkTimeIDProperty = RegisterProperty<System.Guid>(typeof(wkPositionWorkTime), new PropertyInfo<System.Guid>("WorkTimeID"));
        [ColumnAttribute]
        public System.Guid WorkTimeID
        {
            get { return GetProperty<System.Guid>(WorkTimeIDProperty); }
            set { SetProperty<System.Guid>(WorkTimeIDProperty, value); }
        }
        #endregion

        #region   业务规则

        /// <summary>
        /// Adds any custom business rules. In this case, there
        /// are no additional rules.
        /// </summary>
        protected override void AddBusinessRules()
        {
        }

        #endregion

        #region   工厂方法

        /// <summary>
        /// Creates a new <see cref="wkPositionWorkTime"/>.
        /// </summary>
        /// <returns>A reference to the created <see cref="wkPositionWorkTime"/>.</returns>
        public static wkPositionWorkTime New()
        {
            return DataPortal.Create<wkPositionWorkTime>();
        }

        /// <summary>
        /// Loads a <see cref="wkPositionWorkTime"/> object from the database.
        /// </summary>
        /// <returns>A reference to the fetched <see cref="wkPositionWorkTime"/>.</returns>
        public static wkPositionWorkTime Get(System.Guid ID)
        {
            // The criteria object carries the ID, and the data portal passes that ID on to the
            // private DataPortal_Fetch(Guid) overload.
            return DataPortal.Fetch<wkPositionWorkTime>(new SingleLazyCriteria<wkPositionWorkTime, System.Guid>(ID, false));
        }

        public static void Delete(System.Guid ID)
        {
            DataPortal.Delete<wkPositionWorkTime>(ID);
        }

        #endregion

        #region   数据访问

        /// <summary>
        /// Called by the server-side DataPortal to create a new object.
        /// </summary>
        [RunLocal]
        protected override void DataPortal_Create()
        {
            // No defaults are set on create, so every key starts as Guid.Empty until the caller
            // assigns it.
            ValidationRules.CheckRules();
        }

        /// <summary>
        /// Called by the server-side DataPortal to load a <see cref="wkPositionWorkTime"/> object from the database.
        /// </summary>
        private void DataPortal_Fetch(System.Guid ID)
        {
            using (ConnectionManager<SqlConnection> cm = ConnectionManager<SqlConnection>.GetManager("ConnString"))
            {
                //select all from wkPositionWorkTime where id == ID
                IDb db= DbFactory.Instance.GetDb(cm.Connection);
                IQuery q1 = db.Query();
                q1.Constrain("ID").Equal(ID);
                // Index [0] assumes at least one row matches. An ID with no row throws instead of
                // returning null, and if several rows match, only the first is used.
                wkPositionWorkTime data = db.Select<wkPositionWorkTime>(q1)[0];

                //load data's info 
                LoadProperty<System.Guid>(IDProperty, data.ID);
                // LoadProperty is used rather than the setters, so loading does not mark the
                // object dirty or run rules.
                LoadProperty<System.Guid>(PostitionIDProperty, data.PostitionID);
                LoadProperty<System.Guid>(WorkTimeIDProperty, data.WorkTimeID);
	       }
        }


        /// <summary>
        /// 删除一个<see cref="wkPositionWorkTime"/>对象
        /// </summary>
        [Transactional(TransactionalTypes.TransactionScope)]
        protected override void DataPortal_DeleteSelf()
        {
            // The IDProperty descriptor object itself is passed here, not the ID value held in it.
            DataPortal_Delete(IDProperty);
        }

        #endregion


    }
}
