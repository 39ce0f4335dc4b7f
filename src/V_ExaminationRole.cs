/*
 * Maps one row of V_ExaminationRole onto a CSLA business object, with one registered managed
 * property per column, marked for the lite mapper and exposed through GetProperty and SetProperty.
 * AddBusinessRules puts a required rule and a maximum-length rule on every string property; the
 * Guid, decimal and DateTime properties get no rules. New goes through DataPortal.Create, whose
 * local DataPortal_Create only runs those rules. Get wraps the ID in a criteria object for
 * DataPortal.Fetch. DataPortal_Fetch queries the lite layer by ID and copies each column of the
 * first returned entity into this instance. Delete and DataPortal_DeleteSelf hand off to the base
 * data portal delete.
 */
using System;
using System.Data.SqlClient;
using Csla;
using BRARORIA.DBModule;
using Csla.Data;
using Csla.Validation;
using lite;
using OpenExpressApp.ORM;
using Csla.Core;


namespace BRARORIA.EHR.Library
{
    /// <summary>
    ///此类由代码生产器自动生成
    /// </summary>
    [lite.Table(Name = "V_ExaminationRole")]
    [BRARORIA.DBModule.Table("V_ExaminationRole", "ID")]
    [Serializable]
    public class V_ExaminationRole : BaseEntity
    {
        
        #region 属性
        
        /// <summary>
        /// Each PropertyInfo is registered once per type, when the class is first used, and is the
        /// key the base class stores the value under. Its name string must match the public
        /// property's name, because AddBusinessRules refers to properties only by these strings. A
        /// renamed property with an unchanged string leaves its rules attached to a name that no
        /// longer exists.
        /// </summary>
        private static readonly PropertyInfo<Guid> IDProperty = RegisterProperty<Guid>(typeof(V_ExaminationRole), new PropertyInfo<Guid>("ID"));
        /// <summary>
		/// ID
		/// </summary>
        [lite.PK]
        [lite.Column]
        [System.ComponentModel.DataObjectField(true, true)]
        public Guid ID
        {
            // Reads the value from the base class's field storage, not from a backing field of
            // this class, so DataPortal_Fetch can fill it through LoadProperty.
            get { return GetProperty<Guid>(IDProperty); }
            // In CSLA, SetProperty marks the object changed and re-runs the rules for this
            // property. ID has no rules of its own.
            set { SetProperty<Guid>(IDProperty, value); }
        }
        	
        /// <summary>
        /// Guid columns such as this one are value types, so an unset value reads as Guid.Empty,
        /// not null. No rule in AddBusinessRules checks them.
        /// </summary>
        private static readonly PropertyInfo<Guid> RoleEmpIDProperty = RegisterProperty<Guid>(typeof(V_ExaminationRole), new PropertyInfo<Guid>("RoleEmpID"));
        /// <summary>
		/// 角色员工
		/// </summary>
        [lite.Column]
        public Guid RoleEmpID
        {
            get { return GetProperty<Guid>(RoleEmpIDProperty); }
            set { SetProperty<Guid>(RoleEmpIDProperty, value); }
        }
        	
        /// <summary>
        /// This property and RoleEmployeeCode both carry a required rule and a 20-character limit.
        /// </summary>
        private static readonly PropertyInfo<string> RoleEmpNameProperty = RegisterProperty<string>(typeof(V_ExaminationRole), new PropertyInfo<string>("RoleEmpName"));
        /// <summary>
		/// 角色员工
		/// </summary>
        [lite.Column]
        public string RoleEmpName
        {
            get { return GetProperty<string>(RoleEmpNameProperty); }
            set { SetProperty<string>(RoleEmpNameProperty, value); }
        }
        	
        private static readonly PropertyInfo<string> RoleEmployeeCodeProperty = RegisterProperty<string>(typeof(V_ExaminationRole), new PropertyInfo<string>("RoleEmployeeCode"));
        /// <summary>
		/// 角色员工编号
		/// </summary>
        [lite.Column]
        public string RoleEmployeeCode
        {
            get { return GetProperty<string>(RoleEmployeeCodeProperty); }
            set { SetProperty<string>(RoleEmployeeCodeProperty, value); }
        }
        	
