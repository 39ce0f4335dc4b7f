/*
 * Maps each row of the V_wkProjectWorkResult source, keyed by a Guid ID, onto a CSLA business
 * object. The object holds a month value (YearMonth), employee identity and post fields, and
 * thirty-one per-day text values, Dat1 to Dat31. Every property reads and writes through a
 * PropertyInfo registered in the static fields at the end of the class, so CSLA's field manager
 * stores the values and runs the rules from AddBusinessRules when a setter changes one. The static
 * New, Get and Delete methods go through the CSLA DataPortal, which calls DataPortal_Create,
 * DataPortal_Fetch or the delete routines. Fetching queries SQL Server by ID with the lite ORM on
 * a shared connection and copies the returned row into this instance field by field.
 */
using BRARORIA.DBModule;
using BRARORIA.DBModule.DB.ProviderFactory;
using BRARORIA.DBModule.Enums;
using BRARORIA.DBModule.JsonRequestModel;
using BRARORIA.DBModule.RequestModel;
using BRARORIA.DBModule.Utility;
using BRARORIA.EHR.Library.Enums;

using lite;
using OpenExpressApp.ORM;

using System;
using System.Data;
using System.Linq;

using Csla;
using Csla.Data;
using Csla.Validation;
using Csla.Core;
using Csla.Serialization;

using System.Data.SqlClient;
using System.ComponentModel;

namespace BRARORIA.EHR.Library
{
    /// <summary>
    /// 项目成员工作成果(V_wkProjectWorkResult)
    /// </summary>
    [Serializable()]
    [BRARORIA.DBModule.Table("V_wkProjectWorkResult", "ID")]
	[lite.Table(Name ="V_wkProjectWorkResult")]
    public class V_wkProjectWorkResult : BRARORIA.DBModule.BaseEntity
    {
        /// <summary>
		/// 主屬性
		/// </summary> 
		[PK, Column]
		[System.ComponentModel.DataObjectField(true, true)]
        public System.Guid ID
        {
            // ID is the key column, marked PK for the lite ORM and passed to DataObjectField as
            // both primary key and identity for data-bound designers.
            get
            {
                // GetProperty reads the value held by CSLA's field manager under IDProperty, not a
                // backing field in this class.
                return GetProperty(IDProperty);
            }
			set
			{
				// ID has no validation rule, so an object whose ID is Guid.Empty still passes
				// IsValid; SetProperty still marks the object dirty when the value changes.
				SetProperty(IDProperty, value);
			}
        }

        /// <summary>
        /// 考勤月
        /// </summary>
		[Column]
        public string YearMonth
        {
            get
            {
                // The value is stored as free text; nothing in this class parses it into a year
                // and month.
                return GetProperty(YearMonthProperty);
            }
			set
			{
				// Setting YearMonth runs its StringRequired and 50-character StringMaxLength
				// rules; a null, empty or over-long value is still stored, but it leaves a broken
				// rule and IsValid stays false.
				SetProperty(YearMonthProperty, value);
			}
        }

        /// <summary>
        /// 员工ID
        /// </summary>
		[Column]
        public System.Guid EmployeeID
        {
            get
            {
                // EmployeeID is a Guid with no rule attached, so any value, including Guid.Empty,
                // is accepted.
                return GetProperty(EmployeeIDProperty);
            }
			set
			{
				SetProperty(EmployeeIDProperty, value);
			}
        }

        /// <summary>
        /// 姓名
        /// </summary>
		[Column]
        public string CName
        {
            get
            {
                return GetProperty(CNameProperty);
            }
			set
			{
				// CName is capped at 20 characters; a 20-character name passes, while a
				// 21-character one is stored but breaks the length rule.
				SetProperty(CNameProperty, value);
			}
        }

        /// <summary>
        /// 工号
        /// </summary>
		[Column]
        public string EmployeeCode
        {
            get
            {
                return GetProperty(EmployeeCodeProperty);
            }
			set
			{
				// EmployeeCode shares CName's limits: required and at most 20 characters.
				SetProperty(EmployeeCodeProperty, value);
			}
        }

        /// <summary>
        /// 岗位
        /// </summary>
		[Column]
        public string PostName
        {
            get
            {
                return GetProperty(PostNameProperty);
            }
			set
			{
				// PostName is required and may be up to 50 characters.
				SetProperty(PostNameProperty, value);
			}
        }

