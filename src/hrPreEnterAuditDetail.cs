/*
 * Maps one row of hrPreEnterAuditDetail, keyed by DetailID, onto a CSLA business object that links
 * an audit ID and a candidate ID with a status byte. Its four fields share static PropertyInfo
 * entries with the accessors and the fetch code. The static New, Get and Delete methods go through
 * the CSLA DataPortal, and the fetch copies the matching row into the instance with LoadProperty.
 * No validation rules are declared, so every instance counts as valid.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Web;
using lite;
using Csla;
using Csla.Data;
using Csla.Security;
using Csla.Validation;
using OpenExpressApp.ORM;
using BRARORIA.DBModule;

namespace BRARORIA.EHR.Library
{
    /// <summary>
    /// The key column here is DetailID, not ID, and both table attributes name the same table.
    /// </summary>
    [Serializable]
    [BRARORIA.DBModule.TableAttribute("hrPreEnterAuditDetail", "DetailID")]
    [lite.Table(Name = "hrPreEnterAuditDetail")]
    public class hrPreEnterAuditDetail : BaseEntity
    {  	
			#region   属性


		private static PropertyInfo<Guid> DetailIDProperty = RegisterProperty<Guid>(typeof(hrPreEnterAuditDetail), new PropertyInfo<Guid>("DetailID"));
		/// <summary>
		/// DetailID
		/// </summary>
		[lite.Column, lite.PK]
		[System.ComponentModel.DataObjectField(true, true)]
		public Guid DetailID
		{
			get { return GetProperty<Guid>(DetailIDProperty); }
			set { SetProperty<Guid>(DetailIDProperty, value); }
		}
		

		private static PropertyInfo<Guid> AuditIDProperty = RegisterProperty<Guid>(typeof(hrPreEnterAuditDetail), new PropertyInfo<Guid>("AuditID"));
		/// <summary>
		/// AuditID
		/// </summary>
		[lite.Column]
		public Guid AuditID
		{
			get { return GetProperty<Guid>(AuditIDProperty); }
			set { SetProperty<Guid>(AuditIDProperty, value); }
		}
		

		/// <summary>
		/// AuditID and CandidateID are plain Guids with no rule, so Guid.Empty is accepted for
		/// either.
		/// </summary>
		private static PropertyInfo<Guid> CandidateIDProperty = RegisterProperty<Guid>(typeof(hrPreEnterAuditDetail), new PropertyInfo<Guid>("CandidateID"));
		/// <summary>
		/// CandidateID
		/// </summary>
		[lite.Column]
		public Guid CandidateID
		{
			get { return GetProperty<Guid>(CandidateIDProperty); }
			set { SetProperty<Guid>(CandidateIDProperty, value); }
		}
		

		/// <summary>
		/// A byte holds 0 to 255; no rule narrows the status values.
		/// </summary>
		private static PropertyInfo<byte> AuditStatusProperty = RegisterProperty<byte>(typeof(hrPreEnterAuditDetail), new PropertyInfo<byte>("AuditStatus"));
		/// <summary>
		/// AuditStatus
		/// </summary>
		[lite.Column]
		public byte AuditStatus
		{
			get { return GetProperty<byte>(AuditStatusProperty); }
			set { SetProperty<byte>(AuditStatusProperty, value); }
		}
		



        #endregion //属性


		#region   Validation Rules



         /// <summary>
         /// No rules are added, so the CheckRules call in DataPortal_Create finds nothing broken.
         /// </summary>
         protected override void AddBusinessRules()
  			 {
		}

		#endregion //Validation Rules


        #region   Factory Methods

        public static hrPreEnterAuditDetail New()
        {
            return DataPortal.Create<hrPreEnterAuditDetail>();
        }

        public static hrPreEnterAuditDetail Get(Guid DetailID)
        {
            // The key value is wrapped in a SingleLazyCriteria before it reaches the data portal.
            return DataPortal.Fetch<hrPreEnterAuditDetail>(new SingleLazyCriteria<hrPreEnterAuditDetail, Guid>(DetailID, false));
        }


        public static void Delete(Guid DetailID)
        {
            DataPortal.Delete<hrPreEnterAuditDetail>(DetailID);
        }


		  /// <summary>
		  /// RunLocal keeps creation in the calling process.
		  /// </summary>
		  [RunLocal]
        protected override void DataPortal_Create()
        {
			//Validation Rule
  			ValidationRules.CheckRules();
			
        }



        #endregion //Factory Methods

        #region DataAccess

        private void DataPortal_Fetch(Guid DetailID)
        {
            // The manager opens or reuses the ConnString connection and releases it at the end of
            // the block.
            using (var ctx = ConnectionManager<SqlConnection>.GetManager("ConnString"))
            {
                var db = DbFactory.Instance.GetDb(ctx.Connection);
                var query = db.Query();
				query.Constrain("DetailID").Equal(DetailID);
				// Only the first matching row is used, with no check here for an empty result.
				hrPreEnterAuditDetail data = db.Select<hrPreEnterAuditDetail>(query)[0];
				// LoadProperty fills the fields without dirty marking, so the fetched object
				// starts unchanged.
				LoadProperty<Guid>(DetailIDProperty, data.DetailID);
				LoadProperty<Guid>(AuditIDProperty, data.AuditID);
				LoadProperty<Guid>(CandidateIDProperty, data.CandidateID);
				LoadProperty<byte>(AuditStatusProperty, data.AuditStatus);
			}
        }


		  /// <summary>
		  /// The data portal runs this delete inside a TransactionScope.
		  /// </summary>
		  [Transactional(TransactionalTypes.TransactionScope)]
        protected override void DataPortal_DeleteSelf()
        {
            this.DataPortal_Delete(DetailIDProperty);
        }
        #endregion //DataAccess
    }
}
