/*
 * Holds one ExaminationSolution row as a CSLA business object whose five values are kept by the
 * field manager under the registered PropertyInfo fields at the bottom. Callers go through the
 * static New, Get and Delete methods, which hand off to the CSLA data portal, and the portal then
 * runs the matching DataPortal_ method here. Fetching queries the table by ID through the
 * OpenExpressApp ORM and copies the one returned row into this instance. The rules on the two text
 * values run whenever SetProperty changes one of them, and all together right after creation.
 */
using System;
using System.Linq;
using System.Data.SqlClient;
using Csla;
using Csla.Data;
using Csla.Validation;

namespace BRARORIA.EHR.Library
{
    /// <summary>
    /// Both table attributes name the ExaminationSolution table, one for the DBModule layer and one
    /// for the lite ORM; only the DBModule attribute also names ID as the key column.
    /// </summary>
    [Serializable()]
    [BRARORIA.DBModule.Table("ExaminationSolution","ID")]
    [lite.Table(Name = "ExaminationSolution")]
    public class ExaminationSolution : BRARORIA.DBModule.BaseEntity
    {
        #region 业务方法

        /// <summary>
        /// DataObjectField(true, true) reports ID to data-bound controls as primary key and
        /// identity, and lite.PK marks it as the key for the lite mapping.
        /// </summary>
        [System.ComponentModel.DataObjectField(true,true)] 
        [lite.PK]
        [lite.Column]
        public System.Guid ID
        {
            // SetProperty stores the value, marks the object dirty and reruns the rules for that
            // property; DataPortal_Fetch uses LoadProperty instead, which does neither.
            get { return GetProperty(IDProperty); }
            set { SetProperty(IDProperty, value); }
        }
             
        [lite.Column]
			public string SolutionName
        {
            get { return GetProperty(SolutionNameProperty); }
            set { SetProperty(SolutionNameProperty, value); }
        }
             
        [lite.Column]
			public string Notes
        {
            get { return GetProperty(NotesProperty); }
            set { SetProperty(NotesProperty, value); }
        }
             
        [lite.Column]
			public System.Guid AddUser
        {
            get { return GetProperty(AddUserProperty); }
            set { SetProperty(AddUserProperty, value); }
        }
             
        [lite.Column]
			public System.DateTime AddTime
        {
            get { return GetProperty(AddTimeProperty); }
            set { SetProperty(AddTimeProperty, value); }
        }
     
        /// <summary>
        /// 验证规则
        /// </summary>
        protected override void AddBusinessRules()
        {
            // StringRequired breaks on an empty value and StringMaxLength on an overlong one, so a
            // 51-character SolutionName leaves the object invalid; the quoted names must equal the
            // property names exactly.
            ValidationRules.AddRule(CommonRules.StringRequired, "SolutionName");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("SolutionName", 50));
            ValidationRules.AddRule(CommonRules.StringRequired, "Notes");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("Notes", 500));
        }

        #endregion

        #region 构造器

        public ExaminationSolution() 
        {
        
        }

        #endregion
      
        #region 工厂方法

        /// <summary>
        /// 建立对象
        /// </summary>
        public static ExaminationSolution New()
        {
            return DataPortal.Create<ExaminationSolution>();
        }

        /// <summary>
        /// 由键值返回对象
        /// 异常：SystemException,SqlException
        /// </summary>
        public static ExaminationSolution Get(System.Guid ID)
        {
            // The ID travels to the data portal wrapped in a criteria object, and the portal picks
            // the DataPortal_Fetch overload to run.
            return DataPortal.Fetch<ExaminationSolution>(new Csla.SingleLazyCriteria<ExaminationSolution, System.Guid>(ID, false));
        }

        /// <summary>
        /// 删除对象
        /// </summary>
        public static void Delete(System.Guid ID)
        {
            DataPortal.Delete<ExaminationSolution>(ID);
        }

        #endregion

        #region DataPortal端

        /// <summary>
        /// Factory方法
        /// </summary>
        [RunLocal()]
        protected override void DataPortal_Create()
        {
            // No defaults are set first, so checking every rule on a fresh object breaks both
            // StringRequired rules and IsValid stays false until SolutionName and Notes are
            // filled.
            ValidationRules.CheckRules();
        }

        private void DataPortal_Fetch(System.Guid ID)
        {
             using (var ctx = ConnectionManager<SqlConnection>.GetManager("ConnString"))
            {                            
                    var dbProvider = OpenExpressApp.ORM.DbFactory.Instance.GetDb(ctx.Connection);
		            var q = dbProvider.Query();
                    q.Constrain("ID").Equal(ID);
            // Only element 0 of the selected rows is used; when no row has this ID, the index
            // throws instead of returning an empty object.
            BRARORIA.EHR.Library.ExaminationSolution data = dbProvider.Select<BRARORIA.EHR.Library.ExaminationSolution>(q)[0];
                    LoadProperty(IDProperty, data.ID);
                    LoadProperty(SolutionNameProperty, data.SolutionName);
                    LoadProperty(NotesProperty, data.Notes);
                    LoadProperty(AddUserProperty, data.AddUser);
                    LoadProperty(AddTimeProperty, data.AddTime);
             }

        }

        /// <summary>
        /// 删除
        /// </summary>
        [Transactional(TransactionalTypes.TransactionScope)]
		protected override void DataPortal_DeleteSelf()
        {
            DataPortal_Delete(IDProperty);
        }

        #endregion
             
        private static PropertyInfo<System.Guid> IDProperty = RegisterProperty<System.Guid>(typeof(ExaminationSolution), new PropertyInfo<System.Guid>("ID"));
        private static PropertyInfo<string> SolutionNameProperty = RegisterProperty<string>(typeof(ExaminationSolution), new PropertyInfo<string>("SolutionName"));
        private static PropertyInfo<string> NotesProperty = RegisterProperty<string>(typeof(ExaminationSolution), new PropertyInfo<string>("Notes"));
        private static PropertyInfo<System.Guid> AddUserProperty = RegisterProperty<System.Guid>(typeof(ExaminationSolution), new PropertyInfo<System.Guid>("AddUser"));
        private static PropertyInfo<System.DateTime> AddTimeProperty = RegisterProperty<System.DateTime>(typeof(ExaminationSolution), new PropertyInfo<System.DateTime>("AddTime"));
    }

}