        /// <summary>
        /// The ID half of a pair whose readable half, DeptName, is stored as its own column. This
        /// class does nothing to keep the two in step.
        /// </summary>
        private static readonly PropertyInfo<Guid> DeptIDProperty = RegisterProperty<Guid>(typeof(V_ExaminationRole), new PropertyInfo<Guid>("DeptID"));
        /// <summary>
		/// 角色组织
		/// </summary>
        [lite.Column]
        public Guid DeptID
        {
            get { return GetProperty<Guid>(DeptIDProperty); }
            set { SetProperty<Guid>(DeptIDProperty, value); }
        }
        	
        private static readonly PropertyInfo<string> DeptNameProperty = RegisterProperty<string>(typeof(V_ExaminationRole), new PropertyInfo<string>("DeptName"));
        /// <summary>
		/// 组织名称
		/// </summary>
        [lite.Column]
        public string DeptName
        {
            get { return GetProperty<string>(DeptNameProperty); }
            set { SetProperty<string>(DeptNameProperty, value); }
        }
        	
        /// <summary>
        /// A string column limited to 50 characters, the same limit ObjectDeptPath has. This class
        /// treats it as plain text and never splits or parses it.
        /// </summary>
        private static readonly PropertyInfo<string> DeptPathProperty = RegisterProperty<string>(typeof(V_ExaminationRole), new PropertyInfo<string>("DeptPath"));
        /// <summary>
		/// 层级系统
		/// </summary>
        [lite.Column]
        public string DeptPath
        {
            get { return GetProperty<string>(DeptPathProperty); }
            set { SetProperty<string>(DeptPathProperty, value); }
        }
        	
        private static readonly PropertyInfo<Guid> RolePostIDProperty = RegisterProperty<Guid>(typeof(V_ExaminationRole), new PropertyInfo<Guid>("RolePostID"));
        /// <summary>
		/// 任职岗位
		/// </summary>
        [lite.Column]
        public Guid RolePostID
        {
            get { return GetProperty<Guid>(RolePostIDProperty); }
            set { SetProperty<Guid>(RolePostIDProperty, value); }
        }
        	
        private static readonly PropertyInfo<string> RolePostNameProperty = RegisterProperty<string>(typeof(V_ExaminationRole), new PropertyInfo<string>("RolePostName"));
        /// <summary>
		/// 岗位名称
		/// </summary>
        [lite.Column]
        public string RolePostName
        {
            get { return GetProperty<string>(RolePostNameProperty); }
            set { SetProperty<string>(RolePostNameProperty, value); }
        }
        	
        /// <summary>
        /// The only decimal column. No range rule applies to it, so any decimal value, negative or
        /// zero included, is accepted as it stands.
        /// </summary>
        private static readonly PropertyInfo<decimal> WeightProperty = RegisterProperty<decimal>(typeof(V_ExaminationRole), new PropertyInfo<decimal>("Weight"));
        /// <summary>
		/// 权重
		/// </summary>
        [lite.Column]
        public decimal Weight
        {
            get { return GetProperty<decimal>(WeightProperty); }
            set { SetProperty<decimal>(WeightProperty, value); }
        }
        	
        /// <summary>
        /// ObjectID is a separate column from ObjectEmpID; neither value is derived from the other
        /// anywhere in this class.
        /// </summary>
        private static readonly PropertyInfo<Guid> ObjectIDProperty = RegisterProperty<Guid>(typeof(V_ExaminationRole), new PropertyInfo<Guid>("ObjectID"));
        /// <summary>
		/// 对象ID
		/// </summary>
        [lite.Column]
        public Guid ObjectID
        {
            get { return GetProperty<Guid>(ObjectIDProperty); }
            set { SetProperty<Guid>(ObjectIDProperty, value); }
        }
        	
        private static readonly PropertyInfo<Guid> ObjectEmpIDProperty = RegisterProperty<Guid>(typeof(V_ExaminationRole), new PropertyInfo<Guid>("ObjectEmpID"));
        /// <summary>
		/// 被评估员工
		/// </summary>
        [lite.Column]
        public Guid ObjectEmpID
        {
            get { return GetProperty<Guid>(ObjectEmpIDProperty); }
            set { SetProperty<Guid>(ObjectEmpIDProperty, value); }
        }
        	
        private static readonly PropertyInfo<string> ObjectEmpNameProperty = RegisterProperty<string>(typeof(V_ExaminationRole), new PropertyInfo<string>("ObjectEmpName"));
        /// <summary>
		/// 被评估员工
		/// </summary>
        [lite.Column]
        public string ObjectEmpName
        {
            get { return GetProperty<string>(ObjectEmpNameProperty); }
            set { SetProperty<string>(ObjectEmpNameProperty, value); }
        }
        	