        /// <summary>
        /// 01日
        /// </summary>
		[Column]
        public string Dat1
        {
            get
            {
                // The day values are opaque text to this class: only their presence and a
                // 50-character maximum are checked, never their content.
                return GetProperty(Dat1Property);
            }
			set
			{
				SetProperty(Dat1Property, value);
			}
        }

        /// <summary>
        /// 02日
        /// </summary>
		[Column]
        public string Dat2
        {
            get
            {
                return GetProperty(Dat2Property);
            }
			set
			{
				SetProperty(Dat2Property, value);
			}
        }

        /// <summary>
        /// 03日
        /// </summary>
		[Column]
        public string Dat3
        {
            get
            {
                return GetProperty(Dat3Property);
            }
			set
			{
				SetProperty(Dat3Property, value);
			}
        }

        /// <summary>
        /// 04日
        /// </summary>
		[Column]
        public string Dat4
        {
            get
            {
                return GetProperty(Dat4Property);
            }
			set
			{
				SetProperty(Dat4Property, value);
			}
        }

        /// <summary>
        /// 05日
        /// </summary>
		[Column]
        public string Dat5
        {
            get
            {
                return GetProperty(Dat5Property);
            }
			set
			{
				SetProperty(Dat5Property, value);
			}
        }

        /// <summary>
        /// 06日
        /// </summary>
		[Column]
        public string Dat6
        {
            get
            {
                return GetProperty(Dat6Property);
            }
			set
			{
				SetProperty(Dat6Property, value);
			}
        }

        /// <summary>
        /// 07日
        /// </summary>
		[Column]
        public string Dat7
        {
            get
            {
                return GetProperty(Dat7Property);
            }
			set
			{
				SetProperty(Dat7Property, value);
			}
        }

        /// <summary>
        /// 08日
        /// </summary>
		[Column]
        public string Dat8
        {
            get
            {
                return GetProperty(Dat8Property);
            }
			set
			{
				SetProperty(Dat8Property, value);
			}
        }

        /// <summary>
        /// 09日
        /// </summary>
		[Column]
        public string Dat9
        {
            get
            {
                return GetProperty(Dat9Property);
            }
			set
			{
				SetProperty(Dat9Property, value);
			}
        }

        /// <summary>
        /// 10日
        /// </summary>
		[Column]
        public string Dat10
        {
            get
            {
                return GetProperty(Dat10Property);
            }
			set
			{
				SetProperty(Dat10Property, value);
			}
        }

        /// <summary>
        /// 11日
        /// </summary>
		[Column]
        public string Dat11
        {
            get
            {
                return GetProperty(Dat11Property);
            }
			set
			{
				SetProperty(Dat11Property, value);
			}
        }

        /// <summary>
        /// 12日
        /// </summary>
		[Column]
        public string Dat12
        {
            get
            {
                return GetProperty(Dat12Property);
            }
			set
			{
				SetProperty(Dat12Property, value);
			}
        }

        /// <summary>
        /// 13日
        /// </summary>
		[Column]
        public string Dat13
        {
            get
            {
                return GetProperty(Dat13Property);
            }
			set
			{
				SetProperty(Dat13Property, value);
			}
        }

        /// <summary>
        /// 14日
        /// </summary>
		[Column]
        public string Dat14
        {
            get
            {
                return GetProperty(Dat14Property);
            }
			set
			{
				SetProperty(Dat14Property, value);
			}
        }

        /// <summary>
        /// 15日
        /// </summary>
		[Column]
        public string Dat15
        {
            get
            {
                return GetProperty(Dat15Property);
            }
			set
			{
				SetProperty(Dat15Property, value);
			}
        }

        /// <summary>
        /// 16日
        /// </summary>
		[Column]
        public string Dat16
        {
            get
            {
                return GetProperty(Dat16Property);
            }
			set
			{
				SetProperty(Dat16Property, value);
			}
        }

        /// <summary>
        /// 17日
        /// </summary>
		[Column]
        public string Dat17
        {
            get
            {
                return GetProperty(Dat17Property);
            }
			set
			{
				SetProperty(Dat17Property, value);
			}
        }

