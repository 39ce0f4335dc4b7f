/*
 * Represents one row of the V_ExaminationObject view as a CSLA business object, holding employee,
 * department, post, plan, date range, notes and solution values in registered managed properties.
 * Static factories pass creation, fetching and deletion to the CSLA DataPortal rather than
 * touching the database directly. Creation runs locally and only evaluates the rules. Fetching
 * queries the view by ID over a shared SQL connection and loads all sixteen properties without
 * triggering rules. The rules registered in AddBusinessRules make every string property required
 * and cap its length, while Guid and date properties carry no rules.
 */
using System;

using Csla;
using Csla.Validation;
using Csla.Data;
using System.Data.SqlClient;
using System.Linq;


namespace BRARORIA.EHR.Library
{
    /// <summary>
    /// 薪酬调查，视图V_ExaminationObject的实体类
    /// </summary>
    [global::System.Serializable]
    [BRARORIA.DBModule.Table("V_ExaminationObject", "ID")]
	[lite.Table(Name = "V_ExaminationObject")]
    public class V_ExaminationObject : BRARORIA.DBModule.BaseEntity
    {

        #region 构造函数

        /// <summary>
        /// A public parameterless constructor lets the DataPortal build instances; it runs no rules
        /// itself, whereas an object obtained through New has already had its rules checked.
        /// </summary>
        public V_ExaminationObject()
        {
        }

        #endregion

        #region 业务方法

        /// <summary>
        /// Goes through DataPortal.Create, which ends in DataPortal_Create below; the returned
        /// object already carries its broken-rule list, so IsValid is false until the required
        /// strings are filled.
        /// </summary>
        public static V_ExaminationObject New()
        {
            return DataPortal.Create<V_ExaminationObject>();
        }

        /// <summary>
        /// The ID is not passed bare here: it is wrapped in a Csla.SingleLazyCriteria with false as
        /// its second argument before DataPortal.Fetch is called.
        /// </summary>
        public static V_ExaminationObject Get(Guid ID)
        {
            return DataPortal.Fetch<V_ExaminationObject>(new Csla.SingleLazyCriteria<V_ExaminationObject, Guid>(ID, false));
        }

        /// <summary>
        /// Passes the bare ID as criteria to DataPortal.Delete, an immediate delete that needs no
        /// loaded instance, unlike DataPortal_DeleteSelf, which runs when a loaded object marked
        /// for deletion is saved.
        /// </summary>
        public static void Delete(Guid ID)
        {
            DataPortal.Delete<V_ExaminationObject>(ID);
        }

        #endregion

        #region 属性

        /// <summary>
        /// Each property is backed by a static PropertyInfo registered once per type, and the
        /// string given to it is the name that AddBusinessRules uses, so renaming a property means
        /// changing both places; DataObjectField(true, true) on ID marks it as primary key and
        /// identity for data binding.
        /// </summary>
        private static PropertyInfo<Guid> IDProperty = RegisterProperty<Guid>(typeof(V_ExaminationObject), new PropertyInfo<Guid>("ID"));
        /// <summary>
        /// ID，对应视图中的ID
        /// </summary>
		[lite.Column]
		[global::System.ComponentModel.DataObjectField(true, true)]
		[lite.PK]
		public Guid ID
        {
            // GetProperty and SetProperty go through CSLA's field manager, so a set marks the
            // object dirty and re-runs that property's rules; DataPortal_Fetch uses LoadProperty
            // instead so that neither happens.
            get { return GetProperty<Guid>(IDProperty); }
            set { SetProperty<Guid>(IDProperty, value); }
        }

        private static PropertyInfo<Guid> EmployeeIDProperty = RegisterProperty<Guid>(typeof(V_ExaminationObject), new PropertyInfo<Guid>("EmployeeID"));
        /// <summary>
        /// EmployeeID，对应视图中的EmployeeID
        /// </summary>
		[lite.Column]
		public Guid EmployeeID
        {
            get { return GetProperty<Guid>(EmployeeIDProperty); }
            set { SetProperty<Guid>(EmployeeIDProperty, value); }
        }

        /// <summary>
        /// Required and capped at 20 characters in AddBusinessRules, the same as EmployeeCode.
        /// </summary>
        private static PropertyInfo<string> EmpNameProperty = RegisterProperty<string>(typeof(V_ExaminationObject), new PropertyInfo<string>("EmpName"));
        /// <summary>
        /// 员工姓名，对应视图中的EmpName
        /// </summary>
		[lite.Column]
		public string EmpName
        {
            get { return GetProperty<string>(EmpNameProperty); }
            set { SetProperty<string>(EmpNameProperty, value); }
        }

        private static PropertyInfo<string> EmployeeCodeProperty = RegisterProperty<string>(typeof(V_ExaminationObject), new PropertyInfo<string>("EmployeeCode"));
        /// <summary>
        /// 员工编号，对应视图中的EmployeeCode
        /// </summary>
		[lite.Column]
		public string EmployeeCode
        {
            get { return GetProperty<string>(EmployeeCodeProperty); }
            set { SetProperty<string>(EmployeeCodeProperty, value); }
        }

