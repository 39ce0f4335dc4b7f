/*
 * Represents one row of the V_hrEmployeeSkills view as a CSLA business object with fifteen
 * registered fields. New creates an empty object and checks its rules. Get loads one row by ID
 * with a lite ORM query over the "ConnString" connection, and Delete sends an ID to the data
 * portal. During a fetch, values are copied from a temporary ORM object with LoadProperty, so no
 * rules run then. The public setters run the string rules registered in AddBusinessRules.
 */
using System;
using System.Linq;
using Csla.Validation;
using Csla;
using System.Data.SqlClient;
using lite;
using System.ComponentModel;
using Csla.Data;
using OpenExpressApp.ORM;
using BRARORIA.DBModule;

namespace BRARORIA.EHR.Library
{
    /// <summary>
    /// 员工技能
    /// </summary>
    [Serializable]
    [lite.Table(Name = "V_hrEmployeeSkills")]
    [BRARORIA.DBModule.TableAttribute("V_hrEmployeeSkills", "ID")]
    public class V_hrEmployeeSkills : BaseEntity
    {
        #region Attributes

        /// <summary>
        /// Each PropertyInfo is registered once per type. The name passed to it must equal the
        /// public property name, because rules and GetProperty/SetProperty look fields up by that
        /// string.
        /// </summary>
        private static PropertyInfo<Guid> IDProperty = RegisterProperty<Guid>(typeof(V_hrEmployeeSkills), new PropertyInfo<Guid>("ID"));
        private static PropertyInfo<Guid> EmployeeIDProperty = RegisterProperty<Guid>(typeof(V_hrEmployeeSkills), new PropertyInfo<Guid>("EmployeeID"));
        private static PropertyInfo<string> EmpNameProperty = RegisterProperty<string>(typeof(V_hrEmployeeSkills), new PropertyInfo<string>("EmpName"));
        private static PropertyInfo<string> EmployeeCodeProperty = RegisterProperty<string>(typeof(V_hrEmployeeSkills), new PropertyInfo<string>("EmployeeCode"));
        private static PropertyInfo<string> SkillNameProperty = RegisterProperty<string>(typeof(V_hrEmployeeSkills), new PropertyInfo<string>("SkillName"));
        private static PropertyInfo<string> CategoryProperty = RegisterProperty<string>(typeof(V_hrEmployeeSkills), new PropertyInfo<string>("Category"));
        private static PropertyInfo<string> RequireProperty = RegisterProperty<string>(typeof(V_hrEmployeeSkills), new PropertyInfo<string>("Require"));
        /// <summary>
        /// Level and SkillLevel are separate int fields with no rules on either. Each is filled
        /// only from its own column of the same name.
        /// </summary>
        private static PropertyInfo<int> LevelProperty = RegisterProperty<int>(typeof(V_hrEmployeeSkills), new PropertyInfo<int>("Level"));
        private static PropertyInfo<Guid> SkillLevelIDProperty = RegisterProperty<Guid>(typeof(V_hrEmployeeSkills), new PropertyInfo<Guid>("SkillLevelID"));
        private static PropertyInfo<string> SkillLevelNameProperty = RegisterProperty<string>(typeof(V_hrEmployeeSkills), new PropertyInfo<string>("SkillLevelName"));
        private static PropertyInfo<int> SkillLevelProperty = RegisterProperty<int>(typeof(V_hrEmployeeSkills), new PropertyInfo<int>("SkillLevel"));
        private static PropertyInfo<string> SkillRequireProperty = RegisterProperty<string>(typeof(V_hrEmployeeSkills), new PropertyInfo<string>("SkillRequire"));
        private static PropertyInfo<DateTime> BeginDateProperty = RegisterProperty<DateTime>(typeof(V_hrEmployeeSkills), new PropertyInfo<DateTime>("BeginDate"));
        /// <summary>
        /// EndDate is declared as a string, unlike BeginDate. It therefore carries whatever text
        /// the view returns, and no rule checks it.
        /// </summary>
        private static PropertyInfo<string> EndDateProperty = RegisterProperty<string>(typeof(V_hrEmployeeSkills), new PropertyInfo<string>("EndDate"));
        private static PropertyInfo<string> ISEffectiveProperty = RegisterProperty<string>(typeof(V_hrEmployeeSkills), new PropertyInfo<string>("ISEffective"));