        /// <summary>
        /// 18日
        /// </summary>
		[Column]
        public string Dat18
        {
            get
            {
                return GetProperty(Dat18Property);
            }
			set
			{
				SetProperty(Dat18Property, value);
			}
        }

        /// <summary>
        /// 19日
        /// </summary>
		[Column]
        public string Dat19
        {
            get
            {
                return GetProperty(Dat19Property);
            }
			set
			{
				SetProperty(Dat19Property, value);
			}
        }

        /// <summary>
        /// 20日
        /// </summary>
		[Column]
        public string Dat20
        {
            get
            {
                return GetProperty(Dat20Property);
            }
			set
			{
				SetProperty(Dat20Property, value);
			}
        }

        /// <summary>
        /// 21日
        /// </summary>
		[Column]
        public string Dat21
        {
            get
            {
                return GetProperty(Dat21Property);
            }
			set
			{
				SetProperty(Dat21Property, value);
			}
        }

        /// <summary>
        /// 22日
        /// </summary>
		[Column]
        public string Dat22
        {
            get
            {
                return GetProperty(Dat22Property);
            }
			set
			{
				SetProperty(Dat22Property, value);
			}
        }

        /// <summary>
        /// 23日
        /// </summary>
		[Column]
        public string Dat23
        {
            get
            {
                return GetProperty(Dat23Property);
            }
			set
			{
				SetProperty(Dat23Property, value);
			}
        }

        /// <summary>
        /// 24日
        /// </summary>
		[Column]
        public string Dat24
        {
            get
            {
                return GetProperty(Dat24Property);
            }
			set
			{
				SetProperty(Dat24Property, value);
			}
        }

        /// <summary>
        /// 25日
        /// </summary>
		[Column]
        public string Dat25
        {
            get
            {
                return GetProperty(Dat25Property);
            }
			set
			{
				SetProperty(Dat25Property, value);
			}
        }

        /// <summary>
        /// 26日
        /// </summary>
		[Column]
        public string Dat26
        {
            get
            {
                return GetProperty(Dat26Property);
            }
			set
			{
				SetProperty(Dat26Property, value);
			}
        }

        /// <summary>
        /// 27日
        /// </summary>
		[Column]
        public string Dat27
        {
            get
            {
                return GetProperty(Dat27Property);
            }
			set
			{
				SetProperty(Dat27Property, value);
			}
        }

        /// <summary>
        /// 28日
        /// </summary>
		[Column]
        public string Dat28
        {
            get
            {
                return GetProperty(Dat28Property);
            }
			set
			{
				SetProperty(Dat28Property, value);
			}
        }

        /// <summary>
        /// 29日
        /// </summary>
		[Column]
        public string Dat29
        {
            get
            {
                return GetProperty(Dat29Property);
            }
			set
			{
				// Dat29 is required like every other day slot, so a record for a month with fewer
				// days still needs some text here to be valid.
				SetProperty(Dat29Property, value);
			}
        }

        /// <summary>
        /// 30日
        /// </summary>
		[Column]
        public string Dat30
        {
            get
            {
                return GetProperty(Dat30Property);
            }
			set
			{
				SetProperty(Dat30Property, value);
			}
        }

        /// <summary>
        /// 31日
        /// </summary>
		[Column]
        public string Dat31
        {
            get
            {
                return GetProperty(Dat31Property);
            }
			set
			{
				// Dat31 follows the same rules as the other days; a setter call re-runs only the
				// rules registered under "Dat31".
				SetProperty(Dat31Property, value);
			}
        }

