/*
 * Holds one hrEmployeePositions row as a CSLA business object, keyed by ID: Guid references, three
 * dates, two byte codes and the AddUser/AddTime stamps. Every value sits in a static registered
 * PropertyInfo that the accessors read and write through GetProperty and SetProperty, so CSLA
 * tracks edits per field. Callers use the static New, Get and Delete factories, which go through
 * the DataPortal into the DataPortal_ methods below. Fetching opens the named connection, selects
 * the row by ID through the lite query API and copies each column into this object.
 */
using System;
using System.Data.SqlClient;
using System.Data;
using Csla;

using lite;
using BRARORIA.DBModule;
using System.ComponentModel;
using OpenExpressApp.ORM;
using Csla.Validation;

namespace BRARORIA.EHR.Library
{
    /// <summary>
    /// Serializable lets the DataPortal move the object between processes; the lite and DBModule
    /// table attributes both map it to the same table with ID as key.
    /// </summary>
    [Serializable]
    [lite.Table(Name = "hrEmployeePositions")]
    [DBModule.Table("hrEmployeePositions", "ID")]
    public class hrEmployeePositions : BaseEntity
    {
        #region 属性
        /// <summary>
        /// Each field follows one pattern: a PropertyInfo registered once per type under the
        /// column's name, plus accessors that go through CSLA so writes mark the object dirty and
        /// re-run that property's rules; DataPortal_Fetch reuses the same PropertyInfo with
        /// LoadProperty.
        /// </summary>
        private static PropertyInfo<System.Guid> IDProperty = RegisterProperty<System.Guid>(typeof(hrEmployeePositions), new PropertyInfo<System.Guid>("ID"));
        /// <summary>
        /// DataObjectField(true, true) flags ID as primary key and identity for data-bound
        /// controls; with lite.PK it is the column the fetch filters on.
        /// </summary>
        [lite.PK]
        [lite.Column]
        [System.ComponentModel.DataObjectField(true, true)]
        public System.Guid ID
        {
            get { return GetProperty<System.Guid>(IDProperty); }
            set { SetProperty<System.Guid>(IDProperty, value); }
        }

        private static PropertyInfo<System.Guid> EmployeeIDProperty = RegisterProperty<System.Guid>(typeof(hrEmployeePositions), new PropertyInfo<System.Guid>("EmployeeID"));
        [lite.Column]
        public System.Guid EmployeeID
        {
            get { return GetProperty<System.Guid>(EmployeeIDProperty); }
            set { SetProperty<System.Guid>(EmployeeIDProperty, value); }
        }

        private static PropertyInfo<System.Guid> PreDeptIDProperty = RegisterProperty<System.Guid>(typeof(hrEmployeePositions), new PropertyInfo<System.Guid>("PreDeptID"));
        [lite.Column]
        public System.Guid PreDeptID
        {
            get { return GetProperty<System.Guid>(PreDeptIDProperty); }
            set { SetProperty<System.Guid>(PreDeptIDProperty, value); }
        }

        private static PropertyInfo<System.Guid> DeptIDProperty = RegisterProperty<System.Guid>(typeof(hrEmployeePositions), new PropertyInfo<System.Guid>("DeptID"));
        [lite.Column]
        public System.Guid DeptID
        {
            get { return GetProperty<System.Guid>(DeptIDProperty); }
            set { SetProperty<System.Guid>(DeptIDProperty, value); }
        }

        private static PropertyInfo<System.Guid> PrePostIDProperty = RegisterProperty<System.Guid>(typeof(hrEmployeePositions), new PropertyInfo<System.Guid>("PrePostID"));
        [lite.Column]
        public System.Guid PrePostID
        {
            get { return GetProperty<System.Guid>(PrePostIDProperty); }
            set { SetProperty<System.Guid>(PrePostIDProperty, value); }
        }

        private static PropertyInfo<System.Guid> PostIDProperty = RegisterProperty<System.Guid>(typeof(hrEmployeePositions), new PropertyInfo<System.Guid>("PostID"));
        [lite.Column]
        public System.Guid PostID
        {
            get { return GetProperty<System.Guid>(PostIDProperty); }
            set { SetProperty<System.Guid>(PostIDProperty, value); }
        }