        /// <summary>
        /// DataObjectField(true, true) marks ID as key and identity for data binding. PK and Column
        /// mark it as the key column for the lite mapper, matching the "ID" key in the table
        /// attributes.
        /// </summary>
        [DataObjectField(true, true)]
        [PK, Column]
        public Guid ID
        {
            get { return GetProperty(IDProperty); }
            set { SetProperty(IDProperty, value); }
        }
        [Column]
        public Guid EmployeeID
        {
            get { return GetProperty(EmployeeIDProperty); }
            set { SetProperty(EmployeeIDProperty, value); }
        }
        [Column]
        public string EmpName
        {
            get { return GetProperty(EmpNameProperty); }
            set { SetProperty(EmpNameProperty, value); }
        }
        [Column]
        public string EmployeeCode
        {
            get { return GetProperty(EmployeeCodeProperty); }
            set { SetProperty(EmployeeCodeProperty, value); }
        }
        [Column]
        public string SkillName
        {
            get { return GetProperty(SkillNameProperty); }
            set { SetProperty(SkillNameProperty, value); }
        }
        [Column]
        public string Category
        {
            get { return GetProperty(CategoryProperty); }
            set { SetProperty(CategoryProperty, value); }
        }
        [Column]
        public string Require
        {
            get { return GetProperty(RequireProperty); }
            set { SetProperty(RequireProperty, value); }
        }
        [Column]
        public int Level
        {
            get { return GetProperty(LevelProperty); }
            set { SetProperty(LevelProperty, value); }
        }
        [Column]
        public Guid SkillLevelID
        {
            get { return GetProperty(SkillLevelIDProperty); }
            set { SetProperty(SkillLevelIDProperty, value); }
        }
        [Column]
        public string SkillLevelName
        {
            get { return GetProperty(SkillLevelNameProperty); }
            set { SetProperty(SkillLevelNameProperty, value); }
        }
        [Column]
        public int SkillLevel
        {
            get { return GetProperty(SkillLevelProperty); }
            set { SetProperty(SkillLevelProperty, value); }
        }
        [Column]
        public string SkillRequire
        {
            get { return GetProperty(SkillRequireProperty); }
            set { SetProperty(SkillRequireProperty, value); }
        }
        [Column]
        public DateTime BeginDate
        {
            get { return GetProperty(BeginDateProperty); }
            set { SetProperty(BeginDateProperty, value); }
        }
        [Column]
        public string EndDate
        {
            get { return GetProperty(EndDateProperty); }
            set { SetProperty(EndDateProperty, value); }
        }
        [Column]
        public string ISEffective
        {
            get { return GetProperty(ISEffectiveProperty); }
            set { SetProperty(ISEffectiveProperty, value); }
        }
        #endregion

