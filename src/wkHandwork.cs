/*
 * Maps one row of the wkHandwork table as a CSLA business object. The row holds an employee's
 * overtime totals up to a Deadline, split into workday, weekend and holiday amounts, together with
 * TiaoxiuTime and RemTiaoxiuTime. Columns are registered managed properties accessed through
 * GetProperty and SetProperty. New, Get and Delete go through the CSLA DataPortal. The fetch loads
 * one row by ID with the lite query API and copies it in with LoadProperty.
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
	/// This is a generated <see cref="wkHandwork"/> business object.
	/// </summary>
	[global::System.Serializable]
    [BRARORIA.DBModule.TableAttribute("wkHandwork", "ID")]
    [lite.TableAttribute(Name = "wkHandwork")]
    public class wkHandwork : BaseEntity
	{
		#region 属性及字段

        /// <summary>
        /// "ID" is the key column named in both table attributes and matched in DataPortal_Fetch,
        /// so these names must stay identical.
        /// </summary>
        private static PropertyInfo<System.Guid> IDProperty = RegisterProperty<System.Guid>(typeof(wkHandwork), new PropertyInfo<System.Guid>("ID"));
        [System.ComponentModel.DataObjectField(true, true)]
        [ColumnAttribute]
        [PKAttribute]
        public System.Guid ID
        {
            get { return GetProperty<System.Guid>(IDProperty); }
            set { SetProperty<System.Guid>(IDProperty, value); }
        }

        private static PropertyInfo<System.Guid> EmployeeIDProperty = RegisterProperty<System.Guid>(typeof(wkHandwork), new PropertyInfo<System.Guid>("EmployeeID"));
        [ColumnAttribute]
        public System.Guid EmployeeID
        {
            get { return GetProperty<System.Guid>(EmployeeIDProperty); }
            set { SetProperty<System.Guid>(EmployeeIDProperty, value); }
        }

        /// <summary>
        /// Deadline is a plain DateTime column. Nothing here validates it against other dates or
        /// keeps only one row per EmployeeID and Deadline.
        /// </summary>
        private static PropertyInfo<System.DateTime> DeadlineProperty = RegisterProperty<System.DateTime>(typeof(wkHandwork), new PropertyInfo<System.DateTime>("Deadline"));
        [ColumnAttribute]
        public System.DateTime Deadline
        {
            get { return GetProperty<System.DateTime>(DeadlineProperty); }
            set { SetProperty<System.DateTime>(DeadlineProperty, value); }
        }

        /// <summary>
        /// TotalOverTime is stored on its own and is not recomputed from WorkDayOverTime,
        /// WeekendOverTime and HolidayOverTime. For example, parts of 2, 3 and 1 are not forced
        /// into a total of 6.
        /// </summary>
        private static PropertyInfo<decimal> TotalOverTimeProperty = RegisterProperty<decimal>(typeof(wkHandwork), new PropertyInfo<decimal>("TotalOverTime"));
        [ColumnAttribute]
        public decimal TotalOverTime
        {
            get { return GetProperty<decimal>(TotalOverTimeProperty); }
            set { SetProperty<decimal>(TotalOverTimeProperty, value); }
        }

        private static PropertyInfo<decimal> WorkDayOverTimeProperty = RegisterProperty<decimal>(typeof(wkHandwork), new PropertyInfo<decimal>("WorkDayOverTime"));
        [ColumnAttribute]
        public decimal WorkDayOverTime
        {
            get { return GetProperty<decimal>(WorkDayOverTimeProperty); }
            set { SetProperty<decimal>(WorkDayOverTimeProperty, value); }
        }

        private static PropertyInfo<decimal> WeekendOverTimeProperty = RegisterProperty<decimal>(typeof(wkHandwork), new PropertyInfo<decimal>("WeekendOverTime"));
        [ColumnAttribute]
        public decimal WeekendOverTime
        {
            get { return GetProperty<decimal>(WeekendOverTimeProperty); }
            set { SetProperty<decimal>(WeekendOverTimeProperty, value); }
        }

        private static PropertyInfo<decimal> HolidayOverTimeProperty = RegisterProperty<decimal>(typeof(wkHandwork), new PropertyInfo<decimal>("HolidayOverTime"));
        [ColumnAttribute]
        public decimal HolidayOverTime
        {
            get { return GetProperty<decimal>(HolidayOverTimeProperty); }
            set { SetProperty<decimal>(HolidayOverTimeProperty, value); }
        }

        /// <summary>
        /// TiaoxiuTime and RemTiaoxiuTime are separate decimal columns. No code in this class keeps
        /// RemTiaoxiuTime at or below TiaoxiuTime, or derives one from the other.
        /// </summary>
        private static PropertyInfo<decimal> TiaoxiuTimeProperty = RegisterProperty<decimal>(typeof(wkHandwork), new PropertyInfo<decimal>("TiaoxiuTime"));
        [ColumnAttribute]
        public decimal TiaoxiuTime
        {
            get { return GetProperty<decimal>(TiaoxiuTimeProperty); }
            set { SetProperty<decimal>(TiaoxiuTimeProperty, value); }
        }

        private static PropertyInfo<decimal> RemTiaoxiuTimeProperty = RegisterProperty<decimal>(typeof(wkHandwork), new PropertyInfo<decimal>("RemTiaoxiuTime"));
        [ColumnAttribute]
        public decimal RemTiaoxiuTime
        {
            get { return GetProperty<decimal>(RemTiaoxiuTimeProperty); }
            set { SetProperty<decimal>(RemTiaoxiuTimeProperty, value); }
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

        public wkHandwork() {}

        /// <summary>
        /// Creates a new <see cref="wkHandwork"/>.
        /// </summary>
        /// <returns>A reference to the created <see cref="wkHandwork"/>.</returns>
        public static wkHandwork New()
        {
            // DataPortal_Create is RunLocal, so the object is built without a server or database
            // call. All amounts start at zero and Deadline at DateTime.MinValue.
            return DataPortal.Create<wkHandwork>();
        }

        /// <summary>
        /// Loads a <see cref="wkHandwork"/> object from the database.
        /// </summary>
        /// <returns>A reference to the fetched <see cref="wkHandwork"/>.</returns>
        public static wkHandwork Get(System.Guid ID)
        {
            // The ID travels inside a SingleLazyCriteria with the flag false. The data portal uses
            // that criteria type to route the request to a fetch routine.
            return DataPortal.Fetch<wkHandwork>(new SingleLazyCriteria<wkHandwork, System.Guid>(ID, false));
        }

		public static void Delete(System.Guid ID)
		{
			// Removes the row by raw Guid criteria; the object is not loaded beforehand.
			DataPortal.Delete<wkHandwork>(ID);
		}

		#endregion

        #region 数据访问

        /// <summary>
        /// Called by the server-side DataPortal to create a new object.
        /// </summary>
        [RunLocal]
        protected override void DataPortal_Create()
        {
            // Runs validation once on creation so the broken-rule list is current; this class
            // registers no rules in AddBusinessRules.
            ValidationRules.CheckRules();
        }

        /// <summary>
        /// Called by the server-side DataPortal to load a <see cref="wkHandwork"/> object from the database.
        /// </summary>
        private void DataPortal_Fetch(System.Guid ID)
        {
            // ConnectionManager reuses an already open SqlConnection for "ConnString" within the
            // current context, and closes it when the outermost using block exits.
            using (ConnectionManager<SqlConnection> cm = ConnectionManager<SqlConnection>.GetManager("ConnString"))
            {
                //select all from wkHandwork where id == ID
                IDb db= DbFactory.Instance.GetDb(cm.Connection);
                IQuery q1 = db.Query();
                q1.Constrain("ID").Equal(ID);
                // Only the first row returned for this ID is used. If the ID does not exist, there
                // is no element at index 0.
                wkHandwork _wkHandwork = db.Select<wkHandwork>(q1)[0];

                //load _wkHandwork's info 
                LoadProperty<System.Guid>(IDProperty, _wkHandwork.ID);
                LoadProperty<System.Guid>(EmployeeIDProperty, _wkHandwork.EmployeeID);
                LoadProperty<System.DateTime>(DeadlineProperty, _wkHandwork.Deadline);
                // LoadProperty sets the values without the change tracking that SetProperty
                // performs. Every column must be listed here for Get to return it.
                LoadProperty<decimal>(TotalOverTimeProperty, _wkHandwork.TotalOverTime);
                LoadProperty<decimal>(WorkDayOverTimeProperty, _wkHandwork.WorkDayOverTime);
                LoadProperty<decimal>(WeekendOverTimeProperty, _wkHandwork.WeekendOverTime);
                LoadProperty<decimal>(HolidayOverTimeProperty, _wkHandwork.HolidayOverTime);
                LoadProperty<decimal>(TiaoxiuTimeProperty, _wkHandwork.TiaoxiuTime);
                LoadProperty<decimal>(RemTiaoxiuTimeProperty, _wkHandwork.RemTiaoxiuTime);
	       }
        }


        /// <summary>
        /// 删除一个<see cref="wkHandwork"/>对象
        /// </summary>
        [Transactional(TransactionalTypes.TransactionScope)]
        protected override void DataPortal_DeleteSelf()
        {
            // The Transactional attribute wraps this call in a TransactionScope. The delete itself
            // is done by the DataPortal_Delete inherited from BaseEntity, which is given the
            // IDProperty descriptor.
            DataPortal_Delete(IDProperty);
        }

        #endregion

	}
}