		/// <summary>
		/// 指定验证规则
		/// </summary>
	    protected override void AddBusinessRules()
		{
            // Rules are registered by property-name strings, so each string must exactly match the
            // property it guards; renaming a property means updating its strings here too. Every
            // string property gets a required rule, where null or empty fails, and a length cap;
            // the two Guid properties get none.
            ValidationRules.AddRule(CommonRules.StringRequired, "YearMonth");
            // MaxLengthRuleArgs carries the cap; for example, a 50-character YearMonth passes
            // while 51 characters breaks the rule.
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("YearMonth", 50));
            ValidationRules.AddRule(CommonRules.StringRequired, "CName");
            // CName's cap of 20 is tighter than the 50 used for most fields; EmployeeCode below
            // uses the same 20.
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("CName", 20));
            ValidationRules.AddRule(CommonRules.StringRequired, "EmployeeCode");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("EmployeeCode", 20));
            ValidationRules.AddRule(CommonRules.StringRequired, "PostName");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("PostName", 50));
            // From here the same required plus 50-character pair repeats for each day slot, so
            // each DatN must hold between 1 and 50 characters.
            ValidationRules.AddRule(CommonRules.StringRequired, "Dat1");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("Dat1", 50));
            ValidationRules.AddRule(CommonRules.StringRequired, "Dat2");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("Dat2", 50));
            ValidationRules.AddRule(CommonRules.StringRequired, "Dat3");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("Dat3", 50));
            ValidationRules.AddRule(CommonRules.StringRequired, "Dat4");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("Dat4", 50));
            ValidationRules.AddRule(CommonRules.StringRequired, "Dat5");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("Dat5", 50));
            ValidationRules.AddRule(CommonRules.StringRequired, "Dat6");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("Dat6", 50));
            ValidationRules.AddRule(CommonRules.StringRequired, "Dat7");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("Dat7", 50));
            ValidationRules.AddRule(CommonRules.StringRequired, "Dat8");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("Dat8", 50));
            ValidationRules.AddRule(CommonRules.StringRequired, "Dat9");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("Dat9", 50));
            ValidationRules.AddRule(CommonRules.StringRequired, "Dat10");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("Dat10", 50));
            ValidationRules.AddRule(CommonRules.StringRequired, "Dat11");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("Dat11", 50));
            ValidationRules.AddRule(CommonRules.StringRequired, "Dat12");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("Dat12", 50));
            ValidationRules.AddRule(CommonRules.StringRequired, "Dat13");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("Dat13", 50));
            ValidationRules.AddRule(CommonRules.StringRequired, "Dat14");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("Dat14", 50));
            ValidationRules.AddRule(CommonRules.StringRequired, "Dat15");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("Dat15", 50));
            ValidationRules.AddRule(CommonRules.StringRequired, "Dat16");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("Dat16", 50));
            ValidationRules.AddRule(CommonRules.StringRequired, "Dat17");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("Dat17", 50));
            ValidationRules.AddRule(CommonRules.StringRequired, "Dat18");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("Dat18", 50));
            ValidationRules.AddRule(CommonRules.StringRequired, "Dat19");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("Dat19", 50));
            ValidationRules.AddRule(CommonRules.StringRequired, "Dat20");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("Dat20", 50));
            ValidationRules.AddRule(CommonRules.StringRequired, "Dat21");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("Dat21", 50));
            ValidationRules.AddRule(CommonRules.StringRequired, "Dat22");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("Dat22", 50));
            ValidationRules.AddRule(CommonRules.StringRequired, "Dat23");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("Dat23", 50));
            ValidationRules.AddRule(CommonRules.StringRequired, "Dat24");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("Dat24", 50));
            ValidationRules.AddRule(CommonRules.StringRequired, "Dat25");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("Dat25", 50));
            ValidationRules.AddRule(CommonRules.StringRequired, "Dat26");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("Dat26", 50));
            ValidationRules.AddRule(CommonRules.StringRequired, "Dat27");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("Dat27", 50));
            ValidationRules.AddRule(CommonRules.StringRequired, "Dat28");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("Dat28", 50));
            ValidationRules.AddRule(CommonRules.StringRequired, "Dat29");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("Dat29", 50));
            ValidationRules.AddRule(CommonRules.StringRequired, "Dat30");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("Dat30", 50));
            // Dat31 closes the list with 31 day pairs in total, matching the 31 day properties and
            // registrations.
            ValidationRules.AddRule(CommonRules.StringRequired, "Dat31");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("Dat31", 50));

		}
		
		/// <summary>
		/// 初始化
		/// </summary>
		public V_wkProjectWorkResult(){ }

		/// <summary>
		/// 创建（CSLA框架调用）
		/// </summary>
        public static V_wkProjectWorkResult New()
        {
            // DataPortal.Create builds an instance and invokes DataPortal_Create; because that
            // method is RunLocal, it runs in the caller's process and no database access happens.
            return DataPortal.Create<V_wkProjectWorkResult>();
        }

		/// <summary>
		/// 通过惟一标识读取（CSLA框架调用）
		/// </summary>
        public static V_wkProjectWorkResult Get(System.Guid ID)
        {
            // The ID is wrapped in a SingleLazyCriteria with a false second argument and handed to
            // the data portal. The portal creates a fresh instance and runs the fetch, so this
            // method has no null return path: a failed lookup arrives as an exception.
            return DataPortal.Fetch<V_wkProjectWorkResult>(new SingleLazyCriteria<V_wkProjectWorkResult, Guid>(ID, false));
        }

		/// <summary>
		/// 通讨参数删除数据（CSLA框架中调用）  
		/// </summary>
		public static void Delete(System.Guid ID)
		{
			// The bare Guid goes to the data portal as the delete criteria; no instance is loaded
			// first, and nothing in this method touches the database itself.
			DataPortal.Delete<V_wkProjectWorkResult>(ID);
		}
		
		/// <summary>
		/// 初始化业务对象（CSLA框架中调用）
		/// </summary>
		[RunLocal]
		protected override void DataPortal_Create()
		{
			// Running every registered rule against the initial property values makes a new object
			// report broken required-field rules at once, so IsValid is false until the strings
			// are filled; without this call a blank object would look valid until each setter ran.
			ValidationRules.CheckRules();
		}
		
		/// <summary>
		/// 通过惟一标识读取对象数据（CSLA框架中调用）
		/// </summary>
		private void DataPortal_Fetch(System.Guid ID)
		{
		    // GetManager looks up the connection string named ConnString and shares an
		    // already-open connection under that name within the current context. Disposing the
		    // manager at the end of the using block releases this holder's reference, and the
		    // connection closes when the last holder lets go.
		    using (var mgr = ConnectionManager<SqlConnection>.GetManager("ConnString"))
		    {
		        // The lite database wrapper is built over the managed connection, so the query
		        // below runs on that shared connection rather than opening its own.
		        var t = DbFactory.Instance.GetDb(mgr.Connection);

		        var query = t.Query();

		        // Only rows whose ID column equals the requested Guid are selected.
		        query.Constrain("ID").Equal(ID);

		        // Select materialises matching rows as new V_wkProjectWorkResult instances built
		        // by the ORM from the Column-marked properties, and index 0 takes the first. If no
		        // row matches, indexing the empty result throws, and Get surfaces that exception.
		        // Any further matching rows are ignored.
		        V_wkProjectWorkResult data = t.Select<V_wkProjectWorkResult>(query)[0];

		        // LoadProperty writes straight into the field manager without running rules or
		        // marking the object dirty, so a fetched object is not reported as changed. Using
		        // the public setters here would mark it dirty and trigger validation for every
		        // field.
		        LoadProperty(IDProperty, data.ID);
				LoadProperty(YearMonthProperty, data.YearMonth);
				LoadProperty(EmployeeIDProperty, data.EmployeeID);
				LoadProperty(CNameProperty, data.CName);
				LoadProperty(EmployeeCodeProperty, data.EmployeeCode);
				LoadProperty(PostNameProperty, data.PostName);
				// The day slots are copied one by one; adding a similar column needs a property, a
				// PropertyInfo registration, rules and a matching LoadProperty line here.
				LoadProperty(Dat1Property, data.Dat1);
				LoadProperty(Dat2Property, data.Dat2);
				LoadProperty(Dat3Property, data.Dat3);
				LoadProperty(Dat4Property, data.Dat4);
				LoadProperty(Dat5Property, data.Dat5);
				LoadProperty(Dat6Property, data.Dat6);
				LoadProperty(Dat7Property, data.Dat7);
				LoadProperty(Dat8Property, data.Dat8);
				LoadProperty(Dat9Property, data.Dat9);
				LoadProperty(Dat10Property, data.Dat10);
				LoadProperty(Dat11Property, data.Dat11);
				LoadProperty(Dat12Property, data.Dat12);
				LoadProperty(Dat13Property, data.Dat13);
				LoadProperty(Dat14Property, data.Dat14);
				LoadProperty(Dat15Property, data.Dat15);
				LoadProperty(Dat16Property, data.Dat16);
				LoadProperty(Dat17Property, data.Dat17);
				LoadProperty(Dat18Property, data.Dat18);
				LoadProperty(Dat19Property, data.Dat19);
				LoadProperty(Dat20Property, data.Dat20);
				LoadProperty(Dat21Property, data.Dat21);
				LoadProperty(Dat22Property, data.Dat22);
				LoadProperty(Dat23Property, data.Dat23);
				LoadProperty(Dat24Property, data.Dat24);
				LoadProperty(Dat25Property, data.Dat25);
				LoadProperty(Dat26Property, data.Dat26);
				LoadProperty(Dat27Property, data.Dat27);
				LoadProperty(Dat28Property, data.Dat28);
				LoadProperty(Dat29Property, data.Dat29);
				LoadProperty(Dat30Property, data.Dat30);
				// After the last copy, the temporary data instance is discarded, and leaving the
				// using block releases the connection.
				LoadProperty(Dat31Property, data.Dat31);
            }
        }
        
	    /// <summary>
	    /// The data portal wraps this method in a System.Transactions TransactionScope, which
	    /// commits only if the method returns without throwing.
	    /// </summary>
	    [Transactional(TransactionalTypes.TransactionScope)]
		protected override void DataPortal_DeleteSelf()
		{
			// CSLA reaches DataPortal_DeleteSelf when a loaded object has been marked deleted and
			// then saved; it forwards the work to DataPortal_Delete.
			DataPortal_Delete(IDProperty);
		}

		/// <summary>
		/// These static registrations run once, when the type is initialised, before any instance
		/// can use them. Each name string ties a PropertyInfo to the public property of the same
		/// name and to the matching rule strings in AddBusinessRules.
		/// </summary>
		private static PropertyInfo<System.Guid> IDProperty = RegisterProperty<System.Guid>(typeof(V_wkProjectWorkResult), new PropertyInfo<System.Guid>("ID"));
		private static PropertyInfo<string> YearMonthProperty = RegisterProperty<string>(typeof(V_wkProjectWorkResult), new PropertyInfo<string>("YearMonth"));
		/// <summary>
		/// EmployeeID is registered as a Guid, matching the type of its public property;
		/// registering a mismatched type would break GetProperty and SetProperty at compile time.
		/// </summary>
		private static PropertyInfo<System.Guid> EmployeeIDProperty = RegisterProperty<System.Guid>(typeof(V_wkProjectWorkResult), new PropertyInfo<System.Guid>("EmployeeID"));
		private static PropertyInfo<string> CNameProperty = RegisterProperty<string>(typeof(V_wkProjectWorkResult), new PropertyInfo<string>("CName"));
		private static PropertyInfo<string> EmployeeCodeProperty = RegisterProperty<string>(typeof(V_wkProjectWorkResult), new PropertyInfo<string>("EmployeeCode"));
		private static PropertyInfo<string> PostNameProperty = RegisterProperty<string>(typeof(V_wkProjectWorkResult), new PropertyInfo<string>("PostName"));
		/// <summary>
		/// Dat1Property through Dat31Property register one PropertyInfo per day slot. The count of
		/// 31 must stay in step with the day properties, rule pairs and LoadProperty lines above.
		/// </summary>
		private static PropertyInfo<string> Dat1Property = RegisterProperty<string>(typeof(V_wkProjectWorkResult), new PropertyInfo<string>("Dat1"));
		private static PropertyInfo<string> Dat2Property = RegisterProperty<string>(typeof(V_wkProjectWorkResult), new PropertyInfo<string>("Dat2"));
		private static PropertyInfo<string> Dat3Property = RegisterProperty<string>(typeof(V_wkProjectWorkResult), new PropertyInfo<string>("Dat3"));
		private static PropertyInfo<string> Dat4Property = RegisterProperty<string>(typeof(V_wkProjectWorkResult), new PropertyInfo<string>("Dat4"));
		private static PropertyInfo<string> Dat5Property = RegisterProperty<string>(typeof(V_wkProjectWorkResult), new PropertyInfo<string>("Dat5"));
		private static PropertyInfo<string> Dat6Property = RegisterProperty<string>(typeof(V_wkProjectWorkResult), new PropertyInfo<string>("Dat6"));
		private static PropertyInfo<string> Dat7Property = RegisterProperty<string>(typeof(V_wkProjectWorkResult), new PropertyInfo<string>("Dat7"));
		private static PropertyInfo<string> Dat8Property = RegisterProperty<string>(typeof(V_wkProjectWorkResult), new PropertyInfo<string>("Dat8"));
		private static PropertyInfo<string> Dat9Property = RegisterProperty<string>(typeof(V_wkProjectWorkResult), new PropertyInfo<string>("Dat9"));
		private static PropertyInfo<string> Dat10Property = RegisterProperty<string>(typeof(V_wkProjectWorkResult), new PropertyInfo<string>("Dat10"));
		private static PropertyInfo<string> Dat11Property = RegisterProperty<string>(typeof(V_wkProjectWorkResult), new PropertyInfo<string>("Dat11"));
		private static PropertyInfo<string> Dat12Property = RegisterProperty<string>(typeof(V_wkProjectWorkResult), new PropertyInfo<string>("Dat12"));
		private static PropertyInfo<string> Dat13Property = RegisterProperty<string>(typeof(V_wkProjectWorkResult), new PropertyInfo<string>("Dat13"));
		private static PropertyInfo<string> Dat14Property = RegisterProperty<string>(typeof(V_wkProjectWorkResult), new PropertyInfo<string>("Dat14"));
		private static PropertyInfo<string> Dat15Property = RegisterProperty<string>(typeof(V_wkProjectWorkResult), new PropertyInfo<string>("Dat15"));
		private static PropertyInfo<string> Dat16Property = RegisterProperty<string>(typeof(V_wkProjectWorkResult), new PropertyInfo<string>("Dat16"));
		private static PropertyInfo<string> Dat17Property = RegisterProperty<string>(typeof(V_wkProjectWorkResult), new PropertyInfo<string>("Dat17"));
		private static PropertyInfo<string> Dat18Property = RegisterProperty<string>(typeof(V_wkProjectWorkResult), new PropertyInfo<string>("Dat18"));
		private static PropertyInfo<string> Dat19Property = RegisterProperty<string>(typeof(V_wkProjectWorkResult), new PropertyInfo<string>("Dat19"));
		private static PropertyInfo<string> Dat20Property = RegisterProperty<string>(typeof(V_wkProjectWorkResult), new PropertyInfo<string>("Dat20"));
		private static PropertyInfo<string> Dat21Property = RegisterProperty<string>(typeof(V_wkProjectWorkResult), new PropertyInfo<string>("Dat21"));
		private static PropertyInfo<string> Dat22Property = RegisterProperty<string>(typeof(V_wkProjectWorkResult), new PropertyInfo<string>("Dat22"));
		private static PropertyInfo<string> Dat23Property = RegisterProperty<string>(typeof(V_wkProjectWorkResult), new PropertyInfo<string>("Dat23"));
		private static PropertyInfo<string> Dat24Property = RegisterProperty<string>(typeof(V_wkProjectWorkResult), new PropertyInfo<string>("Dat24"));
		private static PropertyInfo<string> Dat25Property = RegisterProperty<string>(typeof(V_wkProjectWorkResult), new PropertyInfo<string>("Dat25"));
		private static PropertyInfo<string> Dat26Property = RegisterProperty<string>(typeof(V_wkProjectWorkResult), new PropertyInfo<string>("Dat26"));
		private static PropertyInfo<string> Dat27Property = RegisterProperty<string>(typeof(V_wkProjectWorkResult), new PropertyInfo<string>("Dat27"));
		private static PropertyInfo<string> Dat28Property = RegisterProperty<string>(typeof(V_wkProjectWorkResult), new PropertyInfo<string>("Dat28"));
		private static PropertyInfo<string> Dat29Property = RegisterProperty<string>(typeof(V_wkProjectWorkResult), new PropertyInfo<string>("Dat29"));
		private static PropertyInfo<string> Dat30Property = RegisterProperty<string>(typeof(V_wkProjectWorkResult), new PropertyInfo<string>("Dat30"));
		/// <summary>
		/// Dat31Property is the last registration; every PropertyInfo in this class is private, so
		/// code outside the class reaches the values only through the public properties.
		/// </summary>
		private static PropertyInfo<string> Dat31Property = RegisterProperty<string>(typeof(V_wkProjectWorkResult), new PropertyInfo<string>("Dat31"));
   }
}