        private static readonly PropertyInfo<string> ObjectEmployeeCodeProperty = RegisterProperty<string>(typeof(V_ExaminationRole), new PropertyInfo<string>("ObjectEmployeeCode"));
        /// <summary>
		/// 被评估员工编号
		/// </summary>
        [lite.Column]
        public string ObjectEmployeeCode
        {
            get { return GetProperty<string>(ObjectEmployeeCodeProperty); }
            set { SetProperty<string>(ObjectEmployeeCodeProperty, value); }
        }
        	
        private static readonly PropertyInfo<Guid> ObjectDeptIDProperty = RegisterProperty<Guid>(typeof(V_ExaminationRole), new PropertyInfo<Guid>("ObjectDeptID"));
        /// <summary>
		/// 被评估部门ID
		/// </summary>
        [lite.Column]
        public Guid ObjectDeptID
        {
            get { return GetProperty<Guid>(ObjectDeptIDProperty); }
            set { SetProperty<Guid>(ObjectDeptIDProperty, value); }
        }
        	
        private static readonly PropertyInfo<string> ObjectDeptNameProperty = RegisterProperty<string>(typeof(V_ExaminationRole), new PropertyInfo<string>("ObjectDeptName"));
        /// <summary>
		/// 被评估部门
		/// </summary>
        [lite.Column]
        public string ObjectDeptName
        {
            get { return GetProperty<string>(ObjectDeptNameProperty); }
            set { SetProperty<string>(ObjectDeptNameProperty, value); }
        }
        	
        private static readonly PropertyInfo<string> ObjectDeptPathProperty = RegisterProperty<string>(typeof(V_ExaminationRole), new PropertyInfo<string>("ObjectDeptPath"));
        /// <summary>
		/// 层级系统
		/// </summary>
        [lite.Column]
        public string ObjectDeptPath
        {
            get { return GetProperty<string>(ObjectDeptPathProperty); }
            set { SetProperty<string>(ObjectDeptPathProperty, value); }
        }
        	
        private static readonly PropertyInfo<Guid> ObjectPostIDProperty = RegisterProperty<Guid>(typeof(V_ExaminationRole), new PropertyInfo<Guid>("ObjectPostID"));
        /// <summary>
		/// 被评估岗位
		/// </summary>
        [lite.Column]
        public Guid ObjectPostID
        {
            get { return GetProperty<Guid>(ObjectPostIDProperty); }
            set { SetProperty<Guid>(ObjectPostIDProperty, value); }
        }
        	
        private static readonly PropertyInfo<string> ObjectPostNameProperty = RegisterProperty<string>(typeof(V_ExaminationRole), new PropertyInfo<string>("ObjectPostName"));
        /// <summary>
		/// 被评估岗位名称
		/// </summary>
        [lite.Column]
        public string ObjectPostName
        {
            get { return GetProperty<string>(ObjectPostNameProperty); }
            set { SetProperty<string>(ObjectPostNameProperty, value); }
        }
        	
        private static readonly PropertyInfo<Guid> PlanIDProperty = RegisterProperty<Guid>(typeof(V_ExaminationRole), new PropertyInfo<Guid>("PlanID"));
        /// <summary>
		/// 绩效评估计划
		/// </summary>
        [lite.Column]
        public Guid PlanID
        {
            get { return GetProperty<Guid>(PlanIDProperty); }
            set { SetProperty<Guid>(PlanIDProperty, value); }
        }
        	
        private static readonly PropertyInfo<string> PlanNameProperty = RegisterProperty<string>(typeof(V_ExaminationRole), new PropertyInfo<string>("PlanName"));
        /// <summary>
		/// 名称
		/// </summary>
        [lite.Column]
        public string PlanName
        {
            get { return GetProperty<string>(PlanNameProperty); }
            set { SetProperty<string>(PlanNameProperty, value); }
        }
        	
        /// <summary>
        /// BeginDate and EndDate have no rule tying one to the other, so an end date before the
        /// begin date passes validation. As DateTime value types, both default to DateTime.MinValue
        /// when never set.
        /// </summary>
        private static readonly PropertyInfo<DateTime> BeginDateProperty = RegisterProperty<DateTime>(typeof(V_ExaminationRole), new PropertyInfo<DateTime>("BeginDate"));
        /// <summary>
		/// 开始日期
		/// </summary>
        [lite.Column]
        public DateTime BeginDate
        {
            get { return GetProperty<DateTime>(BeginDateProperty); }
            set { SetProperty<DateTime>(BeginDateProperty, value); }
        }
        	