        private static PropertyInfo<Guid> DeptIDProperty = RegisterProperty<Guid>(typeof(V_ExaminationObject), new PropertyInfo<Guid>("DeptID"));
        /// <summary>
        /// DeptID，对应视图中的DeptID
        /// </summary>
		[lite.Column]
		public Guid DeptID
        {
            get { return GetProperty<Guid>(DeptIDProperty); }
            set { SetProperty<Guid>(DeptIDProperty, value); }
        }

        private static PropertyInfo<string> DeptNameProperty = RegisterProperty<string>(typeof(V_ExaminationObject), new PropertyInfo<string>("DeptName"));
        /// <summary>
        /// DeptName，对应视图中的DeptName
        /// </summary>
		[lite.Column]
		public string DeptName
        {
            get { return GetProperty<string>(DeptNameProperty); }
            set { SetProperty<string>(DeptNameProperty, value); }
        }

        private static PropertyInfo<string> DeptPathProperty = RegisterProperty<string>(typeof(V_ExaminationObject), new PropertyInfo<string>("DeptPath"));
        /// <summary>
        /// DeptPath，对应视图中的DeptPath
        /// </summary>
		[lite.Column]
		public string DeptPath
        {
            get { return GetProperty<string>(DeptPathProperty); }
            set { SetProperty<string>(DeptPathProperty, value); }
        }

        private static PropertyInfo<Guid> PostIDProperty = RegisterProperty<Guid>(typeof(V_ExaminationObject), new PropertyInfo<Guid>("PostID"));
        /// <summary>
        /// 职位ID，对应hrO_Post的职位ID，对应视图中的PostID
        /// </summary>
		[lite.Column]
		public Guid PostID
        {
            get { return GetProperty<Guid>(PostIDProperty); }
            set { SetProperty<Guid>(PostIDProperty, value); }
        }

        private static PropertyInfo<string> PostNameProperty = RegisterProperty<string>(typeof(V_ExaminationObject), new PropertyInfo<string>("PostName"));
        /// <summary>
        /// 职位名称，对应视图中的PostName
        /// </summary>
		[lite.Column]
		public string PostName
        {
            get { return GetProperty<string>(PostNameProperty); }
            set { SetProperty<string>(PostNameProperty, value); }
        }

        private static PropertyInfo<Guid> PlanIDProperty = RegisterProperty<Guid>(typeof(V_ExaminationObject), new PropertyInfo<Guid>("PlanID"));
        /// <summary>
        /// 职级ID,对应hrO_GradeRankPlan的方案ID，对应视图中的PlanID
        /// </summary>
		[lite.Column]
		public Guid PlanID
        {
            get { return GetProperty<Guid>(PlanIDProperty); }
            set { SetProperty<Guid>(PlanIDProperty, value); }
        }

        private static PropertyInfo<string> PlanNameProperty = RegisterProperty<string>(typeof(V_ExaminationObject), new PropertyInfo<string>("PlanName"));
        /// <summary>
        /// 职级名称，对应视图中的PlanName
        /// </summary>
		[lite.Column]
		public string PlanName
        {
            get { return GetProperty<string>(PlanNameProperty); }
            set { SetProperty<string>(PlanNameProperty, value); }
        }

        /// <summary>
        /// A DateTime property that is never set reads as DateTime.MinValue, and no rule checks
        /// either BeginDate or EndDate.
        /// </summary>
        private static PropertyInfo<DateTime> BeginDateProperty = RegisterProperty<DateTime>(typeof(V_ExaminationObject), new PropertyInfo<DateTime>("BeginDate"));
        /// <summary>
        /// BeginDate，对应视图中的BeginDate
        /// </summary>
		[lite.Column]
		public DateTime BeginDate
        {
            get { return GetProperty<DateTime>(BeginDateProperty); }
            set { SetProperty<DateTime>(BeginDateProperty, value); }
        }

        private static PropertyInfo<DateTime> EndDateProperty = RegisterProperty<DateTime>(typeof(V_ExaminationObject), new PropertyInfo<DateTime>("EndDate"));
        /// <summary>
        /// EndDate，对应视图中的EndDate
        /// </summary>
		[lite.Column]
		public DateTime EndDate
        {
            get { return GetProperty<DateTime>(EndDateProperty); }
            set { SetProperty<DateTime>(EndDateProperty, value); }
        }

        private static PropertyInfo<string> NotesProperty = RegisterProperty<string>(typeof(V_ExaminationObject), new PropertyInfo<string>("Notes"));
        /// <summary>
        /// Notes，对应视图中的Notes
        /// </summary>
		[lite.Column]
		public string Notes
        {
            get { return GetProperty<string>(NotesProperty); }
            set { SetProperty<string>(NotesProperty, value); }
        }

