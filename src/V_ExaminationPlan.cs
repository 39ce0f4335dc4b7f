/*
 * Defines a CSLA business object over V_ExaminationPlan with eleven registered properties, among
 * them a caption, solution details, a date range, a sort order and a string AddUser. Five string
 * properties carry required and maximum-length rules, which are checked on each set and once in
 * full when New creates an instance locally. Get and Delete pass an ID to the data portal.
 * DataPortal_Fetch reads the row by ID through lite over the ConnString connection and copies
 * every column in with LoadProperty.
 */
using System;
using System.Linq;
using Csla;
using Csla.Data;
using Csla.Validation;
using OpenExpressApp.Util;
using OpenExpressApp.ORM;
using lite;
using BRARORIA.Common;
using System.Data.SqlClient;
using BRARORIA.DBModule;
using System.ComponentModel;

namespace BRARORIA.EHR.Library
{
    /// <summary>
    /// Both table attributes point at V_ExaminationPlan with ID as the key. The lite attribute
    /// drives the db.Select in DataPortal_Fetch, and Serializable lets the data portal carry the
    /// object.
    /// </summary>
    [BRARORIA.DBModule.Table("V_ExaminationPlan", "ID")]

    [Serializable]
    [lite.Table(Name = "V_ExaminationPlan")]
   public class V_ExaminationPlan:BaseEntity
    {
        #region 属性和字段
        /// <summary>
        /// Registered once per type, this PropertyInfo keys the ID value in the field manager. The
        /// DataObjectField attribute below flags ID as primary key and identity for data-binding
        /// tools.
        /// </summary>
        private static PropertyInfo<Guid> IDProperty = RegisterProperty<Guid>(typeof(V_ExaminationPlan), new PropertyInfo<Guid>("ID"));
		[lite.Column]
        [DataObjectField(true, true)]
        [lite.PK]
        public Guid ID
		{
			get{return GetProperty(IDProperty);}
            // Setting through SetProperty marks the object dirty and triggers any rules registered
            // under the property name.
            set{SetProperty(IDProperty, value);
				}
		}


		private static PropertyInfo<string> CaptionProperty = RegisterProperty<string>(typeof(V_ExaminationPlan), new PropertyInfo<string>("Caption"));
		[lite.Column]
		public string Caption
		{
			get{return GetProperty(CaptionProperty);}
            set {SetProperty(CaptionProperty, value);
				}
		}


		private static PropertyInfo<Guid> SolutionIDProperty = RegisterProperty<Guid>(typeof(V_ExaminationPlan), new PropertyInfo<Guid>("SolutionID"));
		[lite.Column]
		public Guid SolutionID
		{
			get{return GetProperty(SolutionIDProperty);}
            set{SetProperty(SolutionIDProperty, value);
				}
		}


		private static PropertyInfo<string> SolutionNameProperty = RegisterProperty<string>(typeof(V_ExaminationPlan), new PropertyInfo<string>("SolutionName"));
		[lite.Column]
		public string SolutionName
		{
			get{return GetProperty(SolutionNameProperty);}
            set {SetProperty(SolutionNameProperty, value);
				}
		}


		private static PropertyInfo<string> SolutionRemarkProperty = RegisterProperty<string>(typeof(V_ExaminationPlan), new PropertyInfo<string>("SolutionRemark"));
		[lite.Column]
		public string SolutionRemark
		{
			get{return GetProperty(SolutionRemarkProperty);}
            set {SetProperty(SolutionRemarkProperty, value);
				}
		}


		/// <summary>
		/// No rule relates BeginDate to EndDate, so either order of the two dates is accepted.
		/// </summary>
		private static PropertyInfo<DateTime> BeginDateProperty = RegisterProperty<DateTime>(typeof(V_ExaminationPlan), new PropertyInfo<DateTime>("BeginDate"));
		[lite.Column]
		public DateTime BeginDate
		{
			get{return GetProperty(BeginDateProperty);}
            set {SetProperty(BeginDateProperty, value);
				}
		}


		private static PropertyInfo<DateTime> EndDateProperty = RegisterProperty<DateTime>(typeof(V_ExaminationPlan), new PropertyInfo<DateTime>("EndDate"));
		[lite.Column]
		public DateTime EndDate
		{
			get{return GetProperty(EndDateProperty);}
            set {SetProperty(EndDateProperty, value);
				}
		}


		private static PropertyInfo<string> NotesProperty = RegisterProperty<string>(typeof(V_ExaminationPlan), new PropertyInfo<string>("Notes"));
		[lite.Column]
		public string Notes
		{
			get{return GetProperty(NotesProperty);}
            set {SetProperty(NotesProperty, value);
				}
		}


