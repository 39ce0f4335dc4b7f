/*
 * Maps one row of the V_xzEmpGJJ source, keyed by a Guid ID, onto a CSLA business object. The
 * object holds an employee's identity, department, status, a year-month string and four decimal
 * amounts. Each value is stored under a statically registered PropertyInfo, and the getters and
 * setters go through CSLA's field manager. Callers use the static factories: New builds an empty
 * object and runs every rule at once, Get loads one row by ID over a shared SQL connection, and
 * Delete removes a row by ID. Only the string fields carry validation rules; Guid, date and
 * decimal fields pass unchecked.
 */
using System;
using System.Linq;
#region
using Csla;
using Csla.Validation;
using System.ComponentModel;
using System.Reflection;
using Csla.Serialization;
using System.Data.SqlClient;
using Csla.Data;
using lite;
using BRARORIA.DBModule;
using System.Data;
using OpenExpressApp.ORM;
#endregion
namespace BRARORIA.EHR.Library
{
    /// <summary>
    /// Two mapping attributes name the same source. The DBModule one also names ID as the key
    /// column, so a rename has to be made in both.
    /// </summary>
    [BRARORIA.DBModule.TableAttribute("V_xzEmpGJJ", "ID")]
	[Serializable()]
	[lite.Table(Name="V_xzEmpGJJ")]
	public class V_xzEmpGJJ : BaseEntity
	{
		#region 属性
		#region ID
		
		/// <summary>
		/// The PropertyInfo is the key that every GetProperty, SetProperty and LoadProperty call
		/// for ID uses. Its name string has to match the property name, or CSLA cannot tie
		/// property-change and rule handling to it.
		/// </summary>
		private static PropertyInfo<Guid> IDProperty = RegisterProperty<Guid>(typeof(V_xzEmpGJJ), new PropertyInfo<Guid>("ID"));
		/// <summary>
		/// DataObjectField(true, true) marks ID as primary key and identity for data-binding tools.
		/// Column and PK mark it as the mapped key column that the ID constraint in
		/// DataPortal_Fetch filters on.
		/// </summary>
		[Column,System.ComponentModel.DataObjectField(true, true),PK]
		public Guid ID 
		{
			get { return GetProperty<Guid>(IDProperty); }
			 // SetProperty marks the object dirty and reruns any rules attached to the property.
			 // LoadProperty in DataPortal_Fetch does neither, so assigning a field from code
			 // counts as an edit but loading does not.
			 set { SetProperty<Guid>(IDProperty, value);
			}
		}
		#endregion
		#region CName
		
		private static PropertyInfo<string> CNameProperty = RegisterProperty<string>(typeof(V_xzEmpGJJ), new PropertyInfo<string>("CName"));
		[Column]
		public string CName 
		{
			get { return GetProperty<string>(CNameProperty); }
			 set { SetProperty<string>(CNameProperty, value);
			}
		}
		#endregion
		#region EmployeeCode
		
		private static PropertyInfo<string> EmployeeCodeProperty = RegisterProperty<string>(typeof(V_xzEmpGJJ), new PropertyInfo<string>("EmployeeCode"));
		[Column]
		public string EmployeeCode 
		{
			get { return GetProperty<string>(EmployeeCodeProperty); }
			 set { SetProperty<string>(EmployeeCodeProperty, value);
			}
		}
		#endregion
		#region IDCardNO
		
		private static PropertyInfo<string> IDCardNOProperty = RegisterProperty<string>(typeof(V_xzEmpGJJ), new PropertyInfo<string>("IDCardNO"));
		[Column]
		public string IDCardNO 
		{
			get { return GetProperty<string>(IDCardNOProperty); }
			 set { SetProperty<string>(IDCardNOProperty, value);
			}
		}
		#endregion
		#region PostName
		
		private static PropertyInfo<string> PostNameProperty = RegisterProperty<string>(typeof(V_xzEmpGJJ), new PropertyInfo<string>("PostName"));
		[Column]
		public string PostName 
		{
			get { return GetProperty<string>(PostNameProperty); }
			 set { SetProperty<string>(PostNameProperty, value);
			}
		}
		#endregion
		#region DeptID
		
