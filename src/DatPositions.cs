/*
 * Maps one row of the DatPositions table to a CSLA business object keyed by the Guid PositionID.
 * Every column is a registered managed property, and AddBusinessRules attaches validation to the
 * four string columns. Callers get instances only through the static New, Get and Delete methods,
 * which route through the data portal. DataPortal_Fetch reads the row with the lite query API over
 * a shared SQL connection and copies every column in with LoadProperty.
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
	/// Two table attributes name the same table for two mappers. Only the DBModule one also names
	/// PositionID as the key column.
	/// </summary>
	[Serializable]
	[BRARORIA.DBModule.Table("DatPositions","PositionID")]
	[lite.Table(Name="DatPositions")]
	public class DatPositions : BaseEntity
    {
        #region Business Properties and Methods
		
		/// <summary>
		/// The name registered here is the string AddBusinessRules uses as a rule target, so
		/// renaming one without the other detaches its rules.
		/// </summary>
		private static PropertyInfo<System.Guid> PositionIDProperty = RegisterProperty<System.Guid>(typeof(DatPositions), new PropertyInfo<System.Guid>("PositionID"));
		/// <summary>
		/// PK and Column mark the key for the mapper. DataObjectField(true, true) tells
		/// data-binding designers the field is both a primary key and an identity.
		/// </summary>
		[PK]
		[Column]
        [DataObjectField(true, true)]
		public System.Guid PositionID
		{
			get { return GetProperty<System.Guid>(PositionIDProperty); }
			// Unlike LoadProperty in DataPortal_Fetch, SetProperty checks authorization, runs this
			// property's rules and marks the object dirty.
			set { SetProperty<System.Guid>(PositionIDProperty, value); }
		}
		private static PropertyInfo<string> PositionNameProperty = RegisterProperty<string>(typeof(DatPositions), new PropertyInfo<string>("PositionName"));
		[Column]
		public string PositionName
		{
			get { return GetProperty<string>(PositionNameProperty); }
			set { SetProperty<string>(PositionNameProperty, value); }
		}
		private static PropertyInfo<System.Guid> CompanyIDProperty = RegisterProperty<System.Guid>(typeof(DatPositions), new PropertyInfo<System.Guid>("CompanyID"));
		[Column]
		public System.Guid CompanyID
		{
			get { return GetProperty<System.Guid>(CompanyIDProperty); }
			set { SetProperty<System.Guid>(CompanyIDProperty, value); }
		}
		private static PropertyInfo<string> JFCodeProperty = RegisterProperty<string>(typeof(DatPositions), new PropertyInfo<string>("JFCode"));
		[Column]
		public string JFCode
		{
			get { return GetProperty<string>(JFCodeProperty); }
			set { SetProperty<string>(JFCodeProperty, value); }
		}
		private static PropertyInfo<System.Guid> LevelIDProperty = RegisterProperty<System.Guid>(typeof(DatPositions), new PropertyInfo<System.Guid>("LevelID"));
		[Column]
		public System.Guid LevelID
		{
			get { return GetProperty<System.Guid>(LevelIDProperty); }
			set { SetProperty<System.Guid>(LevelIDProperty, value); }
		}
		private static PropertyInfo<System.Guid> PTypeIDProperty = RegisterProperty<System.Guid>(typeof(DatPositions), new PropertyInfo<System.Guid>("PTypeID"));
		[Column]
		public System.Guid PTypeID
		{
			get { return GetProperty<System.Guid>(PTypeIDProperty); }
			set { SetProperty<System.Guid>(PTypeIDProperty, value); }
		}
		private static PropertyInfo<string> ShortNameProperty = RegisterProperty<string>(typeof(DatPositions), new PropertyInfo<string>("ShortName"));
		[Column]
		public string ShortName
		{
			get { return GetProperty<string>(ShortNameProperty); }
			set { SetProperty<string>(ShortNameProperty, value); }
		}
		private static PropertyInfo<string> StatusProperty = RegisterProperty<string>(typeof(DatPositions), new PropertyInfo<string>("Status"));
		[Column]
		public string Status
		{
			get { return GetProperty<string>(StatusProperty); }
			set { SetProperty<string>(StatusProperty, value); }
		}
		private static PropertyInfo<System.Guid> DeptIDProperty = RegisterProperty<System.Guid>(typeof(DatPositions), new PropertyInfo<System.Guid>("DeptID"));
		[Column]
		public System.Guid DeptID
		{
			get { return GetProperty<System.Guid>(DeptIDProperty); }
			set { SetProperty<System.Guid>(DeptIDProperty, value); }
		}
		private static PropertyInfo<System.Guid> ParentIDProperty = RegisterProperty<System.Guid>(typeof(DatPositions), new PropertyInfo<System.Guid>("ParentID"));
		[Column]
		public System.Guid ParentID
		{
			get { return GetProperty<System.Guid>(ParentIDProperty); }
			set { SetProperty<System.Guid>(ParentIDProperty, value); }
		}
		private static PropertyInfo<int> WorkOutProperty = RegisterProperty<int>(typeof(DatPositions), new PropertyInfo<int>("WorkOut"));
		[Column]
		public int WorkOut
		{
			get { return GetProperty<int>(WorkOutProperty); }
			set { SetProperty<int>(WorkOutProperty, value); }
		}
		private static PropertyInfo<System.DateTime> EffectiveDateProperty = RegisterProperty<System.DateTime>(typeof(DatPositions), new PropertyInfo<System.DateTime>("EffectiveDate"));
		[Column]
		public System.DateTime EffectiveDate
		{
			get { return GetProperty<System.DateTime>(EffectiveDateProperty); }
			set { SetProperty<System.DateTime>(EffectiveDateProperty, value); }
		}
		
		
		/// <summary>
		/// Each required rule fails on null or empty, and each length cap fails only above its
		/// limit. A 20-character ShortName passes and 21 breaks; Status must be exactly one
		/// character. Guid, int and DateTime columns have no rules.
		/// </summary>
		protected override void AddBusinessRules()
		{
            ValidationRules.AddRule(CommonRules.StringRequired, "PositionName");
            ValidationRules.AddRule(CommonRules.StringMaxLength,
                new CommonRules.MaxLengthRuleArgs("PositionName", 100));
            ValidationRules.AddRule(CommonRules.StringRequired, "JFCode");
            ValidationRules.AddRule(CommonRules.StringMaxLength,
                new CommonRules.MaxLengthRuleArgs("JFCode", 10));
            ValidationRules.AddRule(CommonRules.StringRequired, "ShortName");
            ValidationRules.AddRule(CommonRules.StringMaxLength,
                new CommonRules.MaxLengthRuleArgs("ShortName", 20));
            ValidationRules.AddRule(CommonRules.StringRequired, "Status");
            ValidationRules.AddRule(CommonRules.StringMaxLength,
                new CommonRules.MaxLengthRuleArgs("Status", 1));
		}
		

        #endregion

        #region Factory Methods

	
        public static DatPositions New()
        {
            return DataPortal.Create<DatPositions>();
        }

        /// <summary>
        /// Wraps PositionID in a SingleLazyCriteria and asks the data portal to fetch. Failures
        /// inside the fetch reach the caller as a data portal exception.
        /// </summary>
        public static DatPositions Get(System.Guid PositionID)
        {
			return DataPortal.Fetch<DatPositions>(new Csla.SingleLazyCriteria<DatPositions,System.Guid>(PositionID, false));
        }

		/// <summary>
		/// Deletes by key without loading the object, passing the bare Guid to the data portal as
		/// criteria.
		/// </summary>
		public static void Delete(System.Guid PositionID)
		{
			DataPortal.Delete<DatPositions>(PositionID);
		}



        /// <summary>
        /// RunLocal keeps creation on the client, since this method touches no database. CheckRules
        /// runs every rule, so a fresh object already reports its empty required strings as broken.
        /// </summary>
        [RunLocal]
        protected override void DataPortal_Create()
        {
            ValidationRules.CheckRules();
        }


        /// <summary>
        /// ConnectionManager reference-counts the connection named ConnString. Nested data-portal
        /// calls share it, and it closes when the last using block ends.
        /// </summary>
        private void DataPortal_Fetch(System.Guid PositionID)
        {
            using (var connection = ConnectionManager<SqlConnection>.GetManager("ConnString"))
            {
                var db = DbFactory.Instance.GetDb(connection.Connection);
                var query = db.Query();
                query.Constrain("PositionID").Equal(PositionID);
                // The lite mapper builds a separate DatPositions from the matching rows, and
                // element 0 is read without a count check, so PositionID must match a row.
                var record = db.Select<DatPositions>(query)[0];
                // LoadProperty bypasses authorization and validation, so a stored value that
                // breaks a rule, such as a two-character Status, is loaded without being flagged.
                LoadProperty<System.Guid>(PositionIDProperty, record.PositionID);
                LoadProperty<string>(PositionNameProperty, record.PositionName);
                LoadProperty<System.Guid>(CompanyIDProperty, record.CompanyID);
                LoadProperty<string>(JFCodeProperty, record.JFCode);
                LoadProperty<System.Guid>(LevelIDProperty, record.LevelID);
                LoadProperty<System.Guid>(PTypeIDProperty, record.PTypeID);
                LoadProperty<string>(ShortNameProperty, record.ShortName);
                LoadProperty<string>(StatusProperty, record.Status);
                LoadProperty<System.Guid>(DeptIDProperty, record.DeptID);
                LoadProperty<System.Guid>(ParentIDProperty, record.ParentID);
                LoadProperty<int>(WorkOutProperty, record.WorkOut);
                LoadProperty<System.DateTime>(EffectiveDateProperty, record.EffectiveDate);
            }
        }


        /// <summary>
        /// TransactionScope makes the delete commit or roll back as one unit. PositionIDProperty is
        /// handed to the inherited DataPortal_Delete.
        /// </summary>
        [Transactional(TransactionalTypes.TransactionScope)]
        protected override void DataPortal_DeleteSelf()
        {
			this.DataPortal_Delete(PositionIDProperty);
        }

        #endregion
        
    }
}
