/*
 * Maps an hrEmployeeAffairs row, keyed by a Guid ID, to a CSLA business object. It records an
 * EmployeeID, effective and report dates, Description and Remark text, two byte codes, AddUser and
 * AddTime. Callers use New, Get and Delete, which go through the data portal. Creation only checks
 * rules, the fetch reads one row by ID through the lite query API and copies it in with
 * LoadProperty, and self-delete runs in a transaction. Description and Remark are the only
 * validated columns.
 */
using System;
using Csla;
using Csla.Data;
using Csla.Validation;
using System.ComponentModel;
using Csla.Serialization;
using System.Data;
using System.Data.SqlClient;
using BRARORIA;
using OpenExpressApp.ORM;
using lite;
using BRARORIA.DBModule;

namespace BRARORIA.EHR.Library
{
	/// <summary>
	/// Both mappers are given the same table name, but only the DBModule attribute names ID as the
	/// key column.
	/// </summary>
	[Serializable]
	[lite.Table(Name="hrEmployeeAffairs")]
	[BRARORIA.DBModule.Table("hrEmployeeAffairs","ID")]
	public class hrEmployeeAffairs : BaseEntity
    {
        #region Business Properties and Methods
		
		private static PropertyInfo<System.Guid> IDProperty = RegisterProperty<System.Guid>(typeof(hrEmployeeAffairs), new PropertyInfo<System.Guid>("ID"));
		/// <summary>
		/// ColumnAttribute is the full name of the attribute written as Column on the other
		/// properties, because C# lets the Attribute suffix be dropped.
		/// </summary>
		[PK]
		[ColumnAttribute]
        [DataObjectField(true, true)]
		public System.Guid ID
		{
			get { return GetProperty<System.Guid>(IDProperty); }
			set { SetProperty<System.Guid>(IDProperty, value); }
		}
		private static PropertyInfo<System.Guid> EmployeeIDProperty = RegisterProperty<System.Guid>(typeof(hrEmployeeAffairs), new PropertyInfo<System.Guid>("EmployeeID"));
		[Column]
		public System.Guid EmployeeID
		{
			get { return GetProperty<System.Guid>(EmployeeIDProperty); }
			set { SetProperty<System.Guid>(EmployeeIDProperty, value); }
		}
		private static PropertyInfo<System.DateTime> EffectiveDateProperty = RegisterProperty<System.DateTime>(typeof(hrEmployeeAffairs), new PropertyInfo<System.DateTime>("EffectiveDate"));
		[Column]
		public System.DateTime EffectiveDate
		{
			get { return GetProperty<System.DateTime>(EffectiveDateProperty); }
			set { SetProperty<System.DateTime>(EffectiveDateProperty, value); }
		}
		private static PropertyInfo<string> DescriptionProperty = RegisterProperty<string>(typeof(hrEmployeeAffairs), new PropertyInfo<string>("Description"));
		[Column]
		public string Description
		{
			get { return GetProperty<string>(DescriptionProperty); }
			set { SetProperty<string>(DescriptionProperty, value); }
		}
		private static PropertyInfo<string> RemarkProperty = RegisterProperty<string>(typeof(hrEmployeeAffairs), new PropertyInfo<string>("Remark"));
		[Column]
		public string Remark
		{
			get { return GetProperty<string>(RemarkProperty); }
			set { SetProperty<string>(RemarkProperty, value); }
		}
		/// <summary>
		/// AffairsType is a byte, so it can only hold 0 to 255, and no rule narrows that range.
		/// </summary>
		private static PropertyInfo<byte> AffairsTypeProperty = RegisterProperty<byte>(typeof(hrEmployeeAffairs), new PropertyInfo<byte>("AffairsType"));
		[Column]
		public byte AffairsType
		{
			get { return GetProperty<byte>(AffairsTypeProperty); }
			set { SetProperty<byte>(AffairsTypeProperty, value); }
		}
		private static PropertyInfo<System.DateTime> ReportDateProperty = RegisterProperty<System.DateTime>(typeof(hrEmployeeAffairs), new PropertyInfo<System.DateTime>("ReportDate"));
		[Column]
		public System.DateTime ReportDate
		{
			get { return GetProperty<System.DateTime>(ReportDateProperty); }
			set { SetProperty<System.DateTime>(ReportDateProperty, value); }
		}
		/// <summary>
		/// The registered name "flag" matches the lowercase property name, which
		/// AddBusinessRules-style string targets and change notifications rely on.
		/// </summary>
		private static PropertyInfo<byte> flagProperty = RegisterProperty<byte>(typeof(hrEmployeeAffairs), new PropertyInfo<byte>("flag"));
		[Column]
		public byte flag
		{
			get { return GetProperty<byte>(flagProperty); }
			set { SetProperty<byte>(flagProperty, value); }
		}
		private static PropertyInfo<System.Guid> AddUserProperty = RegisterProperty<System.Guid>(typeof(hrEmployeeAffairs), new PropertyInfo<System.Guid>("AddUser"));
		[Column]
		public System.Guid AddUser
		{
			get { return GetProperty<System.Guid>(AddUserProperty); }
			set { SetProperty<System.Guid>(AddUserProperty, value); }
		}
		private static PropertyInfo<System.DateTime> AddTimeProperty = RegisterProperty<System.DateTime>(typeof(hrEmployeeAffairs), new PropertyInfo<System.DateTime>("AddTime"));
		[Column]
		public System.DateTime AddTime
		{
			get { return GetProperty<System.DateTime>(AddTimeProperty); }
			set { SetProperty<System.DateTime>(AddTimeProperty, value); }
		}
		
		
		/// <summary>
		/// Both Description and Remark are required, so a blank Remark alone leaves the record
		/// invalid. The caps are 200 and 300 characters, so a 201-character Description breaks its
		/// rule.
		/// </summary>
		protected override void AddBusinessRules()
		{
            ValidationRules.AddRule(CommonRules.StringRequired, "Description");
            ValidationRules.AddRule(CommonRules.StringMaxLength,
                new CommonRules.MaxLengthRuleArgs("Description", 200));
            ValidationRules.AddRule(CommonRules.StringRequired, "Remark");
            ValidationRules.AddRule(CommonRules.StringMaxLength,
                new CommonRules.MaxLengthRuleArgs("Remark", 300));
		}
		