        private static PropertyInfo<Guid> SolutionIDProperty = RegisterProperty<Guid>(typeof(V_ExaminationObject), new PropertyInfo<Guid>("SolutionID"));
        /// <summary>
        /// SolutionID，对应视图中的SolutionID
        /// </summary>
		[lite.Column]
		public Guid SolutionID
        {
            get { return GetProperty<Guid>(SolutionIDProperty); }
            set { SetProperty<Guid>(SolutionIDProperty, value); }
        }

        private static PropertyInfo<string> SolutionNameProperty = RegisterProperty<string>(typeof(V_ExaminationObject), new PropertyInfo<string>("SolutionName"));
        /// <summary>
        /// SolutionName，对应视图中的SolutionName
        /// </summary>
		[lite.Column]
		public string SolutionName
        {
            get { return GetProperty<string>(SolutionNameProperty); }
            set { SetProperty<string>(SolutionNameProperty, value); }
        }


        #endregion

        #region 重模块的方法

        /// <summary>
        /// CSLA calls this once per type. Each of the eight string properties gets two rules:
        /// StringRequired fails on null or empty, and StringMaxLength fails above its count. For
        /// example, a 21-character EmpName breaks the 20 limit and a blank Notes breaks its
        /// required rule, and either one keeps IsValid false. Guid and DateTime properties have no
        /// rules.
        /// </summary>
        protected override void AddBusinessRules()
        {
            ValidationRules.AddRule(CommonRules.StringRequired, "EmpName");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("EmpName", 20));
            ValidationRules.AddRule(CommonRules.StringRequired, "EmployeeCode");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("EmployeeCode", 20));
            ValidationRules.AddRule(CommonRules.StringRequired, "DeptName");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("DeptName", 50));
            ValidationRules.AddRule(CommonRules.StringRequired, "DeptPath");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("DeptPath", 50));
            ValidationRules.AddRule(CommonRules.StringRequired, "PostName");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("PostName", 50));
            ValidationRules.AddRule(CommonRules.StringRequired, "PlanName");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("PlanName", 100));
            ValidationRules.AddRule(CommonRules.StringRequired, "Notes");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("Notes", 500));
            ValidationRules.AddRule(CommonRules.StringRequired, "SolutionName");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("SolutionName", 50));
        }

        #endregion


        #region DataPortal 端代码


        /// <summary>
        /// RunLocal keeps creation on the calling machine because it needs no database work.
        /// </summary>
        [RunLocal]
        protected override void DataPortal_Create()
        {
            // Runs every registered rule at once so a freshly created object already reports its
            // empty required strings as broken.
            ValidationRules.CheckRules();
        }

        private void DataPortal_Fetch(Guid ID)
        {
            // ConnectionManager hands out the connection kept under the ConnString key for the
            // current context and counts its users, so the connection closes only when the last
            // manager is disposed at the end of this using block.
            using (var dm = ConnectionManager<SqlConnection>.GetManager("ConnString"))
            {
                var db = OpenExpressApp.ORM.DbFactory.Instance.GetDb(dm.Connection);
                var S = db.Query();
                // The query carries one constraint, the view's ID equal to the argument, so a
                // single row is expected.
                S.Constrain("ID").Equal(ID);
                // Takes element [0] of the result without checking the count, so at least one row
                // must match; if several rows match, only the first one is used.
                var entity = db.Select<V_ExaminationObject>(S)[0];
                // LoadProperty copies each value from the ORM-built entity into this object
                // without rule checks or dirty marking, so the fetched object starts clean; a new
                // property needs its own line here or it stays at its default after a fetch.
                LoadProperty<Guid>(IDProperty, entity.ID);
                LoadProperty<Guid>(EmployeeIDProperty, entity.EmployeeID);
                LoadProperty<string>(EmpNameProperty, entity.EmpName);
                LoadProperty<string>(EmployeeCodeProperty, entity.EmployeeCode);
                LoadProperty<Guid>(DeptIDProperty, entity.DeptID);
                LoadProperty<string>(DeptNameProperty, entity.DeptName);
                LoadProperty<string>(DeptPathProperty, entity.DeptPath);
                LoadProperty<Guid>(PostIDProperty, entity.PostID);
                LoadProperty<string>(PostNameProperty, entity.PostName);
                LoadProperty<Guid>(PlanIDProperty, entity.PlanID);
                LoadProperty<string>(PlanNameProperty, entity.PlanName);
                LoadProperty<DateTime>(BeginDateProperty, entity.BeginDate);
                LoadProperty<DateTime>(EndDateProperty, entity.EndDate);
                LoadProperty<string>(NotesProperty, entity.Notes);
                LoadProperty<Guid>(SolutionIDProperty, entity.SolutionID);
                LoadProperty<string>(SolutionNameProperty, entity.SolutionName);
            }
        }

        /// <summary>
        /// Runs when a loaded object marked for deletion is saved, and the TransactionScope
        /// attribute makes CSLA wrap the call in a System.Transactions transaction.
        /// </summary>
        [Transactional(TransactionalTypes.TransactionScope)]
        protected override void DataPortal_DeleteSelf()
        {
            this.DataPortal_Delete(IDProperty);
        }


        #endregion

    }

}
