/*
 * Wraps one row of wkRemOvertimeLeave as a CSLA business object holding an employee key, a
 * deadline and six decimal time amounts, keyed by ID. It has no validation rules, so New produces
 * an object that is already valid. Get loads each of the nine values through DataPortal_Fetch with
 * LoadProperty. Delete sends the key to the data portal, and DataPortal_DeleteSelf runs inside a
 * TransactionScope.
 */
using System;
using System.Linq;
using Csla;
using Csla.Core.FieldManager;
using Csla.Data;
using BRARORIA.DBModule;
using lite;
using System.Data;
using System.Data.SqlClient;
using OpenExpressApp.ORM;
using OpenExpressApp;
//Library结尾的名称为强类型BO
namespace BRARORIA.EHR.Library
{
    /// <summary>
    /// 加班调休余额（业务含义）
    /// </summary>
    [Serializable]
    [BRARORIA.DBModule.TableAttribute("wkRemOvertimeLeave", "ID")]
    [lite.TableAttribute(Name = "wkRemOvertimeLeave")]
    public class wkRemOvertimeLeave : BaseEntity
    {
        #region Business Methods


        /// <summary>
        /// Each registered name must match its property name; CSLA keeps the value in the field
        /// manager under this PropertyInfo rather than in a backing field.
        /// </summary>
        private static PropertyInfo<System.Guid> IDProperty = RegisterProperty<System.Guid>(typeof(wkRemOvertimeLeave), new PropertyInfo<System.Guid>("ID"));
        [PKAttribute()]
        [ColumnAttribute()]
        [System.ComponentModel.DataObjectField(true, true)]
        public System.Guid ID
        {
            get { return GetProperty<System.Guid>(IDProperty); }
            set { SetProperty<System.Guid>(IDProperty, value); }
        }

        /// <summary>
        /// No rule checks this key, so an unset employee key is accepted.
        /// </summary>
        private static PropertyInfo<System.Guid> EmployeeIDProperty = RegisterProperty<System.Guid>(typeof(wkRemOvertimeLeave), new PropertyInfo<System.Guid>("EmployeeID"));
        [ColumnAttribute()]
        public System.Guid EmployeeID
        {
            get { return GetProperty<System.Guid>(EmployeeIDProperty); }
            set { SetProperty<System.Guid>(EmployeeIDProperty, value); }
        }

        /// <summary>
        /// A non-nullable DateTime that no rule checks, so an unset deadline is accepted.
        /// </summary>
        private static PropertyInfo<System.DateTime> DeadlineProperty = RegisterProperty<System.DateTime>(typeof(wkRemOvertimeLeave), new PropertyInfo<System.DateTime>("Deadline"));
        [ColumnAttribute()]
        public System.DateTime Deadline
        {
            get { return GetProperty<System.DateTime>(DeadlineProperty); }
            set { SetProperty<System.DateTime>(DeadlineProperty, value); }
        }

        /// <summary>
        /// Decimal keeps fractional amounts exact, so 1.5 stays 1.5 with no binary rounding.
        /// Nothing in this class computes TotalOverTime from the three category fields that follow
        /// or checks that they add up.
        /// </summary>
        private static PropertyInfo<decimal> TotalOverTimeProperty = RegisterProperty<decimal>(typeof(wkRemOvertimeLeave), new PropertyInfo<decimal>("TotalOverTime"));
        [ColumnAttribute()]
        public decimal TotalOverTime
        {
            get { return GetProperty<decimal>(TotalOverTimeProperty); }
            set { SetProperty<decimal>(TotalOverTimeProperty, value); }
        }

        private static PropertyInfo<decimal> WorkDayOverTimeProperty = RegisterProperty<decimal>(typeof(wkRemOvertimeLeave), new PropertyInfo<decimal>("WorkDayOverTime"));
        [ColumnAttribute()]
        public decimal WorkDayOverTime
        {
            get { return GetProperty<decimal>(WorkDayOverTimeProperty); }
            set { SetProperty<decimal>(WorkDayOverTimeProperty, value); }
        }

        private static PropertyInfo<decimal> WeekendOverTimeProperty = RegisterProperty<decimal>(typeof(wkRemOvertimeLeave), new PropertyInfo<decimal>("WeekendOverTime"));
        [ColumnAttribute()]
        public decimal WeekendOverTime
        {
            get { return GetProperty<decimal>(WeekendOverTimeProperty); }
            set { SetProperty<decimal>(WeekendOverTimeProperty, value); }
        }