        #endregion

        #region Factory Methods

	
        /// <summary>
        /// Creation fills none of EffectiveDate, ReportDate, AddUser or AddTime; a caller has to
        /// set them.
        /// </summary>
        public static hrEmployeeAffairs New()
        {
            return DataPortal.Create<hrEmployeeAffairs>();
        }

        public static hrEmployeeAffairs Get(System.Guid ID)
        {
			return DataPortal.Fetch<hrEmployeeAffairs>(new Csla.SingleLazyCriteria<hrEmployeeAffairs,System.Guid>(ID, false));
        }

		public static void Delete(System.Guid ID)
		{
			DataPortal.Delete<hrEmployeeAffairs>(ID);
		}



        /// <summary>
        /// RunLocal works here because creation touches no data store. CheckRules marks both
        /// required strings as broken on a blank object.
        /// </summary>
        [RunLocal]
        protected override void DataPortal_Create()
        {
            ValidationRules.CheckRules();
        }


        private void DataPortal_Fetch(System.Guid ID)
        {
            // Gets a reference-counted connection named ConnString, and leaving the using block
            // releases this reference.
            using (var connection = ConnectionManager<SqlConnection>.GetManager("ConnString"))
            {
                var db = DbFactory.Instance.GetDb(connection.Connection);
                var query = db.Query();
                query.Constrain("ID").Equal(ID);
                // Uses element 0 of the result unchecked, so the ID has to match a row.
                var record = db.Select<hrEmployeeAffairs>(query)[0];
                // Each column is copied from the mapper-built record with LoadProperty, which
                // skips validation, so a stored Remark over 300 characters loads without being
                // flagged.
                LoadProperty<System.Guid>(IDProperty, record.ID);
                LoadProperty<System.Guid>(EmployeeIDProperty, record.EmployeeID);
                LoadProperty<System.DateTime>(EffectiveDateProperty, record.EffectiveDate);
                LoadProperty<string>(DescriptionProperty, record.Description);
                LoadProperty<string>(RemarkProperty, record.Remark);
                LoadProperty<byte>(AffairsTypeProperty, record.AffairsType);
                LoadProperty<System.DateTime>(ReportDateProperty, record.ReportDate);
                LoadProperty<byte>(flagProperty, record.flag);
                LoadProperty<System.Guid>(AddUserProperty, record.AddUser);
                LoadProperty<System.DateTime>(AddTimeProperty, record.AddTime);
            }
        }


        /// <summary>
        /// Deletes the current object inside a TransactionScope by calling the inherited
        /// DataPortal_Delete with IDProperty.
        /// </summary>
        [Transactional(TransactionalTypes.TransactionScope)]
        protected override void DataPortal_DeleteSelf()
        {
			this.DataPortal_Delete(IDProperty);
        }

        #endregion
        
    }
}
