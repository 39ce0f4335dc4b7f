/*
 * Business object for one row of V_xzEmpInsuranceDeptTotal: for a year-month and a department (id,
 * path and name), it holds an amount receivable, an employee count and a Link1 text. The static
 * factories pass through the CSLA DataPortal. New checks rules on a blank object locally, Get
 * loads the row with the given ID through the lite ORM, and Delete takes the portal's delete path.
 * Values set through the public setters are tracked and validated per property, while Fetch writes
 * them with LoadProperty and leaves the object unchanged.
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
		/// 公司保险月汇总表(V_xzEmpInsuranceDeptTotal)
		/// </summary>
		[Serializable]
		[BRARORIA.DBModule.Table("V_xzEmpInsuranceDeptTotal", "ID")]
		[lite.Table(Name = "V_xzEmpInsuranceDeptTotal") ]
		public class V_xzEmpInsuranceDeptTotal : BaseEntity
		{
			#region Business Methods
	
			private static PropertyInfo<Guid> IDProperty =RegisterProperty<Guid>(typeof(V_xzEmpInsuranceDeptTotal), new PropertyInfo<Guid>("ID"));
			/// <summary>
			/// ID serves as key for designers through DataObjectField, for the lite ORM through
			/// lite.PK and for the DBModule Table attribute.
			/// </summary>
			[System.ComponentModel.DataObjectField(true, true)]
			[lite.Column]
			[lite.PK]
			public Guid ID
			{
				get { return GetProperty<Guid>(IDProperty); }
				set { SetProperty<Guid>(IDProperty, value); }
			}
	
			/// <summary>
			/// YearMonth is kept as text, so its format is checked only by the required and length
			/// rules below.
			/// </summary>
			private static PropertyInfo<string> YearMonthProperty =RegisterProperty<string>(typeof(V_xzEmpInsuranceDeptTotal), new PropertyInfo<string>("YearMonth"));
			[lite.Column]
			public string YearMonth
			{
				get { return GetProperty<string>(YearMonthProperty); }
				set { SetProperty<string>(YearMonthProperty, value); }
			}
	
			private static PropertyInfo<Guid> DeptIDProperty =RegisterProperty<Guid>(typeof(V_xzEmpInsuranceDeptTotal), new PropertyInfo<Guid>("DeptID"));
			[lite.Column]
			public Guid DeptID
			{
				get { return GetProperty<Guid>(DeptIDProperty); }
				set { SetProperty<Guid>(DeptIDProperty, value); }
			}
	
			private static PropertyInfo<string> DeptPathProperty =RegisterProperty<string>(typeof(V_xzEmpInsuranceDeptTotal), new PropertyInfo<string>("DeptPath"));
			[lite.Column]
			public string DeptPath
			{
				get { return GetProperty<string>(DeptPathProperty); }
				set { SetProperty<string>(DeptPathProperty, value); }
			}
	
			private static PropertyInfo<string> DeptNameProperty =RegisterProperty<string>(typeof(V_xzEmpInsuranceDeptTotal), new PropertyInfo<string>("DeptName"));
			[lite.Column]
			public string DeptName
			{
				get { return GetProperty<string>(DeptNameProperty); }
				set { SetProperty<string>(DeptNameProperty, value); }
			}
	
			/// <summary>
			/// AccountReceivable and TotalEmp have no rules, so zero or negative values pass
			/// validation here.
			/// </summary>
			private static PropertyInfo<decimal> AccountReceivableProperty =RegisterProperty<decimal>(typeof(V_xzEmpInsuranceDeptTotal), new PropertyInfo<decimal>("AccountReceivable"));
			[lite.Column]
			public decimal AccountReceivable
			{
				get { return GetProperty<decimal>(AccountReceivableProperty); }
				set { SetProperty<decimal>(AccountReceivableProperty, value); }
			}
	
			private static PropertyInfo<int> TotalEmpProperty =RegisterProperty<int>(typeof(V_xzEmpInsuranceDeptTotal), new PropertyInfo<int>("TotalEmp"));
			[lite.Column]
			public int TotalEmp
			{
				get { return GetProperty<int>(TotalEmpProperty); }
				set { SetProperty<int>(TotalEmpProperty, value); }
			}
	
			private static PropertyInfo<string> Link1Property =RegisterProperty<string>(typeof(V_xzEmpInsuranceDeptTotal), new PropertyInfo<string>("Link1"));
			[lite.Column]
			public string Link1
			{
				get { return GetProperty<string>(Link1Property); }
				set { SetProperty<string>(Link1Property, value); }
			}
	
			#endregion
		#region 业务规则
		protected override void AddBusinessRules()
		{
			// Four strings are required and each has its own cap: YearMonth 100, DeptPath 50,
			// DeptName 500, Link1 8. A Link1 of "ABCDEFGHI" (nine characters) breaks its rule,
			// while eight pass. An empty value in any of the four is broken too.
			base.ValidationRules.AddRule(CommonRules.StringRequired, "YearMonth");
			base.ValidationRules.AddRule(CommonRules.StringMaxLength,
				new CommonRules.MaxLengthRuleArgs("YearMonth", 100));
			base.ValidationRules.AddRule(CommonRules.StringRequired, "DeptPath");
			base.ValidationRules.AddRule(CommonRules.StringMaxLength,
				new CommonRules.MaxLengthRuleArgs("DeptPath", 50));
			base.ValidationRules.AddRule(CommonRules.StringRequired, "DeptName");
			base.ValidationRules.AddRule(CommonRules.StringMaxLength,
				new CommonRules.MaxLengthRuleArgs("DeptName", 500));
			base.ValidationRules.AddRule(CommonRules.StringRequired, "Link1");
			base.ValidationRules.AddRule(CommonRules.StringMaxLength,
				new CommonRules.MaxLengthRuleArgs("Link1", 8));
		}
		#endregion
		
		#region Factory Method
	
		public V_xzEmpInsuranceDeptTotal()
		{ }
	
		public static V_xzEmpInsuranceDeptTotal New()
		{
			return DataPortal.Create<V_xzEmpInsuranceDeptTotal>();
		}
	
		public static V_xzEmpInsuranceDeptTotal Get(Guid ID)
		{
			return DataPortal.Fetch<V_xzEmpInsuranceDeptTotal>(new Csla.SingleLazyCriteria<V_xzEmpInsuranceDeptTotal, Guid>(ID));
		}
	
		public static void Delete(Guid ID)
		{
			DataPortal.Delete<V_xzEmpInsuranceDeptTotal>(ID);
		}
		#endregion
		
		#region DataPortal Methods

		/// <summary>
		/// Creation stays on the caller's side because no database is read.
		/// </summary>
		[RunLocal]
		protected override void DataPortal_Create()
		{
			// With four required strings, a blank object starts with four broken rules and is not
			// valid until all of them are filled.
			base.ValidationRules.CheckRules();
		}
	
		private void DataPortal_Fetch(Guid ID)
		{
            // The connection is looked up by setting name, shared within the context and released
            // when the block ends.
            using (var ctx = ConnectionManager<SqlConnection>.GetManager("ConnString"))
            {
                lite.IDb db = OpenExpressApp.ORM.DbFactory.Instance.GetDb(ctx.Connection);
                lite.IQuery q = db.Query();
                q.Constrain("ID").Equal(ID);
                // Only the first row the ID filter returns is used, so ID is relied on to match
                // one row.
                BRARORIA.EHR.Library.V_xzEmpInsuranceDeptTotal Item = db.Select<BRARORIA.EHR.Library.V_xzEmpInsuranceDeptTotal>(q)[0];

                // LoadProperty copies the eight values without marking the object changed or
                // firing rules.
                LoadProperty<Guid>(IDProperty, Item.ID);
                LoadProperty<string>(YearMonthProperty, Item.YearMonth);
                LoadProperty<Guid>(DeptIDProperty, Item.DeptID);
                LoadProperty<string>(DeptPathProperty, Item.DeptPath);
                LoadProperty<string>(DeptNameProperty, Item.DeptName);
                LoadProperty<decimal>(AccountReceivableProperty, Item.AccountReceivable);
                LoadProperty<int>(TotalEmpProperty, Item.TotalEmp);
                LoadProperty<string>(Link1Property, Item.Link1);
            }

        }
	
		/// <summary>
		/// The self-delete runs inside one TransactionScope, which rolls back if the call throws.
		/// </summary>
		[Transactional(TransactionalTypes.TransactionScope)]
		protected override void DataPortal_DeleteSelf()
		{
            DataPortal_Delete(IDProperty);
		}
		#endregion
	}
}
