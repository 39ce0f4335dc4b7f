/*
 * A CSLA business object mapped to hrEmployeeSkills holds one record linking an employee ID to a
 * skill ID and a skill level ID, with a level text, skill name, begin and end dates and an
 * effectiveness text. Every public property reads and writes through a PropertyInfo registered in
 * the static fields, so setters mark the object changed and rerun the rules set up in
 * AddBusinessRules, which cover only the three string columns. The static New, Get and Delete
 * methods reach DataPortal_Create, DataPortal_Fetch and the delete handler through DataPortal. The
 * fetch reads one row by ID and loads each column without marking the object dirty.
 */
using System;
using lite;
using Csla;
using Csla.Validation;

namespace BRARORIA.EHR.Library
{
    /// <summary>
    /// 类hrEmployeeSkills。
    /// </summary>
    [Serializable]
    [Table(Name = "hrEmployeeSkills")]
    [BRARORIA.DBModule.TableAttribute("hrEmployeeSkills", "ID")]
    public class hrEmployeeSkills : BRARORIA.DBModule.BaseEntity
    {
        #region 属性

        /// <summary>
        /// ID
        /// </summary>
        [Column]
        [PK]
        [System.ComponentModel.DataObjectField(true, true)]
        public Guid ID
        {
            // New leaves this key at Guid.Empty because DataPortal_Create sets no values, and the
            // fetch query filters on this column alone.
            get { return GetProperty<Guid>(IDProperty); }
            set { SetProperty<Guid>(IDProperty, value); }
        }

        /// <summary>
        /// EmployeeID
        /// </summary>
        [Column]
        public Guid EmployeeID
        {
            // No rule checks the three link IDs, so Guid.Empty passes validation for each of them.
            get { return GetProperty<Guid>(EmployeeIDProperty); }
            set { SetProperty<Guid>(EmployeeIDProperty, value); }
        }

        /// <summary>
        /// SkillID
        /// </summary>
        [Column]
        public Guid SkillID
        {
            get { return GetProperty<Guid>(SkillIDProperty); }
            set { SetProperty<Guid>(SkillIDProperty, value); }
        }

        /// <summary>
        /// SkillLevelID
        /// </summary>
        [Column]
        public Guid SkillLevelID
        {
            get { return GetProperty<Guid>(SkillLevelIDProperty); }
            set { SetProperty<Guid>(SkillLevelIDProperty, value); }
        }

        /// <summary>
        /// Level
        /// </summary>
        [Column]
        public string Level
        {
            // Level text is stored next to SkillLevelID, and nothing in this class keeps the two
            // consistent.
            get { return GetProperty<string>(LevelProperty); }
            set { SetProperty<string>(LevelProperty, value); }
        }

        /// <summary>
        /// SkillName
        /// </summary>
        [Column]
        public string SkillName
        {
            get { return GetProperty<string>(SkillNameProperty); }
            set { SetProperty<string>(SkillNameProperty, value); }
        }

        /// <summary>
        /// BeginDate
        /// </summary>
        [Column]
        public DateTime BeginDate
        {
            // No rule compares BeginDate with EndDate, so an end before the start passes
            // validation here.
            get { return GetProperty<DateTime>(BeginDateProperty); }
            set { SetProperty<DateTime>(BeginDateProperty, value); }
        }

        /// <summary>
        /// EndDate
        /// </summary>
        [Column]
        public DateTime EndDate
        {
            get { return GetProperty<DateTime>(EndDateProperty); }
            set { SetProperty<DateTime>(EndDateProperty, value); }
        }

        /// <summary>
        /// ISEffective
        /// </summary>
        [Column]
        public string ISEffective
        {
            // Kept as text of up to 50 characters rather than a bool, and it must not be empty.
            get { return GetProperty<string>(ISEffectiveProperty); }
            set { SetProperty<string>(ISEffectiveProperty, value); }
        }

        #endregion

        #region 静态属性定义

        /// <summary>
        /// Each registered name must match its property name, because change notification and the
        /// string-named rules in AddBusinessRules look properties up by that name.
        /// </summary>
        private static PropertyInfo<Guid> IDProperty = RegisterProperty<Guid>(typeof(hrEmployeeSkills), new PropertyInfo<Guid>("ID"));
        private static PropertyInfo<Guid> EmployeeIDProperty = RegisterProperty<Guid>(typeof(hrEmployeeSkills), new PropertyInfo<Guid>("EmployeeID"));
        private static PropertyInfo<Guid> SkillIDProperty = RegisterProperty<Guid>(typeof(hrEmployeeSkills), new PropertyInfo<Guid>("SkillID"));
        private static PropertyInfo<Guid> SkillLevelIDProperty = RegisterProperty<Guid>(typeof(hrEmployeeSkills), new PropertyInfo<Guid>("SkillLevelID"));
        private static PropertyInfo<string> LevelProperty = RegisterProperty<string>(typeof(hrEmployeeSkills), new PropertyInfo<string>("Level"));
        private static PropertyInfo<string> SkillNameProperty = RegisterProperty<string>(typeof(hrEmployeeSkills), new PropertyInfo<string>("SkillName"));
        private static PropertyInfo<DateTime> BeginDateProperty = RegisterProperty<DateTime>(typeof(hrEmployeeSkills), new PropertyInfo<DateTime>("BeginDate"));
        private static PropertyInfo<DateTime> EndDateProperty = RegisterProperty<DateTime>(typeof(hrEmployeeSkills), new PropertyInfo<DateTime>("EndDate"));
        private static PropertyInfo<string> ISEffectiveProperty = RegisterProperty<string>(typeof(hrEmployeeSkills), new PropertyInfo<string>("ISEffective"));

