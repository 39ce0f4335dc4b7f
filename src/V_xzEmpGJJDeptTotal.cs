/*
 * Wraps one row of V_xzEmpGJJDeptTotal, keyed by ID, as a CSLA business object holding a
 * year-month string, department fields, a decimal PayMoney, an int TotalEmp and Link1. The static
 * New, Get and Delete calls go through the DataPortal, which then invokes the matching DataPortal_
 * override. Get reads the row through the lite query layer and loads each column without
 * triggering rules. New only evaluates the string rules set up in AddBusinessRules.
 */
using System;
using System.ComponentModel;
using Csla;
using Csla.Core;
using Csla.Data;
using Csla.Validation;

using OpenExpressApp.ORM;

using lite;
using BRARORIA.DBModule;

namespace BRARORIA.EHR.Library
{
	/// <summary>
	/// Serializable is needed for data portal transfer. Both Table attributes point at the same
	/// name, and ID is the key column in the first.
	/// </summary>
	[Serializable]
	[BRARORIA.DBModule.Table("V_xzEmpGJJDeptTotal", "ID")]
	[lite.Table(Name="V_xzEmpGJJDeptTotal")]
	public class V_xzEmpGJJDeptTotal : BaseEntity
	{
		/// <summary>
		/// The registered name ID must match the property name so that CSLA can resolve it for
		/// rules and tracking.
		/// </summary>
		private static PropertyInfo<System.Guid> IDProperty = RegisterProperty<System.Guid>(typeof(V_xzEmpGJJDeptTotal), new PropertyInfo<System.Guid>("ID"));
		[DataObjectField(true, true)]
		[Column]
		[PK]
		public System.Guid ID
		{
			get { return GetProperty<System.Guid>(IDProperty);}
			// Assigning through SetProperty marks the object changed and re-checks any rules tied
			// to that property.
			set { SetProperty<System.Guid>(IDProperty, value);}
		}
		
		private static PropertyInfo<string> YearMonthProperty = RegisterProperty<string>(typeof(V_xzEmpGJJDeptTotal), new PropertyInfo<string>("YearMonth"));
		[Column]
		public string YearMonth
		{
			get { return GetProperty<string>(YearMonthProperty);}
			set { SetProperty<string>(YearMonthProperty, value);}
		}
		
		private static PropertyInfo<System.Guid> DeptIDProperty = RegisterProperty<System.Guid>(typeof(V_xzEmpGJJDeptTotal), new PropertyInfo<System.Guid>("DeptID"));
		[Column]
		public System.Guid DeptID
		{
			get { return GetProperty<System.Guid>(DeptIDProperty);}
			set { SetProperty<System.Guid>(DeptIDProperty, value);}
		}
		
		private static PropertyInfo<string> DeptPathProperty = RegisterProperty<string>(typeof(V_xzEmpGJJDeptTotal), new PropertyInfo<string>("DeptPath"));
		[Column]
		public string DeptPath
		{
			get { return GetProperty<string>(DeptPathProperty);}
			set { SetProperty<string>(DeptPathProperty, value);}
		}
		
		private static PropertyInfo<string> DeptNameProperty = RegisterProperty<string>(typeof(V_xzEmpGJJDeptTotal), new PropertyInfo<string>("DeptName"));
		[Column]
		public string DeptName
		{
			get { return GetProperty<string>(DeptNameProperty);}
			set { SetProperty<string>(DeptNameProperty, value);}
		}
		
		/// <summary>
		/// PayMoney and TotalEmp have no rules, so any decimal or int value is accepted.
		/// </summary>
		private static PropertyInfo<decimal> PayMoneyProperty = RegisterProperty<decimal>(typeof(V_xzEmpGJJDeptTotal), new PropertyInfo<decimal>("PayMoney"));
		[Column]
		public decimal PayMoney
		{
			get { return GetProperty<decimal>(PayMoneyProperty);}
			set { SetProperty<decimal>(PayMoneyProperty, value);}
		}
		
		private static PropertyInfo<int> TotalEmpProperty = RegisterProperty<int>(typeof(V_xzEmpGJJDeptTotal), new PropertyInfo<int>("TotalEmp"));
		[Column]
		public int TotalEmp
		{
			get { return GetProperty<int>(TotalEmpProperty);}
			set { SetProperty<int>(TotalEmpProperty, value);}
		}
		
