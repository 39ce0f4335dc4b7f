/*
 * Maps one row of the ExaminationItem table onto a CSLA business object whose six fields are each
 * backed by a static PropertyInfo, which the accessors, validation rules and fetch code all share.
 * The static New, Get and Delete methods go through the CSLA DataPortal, which calls back into
 * DataPortal_Create or DataPortal_Fetch here. Fetching reads the row by ID through the lite query
 * API and copies its columns in with LoadProperty. Edits made through the public setters go
 * through SetProperty, so they are tracked as changes and validated.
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
    /// Serializable lets the data portal move or clone the object; both table attributes name the
    /// same table, and the DBModule one also names ID as its key column.
    /// </summary>
    [Serializable]
    [BRARORIA.DBModule.TableAttribute("ExaminationItem", "ID")]
    [lite.Table(Name = "ExaminationItem")]
    public class ExaminationItem : BaseEntity
    {  	
			#region   属性


		/// <summary>
		/// Each field is static and registered once against this type; its name string is the one
		/// the validation rules below refer to.
		/// </summary>
		private static PropertyInfo<Guid> IDProperty = RegisterProperty<Guid>(typeof(ExaminationItem), new PropertyInfo<Guid>("ID"));
		/// <summary>
		/// ID
		/// </summary>
		[lite.Column, lite.PK]
		[System.ComponentModel.DataObjectField(true, true)]
		public Guid ID
		{
			get { return GetProperty<Guid>(IDProperty); }
			// SetProperty marks the object dirty and reruns the rules attached to this property.
			set { SetProperty<Guid>(IDProperty, value); }
		}
		

		private static PropertyInfo<string> ItemNameProperty = RegisterProperty<string>(typeof(ExaminationItem), new PropertyInfo<string>("ItemName"));
		/// <summary>
		/// ItemName
		/// </summary>
		[lite.Column]
		public string ItemName
		{
			get { return GetProperty<string>(ItemNameProperty); }
			set { SetProperty<string>(ItemNameProperty, value); }
		}
		

		private static PropertyInfo<Guid> CateoryIDProperty = RegisterProperty<Guid>(typeof(ExaminationItem), new PropertyInfo<Guid>("CateoryID"));
		/// <summary>
		/// CateoryID
		/// </summary>
		[lite.Column]
		public Guid CateoryID
		{
			get { return GetProperty<Guid>(CateoryIDProperty); }
			set { SetProperty<Guid>(CateoryIDProperty, value); }
		}
		

		private static PropertyInfo<string> RemarkProperty = RegisterProperty<string>(typeof(ExaminationItem), new PropertyInfo<string>("Remark"));
		/// <summary>
		/// Remark
		/// </summary>
		[lite.Column]
		public string Remark
		{
			get { return GetProperty<string>(RemarkProperty); }
			set { SetProperty<string>(RemarkProperty, value); }
		}
		

		private static PropertyInfo<Guid> AddUserProperty = RegisterProperty<Guid>(typeof(ExaminationItem), new PropertyInfo<Guid>("AddUser"));
		/// <summary>
		/// AddUser
		/// </summary>
		[lite.Column]
		public Guid AddUser
		{
			get { return GetProperty<Guid>(AddUserProperty); }
			set { SetProperty<Guid>(AddUserProperty, value); }
		}
		

		private static PropertyInfo<DateTime> AddTimeProperty = RegisterProperty<DateTime>(typeof(ExaminationItem), new PropertyInfo<DateTime>("AddTime"));
		/// <summary>
		/// AddTime
		/// </summary>
		[lite.Column]
		public DateTime AddTime
		{
			get { return GetProperty<DateTime>(AddTimeProperty); }
			set { SetProperty<DateTime>(AddTimeProperty, value); }
		}
		



        #endregion //属性


		#region   Validation Rules



         protected override void AddBusinessRules()
  			 {
			// StringRequired breaks on null or empty text, so a new item stays invalid until
			// ItemName is filled; the next rule breaks at 51 characters or more.
			ValidationRules.AddRule(CommonRules.StringRequired, "ItemName");
				
			ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("ItemName", 50));
				
			// Remark is required as well, with a 500-character limit, so a blank remark also keeps
			// the object invalid.
			ValidationRules.AddRule(CommonRules.StringRequired, "Remark");
				
			ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("Remark", 500));
				
		}

		#endregion //Validation Rules


        #region   Factory Methods

        public static ExaminationItem New()
        {
            return DataPortal.Create<ExaminationItem>();
        }

        public static ExaminationItem Get(Guid ID)
        {
            // The ID travels wrapped in a SingleLazyCriteria, and the caller gets back the object
            // the data portal filled.
            return DataPortal.Fetch<ExaminationItem>(new SingleLazyCriteria<ExaminationItem, Guid>(ID, false));
        }


        public static void Delete(Guid ID)
        {
            DataPortal.Delete<ExaminationItem>(ID);
        }


		  /// <summary>
		  /// RunLocal keeps creation on the calling side; CheckRules runs every rule at once, so
		  /// the empty required strings show as broken from the start.
		  /// </summary>
		  [RunLocal]
        protected override void DataPortal_Create()
        {
			//Validation Rule
  			ValidationRules.CheckRules();
			
        }



        #endregion //Factory Methods

        #region DataAccess

        private void DataPortal_Fetch(Guid ID)
        {
            // The manager opens or reuses the connection named ConnString and releases it when the
            // using block ends.
            using (var ctx = ConnectionManager<SqlConnection>.GetManager("ConnString"))
            {
                var db = DbFactory.Instance.GetDb(ctx.Connection);
                var query = db.Query();
				query.Constrain("ID").Equal(ID);
				// Only the first row is read; the constraint is on the key column, so at most one
				// row is expected, and no empty-result check is made here.
				ExaminationItem data = db.Select<ExaminationItem>(query)[0];
				// LoadProperty sets values without rule checks or dirty marking, so a fetched
				// object starts unchanged.
				LoadProperty<Guid>(IDProperty, data.ID);
				LoadProperty<string>(ItemNameProperty, data.ItemName);
				LoadProperty<Guid>(CateoryIDProperty, data.CateoryID);
				LoadProperty<string>(RemarkProperty, data.Remark);
				LoadProperty<Guid>(AddUserProperty, data.AddUser);
				LoadProperty<DateTime>(AddTimeProperty, data.AddTime);
			}
        }


		  /// <summary>
		  /// The data portal runs this delete inside a TransactionScope.
		  /// </summary>
		  [Transactional(TransactionalTypes.TransactionScope)]
        protected override void DataPortal_DeleteSelf()
        {
            this.DataPortal_Delete(IDProperty);
        }
        #endregion //DataAccess
    }
}