        #endregion

        #region 业务规则

        /// <summary>
        /// 加入对象业务规则
        /// </summary>
        protected override void AddBusinessRules()
        {
            // StringRequired fails on null or empty text, and StringMaxLength fails past the
            // limit: a 20-character Level passes, but a 21-character one breaks the rule.
            ValidationRules.AddRule(CommonRules.StringRequired, "Level");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("Level", (20)));

            // SkillName allows up to 100 characters, five times the Level limit.
            ValidationRules.AddRule(CommonRules.StringRequired, "SkillName");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("SkillName", (100)));

            ValidationRules.AddRule(CommonRules.StringRequired, "ISEffective");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("ISEffective", (50)));
        }

        #endregion

        #region 工厂方法

        /// <summary>
        /// 创建新的hrEmployeeSkills对象。
        /// </summary>
        /// <returns>新创建的hrEmployeeSkills。</returns>
        public static hrEmployeeSkills New()
        {
            // DataPortal creates the instance and runs DataPortal_Create, which is marked RunLocal
            // and so runs in the calling process.
            return DataPortal.Create<hrEmployeeSkills>();
        }

        /// <summary>
        /// 根据主键获取指定的hrEmployeeSkills对象。
        /// </summary>
        /// <returns>获取的hrEmployeeSkills。</returns>
        public static hrEmployeeSkills Get(Guid ID)
        {
            // The key is wrapped in a criteria object before DataPortal routes the fetch.
            return DataPortal.Fetch<hrEmployeeSkills>(new SingleLazyCriteria<hrEmployeeSkills, Guid>(ID, false));
        }

        /// <summary>
        /// 删除指定的hrEmployeeSkills对象。
        /// </summary>
        /// <param name="ID">主键</param>
        public static void Delete(Guid ID)
        {
            DataPortal.Delete<hrEmployeeSkills>(ID);
        }

        #endregion

        #region 数据提取和更新

        /// <summary>
        /// 新创建hrEmployeeSkills对象。
        /// </summary>
        /// <returns>包含业务规则的hrEmployeeSkills对象。</returns>
        /// <remarks>Create完成对象创建，并根据初始化的信息设置对象的初始化状态。
		/// 在DataPortal_Create方法的最后，要调用ValidationRules.CheckRules，以确保
        /// 新对象被创建时，要通过基本的业务规则检查。</remarks>
        [RunLocal]
        protected override void DataPortal_Create()
        {
            // Checking every rule at creation leaves the blank object broken on Level, SkillName
            // and ISEffective until all three are filled.
            ValidationRules.CheckRules();
        }

        /// <summary>
        /// 通过数据库查询，加载hrEmployeeSkills对象信息。
        /// </summary>
        private void DataPortal_Fetch(Guid ID)
        {
            // GetManager reuses an open connection that is registered under the same name, and the
            // using block releases it after the read.
            using (var mgr = Csla.Data.ConnectionManager<System.Data.SqlClient.SqlConnection>.GetManager("ConnString"))
            {
                var db = OpenExpressApp.ORM.DbFactory.Instance.GetDb(mgr.Connection);
                var qry = db.Query();

                qry.Constrain("ID").Equal(ID);
				// Only the first matching row is read; with no row for the ID, there is no element
				// at index 0 to take.
				hrEmployeeSkills item = db.Select<hrEmployeeSkills>(qry)[0];
                // LoadProperty fills values without marking the object dirty or running rules, so
                // a freshly fetched object counts as unchanged.
                LoadProperty<Guid>(IDProperty, item.ID);
                LoadProperty<Guid>(EmployeeIDProperty, item.EmployeeID);
                LoadProperty<Guid>(SkillIDProperty, item.SkillID);
                LoadProperty<Guid>(SkillLevelIDProperty, item.SkillLevelID);
                LoadProperty<string>(LevelProperty, item.Level);
                LoadProperty<string>(SkillNameProperty, item.SkillName);
                LoadProperty<DateTime>(BeginDateProperty, item.BeginDate);
                LoadProperty<DateTime>(EndDateProperty, item.EndDate);
                LoadProperty<string>(ISEffectiveProperty, item.ISEffective);
            }
        }

		/// <summary>
        /// 执行hrEmployeeSkills对象删除的数据操作。
        /// </summary>
        /// <remarks>如果要确定执行Update操作的数据库事务，用TransactionalAttribute属性。</remarks>
        [Transactional(TransactionalTypes.TransactionScope)]
        protected override void DataPortal_DeleteSelf()
        {
            // The Transactional attribute wraps this call in a TransactionScope, and the call
            // passes the registered ID property info to DataPortal_Delete.
            DataPortal_Delete(IDProperty);
        }

        #endregion
    }
}
