/*
 * Maps one row of the V_xzEmpInsuranceDim source, keyed by a Guid ID, onto a CSLA business object.
 * The object holds an employee's names, gender, age, join date, status, type, department and post.
 * Values sit behind statically registered PropertyInfo fields and are read and written through
 * CSLA's field manager. New builds an empty object and checks every rule, Get loads one row by ID
 * from SQL, and Delete removes a row by ID. Validation covers only the nine string fields, so the
 * Guid, numeric and date fields are never checked.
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
    /// Both mapping attributes name the same source, and the DBModule attribute also declares ID as
    /// its key, so a rename must be made in both places.
    /// </summary>
    [BRARORIA.DBModule.TableAttribute("V_xzEmpInsuranceDim", "ID")]
	[Serializable()]
	[lite.Table(Name="V_xzEmpInsuranceDim")]
	public class V_xzEmpInsuranceDim : BaseEntity
	{
		#region 属性
		#region ID
		
		/// <summary>
		/// Every GetProperty, SetProperty and LoadProperty call for ID uses this PropertyInfo as
		/// its key, and its name string must equal the property name.
		/// </summary>
		private static PropertyInfo<Guid> IDProperty = RegisterProperty<Guid>(typeof(V_xzEmpInsuranceDim), new PropertyInfo<Guid>("ID"));
		/// <summary>
		/// DataObjectField(true, true) flags ID as primary key and identity for data binding.
		/// Column and PK flag it for the mapper whose ID constraint DataPortal_Fetch uses.
		/// </summary>
		[Column,System.ComponentModel.DataObjectField(true, true),PK]
		public Guid ID 
		{
			get { return GetProperty<Guid>(IDProperty); }
			 // SetProperty marks the object dirty and reruns rules tied to the property, unlike
			 // the LoadProperty calls used when fetching.
			 set { SetProperty<Guid>(IDProperty, value);
			}
		}
		#endregion
		#region CName
		
		private static PropertyInfo<string> CNameProperty = RegisterProperty<string>(typeof(V_xzEmpInsuranceDim), new PropertyInfo<string>("CName"));
		[Column]
		public string CName 
		{
			get { return GetProperty<string>(CNameProperty); }
			 set { SetProperty<string>(CNameProperty, value);
			}
		}
		#endregion
		#region Gender
		
		private static PropertyInfo<string> GenderProperty = RegisterProperty<string>(typeof(V_xzEmpInsuranceDim), new PropertyInfo<string>("Gender"));
		[Column]
		public string Gender 
		{
			get { return GetProperty<string>(GenderProperty); }
			 set { SetProperty<string>(GenderProperty, value);
			}
		}
		#endregion
		#region Age
		
		/// <summary>
		/// Age is a plain int with no rule, so zero or negative values are accepted. The class does
		/// not compute it from any other field.
		/// </summary>
		private static PropertyInfo<int> AgeProperty = RegisterProperty<int>(typeof(V_xzEmpInsuranceDim), new PropertyInfo<int>("Age"));
		[Column]
		public int Age
		{
			get { return GetProperty<int>(AgeProperty); }
			 set { SetProperty<int>(AgeProperty, value);
			}
		}
		#endregion
		#region JoinDate
		
		/// <summary>
		/// JoinDate is a non-nullable DateTime, so an unset value reads as DateTime.MinValue, and
		/// no rule checks it.
		/// </summary>
		private static PropertyInfo<DateTime> JoinDateProperty = RegisterProperty<DateTime>(typeof(V_xzEmpInsuranceDim), new PropertyInfo<DateTime>("JoinDate"));
		[Column]
		public DateTime JoinDate 
		{
			get { return GetProperty<DateTime>(JoinDateProperty); }
			 set { SetProperty<DateTime>(JoinDateProperty, value);
			}
		}
		#endregion
		#region EmployeeStatus
		
		/// <summary>
		/// EmployeeStatus is a byte here, so only the range 0 to 255 fits. Because it is not a
		/// string, the StringRequired and StringMaxLength rules in AddBusinessRules do not cover
		/// it.
		/// </summary>
		private static PropertyInfo<byte> EmployeeStatusProperty = RegisterProperty<byte>(typeof(V_xzEmpInsuranceDim), new PropertyInfo<byte>("EmployeeStatus"));
		[Column]
		public byte EmployeeStatus 
		{
			get { return GetProperty<byte>(EmployeeStatusProperty); }
			 set { SetProperty<byte>(EmployeeStatusProperty, value);
			}
		}
		#endregion
		#region EmployeeType
		
		private static PropertyInfo<string> EmployeeTypeProperty = RegisterProperty<string>(typeof(V_xzEmpInsuranceDim), new PropertyInfo<string>("EmployeeType"));
		[Column]
		public string EmployeeType 
		{
			get { return GetProperty<string>(EmployeeTypeProperty); }
			 set { SetProperty<string>(EmployeeTypeProperty, value);
			}
		}
		#endregion
		#region DeptName
		
		private static PropertyInfo<string> DeptNameProperty = RegisterProperty<string>(typeof(V_xzEmpInsuranceDim), new PropertyInfo<string>("DeptName"));
		[Column]
		public string DeptName 
		{
			get { return GetProperty<string>(DeptNameProperty); }
			 set { SetProperty<string>(DeptNameProperty, value);
			}
		}
		#endregion
		#region PostName
		
		private static PropertyInfo<string> PostNameProperty = RegisterProperty<string>(typeof(V_xzEmpInsuranceDim), new PropertyInfo<string>("PostName"));
		[Column]
		public string PostName 
		{
			get { return GetProperty<string>(PostNameProperty); }
			 set { SetProperty<string>(PostNameProperty, value);
			}
		}
		#endregion
		#region EmployeeCode
		
		private static PropertyInfo<string> EmployeeCodeProperty = RegisterProperty<string>(typeof(V_xzEmpInsuranceDim), new PropertyInfo<string>("EmployeeCode"));
		[Column]
		public string EmployeeCode 
		{
			get { return GetProperty<string>(EmployeeCodeProperty); }
			 set { SetProperty<string>(EmployeeCodeProperty, value);
			}
		}
		#endregion
		#region IDCardNO
		
		private static PropertyInfo<string> IDCardNOProperty = RegisterProperty<string>(typeof(V_xzEmpInsuranceDim), new PropertyInfo<string>("IDCardNO"));
		[Column]
		public string IDCardNO 
		{
			get { return GetProperty<string>(IDCardNOProperty); }
			 set { SetProperty<string>(IDCardNOProperty, value);
			}
		}
		#endregion
		#region DeptID
		
		private static PropertyInfo<Guid> DeptIDProperty = RegisterProperty<Guid>(typeof(V_xzEmpInsuranceDim), new PropertyInfo<Guid>("DeptID"));
		[Column]
		public Guid DeptID 
		{
			get { return GetProperty<Guid>(DeptIDProperty); }
			 set { SetProperty<Guid>(DeptIDProperty, value);
			}
		}
		#endregion
		#region PostID
		
		/// <summary>
		/// PostID, like DeptID, is a Guid with no rule. An unset value is Guid.Empty, which passes
		/// validation.
		/// </summary>
		private static PropertyInfo<Guid> PostIDProperty = RegisterProperty<Guid>(typeof(V_xzEmpInsuranceDim), new PropertyInfo<Guid>("PostID"));
		[Column]
		public Guid PostID 
		{
			get { return GetProperty<Guid>(PostIDProperty); }
			 set { SetProperty<Guid>(PostIDProperty, value);
			}
		}
		#endregion
		#region DeptPath
		
		private static PropertyInfo<string> DeptPathProperty = RegisterProperty<string>(typeof(V_xzEmpInsuranceDim), new PropertyInfo<string>("DeptPath"));
		[Column]
		public string DeptPath 
		{
			get { return GetProperty<string>(DeptPathProperty); }
			 set { SetProperty<string>(DeptPathProperty, value);
			}
		}
		#endregion
		#region EName
		
		private static PropertyInfo<string> ENameProperty = RegisterProperty<string>(typeof(V_xzEmpInsuranceDim), new PropertyInfo<string>("EName"));
		[Column]
		public string EName 
		{
			get { return GetProperty<string>(ENameProperty); }
			 set { SetProperty<string>(ENameProperty, value);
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
		public static V_xzEmpInsuranceDim Get(Guid ID)
		{
            // The Guid is wrapped in a SingleLazyCriteria and handed to DataPortal.Fetch as the
            // criteria for this type. The caller gets back the instance the portal fills.
            return DataPortal.Fetch<V_xzEmpInsuranceDim>(new Csla.SingleLazyCriteria<V_xzEmpInsuranceDim, System.Guid>(ID, false));
		}


		/// <summary>
		/// 删除
		/// </summary>
		/// <param name="ID">参数ID</param>
		/// 通过向DataPortal调用DataPortal_Delete方法来实现从数据源删除ID的数据
		public static void Delete(Guid ID)
		{
			// The raw Guid is used as delete criteria, so no object is loaded before the delete.
			DataPortal.Delete<V_xzEmpInsuranceDim>(ID);
		}
		#region Custom	Code
		#region 业务规则设置
		/// <summary>
		/// Each string field gets a required rule and a maximum-length rule. The property names are
		/// passed as strings, so a renamed property silently loses its rules unless these strings
		/// change with it.
		/// </summary>
		protected override void AddBusinessRules() 
		{ 
		   
		    ValidationRules.AddRule(CommonRules.StringRequired, "CName");
			ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("CName",20));
		   
		    ValidationRules.AddRule(CommonRules.StringRequired, "Gender");
			// Gender is capped at 2 characters: a 2-character value passes, a 3-character value
			// breaks the rule.
			ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("Gender",2));
			
            ValidationRules.AddRule(CommonRules.StringRequired, "EmployeeType");
			// EmployeeType allows up to 100 characters and DeptName up to 500. These are the
			// widest caps in this class.
			ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("EmployeeType",100));
		   
		    ValidationRules.AddRule(CommonRules.StringRequired, "DeptName");
			ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("DeptName",500));
		   
		    ValidationRules.AddRule(CommonRules.StringRequired, "PostName");
			ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("PostName",50));
		   
		    ValidationRules.AddRule(CommonRules.StringRequired, "EmployeeCode");
			ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("EmployeeCode",20));
		   
		    ValidationRules.AddRule(CommonRules.StringRequired, "IDCardNO");
			// IDCardNO may be at most 18 characters. Shorter values are not flagged, because only
			// the upper bound is tested.
			ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("IDCardNO",18));
		   
		    ValidationRules.AddRule(CommonRules.StringRequired, "DeptPath");
			ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("DeptPath",50));
		   
		    ValidationRules.AddRule(CommonRules.StringRequired, "EName");
			ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("EName",50));
		   
			
		}
		#endregion
		#endregion
		#region DataAccess
		#region Constructor
		/// <summary>
		/// A public parameterless constructor is required because both the data portal and
		/// db.Select&lt;V_xzEmpInsuranceDim&gt; create instances of this type.
		/// </summary>
		public V_xzEmpInsuranceDim()
		{ }
		#endregion
		#region Factory Methods
		/// <summary>
		/// 创建对象的实例
		/// </summary>
		/// 通过DataPortal调用DataPortal_Create方法来实现ID数据对象的创建
		public static V_xzEmpInsuranceDim New()
		{
            // The portal calls DataPortal_Create on the new instance before returning it.
            return DataPortal.Create<V_xzEmpInsuranceDim>();
        }

        /// <summary>
        /// RunLocal keeps creation off any remote portal because no database work happens here.
        /// CheckRules evaluates every rule immediately: a new object has nine empty required
        /// strings, so nine rules are broken and IsValid is false until each is set.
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
            // The connection manager is keyed by the name "ConnString". It reuses one open
            // connection per name and releases it when the using block disposes the last
            // reference.
            using (ConnectionManager<SqlConnection> mgr = ConnectionManager<SqlConnection>.GetManager("ConnString"))
            {
                IDb db = DbFactory.Instance.GetDb(mgr.Connection);//获得操作数据库的对象
                ////建立查询对象
                IQuery q = db.Query();
                // This limits the query to rows whose ID column equals the requested key.
                q.Constrain("ID").Equal(ID);
                // Only the first returned row is used, so a row with this ID has to exist, and any
                // further matches are ignored. Its values are then copied into this object one
                // field at a time.
                V_xzEmpInsuranceDim info = db.Select<V_xzEmpInsuranceDim>(q)[0];
                    // LoadProperty writes values without raising dirty state or running rules, so
                    // the fetched object starts unmodified. Every mapped field needs a line in
                    // this list, or it keeps its default after a fetch.
                    LoadProperty(IDProperty, info.ID);
                    LoadProperty(CNameProperty, info.CName);
                    LoadProperty(GenderProperty, info.Gender);
                    LoadProperty(AgeProperty, info.Age);
                    LoadProperty(JoinDateProperty, info.JoinDate);
                    LoadProperty(EmployeeStatusProperty, info.EmployeeStatus);
                    LoadProperty(EmployeeTypeProperty, info.EmployeeType);
                    LoadProperty(DeptNameProperty, info.DeptName);
                    LoadProperty(PostNameProperty, info.PostName);
                    LoadProperty(EmployeeCodeProperty, info.EmployeeCode);
                    LoadProperty(IDCardNOProperty, info.IDCardNO);
                    LoadProperty(DeptIDProperty, info.DeptID);
                    LoadProperty(PostIDProperty, info.PostID);
                    LoadProperty(DeptPathProperty, info.DeptPath);
                    LoadProperty(ENameProperty, info.EName);
			}
		}

		/// <summary>
		/// 删除对象信息
		/// </summary>
		[Transactional(TransactionalTypes.TransactionScope)]
		protected override void DataPortal_DeleteSelf()
		{
			// The Transactional attribute wraps this call in a TransactionScope on the data portal
			// side. IDProperty is passed as the delete argument.
			DataPortal_Delete(IDProperty);
		}
		#endregion
		#endregion
	}
}