        private static readonly PropertyInfo<DateTime> EndDateProperty = RegisterProperty<DateTime>(typeof(V_ExaminationRole), new PropertyInfo<DateTime>("EndDate"));
        /// <summary>
		/// 结束日期
		/// </summary>
        [lite.Column]
        public DateTime EndDate
        {
            get { return GetProperty<DateTime>(EndDateProperty); }
            set { SetProperty<DateTime>(EndDateProperty, value); }
        }
        	
        private static readonly PropertyInfo<string> NotesProperty = RegisterProperty<string>(typeof(V_ExaminationRole), new PropertyInfo<string>("Notes"));
        /// <summary>
		/// 摘要
		/// </summary>
        [lite.Column]
        public string Notes
        {
            get { return GetProperty<string>(NotesProperty); }
            set { SetProperty<string>(NotesProperty, value); }
        }
        	
        private static readonly PropertyInfo<Guid> SolutionIDProperty = RegisterProperty<Guid>(typeof(V_ExaminationRole), new PropertyInfo<Guid>("SolutionID"));
        /// <summary>
		/// 评估方案
		/// </summary>
        [lite.Column]
        public Guid SolutionID
        {
            get { return GetProperty<Guid>(SolutionIDProperty); }
            set { SetProperty<Guid>(SolutionIDProperty, value); }
        }
        	
        private static readonly PropertyInfo<string> SolutionNameProperty = RegisterProperty<string>(typeof(V_ExaminationRole), new PropertyInfo<string>("SolutionName"));
        /// <summary>
		/// 方案名称
		/// </summary>
        [lite.Column]
        public string SolutionName
        {
            get { return GetProperty<string>(SolutionNameProperty); }
            set { SetProperty<string>(SolutionNameProperty, value); }
        }
        	
        private static readonly PropertyInfo<DateTime> AddTimeProperty = RegisterProperty<DateTime>(typeof(V_ExaminationRole), new PropertyInfo<DateTime>("AddTime"));
        /// <summary>
		/// 建档时间
		/// </summary>
        [lite.Column]
        public DateTime AddTime
        {
            get { return GetProperty<DateTime>(AddTimeProperty); }
            set { SetProperty<DateTime>(AddTimeProperty, value); }
        }
        	
        private static readonly PropertyInfo<string> CreatUserProperty = RegisterProperty<string>(typeof(V_ExaminationRole), new PropertyInfo<string>("CreatUser"));
        /// <summary>
		/// 建档人
		/// </summary>
        [lite.Column]
        public string CreatUser
        {
            get { return GetProperty<string>(CreatUserProperty); }
            set { SetProperty<string>(CreatUserProperty, value); }
        }
        	
        /// <summary>
        /// Holds a string, not a bool, and is limited to 50 characters. Its required rule means an
        /// empty string fails validation just as null does.
        /// </summary>
        private static readonly PropertyInfo<string> IsAppraiseProperty = RegisterProperty<string>(typeof(V_ExaminationRole), new PropertyInfo<string>("IsAppraise"));
        /// <summary>
		/// 考核关系
		/// </summary>
        [lite.Column]
        public string IsAppraise
        {
            get { return GetProperty<string>(IsAppraiseProperty); }
            set { SetProperty<string>(IsAppraiseProperty, value); }
        }
        	
        /// <summary>
        /// A Guid counterpart to the string column CreatUser. Only CreatUser has rules; AddUser is
        /// loaded and stored with no checks.
        /// </summary>
        private static readonly PropertyInfo<Guid> AddUserProperty = RegisterProperty<Guid>(typeof(V_ExaminationRole), new PropertyInfo<Guid>("AddUser"));
        /// <summary>
		/// 建档人
		/// </summary>
        [lite.Column]
        public Guid AddUser
        {
            get { return GetProperty<Guid>(AddUserProperty); }
            set { SetProperty<Guid>(AddUserProperty, value); }
        }
        #endregion
    