        /// <summary>
        /// The dates are non-nullable DateTime, so one that was never set holds the type's default
        /// value rather than null.
        /// </summary>
        private static PropertyInfo<System.DateTime> ReportDateProperty = RegisterProperty<System.DateTime>(typeof(hrEmployeePositions), new PropertyInfo<System.DateTime>("ReportDate"));
        [lite.Column]
        public System.DateTime ReportDate
        {
            get { return GetProperty<System.DateTime>(ReportDateProperty); }
            set { SetProperty<System.DateTime>(ReportDateProperty, value); }
        }

        private static PropertyInfo<System.DateTime> ValidDateProperty = RegisterProperty<System.DateTime>(typeof(hrEmployeePositions), new PropertyInfo<System.DateTime>("ValidDate"));
        [lite.Column]
        public System.DateTime ValidDate
        {
            get { return GetProperty<System.DateTime>(ValidDateProperty); }
            set { SetProperty<System.DateTime>(ValidDateProperty, value); }
        }

        private static PropertyInfo<System.DateTime> FailDateProperty = RegisterProperty<System.DateTime>(typeof(hrEmployeePositions), new PropertyInfo<System.DateTime>("FailDate"));
        [lite.Column]
        public System.DateTime FailDate
        {
            get { return GetProperty<System.DateTime>(FailDateProperty); }
            set { SetProperty<System.DateTime>(FailDateProperty, value); }
        }

        /// <summary>
        /// Stored as a byte, so only 0 to 255 fit; nothing in this class limits the value further.
        /// </summary>
        private static PropertyInfo<System.Byte> AvilableStatusProperty = RegisterProperty<System.Byte>(typeof(hrEmployeePositions), new PropertyInfo<System.Byte>("AvilableStatus"));
        [lite.Column]
        public System.Byte AvilableStatus
        {
            get { return GetProperty<System.Byte>(AvilableStatusProperty); }
            set { SetProperty<System.Byte>(AvilableStatusProperty, value); }
        }

        /// <summary>
        /// Nothing in this class fills AddUser or AddTime; they hold whatever the caller sets or
        /// the fetched row supplies.
        /// </summary>
        private static PropertyInfo<System.Guid> AddUserProperty = RegisterProperty<System.Guid>(typeof(hrEmployeePositions), new PropertyInfo<System.Guid>("AddUser"));
        [lite.Column]
        public System.Guid AddUser
        {
            get { return GetProperty<System.Guid>(AddUserProperty); }
            set { SetProperty<System.Guid>(AddUserProperty, value); }
        }

        private static PropertyInfo<System.DateTime> AddTimeProperty = RegisterProperty<System.DateTime>(typeof(hrEmployeePositions), new PropertyInfo<System.DateTime>("AddTime"));
        [lite.Column]
        public System.DateTime AddTime
        {
            get { return GetProperty<System.DateTime>(AddTimeProperty); }
            set { SetProperty<System.DateTime>(AddTimeProperty, value); }
        }

        /// <summary>
        /// Same byte range as AvilableStatus, and no rule here checks it.
        /// </summary>
        private static PropertyInfo<System.Byte> PostTypeProperty = RegisterProperty<System.Byte>(typeof(hrEmployeePositions), new PropertyInfo<System.Byte>("PostType"));
        [lite.Column]
        public System.Byte PostType
        {
            get { return GetProperty<System.Byte>(PostTypeProperty); }
            set { SetProperty<System.Byte>(PostTypeProperty, value); }
        }

        private static PropertyInfo<System.Guid> prePostRankProperty = RegisterProperty<System.Guid>(typeof(hrEmployeePositions), new PropertyInfo<System.Guid>("prePostRank"));
        [lite.Column]
        public System.Guid prePostRank
        {
            get { return GetProperty<System.Guid>(prePostRankProperty); }
            set { SetProperty<System.Guid>(prePostRankProperty, value); }
        }

        private static PropertyInfo<System.Guid> PostRankProperty = RegisterProperty<System.Guid>(typeof(hrEmployeePositions), new PropertyInfo<System.Guid>("PostRank"));
        [lite.Column]
        public System.Guid PostRank
        {
            get { return GetProperty<System.Guid>(PostRankProperty); }
            set { SetProperty<System.Guid>(PostRankProperty, value); }
        }

        #endregion

        #region 验证

        /// <summary>
        /// No rules are added here, so the CheckRules call in DataPortal_Create has none of this
        /// class's own to run and blank fields do not make a new object invalid.
        /// </summary>
        protected override void AddBusinessRules()
        {
        }

