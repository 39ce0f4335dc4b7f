/*
 * Holds one row of an employee's yearly attendance summary, mapped to the table named
 * V_wkEmpYearWorkResult and keyed by the string CName, as a CSLA business object. Every column is
 * a registered CSLA property, so reads and writes pass through the framework's field manager, and
 * SetProperty brings change tracking and the rules for that property. The static New, Get and
 * Delete methods go through the CSLA DataPortal, which calls back into DataPortal_Create,
 * DataPortal_Fetch or DataPortal_DeleteSelf. Fetch reads the row with the lite IDb query API over
 * a named SQL Server connection and copies each column in with LoadProperty. Validation covers
 * only the descriptive string columns, and none of the count or duration columns.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using Csla;
using Csla.Data;
using Csla.Validation;
using OpenExpressApp.ORM;
using lite;
using BRARORIA.DBModule;

namespace BRARORIA.EHR.Library
{
    /// <summary>
    /// 员工年度工作情况汇总表(V_wkEmpYearWorkResult)
    /// </summary>
    [Serializable]
    [lite.TableAttribute(Name = "V_wkEmpYearWorkResult")]
    [BRARORIA.DBModule.TableAttribute("V_wkEmpYearWorkResult", "CName")]
 	public class V_wkEmpYearWorkResult : BaseEntity
    {
        #region 属性

				/// <summary>
				/// Each property is backed by a static PropertyInfo registered once for the type,
				/// and the registered name must match the property name. GetProperty and
				/// SetProperty find the value through this object, and the CSLA rule strings in
				/// AddBusinessRules use the same name. CName is the primary key for this entity.
				/// The DataObjectField(true, true) attribute also marks it as an identity field for
				/// data-bound designers, and Get, Delete and the fetch query all look rows up by
				/// this value.
				/// </summary>
				private static PropertyInfo<string> CNameProperty = RegisterProperty<string>(typeof(V_wkEmpYearWorkResult), new PropertyInfo<string>("CName"));
        /// <summary>
        /// 业务人员考勤统计ID
        /// </summary>
				[ColumnAttribute]
				[System.ComponentModel.DataObjectField(true, true)]
				[PKAttribute]
		public string CName
		{
		    get { return GetProperty<string>(CNameProperty); }
		    set { SetProperty<string>(CNameProperty, value); }
		}
				
				/// <summary>
				/// ID is a plain mapped Guid column and plays no part in lookups, which go by
				/// CName. Until it is set or loaded it keeps its default value.
				/// </summary>
				private static PropertyInfo<System.Guid> IDProperty = RegisterProperty<System.Guid>(typeof(V_wkEmpYearWorkResult), new PropertyInfo<System.Guid>("ID"));
        /// <summary>
        /// 便于兼容其他模块
        /// </summary>
				[ColumnAttribute]
		public System.Guid ID
		{
		    get { return GetProperty<System.Guid>(IDProperty); }
		    set { SetProperty<System.Guid>(IDProperty, value); }
		}
				
				private static PropertyInfo<string> EmployeeCodeProperty = RegisterProperty<string>(typeof(V_wkEmpYearWorkResult), new PropertyInfo<string>("EmployeeCode"));
        /// <summary>
        /// 员工编号
        /// </summary>
				[ColumnAttribute]
		public string EmployeeCode
		{
		    get { return GetProperty<string>(EmployeeCodeProperty); }
		    set { SetProperty<string>(EmployeeCodeProperty, value); }
		}
				
				private static PropertyInfo<System.Guid> DeptIDProperty = RegisterProperty<System.Guid>(typeof(V_wkEmpYearWorkResult), new PropertyInfo<System.Guid>("DeptID"));
        /// <summary>
        /// 部门ID
        /// </summary>
				[ColumnAttribute]
		public System.Guid DeptID
		{
		    get { return GetProperty<System.Guid>(DeptIDProperty); }
		    set { SetProperty<System.Guid>(DeptIDProperty, value); }
		}
				
				private static PropertyInfo<string> DeptNameProperty = RegisterProperty<string>(typeof(V_wkEmpYearWorkResult), new PropertyInfo<string>("DeptName"));
        /// <summary>
        /// 部门名称
        /// </summary>
				[ColumnAttribute]
		public string DeptName
		{
		    get { return GetProperty<string>(DeptNameProperty); }
		    set { SetProperty<string>(DeptNameProperty, value); }
		}
				
				private static PropertyInfo<string> PostNameProperty = RegisterProperty<string>(typeof(V_wkEmpYearWorkResult), new PropertyInfo<string>("PostName"));
        /// <summary>
        /// 岗位
        /// </summary>
				[ColumnAttribute]
		public string PostName
		{
		    get { return GetProperty<string>(PostNameProperty); }
		    set { SetProperty<string>(PostNameProperty, value); }
		}
				
				private static PropertyInfo<string> DeptPathProperty = RegisterProperty<string>(typeof(V_wkEmpYearWorkResult), new PropertyInfo<string>("DeptPath"));
        /// <summary>
        /// 部门全路径
        /// </summary>
				[ColumnAttribute]
		public string DeptPath
		{
		    get { return GetProperty<string>(DeptPathProperty); }
		    set { SetProperty<string>(DeptPathProperty, value); }
		}
				
				/// <summary>
				/// AddUser and EmployeeID are Guids with no validation rule, so an unset value
				/// stays Guid.Empty and still passes the rule check.
				/// </summary>
				private static PropertyInfo<System.Guid> AddUserProperty = RegisterProperty<System.Guid>(typeof(V_wkEmpYearWorkResult), new PropertyInfo<System.Guid>("AddUser"));
        /// <summary>
        /// 添加人
        /// </summary>
				[ColumnAttribute]
		public System.Guid AddUser
		{
		    get { return GetProperty<System.Guid>(AddUserProperty); }
		    set { SetProperty<System.Guid>(AddUserProperty, value); }
		}
				
				private static PropertyInfo<System.Guid> EmployeeIDProperty = RegisterProperty<System.Guid>(typeof(V_wkEmpYearWorkResult), new PropertyInfo<System.Guid>("EmployeeID"));
        /// <summary>
        /// 员工Id
        /// </summary>
				[ColumnAttribute]
		public System.Guid EmployeeID
		{
		    get { return GetProperty<System.Guid>(EmployeeIDProperty); }
		    set { SetProperty<System.Guid>(EmployeeIDProperty, value); }
		}
				
				private static PropertyInfo<string> YearNameProperty = RegisterProperty<string>(typeof(V_wkEmpYearWorkResult), new PropertyInfo<string>("YearName"));
        /// <summary>
        /// 年份名称
        /// </summary>
				[ColumnAttribute]
		public string YearName
		{
		    get { return GetProperty<string>(YearNameProperty); }
		    set { SetProperty<string>(YearNameProperty, value); }
		}
				
				/// <summary>
				/// LateTime and AdvancedTime are whole-number counts, while the other measures
				/// below are decimals.
				/// </summary>
				private static PropertyInfo<int> LateTimeProperty = RegisterProperty<int>(typeof(V_wkEmpYearWorkResult), new PropertyInfo<int>("LateTime"));
        /// <summary>
        /// 迟到次数
        /// </summary>
				[ColumnAttribute]
		public int LateTime
		{
		    get { return GetProperty<int>(LateTimeProperty); }
		    set { SetProperty<int>(LateTimeProperty, value); }
		}
				
				private static PropertyInfo<decimal> LeaveTimeProperty = RegisterProperty<decimal>(typeof(V_wkEmpYearWorkResult), new PropertyInfo<decimal>("LeaveTime"));
        /// <summary>
        /// 早退次数
        /// </summary>
				[ColumnAttribute]
		public decimal LeaveTime
		{
		    get { return GetProperty<decimal>(LeaveTimeProperty); }
		    set { SetProperty<decimal>(LeaveTimeProperty, value); }
		}
				
				/// <summary>
				/// According to their summaries, the leave and absence columns mix units: some are
				/// in hours and some in days. They cannot be added together without converting them
				/// first. For example, 8 hours of sick leave plus 1 day of annual leave is not 9 of
				/// anything.
				/// </summary>
				private static PropertyInfo<decimal> TiaoxiuTimeProperty = RegisterProperty<decimal>(typeof(V_wkEmpYearWorkResult), new PropertyInfo<decimal>("TiaoxiuTime"));
        /// <summary>
        /// 调休（小时）
        /// </summary>
				[ColumnAttribute]
		public decimal TiaoxiuTime
		{
		    get { return GetProperty<decimal>(TiaoxiuTimeProperty); }
		    set { SetProperty<decimal>(TiaoxiuTimeProperty, value); }
		}
				
				private static PropertyInfo<decimal> BinJiaTimeProperty = RegisterProperty<decimal>(typeof(V_wkEmpYearWorkResult), new PropertyInfo<decimal>("BinJiaTime"));
        /// <summary>
        /// 病假（小时）
        /// </summary>
				[ColumnAttribute]
		public decimal BinJiaTime
		{
		    get { return GetProperty<decimal>(BinJiaTimeProperty); }
		    set { SetProperty<decimal>(BinJiaTimeProperty, value); }
		}
				
				private static PropertyInfo<decimal> ShiJiaTimeProperty = RegisterProperty<decimal>(typeof(V_wkEmpYearWorkResult), new PropertyInfo<decimal>("ShiJiaTime"));
        /// <summary>
        /// 事假（小时）
        /// </summary>
				[ColumnAttribute]
		public decimal ShiJiaTime
		{
		    get { return GetProperty<decimal>(ShiJiaTimeProperty); }
		    set { SetProperty<decimal>(ShiJiaTimeProperty, value); }
		}
				
				private static PropertyInfo<decimal> NianJiaTimeProperty = RegisterProperty<decimal>(typeof(V_wkEmpYearWorkResult), new PropertyInfo<decimal>("NianJiaTime"));
        /// <summary>
        /// 年假（天）
        /// </summary>
				[ColumnAttribute]
		public decimal NianJiaTime
		{
		    get { return GetProperty<decimal>(NianJiaTimeProperty); }
		    set { SetProperty<decimal>(NianJiaTimeProperty, value); }
		}
				
				private static PropertyInfo<decimal> HunJiaTimeProperty = RegisterProperty<decimal>(typeof(V_wkEmpYearWorkResult), new PropertyInfo<decimal>("HunJiaTime"));
        /// <summary>
        /// 婚假（天）
        /// </summary>
				[ColumnAttribute]
		public decimal HunJiaTime
		{
		    get { return GetProperty<decimal>(HunJiaTimeProperty); }
		    set { SetProperty<decimal>(HunJiaTimeProperty, value); }
		}
				
				private static PropertyInfo<decimal> SangJiaTimeProperty = RegisterProperty<decimal>(typeof(V_wkEmpYearWorkResult), new PropertyInfo<decimal>("SangJiaTime"));
        /// <summary>
        /// 丧假（天）
        /// </summary>
				[ColumnAttribute]
		public decimal SangJiaTime
		{
		    get { return GetProperty<decimal>(SangJiaTimeProperty); }
		    set { SetProperty<decimal>(SangJiaTimeProperty, value); }
		}
				
				private static PropertyInfo<decimal> ChanJiaTimeProperty = RegisterProperty<decimal>(typeof(V_wkEmpYearWorkResult), new PropertyInfo<decimal>("ChanJiaTime"));
        /// <summary>
        /// 病产假（天）
        /// </summary>
				[ColumnAttribute]
		public decimal ChanJiaTime
		{
		    get { return GetProperty<decimal>(ChanJiaTimeProperty); }
		    set { SetProperty<decimal>(ChanJiaTimeProperty, value); }
		}
				
				private static PropertyInfo<decimal> ChanJianJiaTimeProperty = RegisterProperty<decimal>(typeof(V_wkEmpYearWorkResult), new PropertyInfo<decimal>("ChanJianJiaTime"));
        /// <summary>
        /// 产检假（小时）
        /// </summary>
				[ColumnAttribute]
		public decimal ChanJianJiaTime
		{
		    get { return GetProperty<decimal>(ChanJianJiaTimeProperty); }
		    set { SetProperty<decimal>(ChanJianJiaTimeProperty, value); }
		}
				
				private static PropertyInfo<decimal> PeiChanJiaTimeProperty = RegisterProperty<decimal>(typeof(V_wkEmpYearWorkResult), new PropertyInfo<decimal>("PeiChanJiaTime"));
        /// <summary>
        /// 陪产假（天）
        /// </summary>
				[ColumnAttribute]
		public decimal PeiChanJiaTime
		{
		    get { return GetProperty<decimal>(PeiChanJiaTimeProperty); }
		    set { SetProperty<decimal>(PeiChanJiaTimeProperty, value); }
		}
				
				private static PropertyInfo<decimal> GongshanJiaTimeProperty = RegisterProperty<decimal>(typeof(V_wkEmpYearWorkResult), new PropertyInfo<decimal>("GongshanJiaTime"));
        /// <summary>
        /// 工伤假（天）
        /// </summary>
				[ColumnAttribute]
		public decimal GongshanJiaTime
		{
		    get { return GetProperty<decimal>(GongshanJiaTimeProperty); }
		    set { SetProperty<decimal>(GongshanJiaTimeProperty, value); }
		}
				
				private static PropertyInfo<decimal> FaDingJiaTimeProperty = RegisterProperty<decimal>(typeof(V_wkEmpYearWorkResult), new PropertyInfo<decimal>("FaDingJiaTime"));
        /// <summary>
        /// 法定假（天）
        /// </summary>
				[ColumnAttribute]
		public decimal FaDingJiaTime
		{
		    get { return GetProperty<decimal>(FaDingJiaTimeProperty); }
		    set { SetProperty<decimal>(FaDingJiaTimeProperty, value); }
		}
				
				private static PropertyInfo<int> AdvancedTimeProperty = RegisterProperty<int>(typeof(V_wkEmpYearWorkResult), new PropertyInfo<int>("AdvancedTime"));
        /// <summary>
        /// 提前下班次数
        /// </summary>
				[ColumnAttribute]
		public int AdvancedTime
		{
		    get { return GetProperty<int>(AdvancedTimeProperty); }
		    set { SetProperty<int>(AdvancedTimeProperty, value); }
		}
				
				private static PropertyInfo<decimal> AbsenceTimeProperty = RegisterProperty<decimal>(typeof(V_wkEmpYearWorkResult), new PropertyInfo<decimal>("AbsenceTime"));
        /// <summary>
        /// 旷工（小时）
        /// </summary>
				[ColumnAttribute]
		public decimal AbsenceTime
		{
		    get { return GetProperty<decimal>(AbsenceTimeProperty); }
		    set { SetProperty<decimal>(AbsenceTimeProperty, value); }
		}
				
				private static PropertyInfo<decimal> TripTimeProperty = RegisterProperty<decimal>(typeof(V_wkEmpYearWorkResult), new PropertyInfo<decimal>("TripTime"));
        /// <summary>
        /// 出差（天）
        /// </summary>
				[ColumnAttribute]
		public decimal TripTime
		{
		    get { return GetProperty<decimal>(TripTimeProperty); }
		    set { SetProperty<decimal>(TripTimeProperty, value); }
		}
				
				private static PropertyInfo<decimal> OutwardTimeProperty = RegisterProperty<decimal>(typeof(V_wkEmpYearWorkResult), new PropertyInfo<decimal>("OutwardTime"));
        /// <summary>
        /// 外出（小时）
        /// </summary>
				[ColumnAttribute]
		public decimal OutwardTime
		{
		    get { return GetProperty<decimal>(OutwardTimeProperty); }
		    set { SetProperty<decimal>(OutwardTimeProperty, value); }
		}
				
				private static PropertyInfo<decimal> WorkDayOverTimeProperty = RegisterProperty<decimal>(typeof(V_wkEmpYearWorkResult), new PropertyInfo<decimal>("WorkDayOverTime"));
        /// <summary>
        /// 平时加班（小时）
        /// </summary>
				[ColumnAttribute]
		public decimal WorkDayOverTime
		{
		    get { return GetProperty<decimal>(WorkDayOverTimeProperty); }
		    set { SetProperty<decimal>(WorkDayOverTimeProperty, value); }
		}
				
				private static PropertyInfo<decimal> WeekendOverTimeProperty = RegisterProperty<decimal>(typeof(V_wkEmpYearWorkResult), new PropertyInfo<decimal>("WeekendOverTime"));
        /// <summary>
        /// 周末加班(小时)
        /// </summary>
				[ColumnAttribute]
		public decimal WeekendOverTime
		{
		    get { return GetProperty<decimal>(WeekendOverTimeProperty); }
		    set { SetProperty<decimal>(WeekendOverTimeProperty, value); }
		}
				
				private static PropertyInfo<decimal> HolidayOverTimeProperty = RegisterProperty<decimal>(typeof(V_wkEmpYearWorkResult), new PropertyInfo<decimal>("HolidayOverTime"));
        /// <summary>
        /// 节假日加班(小时)
        /// </summary>
				[ColumnAttribute]
		public decimal HolidayOverTime
		{
		    get { return GetProperty<decimal>(HolidayOverTimeProperty); }
		    set { SetProperty<decimal>(HolidayOverTimeProperty, value); }
		}
		
		#endregion

		#region 基础方法
		
		/// <summary>
        /// 增加规则
        /// </summary>
        protected override void AddBusinessRules()
        {	
			// Rules are attached by property name as a string, so renaming a property means
			// updating these strings too. StringRequired breaks on a null or empty value.
			// StringMaxLength breaks when the length exceeds the limit, so a DeptName of 51
			// characters fails and one of 50 passes.
			ValidationRules.AddRule(CommonRules.StringRequired, "EmployeeCode");
			ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("EmployeeCode", 20));
			ValidationRules.AddRule(CommonRules.StringRequired, "DeptName");
			ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("DeptName", 50));
			ValidationRules.AddRule(CommonRules.StringRequired, "PostName");
			ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("PostName", 50));
			ValidationRules.AddRule(CommonRules.StringRequired, "DeptPath");
			ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("DeptPath", 50));
			
			// YearName is limited to 8 characters. CName, the key, has no rule here, so an empty
			// key is not caught by validation.
			ValidationRules.AddRule(CommonRules.StringRequired, "YearName");
			ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("YearName", 8));
        }

		/// <summary>
        /// 新增员工年度工作情况汇总表
        /// </summary>
		public static V_wkEmpYearWorkResult New()
        {
            // DataPortal.Create ends in DataPortal_Create. Because that method is marked RunLocal,
            // it runs in the caller's process and does not go to a remote data portal server.
            return DataPortal.Create<V_wkEmpYearWorkResult>();
        }
		
		/// <summary>
        /// 根据联合主键获取一个员工年度工作情况汇总表实体
        /// </summary>
		public static V_wkEmpYearWorkResult Get(string CName)
        {
            // The key is wrapped in a SingleLazyCriteria together with a false flag and sent
            // through DataPortal.Fetch. The data portal chooses the matching DataPortal_Fetch
            // overload based on the criteria type.
            return DataPortal.Fetch<V_wkEmpYearWorkResult>(new SingleLazyCriteria<V_wkEmpYearWorkResult, string>(CName,false));
        }
		
		/// <summary>
        /// 根据联合主键删除一个一个员工年度工作情况汇总表实体
        /// </summary>
		public static void Delete(string CName)
        {
			// The raw CName string is passed as the delete criteria, and no object is loaded
			// first.
			DataPortal.Delete<V_wkEmpYearWorkResult>(CName);
        }
		
        /// <summary>
        /// 构造函数
        /// </summary>
        public V_wkEmpYearWorkResult()
        { /* Required by Child Data Portal */ }

        /// <summary>
        /// 创建数据处理
        /// </summary>
        [RunLocal]
        protected override void DataPortal_Create()
        {	
			// The object has no data yet, so running every rule now marks the required strings as
			// broken straight away. A new instance therefore stays invalid until EmployeeCode,
			// DeptName, PostName, DeptPath and YearName are all set to non-empty values within
			// their length limits.
			ValidationRules.CheckRules();
        }

		/// <summary>
        /// 根据键值获取单个一个员工年度工作情况汇总表实体
        /// </summary>
        /// <param name="CName">联合主键</param>
        private void DataPortal_Fetch(string CName)
        {
            // The CSLA ConnectionManager shares one open connection per name within the current
            // context and counts references to it. Disposing it at the end of the using block
            // releases this method's use of that connection. "ConnString" names the connection
            // setting.
            using (var ctx = ConnectionManager<SqlConnection>.GetManager("ConnString"))
            {
                // The lite database wrapper is built on the connection that the manager already
                // holds, so the query runs on that shared connection.
                IDb db = DbFactory.Instance.GetDb(ctx.Connection);
                IQuery q = db.Query();
                // The constraint is an equality match on the CName column, so the result can
                // contain at most the rows that carry that key.
                q.Constrain("CName").Equal(CName);
                // Only the first returned row is used. Nothing checks the count before indexing,
                // so an empty result makes the indexer throw and does not produce an empty entity.
                var data = db.Select<V_wkEmpYearWorkResult>(q)[0];
				// LoadProperty copies each value from the mapped row into this instance without
				// checking rules or marking the object dirty. A freshly fetched object therefore
				// starts out unchanged. Each column needs its own line here, so a new property
				// stays at its default after a fetch unless a matching line is added.
				LoadProperty<string>(CNameProperty, data.CName);
				LoadProperty<System.Guid>(IDProperty, data.ID);
				LoadProperty<string>(EmployeeCodeProperty, data.EmployeeCode);
				LoadProperty<System.Guid>(DeptIDProperty, data.DeptID);
				LoadProperty<string>(DeptNameProperty, data.DeptName);
				LoadProperty<string>(PostNameProperty, data.PostName);
				LoadProperty<string>(DeptPathProperty, data.DeptPath);
				LoadProperty<System.Guid>(AddUserProperty, data.AddUser);
				LoadProperty<System.Guid>(EmployeeIDProperty, data.EmployeeID);
				LoadProperty<string>(YearNameProperty, data.YearName);
				LoadProperty<int>(LateTimeProperty, data.LateTime);
				LoadProperty<decimal>(LeaveTimeProperty, data.LeaveTime);
				LoadProperty<decimal>(TiaoxiuTimeProperty, data.TiaoxiuTime);
				LoadProperty<decimal>(BinJiaTimeProperty, data.BinJiaTime);
				LoadProperty<decimal>(ShiJiaTimeProperty, data.ShiJiaTime);
				LoadProperty<decimal>(NianJiaTimeProperty, data.NianJiaTime);
				LoadProperty<decimal>(HunJiaTimeProperty, data.HunJiaTime);
				LoadProperty<decimal>(SangJiaTimeProperty, data.SangJiaTime);
				LoadProperty<decimal>(ChanJiaTimeProperty, data.ChanJiaTime);
				LoadProperty<decimal>(ChanJianJiaTimeProperty, data.ChanJianJiaTime);
				LoadProperty<decimal>(PeiChanJiaTimeProperty, data.PeiChanJiaTime);
				LoadProperty<decimal>(GongshanJiaTimeProperty, data.GongshanJiaTime);
				LoadProperty<decimal>(FaDingJiaTimeProperty, data.FaDingJiaTime);
				LoadProperty<int>(AdvancedTimeProperty, data.AdvancedTime);
				LoadProperty<decimal>(AbsenceTimeProperty, data.AbsenceTime);
				LoadProperty<decimal>(TripTimeProperty, data.TripTime);
				LoadProperty<decimal>(OutwardTimeProperty, data.OutwardTime);
				LoadProperty<decimal>(WorkDayOverTimeProperty, data.WorkDayOverTime);
				LoadProperty<decimal>(WeekendOverTimeProperty, data.WeekendOverTime);
				LoadProperty<decimal>(HolidayOverTimeProperty, data.HolidayOverTime);
			}
        }

		/// <summary>
        /// 删除自身
        /// </summary>
        [Transactional(TransactionalTypes.TransactionScope)]
        protected override void DataPortal_DeleteSelf()
        {
            // The Transactional attribute with TransactionScope wraps this call in a
            // System.Transactions scope. Database work done inside DataPortal_Delete during the
            // call therefore commits or rolls back as one unit.
            DataPortal_Delete(CNameProperty);
        }
        #endregion
    }
}