		private static PropertyInfo<Guid> DeptIDProperty = RegisterProperty<Guid>(typeof(V_xzEmpGJJ), new PropertyInfo<Guid>("DeptID"));
		[Column]
		public Guid DeptID 
		{
			get { return GetProperty<Guid>(DeptIDProperty); }
			 set { SetProperty<Guid>(DeptIDProperty, value);
			}
		}
		#endregion
		#region DeptName
		
		private static PropertyInfo<string> DeptNameProperty = RegisterProperty<string>(typeof(V_xzEmpGJJ), new PropertyInfo<string>("DeptName"));
		[Column]
		public string DeptName 
		{
			get { return GetProperty<string>(DeptNameProperty); }
			 set { SetProperty<string>(DeptNameProperty, value);
			}
		}
		#endregion
		#region DeptPath
		
		private static PropertyInfo<string> DeptPathProperty = RegisterProperty<string>(typeof(V_xzEmpGJJ), new PropertyInfo<string>("DeptPath"));
		[Column]
		public string DeptPath 
		{
			get { return GetProperty<string>(DeptPathProperty); }
			 set { SetProperty<string>(DeptPathProperty, value);
			}
		}
		#endregion
		#region HouseCardNO
		
		private static PropertyInfo<string> HouseCardNOProperty = RegisterProperty<string>(typeof(V_xzEmpGJJ), new PropertyInfo<string>("HouseCardNO"));
		[Column]
		public string HouseCardNO 
		{
			get { return GetProperty<string>(HouseCardNOProperty); }
			 set { SetProperty<string>(HouseCardNOProperty, value);
			}
		}
		#endregion
		#region EmployeeStatus
		
		private static PropertyInfo<string> EmployeeStatusProperty = RegisterProperty<string>(typeof(V_xzEmpGJJ), new PropertyInfo<string>("EmployeeStatus"));
		[Column]
		public string EmployeeStatus 
		{
			get { return GetProperty<string>(EmployeeStatusProperty); }
			 set { SetProperty<string>(EmployeeStatusProperty, value);
			}
		}
		#endregion
		#region EffectiveDate
		
		/// <summary>
		/// This is a non-nullable DateTime, so an unset value reads as DateTime.MinValue rather
		/// than null, and no rule checks it.
		/// </summary>
		private static PropertyInfo<DateTime> EffectiveDateProperty = RegisterProperty<DateTime>(typeof(V_xzEmpGJJ), new PropertyInfo<DateTime>("EffectiveDate"));
		[Column]
		public DateTime EffectiveDate 
		{
			get { return GetProperty<DateTime>(EffectiveDateProperty); }
			 set { SetProperty<DateTime>(EffectiveDateProperty, value);
			}
		}
		#endregion
		#region YearMonth
		
		/// <summary>
		/// YearMonth is kept as free text. The rules only require it and cap it at 50 characters,
		/// so its format is never checked here.
		/// </summary>
		private static PropertyInfo<string> YearMonthProperty = RegisterProperty<string>(typeof(V_xzEmpGJJ), new PropertyInfo<string>("YearMonth"));
		[Column]
		public string YearMonth 
		{
			get { return GetProperty<string>(YearMonthProperty); }
			 set { SetProperty<string>(YearMonthProperty, value);
			}
		}
		#endregion
		#region Laborage
		
		/// <summary>
		/// Laborage, EmpReate, CoReate and PayMoney are plain decimals with no rules, so zero or
		/// negative values pass validation. Nothing in this class derives one of them from the
		/// others.
		/// </summary>
		private static PropertyInfo<decimal> LaborageProperty = RegisterProperty<decimal>(typeof(V_xzEmpGJJ), new PropertyInfo<decimal>("Laborage"));
		[Column]
		public decimal Laborage 
		{
			get { return GetProperty<decimal>(LaborageProperty); }
			 set { SetProperty<decimal>(LaborageProperty, value);
			}
		}
		#endregion
		#region EmpReate
		