        #region 业务规则
        /// <summary>
        /// Adds a required rule and a maximum-length rule for each of eight string fields. EndDate
        /// is the only string with neither rule. Property names are given as strings, so a rename
        /// has to be repeated here.
        /// </summary>
        protected override void AddBusinessRules()
        {
    		base.ValidationRules.AddRule(CommonRules.StringRequired, "EmpName");
			base.ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("EmpName", 20));
    		base.ValidationRules.AddRule(CommonRules.StringRequired, "EmployeeCode");
			base.ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("EmployeeCode", 20));
    		base.ValidationRules.AddRule(CommonRules.StringRequired, "SkillName");
			base.ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("SkillName", 100));
    		base.ValidationRules.AddRule(CommonRules.StringRequired, "Category");
			base.ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("Category", 100));
    		base.ValidationRules.AddRule(CommonRules.StringRequired, "Require");
			// Require accepts up to 500 characters. A 501-character value is reported as broken
			// and an empty one fails the required rule.
			base.ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("Require", 500));
    		base.ValidationRules.AddRule(CommonRules.StringRequired, "SkillLevelName");
			base.ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("SkillLevelName", 100));
    		base.ValidationRules.AddRule(CommonRules.StringRequired, "SkillRequire");
			base.ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("SkillRequire", 250));
    		base.ValidationRules.AddRule(CommonRules.StringRequired, "ISEffective");
			base.ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("ISEffective", 50));
        }
		#endregion

		#region 工厂方法
 
        /// <summary>
        /// The portal's Create runs DataPortal_Create. That call checks rules at once, so the new
        /// object starts with all eight required strings reported as broken.
        /// </summary>
        public static V_hrEmployeeSkills New()
        {
            return DataPortal.Create<V_hrEmployeeSkills>();
        }
		
        /// <summary>
        /// Wraps the ID in a SingleLazyCriteria with false as its second argument before asking the
        /// portal to fetch. The row itself is loaded in DataPortal_Fetch.
        /// </summary>
        public static V_hrEmployeeSkills Get(Guid ID)
        {
            return DataPortal.Fetch<V_hrEmployeeSkills>(new SingleLazyCriteria<V_hrEmployeeSkills, Guid>(ID, false));
        }

        /// <summary>
        /// Sends only the Guid as criteria, so nothing needs to be fetched before the delete.
        /// </summary>
        public static void Delete(Guid ID)
        {
            DataPortal.Delete<V_hrEmployeeSkills>(ID);
        }

        #endregion

        #region 数据访问
        /// <summary>
        /// RunLocal keeps creation on the calling side because it needs no database access.
        /// </summary>
        [RunLocal]
        protected override void DataPortal_Create()
        {
            ValidationRules.CheckRules();
        }
        /// <summary>
        /// Loads one row into this instance by copying every registered field from the object the
        /// ORM returns.
        /// </summary>
        private void DataPortal_Fetch(Guid ID)
        {
            // The connection manager is disposed when the block ends. Nested calls in the same
            // context that use the same name share its connection.
            using (var cm = ConnectionManager<SqlConnection>.GetManager("ConnString"))
            {
                IDb db = DbFactory.Instance.GetDb(cm.Connection);
                IQuery query = db.Query();
                query.Constrain("ID").Equal(ID);
                // Only the first matching row is taken. An ID with no row leaves the result empty
                // and the index fails, so the fetch throws.
                var data = db.Select<V_hrEmployeeSkills>(query)[0];
                // The existing values are loaded without running rules or marking the object
                // dirty. The object therefore comes back unchanged even if a value breaks a rule.
                LoadProperty(IDProperty, data.ID);
                LoadProperty(EmployeeIDProperty, data.EmployeeID);
                LoadProperty(EmpNameProperty, data.EmpName);
                LoadProperty(EmployeeCodeProperty, data.EmployeeCode);
                LoadProperty(SkillNameProperty, data.SkillName);
                LoadProperty(CategoryProperty, data.Category);
                LoadProperty(RequireProperty, data.Require);
                LoadProperty(LevelProperty, data.Level);
                LoadProperty(SkillLevelIDProperty, data.SkillLevelID);
                LoadProperty(SkillLevelNameProperty, data.SkillLevelName);
                LoadProperty(SkillLevelProperty, data.SkillLevel);
                LoadProperty(SkillRequireProperty, data.SkillRequire);
                LoadProperty(BeginDateProperty, data.BeginDate);
                LoadProperty(EndDateProperty, data.EndDate);
                LoadProperty(ISEffectiveProperty, data.ISEffective);
            }
        }
        /// <summary>
        /// The TransactionScope wraps the delete work, so a failure in DataPortal_Delete rolls back
        /// everything done inside it.
        /// </summary>
        [Transactional(TransactionalTypes.TransactionScope)]
        protected override void DataPortal_DeleteSelf()
        {
            DataPortal_Delete(IDProperty);
        }
        #endregion
    }
}