		private static PropertyInfo<int> SortProperty = RegisterProperty<int>(typeof(V_ExaminationPlan), new PropertyInfo<int>("Sort"));
		[lite.Column]
		public int Sort
		{
			get{return GetProperty(SortProperty);}
            set{SetProperty(SortProperty, value);
				}
		}


		private static PropertyInfo<DateTime> AddTimeProperty = RegisterProperty<DateTime>(typeof(V_ExaminationPlan), new PropertyInfo<DateTime>("AddTime"));
		[lite.Column]
		public DateTime AddTime
		{
			get{return GetProperty(AddTimeProperty);}
            set {SetProperty(AddTimeProperty, value);
				}
		}


		/// <summary>
		/// Unlike the Guid AddUser on ExaminationStandard, AddUser here is a string, capped at 30
		/// characters by the rules.
		/// </summary>
		private static PropertyInfo<string> AddUserProperty = RegisterProperty<string>(typeof(V_ExaminationPlan), new PropertyInfo<string>("AddUser"));
		[lite.Column]
		public string AddUser
		{
			get{return GetProperty(AddUserProperty);}
            set {SetProperty(AddUserProperty, value);
				}
		}

		#endregion
		#region 验证规则
		/// <summary>
		/// Each rule pair makes a string required and caps its length: Caption at 100, SolutionName
		/// at 50, SolutionRemark and Notes at 500, and AddUser at 30. A 101-character Caption
		/// breaks only the length rule, and an empty one breaks only the required rule.
		/// </summary>
		protected override void AddBusinessRules()
		{


            ValidationRules.AddRule(CommonRules.StringRequired, "Caption");
			ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("Caption", 100));


            ValidationRules.AddRule(CommonRules.StringRequired, "SolutionName");
			ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("SolutionName", 50));


            ValidationRules.AddRule(CommonRules.StringRequired, "SolutionRemark");
			ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("SolutionRemark", 500));


            ValidationRules.AddRule(CommonRules.StringRequired, "Notes");
			ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("Notes", 500));


            ValidationRules.AddRule(CommonRules.StringRequired, "AddUser");
			ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("AddUser", 30));


		}


		#endregion



        #region 构造函数
        public V_ExaminationPlan()
        {
        }



        #endregion

        #region 工厂方法

        public static V_ExaminationPlan New()
        {
           return DataPortal.Create<V_ExaminationPlan>();
        }
        public static V_ExaminationPlan Get(Guid ID)
        {
            return DataPortal.Fetch<V_ExaminationPlan>(new SingleLazyCriteria<V_ExaminationPlan, Guid>(ID));
        }
        public static void Delete(Guid ID)
        {
            DataPortal.Delete<V_ExaminationPlan>(ID);
        }
        #endregion

        #region 数据访问
        [RunLocal]
        protected override void DataPortal_Create()
        {
            // Because all five required strings start unset, this full check leaves a new instance
            // invalid until each one is filled.
            ValidationRules.CheckRules();

        }
        private void DataPortal_Fetch(Guid ID)
        {
            // ConnectionManager shares one open connection per name within the call and closes it
            // when the last user disposes.
            using (ConnectionManager<SqlConnection> cm = ConnectionManager<SqlConnection>.GetManager("ConnString"))
            {
                IDb db = DbFactory.Instance.GetDb(cm.Connection);
                IQuery w = db.Query();
                w.Constrain("ID").Equal(ID);
                // Selects by key and takes the first row directly, so the ID must exist.
                V_ExaminationPlan result = db.Select<V_ExaminationPlan>(w)[0];

                // Copies eleven columns in with LoadProperty, which bypasses permission checks and
                // rules, so loading neither marks the object dirty nor runs validation on these
                // values.
                LoadProperty(IDProperty, result.ID);
                LoadProperty(CaptionProperty, result.Caption);
                LoadProperty(SolutionIDProperty, result.SolutionID);
                LoadProperty(SolutionNameProperty, result.SolutionName);
                LoadProperty(SolutionRemarkProperty, result.SolutionRemark);
                LoadProperty(BeginDateProperty, result.BeginDate);
                LoadProperty(EndDateProperty, result.EndDate);
                LoadProperty(NotesProperty, result.Notes);
                LoadProperty(SortProperty, result.Sort);
                LoadProperty(AddTimeProperty, result.AddTime);
                LoadProperty(AddUserProperty, result.AddUser);
            }
        }

        /// <summary>
        /// The delete runs under a TransactionScope, which commits or rolls back its database work
        /// as a unit.
        /// </summary>
        [Transactional(TransactionalTypes.TransactionScope)]
        protected override void DataPortal_DeleteSelf()
        {
            DataPortal_Delete(IDProperty);
        }
        #endregion
    }
}
