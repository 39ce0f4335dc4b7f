/*
 * Business object for one wkDeptWorkTime row: it pairs a department id with a work-time id under
 * its own ID, held in CSLA managed properties. New checks rules locally, Get loads the row whose
 * ID matches through the lite ORM, and Delete goes through the portal's delete path.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Reflection;
using Csla;
using Csla.Core;
using Csla.Data;
using Csla.Validation;
using BRARORIA.Common;
using BRARORIA.DBModule;


namespace BRARORIA.EHR.Library
{
	     /// <summary>
		/// 部门工作时间关系(wkDeptWorkTime)
		/// </summary>
		[Serializable]
		[BRARORIA.DBModule.Table("wkDeptWorkTime", "ID")]
		[lite.Table(Name = "wkDeptWorkTime") ]
		public class wkDeptWorkTime : BaseEntity
		{
			#region Business Methods
	
			private static PropertyInfo<Guid> IDProperty =RegisterProperty<Guid>(typeof(wkDeptWorkTime), new PropertyInfo<Guid>("ID"));
			/// <summary>
			/// ID is key for designers through DataObjectField, for the lite ORM through lite.PK
			/// and for the DBModule Table attribute.
			/// </summary>
			[System.ComponentModel.DataObjectField(true, true)]
			[lite.Column]
			[lite.PK]
			public Guid ID
			{
				get { return GetProperty<Guid>(IDProperty); }
				set { SetProperty<Guid>(IDProperty, value); }
			}
	
			private static PropertyInfo<Guid> DeptIDProperty =RegisterProperty<Guid>(typeof(wkDeptWorkTime), new PropertyInfo<Guid>("DeptID"));
			[lite.Column]
			public Guid DeptID
			{
				get { return GetProperty<Guid>(DeptIDProperty); }
				set { SetProperty<Guid>(DeptIDProperty, value); }
			}
	
			private static PropertyInfo<Guid> WorkTimeIDProperty =RegisterProperty<Guid>(typeof(wkDeptWorkTime), new PropertyInfo<Guid>("WorkTimeID"));
			[lite.Column]
			public Guid WorkTimeID
			{
				get { return GetProperty<Guid>(WorkTimeIDProperty); }
				set { SetProperty<Guid>(WorkTimeIDProperty, value); }
			}
	
	
			#endregion
		#region 业务规则
		/// <summary>
		/// No rules are added, so empty Guid values for DeptID or WorkTimeID pass validation.
		/// </summary>
		protected override void AddBusinessRules()
		{
		}
		#endregion
		
		#region Factory Method
	
		public wkDeptWorkTime()
		{ }
	
		public static wkDeptWorkTime New()
		{
			return DataPortal.Create<wkDeptWorkTime>();
		}
	
		public static wkDeptWorkTime Get(Guid ID)
		{
			return DataPortal.Fetch<wkDeptWorkTime>(new Csla.SingleLazyCriteria<wkDeptWorkTime, Guid>(ID));
		}
	
		public static void Delete(Guid ID)
		{
			DataPortal.Delete<wkDeptWorkTime>(ID);
		}
		#endregion
		
		#region DataPortal Methods

		[RunLocal]
		protected override void DataPortal_Create()
		{
			// With no rules, this check leaves nothing broken, so a new object is valid straight
			// away.
			base.ValidationRules.CheckRules();
		}
	
		private void DataPortal_Fetch(Guid ID)
		{
            // The connection is found by setting name and released when the block ends.
            using (var ctx = ConnectionManager<SqlConnection>.GetManager("ConnString"))
            {
                lite.IDb db = OpenExpressApp.ORM.DbFactory.Instance.GetDb(ctx.Connection);
                lite.IQuery q = db.Query();
                q.Constrain("ID").Equal(ID);
                // Only the first row for the ID is read, and its three ids are loaded without
                // marking the object changed.
                BRARORIA.EHR.Library.wkDeptWorkTime Item = db.Select<BRARORIA.EHR.Library.wkDeptWorkTime>(q)[0];

                LoadProperty<Guid>(IDProperty, Item.ID);
                LoadProperty<Guid>(DeptIDProperty, Item.DeptID);
                LoadProperty<Guid>(WorkTimeIDProperty, Item.WorkTimeID);
            }

        }
	
		/// <summary>
		/// The self-delete runs in a TransactionScope, which rolls back if the call throws.
		/// </summary>
		[Transactional(TransactionalTypes.TransactionScope)]
		protected override void DataPortal_DeleteSelf()
		{
            DataPortal_Delete(IDProperty);
		}
		#endregion
	}
}
