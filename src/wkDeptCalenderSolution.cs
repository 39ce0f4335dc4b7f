/*
 * Maps one row of the wkDeptCalenderSolution table, which links a DeptID to a CalenderSolutionID
 * and records AddUser and AddTime, as a CSLA business object. Each column is a registered managed
 * property. The static factories send create, fetch and delete requests through the CSLA
 * DataPortal, which then invokes the protected DataPortal_ methods. A fetch reads the row by ID
 * through the lite query API and copies its values in with LoadProperty.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using BRARORIA.DBModule;
using Csla;
using Csla.Data;
using lite;
using OpenExpressApp.ORM;


namespace BRARORIA.EHR.Library
{
	/// <summary>
	/// 部门常规工时方案
	/// </summary>
	[global::System.Serializable]
    [lite.TableAttribute(Name = "wkDeptCalenderSolution")]
    [BRARORIA.DBModule.TableAttribute("wkDeptCalenderSolution", "ID")]
    public class wkDeptCalenderSolution : BaseEntity
	{
		#region 属性及字段

        /// <summary>
        /// Registered once per type as a static field. The string "ID" is also the key column named
        /// in both table attributes and the column constrained in DataPortal_Fetch, so renaming it
        /// means changing all three places.
        /// </summary>
        private static PropertyInfo<System.Guid> IDProperty = RegisterProperty<System.Guid>(typeof(wkDeptCalenderSolution), new PropertyInfo<System.Guid>("ID"));
        [System.ComponentModel.DataObjectField(true, true)]
        [ColumnAttribute]
        [PKAttribute]
        public System.Guid ID
        {
            get { return GetProperty<System.Guid>(IDProperty); }
            set { SetProperty<System.Guid>(IDProperty, value); }
        }

        private static PropertyInfo<System.Guid> DeptIDProperty = RegisterProperty<System.Guid>(typeof(wkDeptCalenderSolution), new PropertyInfo<System.Guid>("DeptID"));
        [ColumnAttribute]
        public System.Guid DeptID
        {
            get { return GetProperty<System.Guid>(DeptIDProperty); }
            set { SetProperty<System.Guid>(DeptIDProperty, value); }
        }

        private static PropertyInfo<System.Guid> CalenderSolutionIDProperty = RegisterProperty<System.Guid>(typeof(wkDeptCalenderSolution), new PropertyInfo<System.Guid>("CalenderSolutionID"));
        [ColumnAttribute]
        public System.Guid CalenderSolutionID
        {
            get { return GetProperty<System.Guid>(CalenderSolutionIDProperty); }
            set { SetProperty<System.Guid>(CalenderSolutionIDProperty, value); }
        }

        private static PropertyInfo<System.Guid> AddUserProperty = RegisterProperty<System.Guid>(typeof(wkDeptCalenderSolution), new PropertyInfo<System.Guid>("AddUser"));
        [ColumnAttribute]
        public System.Guid AddUser
        {
            get { return GetProperty<System.Guid>(AddUserProperty); }
            set { SetProperty<System.Guid>(AddUserProperty, value); }
        }

        private static PropertyInfo<System.DateTime> AddTimeProperty = RegisterProperty<System.DateTime>(typeof(wkDeptCalenderSolution), new PropertyInfo<System.DateTime>("AddTime"));
        [ColumnAttribute]
        public System.DateTime AddTime
        {
            get { return GetProperty<System.DateTime>(AddTimeProperty); }
            set { SetProperty<System.DateTime>(AddTimeProperty, value); }
        }

        #endregion
				
		#region 业务规则

		/// <summary>
		/// Adds any custom business rules. In this case, there
		/// are no additional rules.
		/// </summary>
		protected override void AddBusinessRules()
		{
		}

		#endregion
		
		#region 工厂方法

        public wkDeptCalenderSolution() {}

        /// <summary>
        /// Creates a new <see cref="wkDeptCalenderSolution"/>.
        /// </summary>
        /// <returns>A reference to the created <see cref="wkDeptCalenderSolution"/>.</returns>
        public static wkDeptCalenderSolution New()
        {
            // DataPortal_Create is marked RunLocal, so this call builds the object in the caller's
            // process. It does no database read; every field keeps its default, such as Guid.Empty
            // for the IDs, until it is set.
            return DataPortal.Create<wkDeptCalenderSolution>();
        }

        /// <summary>
        /// Loads a <see cref="wkDeptCalenderSolution"/> object from the database.
        /// </summary>
        /// <returns>A reference to the fetched <see cref="wkDeptCalenderSolution"/>.</returns>
        public static wkDeptCalenderSolution Get(System.Guid ID)
        {
            // The ID is wrapped in a SingleLazyCriteria with the flag false rather than passed
            // raw. The data portal uses the type of this criteria object to choose the server-side
            // fetch routine.
            return DataPortal.Fetch<wkDeptCalenderSolution>(new SingleLazyCriteria<wkDeptCalenderSolution, System.Guid>(ID, false));
        }

		public static void Delete(System.Guid ID)
		{
			// Unlike Get, this passes the raw Guid as the criteria and does not fetch the object
			// first.
			DataPortal.Delete<wkDeptCalenderSolution>(ID);
		}

		#endregion

        #region 数据访问

        /// <summary>
        /// Called by the server-side DataPortal to create a new object.
        /// </summary>
        [RunLocal]
        protected override void DataPortal_Create()
        {
            // Runs the validation rules once, so the new object's broken-rule state is current
            // before anyone edits it. This class's AddBusinessRules adds no rules of its own.
            ValidationRules.CheckRules();
        }

        /// <summary>
        /// Called by the server-side DataPortal to load a <see cref="wkDeptCalenderSolution"/> object from the database.
        /// </summary>
        private void DataPortal_Fetch(System.Guid ID)
        {
            // ConnectionManager shares one open SqlConnection per connection-string name within
            // the current context. It closes the connection when the outermost using block ends,
            // so nested data-access calls reuse it.
            using (ConnectionManager<SqlConnection> cm = ConnectionManager<SqlConnection>.GetManager("ConnString"))
            {
                //select all from wkDeptCalenderSolution where id == ID
                IDb db= DbFactory.Instance.GetDb(cm.Connection);
                IQuery q1 = db.Query();
                q1.Constrain("ID").Equal(ID);
                wkDeptCalenderSolution _wkDeptCalenderSolution = db.Select<wkDeptCalenderSolution>(q1)[0];

                //load _wkDeptCalenderSolution's info 
                LoadProperty<System.Guid>(IDProperty, _wkDeptCalenderSolution.ID);
                // The values are copied with LoadProperty, which skips the change tracking that
                // SetProperty performs. A new column needs a line here as well as its own
                // registration, or Get will leave it at its default.
                LoadProperty<System.Guid>(DeptIDProperty, _wkDeptCalenderSolution.DeptID);
                LoadProperty<System.Guid>(CalenderSolutionIDProperty, _wkDeptCalenderSolution.CalenderSolutionID);
                LoadProperty<System.Guid>(AddUserProperty, _wkDeptCalenderSolution.AddUser);
                LoadProperty<System.DateTime>(AddTimeProperty, _wkDeptCalenderSolution.AddTime);
	       }
        }


        /// <summary>
        /// 删除一个<see cref="wkDeptCalenderSolution"/>对象
        /// </summary>
        [Transactional(TransactionalTypes.TransactionScope)]
        protected override void DataPortal_DeleteSelf()
        {
            DataPortal_Delete(IDProperty);
        }

        #endregion
	}
}
