/*
 * Maps a DatUseFuncType row, keyed by the string JFCode rather than a Guid, to a CSLA business
 * object carrying a CompanyID and a FuncName. Creation, fetch and delete all pass through the data
 * portal. The fetch queries by JFCode with the lite API and copies the columns in with
 * LoadProperty, so rules run only at creation and on later edits through the setters.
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
	[Serializable]
	[BRARORIA.DBModule.Table("DatUseFuncType","JFCode")]
	[lite.Table(Name="DatUseFuncType")]
	public class DatUseFuncType : BaseEntity
    {
        #region Business Properties and Methods
		
		/// <summary>
		/// Because the key is a string, Get and Delete take the code text. No rule requires the key
		/// or caps its length, so an empty or null code is not flagged by validation.
		/// </summary>
		private static PropertyInfo<string> JFCodeProperty = RegisterProperty<string>(typeof(DatUseFuncType), new PropertyInfo<string>("JFCode"));
		[PK]
		[Column]
        [DataObjectField(true, true)]
		public string JFCode
		{
			get { return GetProperty<string>(JFCodeProperty); }
			set { SetProperty<string>(JFCodeProperty, value); }
		}
		private static PropertyInfo<System.Guid> CompanyIDProperty = RegisterProperty<System.Guid>(typeof(DatUseFuncType), new PropertyInfo<System.Guid>("CompanyID"));
		[Column]
		public System.Guid CompanyID
		{
			get { return GetProperty<System.Guid>(CompanyIDProperty); }
			set { SetProperty<System.Guid>(CompanyIDProperty, value); }
		}
		private static PropertyInfo<string> FuncNameProperty = RegisterProperty<string>(typeof(DatUseFuncType), new PropertyInfo<string>("FuncName"));
		[Column]
		public string FuncName
		{
			get { return GetProperty<string>(FuncNameProperty); }
			set { SetProperty<string>(FuncNameProperty, value); }
		}
		
		
		/// <summary>
		/// FuncName must be non-empty and no longer than 30 characters. A 31-character name leaves
		/// the object invalid.
		/// </summary>
		protected override void AddBusinessRules()
		{
            ValidationRules.AddRule(CommonRules.StringRequired, "FuncName");
            ValidationRules.AddRule(CommonRules.StringMaxLength,
                new CommonRules.MaxLengthRuleArgs("FuncName", 30));
		}
		

        #endregion

        #region Factory Methods

	
        public static DatUseFuncType New()
        {
            return DataPortal.Create<DatUseFuncType>();
        }

        /// <summary>
        /// Wraps the code text in a SingleLazyCriteria typed on string before calling the data
        /// portal.
        /// </summary>
        public static DatUseFuncType Get(string JFCode)
        {
			return DataPortal.Fetch<DatUseFuncType>(new Csla.SingleLazyCriteria<DatUseFuncType,string>(JFCode, false));
        }

		public static void Delete(string JFCode)
		{
			DataPortal.Delete<DatUseFuncType>(JFCode);
		}



        [RunLocal]
        protected override void DataPortal_Create()
        {
            ValidationRules.CheckRules();
        }


        private void DataPortal_Fetch(string JFCode)
        {
            using (var connection = ConnectionManager<SqlConnection>.GetManager("ConnString"))
            {
                var db = DbFactory.Instance.GetDb(connection.Connection);
                var query = db.Query();
                query.Constrain("JFCode").Equal(JFCode);
                // Row 0 is used without a count check, so the code must exist in the table.
                var record = db.Select<DatUseFuncType>(query)[0];
                // The load order of these columns has no effect, because LoadProperty runs no
                // rules that could read other fields.
                LoadProperty<System.Guid>(CompanyIDProperty, record.CompanyID);
                LoadProperty<string>(JFCodeProperty, record.JFCode);
                LoadProperty<string>(FuncNameProperty, record.FuncName);
            }
        }


        /// <summary>
        /// Deletes inside a TransactionScope by handing JFCodeProperty to the inherited
        /// DataPortal_Delete.
        /// </summary>
        [Transactional(TransactionalTypes.TransactionScope)]
        protected override void DataPortal_DeleteSelf()
        {
			this.DataPortal_Delete(JFCodeProperty);
        }

        #endregion
        
    }
}