        private static PropertyInfo<decimal> HolidayOverTimeProperty = RegisterProperty<decimal>(typeof(wkRemOvertimeLeave), new PropertyInfo<decimal>("HolidayOverTime"));
        [ColumnAttribute()]
        public decimal HolidayOverTime
        {
            get { return GetProperty<decimal>(HolidayOverTimeProperty); }
            set { SetProperty<decimal>(HolidayOverTimeProperty, value); }
        }

        private static PropertyInfo<decimal> TiaoxiuTimeProperty = RegisterProperty<decimal>(typeof(wkRemOvertimeLeave), new PropertyInfo<decimal>("TiaoxiuTime"));
        [ColumnAttribute()]
        public decimal TiaoxiuTime
        {
            get { return GetProperty<decimal>(TiaoxiuTimeProperty); }
            set { SetProperty<decimal>(TiaoxiuTimeProperty, value); }
        }

        /// <summary>
        /// Nothing here derives RemTiaoxiuTime from TiaoxiuTime or any other field; each value is
        /// stored and loaded as given.
        /// </summary>
        private static PropertyInfo<decimal> RemTiaoxiuTimeProperty = RegisterProperty<decimal>(typeof(wkRemOvertimeLeave), new PropertyInfo<decimal>("RemTiaoxiuTime"));
        [ColumnAttribute()]
        public decimal RemTiaoxiuTime
        {
            get { return GetProperty<decimal>(RemTiaoxiuTimeProperty); }
            set { SetProperty<decimal>(RemTiaoxiuTimeProperty, value); }
        }

        /// <summary>
        /// Left empty, so CheckRules in DataPortal_Create finds no broken rules, and any
        /// combination of values, including negative amounts, counts as valid.
        /// </summary>
        protected override void AddBusinessRules()
        {
        }
        #endregion
        #region Factory Methods

        /// <summary>
        /// Direct construction skips DataPortal_Create, which here only runs an empty rule set.
        /// </summary>
        public wkRemOvertimeLeave()
        { }

        public static wkRemOvertimeLeave New()
        {

            // The data portal constructs the object and calls DataPortal_Create before returning
            // it.
            return DataPortal.Create<wkRemOvertimeLeave>();
        }

        //Library结尾的名称为强类型BO
        public static wkRemOvertimeLeave Get(System.Guid ID)
        {
            return DataPortal.Fetch<wkRemOvertimeLeave>(new SingleLazyCriteria<wkRemOvertimeLeave, System.Guid>(ID, false));
        }

        public static void Delete(System.Guid ID)
        {
            // Only the key is sent to the data portal; the object is not loaded first.
            DataPortal.Delete<wkRemOvertimeLeave>(ID);
        }
        /// <summary>
        /// Wraps the delete in a TransactionScope so it commits or rolls back as one unit.
        /// </summary>
        [Transactional(TransactionalTypes.TransactionScope)]
        protected override void DataPortal_DeleteSelf()
        {
            this.DataPortal_Delete(IDProperty);
        }
        /// <summary>
        /// RunLocal runs creation on the calling machine, since it needs no database.
        /// </summary>
        [RunLocal]
        protected override void DataPortal_Create()
        {
            ValidationRules.CheckRules();
        }

        private void DataPortal_Fetch(System.Guid ID)
        {
            // ConnString names a configured connection string; the manager shares one open
            // connection per name and closes it when the last using ends.
            using (var cm = ConnectionManager<SqlConnection>.GetManager("ConnString"))
            {
                IDb db = DbFactory.Instance.GetDb(cm.Connection);
                    IQuery q = db.Query();
                    q.Constrain("ID").Equal(ID);
                // Takes element 0 of the result as the row to copy.
                wkRemOvertimeLeave data = db.Select<wkRemOvertimeLeave>(q)[0];
                // LoadProperty writes without running rules or setting the dirty flag, so the
                // fetched object is not marked changed.
                LoadProperty(IDProperty, data.ID);
                LoadProperty(EmployeeIDProperty, data.EmployeeID);
                LoadProperty(DeadlineProperty, data.Deadline);
                LoadProperty(TotalOverTimeProperty, data.TotalOverTime);
                LoadProperty(WorkDayOverTimeProperty, data.WorkDayOverTime);
                LoadProperty(WeekendOverTimeProperty, data.WeekendOverTime);
                LoadProperty(HolidayOverTimeProperty, data.HolidayOverTime);
                LoadProperty(TiaoxiuTimeProperty, data.TiaoxiuTime);
                LoadProperty(RemTiaoxiuTimeProperty, data.RemTiaoxiuTime);
            }
        }

        #endregion

    }
}