		private static PropertyInfo<string> Link1Property = RegisterProperty<string>(typeof(V_xzEmpGJJDeptTotal), new PropertyInfo<string>("Link1"));
		[Column]
		public string Link1
		{
			get { return GetProperty<string>(Link1Property);}
			set { SetProperty<string>(Link1Property, value);}
		}
		
		/// <summary>
		/// 添加业务规则,重载此方法来添加自定义业务规则
		/// </summary>
		protected override void AddBusinessRules()
		{
			// YearMonth, DeptPath, DeptName and Link1 are each required and length-limited to 50,
			// 50, 500 and 8 characters. For example, a nine-character Link1 breaks its length
			// rule, while an empty one breaks StringRequired.
			ValidationRules.AddRule(CommonRules.StringRequired, "YearMonth");
			ValidationRules.AddRule(CommonRules.StringMaxLength, 
				new CommonRules.MaxLengthRuleArgs("YearMonth", 50));

			ValidationRules.AddRule(CommonRules.StringRequired, "DeptPath");
			ValidationRules.AddRule(CommonRules.StringMaxLength, 
				new CommonRules.MaxLengthRuleArgs("DeptPath", 50));

			ValidationRules.AddRule(CommonRules.StringRequired, "DeptName");
			ValidationRules.AddRule(CommonRules.StringMaxLength, 
				new CommonRules.MaxLengthRuleArgs("DeptName", 500));

			ValidationRules.AddRule(CommonRules.StringRequired, "Link1");
			ValidationRules.AddRule(CommonRules.StringMaxLength, 
				new CommonRules.MaxLengthRuleArgs("Link1", 8));

		}
		

		public V_xzEmpGJJDeptTotal()
		{
			
		}

		public static V_xzEmpGJJDeptTotal New()
		{
			return DataPortal.Create<V_xzEmpGJJDeptTotal>();
		}
		
		
		public static V_xzEmpGJJDeptTotal Get(System.Guid ID)
		{
			// The key is passed inside a SingleLazyCriteria with false as its second argument.
			return DataPortal.Fetch<V_xzEmpGJJDeptTotal>(new SingleLazyCriteria<V_xzEmpGJJDeptTotal, System.Guid>(ID, false));
		}
		
		public static void Delete(System.Guid ID)
		{
			DataPortal.Delete<V_xzEmpGJJDeptTotal>(ID);
		}

		/// <summary>
		/// RunLocal runs creation on the caller's side without a trip to a remote portal.
		/// </summary>
		[RunLocal]
		protected override void DataPortal_Create()
		{
			// Because all four required strings start with no text, a newly created object reports
			// broken rules until they are set.
			ValidationRules.CheckRules();
		}
		
		private void DataPortal_Fetch(System.Guid ID)
		{
            // The manager takes the connection string named ConnString and disposes its hold on
            // the connection at the end of the block.
            using (ConnectionManager<System.Data.SqlClient.SqlConnection> cm = ConnectionManager<System.Data.SqlClient.SqlConnection>.GetManager("ConnString"))
			{
				IDb db = DbFactory.Instance.GetDb(cm.Connection);
				IQuery q = db.Query();
				q.Constrain("ID").Equal(ID);
				
				// Only the first row returned for the ID constraint is used.
				V_xzEmpGJJDeptTotal data = db.Select<V_xzEmpGJJDeptTotal>(q)[0];
				
				// LoadProperty copies each column from the selected row into this instance,
				// bypassing rule checks and change tracking.
				LoadProperty<System.Guid>(IDProperty, data.ID);
				LoadProperty<string>(YearMonthProperty, data.YearMonth);
				LoadProperty<System.Guid>(DeptIDProperty, data.DeptID);
				LoadProperty<string>(DeptPathProperty, data.DeptPath);
				LoadProperty<string>(DeptNameProperty, data.DeptName);
				LoadProperty<decimal>(PayMoneyProperty, data.PayMoney);
				LoadProperty<int>(TotalEmpProperty, data.TotalEmp);
				LoadProperty<string>(Link1Property, data.Link1);
			}
		}

		/// <summary>
		/// The delete is wrapped in a TransactionScope by the data portal.
		/// </summary>
		[Transactional(TransactionalTypes.TransactionScope)]
		protected override void DataPortal_DeleteSelf()
		{
			DataPortal_Delete(IDProperty);
		}
	}
}