		private static PropertyInfo<decimal> EmpReateProperty = RegisterProperty<decimal>(typeof(V_xzEmpGJJ), new PropertyInfo<decimal>("EmpReate"));
		[Column]
		public decimal EmpReate 
		{
			get { return GetProperty<decimal>(EmpReateProperty); }
			 set { SetProperty<decimal>(EmpReateProperty, value);
			}
		}
		#endregion
		#region CoReate
		
		private static PropertyInfo<decimal> CoReateProperty = RegisterProperty<decimal>(typeof(V_xzEmpGJJ), new PropertyInfo<decimal>("CoReate"));
		[Column]
		public decimal CoReate 
		{
			get { return GetProperty<decimal>(CoReateProperty); }
			 set { SetProperty<decimal>(CoReateProperty, value);
			}
		}
		#endregion
        #region PayMoney

        private static PropertyInfo<decimal> PayMoneyProperty = RegisterProperty<decimal>(typeof(V_xzEmpGJJ), new PropertyInfo<decimal>("PayMoney"));
        [Column]
        public decimal PayMoney
        {
            get { return GetProperty<decimal>(PayMoneyProperty); }
            set
            {
                SetProperty<decimal>(PayMoneyProperty, value);
            }
        }
        #endregion
   
		#endregion 
		//根据对象的ID查询其信息
		/// <summary>
		/// 根据ID查询记录
		/// </summary>
		/// 通过向DataPortal调用DataPortal_Fetch方法来实现从数据源装载ID的数据
		/// <param name="ID">参数ID</param>
		/// <returns></returns>
		public static V_xzEmpGJJ Get(Guid ID)
		{
            // The Guid is wrapped in a SingleLazyCriteria, which DataPortal.Fetch takes as the
            // criteria for this type. The caller receives whatever instance the portal builds and
            // fills.
            return DataPortal.Fetch<V_xzEmpGJJ>(new Csla.SingleLazyCriteria<V_xzEmpGJJ, System.Guid>(ID, false));
		}


		/// <summary>
		/// 删除
		/// </summary>
		/// <param name="ID">参数ID</param>
		/// 通过向DataPortal调用DataPortal_Delete方法来实现从数据源删除ID的数据
		public static void Delete(Guid ID)
		{
			// The bare Guid is passed as the criteria, so nothing is fetched first and the delete
			// is driven by the ID alone.
			DataPortal.Delete<V_xzEmpGJJ>(ID);
		}
		#region Custom	Code
		#region 业务规则设置
		/// <summary>
		/// CSLA calls this to attach rules for the type. Each listed string gets a StringRequired
		/// rule and a StringMaxLength rule. The name strings must match the registered PropertyInfo
		/// names, or the rule never fires for that field.
		/// </summary>
		protected override void AddBusinessRules() 
		{ 
		   
		    ValidationRules.AddRule(CommonRules.StringRequired, "CName");
			// For example, a 20-character CName passes, while a 21-character one breaks this rule
			// and keeps IsValid false until it is shortened.
			ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("CName",20));
		   
		    ValidationRules.AddRule(CommonRules.StringRequired, "EmployeeCode");
			ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("EmployeeCode",20));
		   
