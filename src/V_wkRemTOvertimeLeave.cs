/*
 * Wraps one row of V_wkRemTOvertimeLeave, keyed by EmployeeID, as a CSLA business object with
 * twelve managed properties. New goes through the data portal to DataPortal_Create, which runs
 * locally and only evaluates the validation rules. DataPortal_Fetch reads the row for a key
 * through the lite query API and copies every column in with LoadProperty. Only the three text
 * columns carry validation rules.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.ComponentModel;

using Csla;
using Csla.Data;
using Csla.Serialization;
using Csla.Serialization.Mobile;

using lite;
using OpenExpressApp.ORM;
using Csla.Validation;
using BRARORIA.DBModule;

namespace BRARORIA.EHR.Library
{
    /// <summary>
    ///  (V_wkRemTOvertimeLeave)
    /// </summary>
    [Serializable]
    [lite.Table(Name = "V_wkRemTOvertimeLeave")]
    [BRARORIA.DBModule.TableAttribute("V_wkRemTOvertimeLeave","EmployeeID")] 
    public class V_wkRemTOvertimeLeave : BaseEntity
    {
        #region Business Properties

        /// <summary>
        /// Each PropertyInfo registers a managed property for this type; its name string must match
        /// the public property name, since the rules below and change notifications refer to
        /// properties by that string.
        /// </summary>
        private static PropertyInfo<Guid> EmployeeIDProperty = RegisterProperty<Guid>(typeof(V_wkRemTOvertimeLeave), new PropertyInfo<Guid>("EmployeeID"));
        private static PropertyInfo<string> EmployeeCodeProperty = RegisterProperty<string>(typeof(V_wkRemTOvertimeLeave), new PropertyInfo<string>("EmployeeCode"));
        private static PropertyInfo<string> CNameProperty = RegisterProperty<string>(typeof(V_wkRemTOvertimeLeave), new PropertyInfo<string>("CName"));
        private static PropertyInfo<string> LDeptNameProperty = RegisterProperty<string>(typeof(V_wkRemTOvertimeLeave), new PropertyInfo<string>("LDeptName"));
        private static PropertyInfo<Guid> AddUserProperty = RegisterProperty<Guid>(typeof(V_wkRemTOvertimeLeave), new PropertyInfo<Guid>("AddUser"));
        private static PropertyInfo<decimal> WorkDayOverTimeProperty = RegisterProperty<decimal>(typeof(V_wkRemTOvertimeLeave), new PropertyInfo<decimal>("WorkDayOverTime"));
        private static PropertyInfo<decimal> WeekendOverTimeProperty = RegisterProperty<decimal>(typeof(V_wkRemTOvertimeLeave), new PropertyInfo<decimal>("WeekendOverTime"));
        private static PropertyInfo<decimal> HolidayOverTimeProperty = RegisterProperty<decimal>(typeof(V_wkRemTOvertimeLeave), new PropertyInfo<decimal>("HolidayOverTime"));
        private static PropertyInfo<decimal> TotalOverTimeProperty = RegisterProperty<decimal>(typeof(V_wkRemTOvertimeLeave), new PropertyInfo<decimal>("TotalOverTime"));
        private static PropertyInfo<decimal> TiaoxiuTimeProperty = RegisterProperty<decimal>(typeof(V_wkRemTOvertimeLeave), new PropertyInfo<decimal>("TiaoxiuTime"));
        private static PropertyInfo<decimal> RemTimeProperty = RegisterProperty<decimal>(typeof(V_wkRemTOvertimeLeave), new PropertyInfo<decimal>("RemTime"));
        /// <summary>
        /// Registered as double, unlike the decimal amounts, so its getter, setter and the
        /// LoadProperty call in the fetch must all use double too, or the generic calls no longer
        /// match.
        /// </summary>
        private static PropertyInfo<double> RemTiaoxiuTimeProperty = RegisterProperty<double>(typeof(V_wkRemTOvertimeLeave), new PropertyInfo<double>("RemTiaoxiuTime"));

		/// <summary>
		/// DataObjectField(true, true) marks EmployeeID as primary key and identity for
		/// data-binding tools; lite.PK makes it the key for the lite mapper.
		/// </summary>
		[System.ComponentModel.DataObjectField(true, true)]
		[lite.PK]  
		[lite.Column]
		public Guid EmployeeID
		{
			// GetProperty reads CSLA's managed field store; SetProperty writes it and, when the
			// value changes, marks the object dirty, reruns this property's rules and raises
			// PropertyChanged.
			get { return GetProperty<Guid>(EmployeeIDProperty);}
			set { SetProperty<Guid>(EmployeeIDProperty, value);} 
		}

		[lite.Column] 
		public string EmployeeCode
		{
			get { return GetProperty<string>(EmployeeCodeProperty);}
			set { SetProperty<string>(EmployeeCodeProperty, value);} 
		}

		[lite.Column] 
		public string CName
		{
			get { return GetProperty<string>(CNameProperty);}
			set { SetProperty<string>(CNameProperty, value);} 
		}

		[lite.Column] 
		public string LDeptName
		{
			get { return GetProperty<string>(LDeptNameProperty);}
			set { SetProperty<string>(LDeptNameProperty, value);} 
		}

		[lite.Column] 
		public Guid AddUser
		{
			get { return GetProperty<Guid>(AddUserProperty);}
			set { SetProperty<Guid>(AddUserProperty, value);} 
		}

		[lite.Column] 
		public decimal WorkDayOverTime
		{
			get { return GetProperty<decimal>(WorkDayOverTimeProperty);}
			set { SetProperty<decimal>(WorkDayOverTimeProperty, value);} 
		}

		[lite.Column] 
		public decimal WeekendOverTime
		{
			get { return GetProperty<decimal>(WeekendOverTimeProperty);}
			set { SetProperty<decimal>(WeekendOverTimeProperty, value);} 
		}

		[lite.Column] 
		public decimal HolidayOverTime
		{
			get { return GetProperty<decimal>(HolidayOverTimeProperty);}
			set { SetProperty<decimal>(HolidayOverTimeProperty, value);} 
		}

		[lite.Column] 
		public decimal TotalOverTime
		{
			get { return GetProperty<decimal>(TotalOverTimeProperty);}
			set { SetProperty<decimal>(TotalOverTimeProperty, value);} 
		}

		[lite.Column] 
		public decimal TiaoxiuTime
		{
			get { return GetProperty<decimal>(TiaoxiuTimeProperty);}
			set { SetProperty<decimal>(TiaoxiuTimeProperty, value);} 
		}

		[lite.Column] 
		public decimal RemTime
		{
			get { return GetProperty<decimal>(RemTimeProperty);}
			set { SetProperty<decimal>(RemTimeProperty, value);} 
		}

		[lite.Column] 
		public double RemTiaoxiuTime
		{
			get { return GetProperty<double>(RemTiaoxiuTimeProperty);}
			set { SetProperty<double>(RemTiaoxiuTimeProperty, value);} 
        }

        #endregion
        #region 业务规则

        /// <summary>
        /// 业务规则
        /// </summary>
        protected override void AddBusinessRules()
        {
            // StringRequired breaks on null or empty text, so an object whose EmployeeCode was
            // never set is invalid; renaming the property means updating these name strings as
            // well.
            ValidationRules.AddRule(Csla.Validation.CommonRules.StringRequired, "EmployeeCode");
            // A 20-character code passes; a 21-character one breaks the rule and makes IsValid
            // false.
            ValidationRules.AddRule(Csla.Validation.CommonRules.StringMaxLength, new Csla.Validation.CommonRules.MaxLengthRuleArgs("EmployeeCode", 20));
            ValidationRules.AddRule(Csla.Validation.CommonRules.StringRequired, "CName");
            ValidationRules.AddRule(Csla.Validation.CommonRules.StringMaxLength, new Csla.Validation.CommonRules.MaxLengthRuleArgs("CName", 20));
            ValidationRules.AddRule(Csla.Validation.CommonRules.StringRequired, "LDeptName");
            ValidationRules.AddRule(Csla.Validation.CommonRules.StringMaxLength, new Csla.Validation.CommonRules.MaxLengthRuleArgs("LDeptName", 500));
        }

        #endregion


    
    #region 构造函数

    public V_wkRemTOvertimeLeave()
    {
    }

    #endregion

    #region 工厂方法

    /// <summary>
    /// 创建	 Csla对象
    /// </summary>
    /// <returns>V_wkRemTOvertimeLeave</returns>
    public static V_wkRemTOvertimeLeave New()
    {
        // Uses the data portal rather than the constructor so DataPortal_Create runs and the rules
        // are checked before the object is returned.
        return DataPortal.Create<V_wkRemTOvertimeLeave>();
    }

    /// <summary>
    /// 获取	 Csla对象
    /// </summary>
    /// <returns>V_wkRemTOvertimeLeave</returns>
    public static V_wkRemTOvertimeLeave Get(System.Guid EmployeeID)
    {
        // Each call builds a new instance from the database; nothing is cached, so repeated calls
        // give independent objects.
        return DataPortal.Fetch<V_wkRemTOvertimeLeave>(new SingleLazyCriteria<V_wkRemTOvertimeLeave, System.Guid>(EmployeeID, false));
    }

    /// <summary>
    /// 删除	Csla对象
    /// </summary>
    public static void Delete(System.Guid EmployeeID)
    {
        // Deletes by key alone; the object need not be fetched first.
        DataPortal.Delete<V_wkRemTOvertimeLeave>(EmployeeID);
    }

    #endregion

    #region 数据门户

    #region 创建

    /// <summary>
    /// 创建
    /// </summary>
    [RunLocal]
    protected override void DataPortal_Create()
    {
        // RunLocal keeps creation on the calling side with no database work; CheckRules flags the
        // required text columns as broken right away.
        ValidationRules.CheckRules();
    }

    #endregion

    #region 读取

    /// <summary>
    /// 获取	 Csla对象
    /// </summary>
    private void DataPortal_Fetch(System.Guid EmployeeID)
    {
        // Resolves the connection string named ConnString; nested calls using the same name share
        // one open connection, and the using block releases this call's reference.
        using (var ctx = ConnectionManager<SqlConnection>.GetManager("ConnString")) 
        { 
            IDb db = DbFactory.Instance.GetDb(ctx.Connection);
		    IQuery q= db.Query();

		    q.Constrain("EmployeeID").Equal(EmployeeID);

            // Only the first row is used, so the key is expected to match at least one row.
            V_wkRemTOvertimeLeave V_wkRemTOvertimeLeaveDO = db.Select<V_wkRemTOvertimeLeave>(q)[0];

            // LoadProperty stores values without running rules or marking the object dirty, so a
            // fetched object starts unchanged; the setters would flag every column as edited.
            LoadProperty<Guid>(EmployeeIDProperty, V_wkRemTOvertimeLeaveDO.EmployeeID);
            LoadProperty<string>(EmployeeCodeProperty, V_wkRemTOvertimeLeaveDO.EmployeeCode);
            LoadProperty<string>(CNameProperty, V_wkRemTOvertimeLeaveDO.CName);
            LoadProperty<string>(LDeptNameProperty, V_wkRemTOvertimeLeaveDO.LDeptName);
            LoadProperty<Guid>(AddUserProperty, V_wkRemTOvertimeLeaveDO.AddUser);
            LoadProperty<decimal>(WorkDayOverTimeProperty, V_wkRemTOvertimeLeaveDO.WorkDayOverTime);
            LoadProperty<decimal>(WeekendOverTimeProperty, V_wkRemTOvertimeLeaveDO.WeekendOverTime);
            LoadProperty<decimal>(HolidayOverTimeProperty, V_wkRemTOvertimeLeaveDO.HolidayOverTime);
            LoadProperty<decimal>(TotalOverTimeProperty, V_wkRemTOvertimeLeaveDO.TotalOverTime);
            LoadProperty<decimal>(TiaoxiuTimeProperty, V_wkRemTOvertimeLeaveDO.TiaoxiuTime);
            LoadProperty<decimal>(RemTimeProperty, V_wkRemTOvertimeLeaveDO.RemTime);
            LoadProperty<double>(RemTiaoxiuTimeProperty, V_wkRemTOvertimeLeaveDO.RemTiaoxiuTime);
        } 
    }

    #endregion

    #region 删除

    /// <summary>
    /// 删除	 Csla对象
    /// </summary>
    [Transactional(TransactionalTypes.TransactionScope)]
    protected override void DataPortal_DeleteSelf()
    {
        // The TransactionScope attribute makes the data portal run this deletion inside a
        // System.Transactions transaction that rolls back if an exception escapes.
        DataPortal_Delete(EmployeeIDProperty);
    }

    #endregion
    #endregion
    }
}