        #endregion

        #region 缺省构建器
        /// <summary>
        /// A public parameterless constructor lets the DataPortal and the lite ORM create
        /// instances; the ORM builds one per selected row during the fetch.
        /// </summary>
        public hrEmployeePositions()
        {

        }
        #endregion

        #region 工厂函数
        /// <summary>
        /// 创建新的EmployeePositions对象
        /// </summary>
        public static hrEmployeePositions New()
        {
            // Ends in DataPortal_Create, which is RunLocal, so the new object is built in the
            // calling process.
            return DataPortal.Create<hrEmployeePositions>();
        }

        /// <summary>
        /// 获取已经存在的EmployeePositions对象
        /// </summary>
        public static hrEmployeePositions Get(System.Guid ID)
        {
            // The Guid is wrapped in a SingleLazyCriteria whose second argument is false; an
            // exception raised while fetching reaches the caller wrapped by the DataPortal.
            return DataPortal.Fetch<hrEmployeePositions>(new SingleLazyCriteria<hrEmployeePositions, System.Guid>(ID, false));
        }

        /// <summary>
        /// 删除指定的EmployeePositions对象
        /// </summary>
        public static void Delete(System.Guid ID)
        {
            // Removes by ID without loading the object first; the Guid itself is the delete
            // criteria.
            DataPortal.Delete<hrEmployeePositions>(ID);
        }
        #endregion

        #region 数据层
        [RunLocal]
        protected override void DataPortal_Create()
        {
            // Runs every registered rule once so the broken-rule list is right before any field is
            // edited.
            ValidationRules.CheckRules();
        }

        /// <summary>
        /// The query filters on the primary key and takes element 0 without checking the count, so
        /// it expects the ID to exist. Values are copied with LoadProperty, which, unlike the
        /// setters, neither marks the object dirty nor runs rules, so the loaded object starts
        /// unmodified.
        /// </summary>
        private void DataPortal_Fetch(System.Guid ID)
        {
            // ConnectionManager shares one open connection per name within the current context and
            // closes it when the last user disposes it, so all database work stays inside this
            // using block.
            using (Csla.Data.ConnectionManager<SqlConnection> cm = Csla.Data.ConnectionManager<SqlConnection>.GetManager("ConnString"))
            {
                IDb db = DbFactory.Instance.GetDb(cm.Connection);
                IQuery query = db.Query();
                query.Constrain("ID").Equal(ID);
                // The ORM returns its own instance built from the row; its values are copied into
                // this one because the DataPortal hands back this object, not the ORM's.
                hrEmployeePositions instance = db.Select<hrEmployeePositions>(query)[0];
                LoadProperty<System.Guid>(IDProperty, instance.ID);
                LoadProperty<System.Guid>(EmployeeIDProperty, instance.EmployeeID);
                LoadProperty<System.Guid>(PreDeptIDProperty, instance.PreDeptID);
                LoadProperty<System.Guid>(DeptIDProperty, instance.DeptID);
                LoadProperty<System.Guid>(PrePostIDProperty, instance.PrePostID);
                LoadProperty<System.Guid>(PostIDProperty, instance.PostID);
                LoadProperty<System.DateTime>(ReportDateProperty, instance.ReportDate);
                LoadProperty<System.DateTime>(ValidDateProperty, instance.ValidDate);
                LoadProperty<System.DateTime>(FailDateProperty, instance.FailDate);
                LoadProperty<System.Byte>(AvilableStatusProperty, instance.AvilableStatus);
                LoadProperty<System.Guid>(AddUserProperty, instance.AddUser);
                LoadProperty<System.DateTime>(AddTimeProperty, instance.AddTime);
                LoadProperty<System.Byte>(PostTypeProperty, instance.PostType);
                LoadProperty<System.Guid>(prePostRankProperty, instance.prePostRank);
                LoadProperty<System.Guid>(PostRankProperty, instance.PostRank);
            }
        }

        /// <summary>
        /// TransactionScope runs the delete inside an ambient System.Transactions transaction, so
        /// work on the connection in that scope rolls back if it throws.
        /// </summary>
        [Transactional(TransactionalTypes.TransactionScope)]
        protected override void DataPortal_DeleteSelf()
        {
            DataPortal_Delete(IDProperty);
        }

        #endregion
    }
}