		    ValidationRules.AddRule(CommonRules.StringRequired, "IDCardNO");
			// The cap is 18 characters, and only the maximum is checked, so a shorter non-empty
			// value is not flagged.
			ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("IDCardNO",18));
		   
		    ValidationRules.AddRule(CommonRules.StringRequired, "PostName");
			ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("PostName",50));
		   
		    ValidationRules.AddRule(CommonRules.StringRequired, "DeptName");
			ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("DeptName",50));
		   
		    ValidationRules.AddRule(CommonRules.StringRequired, "DeptPath");
			ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("DeptPath",50));
		   
		    ValidationRules.AddRule(CommonRules.StringRequired, "HouseCardNO");
			ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("HouseCardNO",20));
		   
		    ValidationRules.AddRule(CommonRules.StringRequired, "EmployeeStatus");
			// EmployeeStatus is text in this class and is limited to 4 characters.
			ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("EmployeeStatus",4));
		   
		    ValidationRules.AddRule(CommonRules.StringRequired, "YearMonth");
			ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("YearMonth",50));
		   
			
		}
		#endregion
		#endregion
		#region DataAccess
		#region Constructor
		/// <summary>
		/// The type needs a public parameterless constructor because both the data portal and
		/// db.Select&lt;V_xzEmpGJJ&gt; produce instances of it.
		/// </summary>
		public V_xzEmpGJJ()
		{ }
		#endregion
		#region Factory Methods
		/// <summary>
		/// 创建对象的实例
		/// </summary>
		/// 通过DataPortal调用DataPortal_Create方法来实现ID数据对象的创建
		public static V_xzEmpGJJ New()
		{
            // The portal runs DataPortal_Create on the new instance, and the caller receives it
            // with its rules already evaluated.
            return DataPortal.Create<V_xzEmpGJJ>();
        }

        /// <summary>
        /// RunLocal keeps creation on the calling side because it touches no database. CheckRules
        /// runs every rule at once: right after New, all nine required strings are empty, so nine
        /// StringRequired rules are broken and IsValid stays false until each is filled.
        /// </summary>
        [RunLocal]
        protected override void DataPortal_Create()
        {
            ValidationRules.CheckRules();
        }
		/// <summary>
		/// 通过DataPortal调用DataPortal_Fetch方法来实现ID数据对象的装载
		/// </summary>
		/// <param name="ID">参数ID</param>
		private void DataPortal_Fetch(Guid ID)
		{
            // The manager is looked up by the connection-string name "ConnString" and disposed by
            // the using block. CSLA's ConnectionManager shares one open connection per name and
            // closes it when the last holder disposes.
            using (ConnectionManager<SqlConnection> mgr = ConnectionManager<SqlConnection>.GetManager("ConnString"))
            {
                IDb db = DbFactory.Instance.GetDb(mgr.Connection);//获得操作数据库的对象
                ////建立查询对象
                IQuery q = db.Query();
                // This constrains the query to an equal match on the ID column, so only rows with
                // that key come back.
                q.Constrain("ID").Equal(ID);
                // Takes the first row of the result, so a row with this ID must exist, and if
                // several match only the first is used. The mapper returns a separate instance,
                // whose values are copied into this object field by field below.
                V_xzEmpGJJ info = db.Select<V_xzEmpGJJ>(q)[0];
                // LoadProperty sets values without marking the object dirty or running rules, so a
                // freshly fetched object starts unmodified. Any field added to the class needs its
                // own line here, or it stays at its default after a fetch.
                LoadProperty(IDProperty, info.ID);
                LoadProperty(CNameProperty, info.CName);
                LoadProperty(EmployeeCodeProperty, info.EmployeeCode);
                LoadProperty(IDCardNOProperty, info.IDCardNO);
                LoadProperty(PostNameProperty, info.PostName);
                LoadProperty(DeptIDProperty, info.DeptID);
                LoadProperty(DeptNameProperty, info.DeptName);
                LoadProperty(DeptPathProperty, info.DeptPath);
                LoadProperty(HouseCardNOProperty, info.HouseCardNO);
                LoadProperty(EmployeeStatusProperty, info.EmployeeStatus);
                LoadProperty(EffectiveDateProperty, info.EffectiveDate);
                LoadProperty(YearMonthProperty, info.YearMonth);
                LoadProperty(LaborageProperty, info.Laborage);
                LoadProperty(EmpReateProperty, info.EmpReate);
                LoadProperty(CoReateProperty, info.CoReate);
                LoadProperty(PayMoneyProperty, info.PayMoney);

			}
		}

		/// <summary>
		/// 删除对象信息
		/// </summary>
		[Transactional(TransactionalTypes.TransactionScope)]
		protected override void DataPortal_DeleteSelf()
		{
			// The Transactional attribute makes the data portal run this inside a
			// TransactionScope. The delete call receives IDProperty as its argument.
			DataPortal_Delete(IDProperty);
		}
		#endregion
		#endregion
	}
}