        #region 验证规则
        /// <summary>
        /// CSLA calls this override once per type to build the rule list, and the list is shared by
        /// every instance. Rules are checked when a property is set through SetProperty and when
        /// CheckRules is called.
        /// </summary>
        protected override void AddBusinessRules()
        {
            // StringRequired fails on null and on an empty string. A freshly created object
            // therefore breaks every required rule here until each string property is given a
            // value.
            ValidationRules.AddRule(CommonRules.StringRequired,"RoleEmpName");
            // The limit counts characters. Setting RoleEmpName to a 21-character string breaks
            // this rule, and assigning a 20-character value clears it again.
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("RoleEmpName",20));
            ValidationRules.AddRule(CommonRules.StringRequired,"RoleEmployeeCode");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("RoleEmployeeCode",20));
            ValidationRules.AddRule(CommonRules.StringRequired,"DeptName");
            // The limits differ by column. Name and path columns allow 50 characters, the employee
            // names and codes 20, PlanName 100, Notes 500 and CreatUser 30.
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("DeptName",50));
            ValidationRules.AddRule(CommonRules.StringRequired,"DeptPath");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("DeptPath",50));
            ValidationRules.AddRule(CommonRules.StringRequired,"RolePostName");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("RolePostName",50));
            ValidationRules.AddRule(CommonRules.StringRequired,"ObjectEmpName");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("ObjectEmpName",20));
            ValidationRules.AddRule(CommonRules.StringRequired,"ObjectEmployeeCode");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("ObjectEmployeeCode",20));
            ValidationRules.AddRule(CommonRules.StringRequired,"ObjectDeptName");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("ObjectDeptName",50));
            ValidationRules.AddRule(CommonRules.StringRequired,"ObjectDeptPath");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("ObjectDeptPath",50));
            ValidationRules.AddRule(CommonRules.StringRequired,"ObjectPostName");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("ObjectPostName",50));
            ValidationRules.AddRule(CommonRules.StringRequired,"PlanName");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("PlanName",100));
            // Notes has the largest limit, but it is still required, so a row with no notes at all
            // cannot pass validation.
            ValidationRules.AddRule(CommonRules.StringRequired,"Notes");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("Notes",500));
            ValidationRules.AddRule(CommonRules.StringRequired,"SolutionName");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("SolutionName",50));
            ValidationRules.AddRule(CommonRules.StringRequired,"CreatUser");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("CreatUser",30));
            ValidationRules.AddRule(CommonRules.StringRequired,"IsAppraise");
            // This is the last rule, and it completes the pairing: the properties with a required
            // and maximum-length rule here are exactly the string properties declared above.
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("IsAppraise",50));
        }
        #endregion

        #region 工厂方法		
        /// <summary>
        ///新建V_ExaminationRole
        /// </summary>
        public V_ExaminationRole()
        { }


        /// <summary>
        ///新建V_ExaminationRole
        /// </summary>
		public static V_ExaminationRole New()
        {
            // Goes through the CSLA data portal, not the constructor. That lets DataPortal_Create
            // run, so the returned object comes back with its rules already checked.
            return DataPortal.Create<V_ExaminationRole>();
        }

        /// <summary>
        ///获取V_ExaminationRole
        /// </summary>
        public static V_ExaminationRole Get(System.Guid ID)
        {
            // The ID is wrapped in a SingleLazyCriteria together with a false flag before it is
            // passed to DataPortal.Fetch. The loading itself happens in the data portal methods
            // below.
            return DataPortal.Fetch<V_ExaminationRole> (new SingleLazyCriteria<V_ExaminationRole,System.Guid>(ID, false));
        }

        /// <summary>
        ///删除V_ExaminationRole
        /// </summary>
        public static void Delete(System.Guid ID)
        {
            // Only the ID travels to the data portal. Nothing is loaded or checked on the client
            // before the delete request is made.
            DataPortal.Delete<V_ExaminationRole>(ID);
        }

        /// <summary>
        ///新建V_ExaminationRole
        /// </summary>
        [RunLocal]
        protected override void DataPortal_Create()
        {
            // [RunLocal] keeps creation on the calling side. Checking the rules straight away puts
            // each broken required rule in the broken-rules list before any property is set, so
            // the object reports itself invalid from the start.
            ValidationRules.CheckRules();
        }

        /// <summary>
        ///获取实体V_ExaminationRole
        /// </summary>
        private void DataPortal_Fetch(Guid   ID)
        {
             // The CSLA ConnectionManager reuses an open connection registered under the same name
             // and closes it when the last user disposes it. Nested data portal calls under
             // "ConnString" therefore share one connection, and the using block releases this
             // method's hold on it.
             using (ConnectionManager<SqlConnection> connMgr = ConnectionManager<SqlConnection>.GetManager("ConnString"))
             {
                    // Builds the lite database object over the managed connection, so the query
                    // runs on that same connection.
                    IDb db = DbFactory.Instance.GetDb(connMgr.Connection);
                    lite.IQuery query = db.Query();
                    // "ID" is the column marked lite.PK above. The constraint filters on the key,
                    // so at most one row is expected to match.
                    query.Constrain("ID").Equal(ID);
                    // Select builds a separate V_ExaminationRole from the row, and only element 0
                    // is read. The code expects the ID to exist, since it does nothing else when
                    // no row matches.
                    V_ExaminationRole entity = db.Select<V_ExaminationRole>(query)[0];
                    // LoadProperty writes straight into field storage without running rules or
                    // marking the object changed. A fetched object therefore starts out unchanged,
                    // with its rules not re-run.
                    LoadProperty<Guid>(IDProperty, entity.ID);
                    LoadProperty<Guid>(RoleEmpIDProperty, entity.RoleEmpID);
                    LoadProperty<string>(RoleEmpNameProperty, entity.RoleEmpName);
                    LoadProperty<string>(RoleEmployeeCodeProperty, entity.RoleEmployeeCode);
                    LoadProperty<Guid>(DeptIDProperty, entity.DeptID);
                    LoadProperty<string>(DeptNameProperty, entity.DeptName);
                    LoadProperty<string>(DeptPathProperty, entity.DeptPath);
                    LoadProperty<Guid>(RolePostIDProperty, entity.RolePostID);
                    LoadProperty<string>(RolePostNameProperty, entity.RolePostName);
                    // Each LoadProperty call copies one column from the temporary entity into this
                    // instance. A column added to the class needs its own line here, or it stays
                    // at its default after a fetch.
                    LoadProperty<decimal>(WeightProperty, entity.Weight);
                    LoadProperty<Guid>(ObjectIDProperty, entity.ObjectID);
                    LoadProperty<Guid>(ObjectEmpIDProperty, entity.ObjectEmpID);
                    LoadProperty<string>(ObjectEmpNameProperty, entity.ObjectEmpName);
                    LoadProperty<string>(ObjectEmployeeCodeProperty, entity.ObjectEmployeeCode);
                    LoadProperty<Guid>(ObjectDeptIDProperty, entity.ObjectDeptID);
                    LoadProperty<string>(ObjectDeptNameProperty, entity.ObjectDeptName);
                    LoadProperty<string>(ObjectDeptPathProperty, entity.ObjectDeptPath);
                    LoadProperty<Guid>(ObjectPostIDProperty, entity.ObjectPostID);
                    LoadProperty<string>(ObjectPostNameProperty, entity.ObjectPostName);
                    LoadProperty<Guid>(PlanIDProperty, entity.PlanID);
                    LoadProperty<string>(PlanNameProperty, entity.PlanName);
                    LoadProperty<DateTime>(BeginDateProperty, entity.BeginDate);
                    LoadProperty<DateTime>(EndDateProperty, entity.EndDate);
                    LoadProperty<string>(NotesProperty, entity.Notes);
                    LoadProperty<Guid>(SolutionIDProperty, entity.SolutionID);
                    LoadProperty<string>(SolutionNameProperty, entity.SolutionName);
                    LoadProperty<DateTime>(AddTimeProperty, entity.AddTime);
                    LoadProperty<string>(CreatUserProperty, entity.CreatUser);
                    LoadProperty<string>(IsAppraiseProperty, entity.IsAppraise);
                    // AddUser is the last column copied. Once the using block ends, the temporary
                    // entity is dropped and only this instance holds the values.
                    LoadProperty<Guid>(AddUserProperty, entity.AddUser);
             }
        }

      

        /// <summary>
        ///删除实体V_ExaminationRole
        /// </summary>
        [Transactional(TransactionalTypes.TransactionScope)]
        protected override void DataPortal_DeleteSelf()
        {
           // [Transactional(TransactionScope)] makes CSLA run this inside a System.Transactions
           // TransactionScope, which commits only if the method returns without an exception. The
           // call passes IDProperty, the registered PropertyInfo, to DataPortal_Delete.
           DataPortal_Delete(IDProperty);
        }
        #endregion
    }
}
