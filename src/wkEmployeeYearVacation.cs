/*
 * Maps one row of the wkEmployeeYearVacation table as a CSLA business object. The row holds an
 * employee's leave record for one YearName: a FrmDate–ToDate span, several decimal leave amounts
 * and the IsClear flag. Every column is a managed property registered against the type. Callers
 * use New, Get and Delete, which go through the CSLA DataPortal to the protected DataPortal_
 * methods. The fetch selects the row by ID with the lite query API and loads each column with
 * LoadProperty.
 */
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
	/// 员工年假分配明细历史记录表
	/// </summary>
	[global::System.Serializable]
    [lite.TableAttribute(Name = "wkEmployeeYearVacation")]
    [BRARORIA.DBModule.TableAttribute("wkEmployeeYearVacation", "ID")]
    public class wkEmployeeYearVacation : BaseEntity
	{
		#region 属性及字段

        /// <summary>
        /// The name "ID" passed here must match the key column in both table attributes and the
        /// constraint in DataPortal_Fetch, because all three refer to the same column.
        /// </summary>
        private static PropertyInfo<System.Guid> IDProperty = RegisterProperty<System.Guid>(typeof(wkEmployeeYearVacation), new PropertyInfo<System.Guid>("ID"));
        [System.ComponentModel.DataObjectField(true, true)]
        [ColumnAttribute]
        [PKAttribute]
        public System.Guid ID
        {
            get { return GetProperty<System.Guid>(IDProperty); }
            set { SetProperty<System.Guid>(IDProperty, value); }
        }

        private static PropertyInfo<System.Guid> EmployeeIDProperty = RegisterProperty<System.Guid>(typeof(wkEmployeeYearVacation), new PropertyInfo<System.Guid>("EmployeeID"));
        [ColumnAttribute]
        public System.Guid EmployeeID
        {
            get { return GetProperty<System.Guid>(EmployeeIDProperty); }
            set { SetProperty<System.Guid>(EmployeeIDProperty, value); }
        }

        /// <summary>
        /// YearName is stored as an int, not a date. Nothing here ties it to FrmDate or ToDate; for
        /// example, a YearName of 2020 may be stored alongside dates in another year.
        /// </summary>
        private static PropertyInfo<int> YearNameProperty = RegisterProperty<int>(typeof(wkEmployeeYearVacation), new PropertyInfo<int>("YearName"));
        [ColumnAttribute]
        public int YearName
        {
            get { return GetProperty<int>(YearNameProperty); }
            set { SetProperty<int>(YearNameProperty, value); }
        }

        /// <summary>
        /// No rule in this class checks that FrmDate is on or before ToDate, since AddBusinessRules
        /// is empty. Any ordering has to be enforced wherever the values are assigned.
        /// </summary>
        private static PropertyInfo<System.DateTime> FrmDateProperty = RegisterProperty<System.DateTime>(typeof(wkEmployeeYearVacation), new PropertyInfo<System.DateTime>("FrmDate"));
        [ColumnAttribute]
        public System.DateTime FrmDate
        {
            get { return GetProperty<System.DateTime>(FrmDateProperty); }
            set { SetProperty<System.DateTime>(FrmDateProperty, value); }
        }

        private static PropertyInfo<System.DateTime> ToDateProperty = RegisterProperty<System.DateTime>(typeof(wkEmployeeYearVacation), new PropertyInfo<System.DateTime>("ToDate"));
        [ColumnAttribute]
        public System.DateTime ToDate
        {
            get { return GetProperty<System.DateTime>(ToDateProperty); }
            set { SetProperty<System.DateTime>(ToDateProperty, value); }
        }

        private static PropertyInfo<decimal> TotalVacationLengthProperty = RegisterProperty<decimal>(typeof(wkEmployeeYearVacation), new PropertyInfo<decimal>("TotalVacationLength"));
        [ColumnAttribute]
        public decimal TotalVacationLength
        {
            get { return GetProperty<decimal>(TotalVacationLengthProperty); }
            set { SetProperty<decimal>(TotalVacationLengthProperty, value); }
        }

        /// <summary>
        /// The leave amounts are decimal, so fractional values such as 0.5 are kept exactly. No
        /// code in this class derives RemanentVacationLength from TotalVacationLength or the other
        /// amounts; each one is set and loaded on its own.
        /// </summary>
        private static PropertyInfo<decimal> RemanentVacationLengthProperty = RegisterProperty<decimal>(typeof(wkEmployeeYearVacation), new PropertyInfo<decimal>("RemanentVacationLength"));
        [ColumnAttribute]
        public decimal RemanentVacationLength
        {
            get { return GetProperty<decimal>(RemanentVacationLengthProperty); }
            set { SetProperty<decimal>(RemanentVacationLengthProperty, value); }
        }
        /// <summary>
        /// 剩余年假天数
        /// </summary>
        private static PropertyInfo<decimal> PastVacationLengthProperty = RegisterProperty<decimal>(typeof(wkEmployeeYearVacation), new PropertyInfo<decimal>("PastVacationLength"));
        [ColumnAttribute]
        public decimal PastVacationLength
        {
            get { return GetProperty<decimal>(PastVacationLengthProperty); }
            set { SetProperty<decimal>(PastVacationLengthProperty, value); }
        }
        /// <summary>
        /// 是否消零
        /// </summary>
        private static PropertyInfo<string> IsClearProperty = RegisterProperty<string>(typeof(wkEmployeeYearVacation), new PropertyInfo<string>("IsClear"));
        /// <summary>
        /// IsClear is held as a string. Nothing in this class limits which values it may take, and
        /// a null read from the row is loaded as is.
        /// </summary>
        [ColumnAttribute]
        public string IsClear
        {
            get { return GetProperty<string>(IsClearProperty); }
            set { SetProperty<string>(IsClearProperty, value); }
        }
        /// <summary>
        /// 累计
        /// </summary>
        private static PropertyInfo<decimal> PassYearVacationProperty = RegisterProperty<decimal>(typeof(wkEmployeeYearVacation), new PropertyInfo<decimal>("PassYearVacation"));
        [ColumnAttribute]
        public decimal PassYearVacation
        {
            get { return GetProperty<decimal>(PassYearVacationProperty); }
            set { SetProperty<decimal>(PassYearVacationProperty, value); }
        }
        /// <summary>
        /// 操作
        /// </summary>
        private static PropertyInfo<decimal> OprYearVacationProperty = RegisterProperty<decimal>(typeof(wkEmployeeYearVacation), new PropertyInfo<decimal>("OprYearVacation"));
        /// <summary>
        /// Like PassYearVacation, this amount is not computed here from the other fields; it only
        /// carries whatever value is assigned or read from the table.
        /// </summary>
        [ColumnAttribute]
        public decimal OprYearVacation
        {
            get { return GetProperty<decimal>(OprYearVacationProperty); }
            set { SetProperty<decimal>(OprYearVacationProperty, value); }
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

        public wkEmployeeYearVacation() { }

        /// <summary>
        /// Creates a new <see cref="wkEmployeeYearVacation"/>.
        /// </summary>
        /// <returns>A reference to the created <see cref="wkEmployeeYearVacation"/>.</returns>
        public static wkEmployeeYearVacation New()
        {
            // Because DataPortal_Create runs locally, this call makes no database round trip. The
            // new object has Guid.Empty IDs, zero amounts and DateTime.MinValue dates until the
            // caller fills them in.
            return DataPortal.Create<wkEmployeeYearVacation>();
        }

        /// <summary>
        /// Loads a <see cref="wkEmployeeYearVacation"/> object from the database.
        /// </summary>
        /// <returns>A reference to the fetched <see cref="wkEmployeeYearVacation"/>.</returns>
        public static wkEmployeeYearVacation Get(System.Guid ID)
        {
            // The criteria passes ID with the flag false. The data portal selects the fetch
            // routine from the criteria object, not from this method.
            return DataPortal.Fetch<wkEmployeeYearVacation>(new SingleLazyCriteria<wkEmployeeYearVacation, System.Guid>(ID, false));
        }

		public static void Delete(System.Guid ID)
		{
			// Deletes by the raw Guid without loading the object first, so no field values are
			// read before removal.
			DataPortal.Delete<wkEmployeeYearVacation>(ID);
		}

		#endregion

        #region 数据访问

        /// <summary>
        /// Called by the server-side DataPortal to create a new object.
        /// </summary>
        [RunLocal]
        protected override void DataPortal_Create()
        {
            // Refreshes the broken-rule state of the newly created object; with no rules added in
            // this class, nothing is flagged.
            ValidationRules.CheckRules();
        }

        /// <summary>
        /// Called by the server-side DataPortal to load a <see cref="wkEmployeeYearVacation"/> object from the database.
        /// </summary>
        private void DataPortal_Fetch(System.Guid ID)
        {
            // The SqlConnection for "ConnString" is shared within the current context and is
            // released when the using block ends, so the query and property loading below must
            // stay inside it.
            using (ConnectionManager<SqlConnection> cm = ConnectionManager<SqlConnection>.GetManager("ConnString"))
            {
                //select all from wkEmployeeYearVacation where id == ID
                IDb db= DbFactory.Instance.GetDb(cm.Connection);
                IQuery q1 = db.Query();
                q1.Constrain("ID").Equal(ID);
                // Only the first matching row is read. If no row has this ID, there is no element
                // at index 0 to read.
                wkEmployeeYearVacation _wkEmployeeYearVacation = db.Select<wkEmployeeYearVacation>(q1)[0];

                //load _wkEmployeeYearVacation's info 
                LoadProperty<System.Guid>(IDProperty, _wkEmployeeYearVacation.ID);
                LoadProperty<System.Guid>(EmployeeIDProperty, _wkEmployeeYearVacation.EmployeeID);
                // YearName is loaded as an int, while the other non-key fields are Guid, DateTime,
                // decimal or string. The generic argument of each LoadProperty must match its
                // property's registered type.
                LoadProperty<int>(YearNameProperty, _wkEmployeeYearVacation.YearName);
                LoadProperty<System.DateTime>(FrmDateProperty, _wkEmployeeYearVacation.FrmDate);
                LoadProperty<System.DateTime>(ToDateProperty, _wkEmployeeYearVacation.ToDate);
                LoadProperty<decimal>(TotalVacationLengthProperty, _wkEmployeeYearVacation.TotalVacationLength);
                LoadProperty<decimal>(RemanentVacationLengthProperty, _wkEmployeeYearVacation.RemanentVacationLength);
                LoadProperty<decimal>(PastVacationLengthProperty, _wkEmployeeYearVacation.PastVacationLength);
                LoadProperty<string>(IsClearProperty, _wkEmployeeYearVacation.IsClear);
                LoadProperty<decimal>(PassYearVacationProperty, _wkEmployeeYearVacation.PassYearVacation);
                // Each of the eleven columns is copied here. A column added above without a
                // matching LoadProperty line stays at its default after Get.
                LoadProperty<decimal>(OprYearVacationProperty, _wkEmployeeYearVacation.OprYearVacation);
	       }
        }


        /// <summary>
        /// 删除一个<see cref="wkEmployeeYearVacation"/>对象
        /// </summary>
        [Transactional(TransactionalTypes.TransactionScope)]
        protected override void DataPortal_DeleteSelf()
        {
            // The attribute runs this under a TransactionScope. The work is handed to the
            // DataPortal_Delete inherited from BaseEntity, which receives the IDProperty
            // descriptor.
            DataPortal_Delete(IDProperty);
        }

        #endregion


	}
}
