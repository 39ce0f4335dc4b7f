/*
 * Maps one row of the V_wkCardData view or table to an entity with seven CSLA managed properties,
 * for a clock-in record keyed by a Guid. Each property is registered once in a static PropertyInfo
 * field, and its accessors go through GetProperty/SetProperty. The static factories hand work to
 * the CSLA DataPortal. Create only runs the string rules set up in AddBusinessRules. Fetch opens
 * the "ConnString" connection, reads the row through the lite query API and copies each column in
 * with LoadProperty, so the rules do not run while loading.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Data.SqlClient;
using Csla;
using Csla.Data;
using Csla.Validation;
using OpenExpressApp.ORM;
using BRARORIA.DBModule;
using lite;
using System.Data; 

namespace BRARORIA.EHR.Library
{
    /// <summary>
    /// V_wkCardData
    /// </summary>
    [Serializable()]
    [lite.Table(Name = "V_wkCardData")]
    [BRARORIA.DBModule.Table("V_wkCardData", "ID")]
    public class V_wkCardData : BaseEntity
    {                             
		#region Business Properties
        /// <summary>
        /// The static PropertyInfo is the key CSLA uses to store and look up this value. The
        /// lite.PK and DataObjectField(true, true) attributes on ID mark it as the primary key for
        /// the lite mapper and for data-binding designers.
        /// </summary>
        private static PropertyInfo<System.Guid> IDProperty = RegisterProperty(typeof(V_wkCardData), new PropertyInfo<System.Guid>("ID"));
        /// <summary>
        /// ID
        /// </summary>
        [lite.Column()]
        [DataObjectField(true, true)]
        [lite.PK()]
        public System.Guid ID
        {
            get { return GetProperty(IDProperty); }
            // SetProperty goes through CSLA's managed path, which marks the object dirty and
            // re-runs any rules attached to the property. DataPortal_Fetch uses LoadProperty
            // instead, so loading from the database leaves the object clean.
            set { SetProperty(IDProperty, value); }
        }
        private static PropertyInfo<string> EmployeeCodeProperty = RegisterProperty(typeof(V_wkCardData), new PropertyInfo<string>("EmployeeCode"));
        /// <summary>
        /// 工号
        /// </summary>
        [lite.Column()]
        public string EmployeeCode
        {
            get { return GetProperty(EmployeeCodeProperty); }
            set { SetProperty(EmployeeCodeProperty, value); }
        }
        private static PropertyInfo<string> EmpNameProperty = RegisterProperty(typeof(V_wkCardData), new PropertyInfo<string>("EmpName"));
        /// <summary>
        /// 姓名
        /// </summary>
        [lite.Column()]
        public string EmpName
        {
            get { return GetProperty(EmpNameProperty); }
            set { SetProperty(EmpNameProperty, value); }
        }
        /// <summary>
        /// The date and the time of a punch are kept apart: CardDate is a DateTime with no rule,
        /// while CardTime is a free-form string checked only for presence and length.
        /// </summary>
        private static PropertyInfo<System.DateTime> CardDateProperty = RegisterProperty(typeof(V_wkCardData), new PropertyInfo<System.DateTime>("CardDate"));
        /// <summary>
        /// 打卡日期
        /// </summary>
        [lite.Column()]
        public System.DateTime CardDate
        {
            get { return GetProperty(CardDateProperty); }
            set { SetProperty(CardDateProperty, value); }
        }
        private static PropertyInfo<string> CardTimeProperty = RegisterProperty(typeof(V_wkCardData), new PropertyInfo<string>("CardTime"));
        /// <summary>
        /// 打卡时间
        /// </summary>
        [lite.Column()]
        public string CardTime
        {
            get { return GetProperty(CardTimeProperty); }
            set { SetProperty(CardTimeProperty, value); }
        }
        private static PropertyInfo<string> MachineNOProperty = RegisterProperty(typeof(V_wkCardData), new PropertyInfo<string>("MachineNO"));
        /// <summary>
        /// 打卡机器编号
        /// </summary>
        [lite.Column()]
        public string MachineNO
        {
            get { return GetProperty(MachineNOProperty); }
            set { SetProperty(MachineNOProperty, value); }
        }
        private static PropertyInfo<string> IsRejiggerProperty = RegisterProperty(typeof(V_wkCardData), new PropertyInfo<string>("IsRejigger"));
        /// <summary>
        /// 是否补打卡
        /// </summary>
        [lite.Column()]
        public string IsRejigger
        {
            get { return GetProperty(IsRejiggerProperty); }
            set { SetProperty(IsRejiggerProperty, value); }
        }
		#endregion //Business Properties
        #region Validation Rules
        /// <summary>
        /// Every rule is keyed by a literal property name, so the string must match the registered
        /// name exactly. ID and CardDate are not strings and have no rules, so any value is
        /// accepted for them.
        /// </summary>
        protected override void AddBusinessRules()
        {
                                    ValidationRules.AddRule(CommonRules.StringRequired, "EmployeeCode");
			
                                    ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("EmployeeCode", 10));
			
                                    ValidationRules.AddRule(CommonRules.StringRequired, "EmpName");
			
                                    ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("EmpName", 20));
			
                                    ValidationRules.AddRule(CommonRules.StringRequired, "CardTime");
			
                                    // StringMaxLength fails only when the length is over the
                                    // limit. "08:30:00" is 8 characters and passes; an
                                    // 11-character value breaks the rule.
                                    ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("CardTime", 10));
			
                                    ValidationRules.AddRule(CommonRules.StringRequired, "MachineNO");
			
                                    ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("MachineNO", 100));
			
                                    ValidationRules.AddRule(CommonRules.StringRequired, "IsRejigger");
			
                                    // IsRejigger is required and at most 2 characters long, so an
                                    // empty or null value marks the object invalid.
                                    ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("IsRejigger", 2));
			
        }
        #endregion
        #region Factory Methods

        public V_wkCardData()
        { }

        /// <summary>
        /// DataPortal.Create ends in DataPortal_Create below. RunLocal keeps that step on the
        /// client, so no database call is made for a new object.
        /// </summary>
        public static V_wkCardData New()
        {
            return DataPortal.Create<V_wkCardData>();
        }

        /// <summary>
        /// Builds a SingleLazyCriteria around the Guid and asks the DataPortal to fetch the
        /// matching object.
        /// </summary>
        public static V_wkCardData Get(System.Guid ID)
        {
            return DataPortal.Fetch<V_wkCardData>(new SingleLazyCriteria<V_wkCardData, System.Guid>(ID, false));
        }   

        public static void Delete(System.Guid ID)
        {
            DataPortal.Delete<V_wkCardData>(ID);
        }
        [RunLocal]
        protected override void DataPortal_Create()
        {
            // Checking the rules straight away lets a new object report its broken rules at once.
            // With all five strings still null, each StringRequired rule fails, and IsValid stays
            // false until they are filled in.
            ValidationRules.CheckRules();
        }
        private void DataPortal_Fetch(System.Guid ID)
        {
			// The CSLA ConnectionManager shares one open connection per configuration name among
			// nested callers. Disposing it at the end of the using block releases this caller's
			// hold on that connection.
			using (var ctx = ConnectionManager<SqlConnection>.GetManager("ConnString"))
            {
                IDb db = DbFactory.Instance.GetDb(ctx.Connection);
                IQuery q = db.Query();
                q.Constrain("ID").Equal(ID);
                // Indexing [0] assumes the ID filter matched at least one row. Any further matches
                // are ignored.
                V_wkCardData obj = db.Select<V_wkCardData>(q)[0];
                // The lite mapper has already built a full V_wkCardData. Its values are copied
                // into this instance one field at a time because the DataPortal returns this
                // object, not the mapped one.
                LoadProperty(IDProperty,obj.ID);
                LoadProperty(EmployeeCodeProperty, obj.EmployeeCode);
                LoadProperty(EmpNameProperty, obj.EmpName);
                LoadProperty(CardDateProperty,obj.CardDate);
                LoadProperty(CardTimeProperty, obj.CardTime);
                LoadProperty(MachineNOProperty, obj.MachineNO);
                LoadProperty(IsRejiggerProperty, obj.IsRejigger);
            }
        }
        /// <summary>
        /// TransactionScope wraps the delete in a System.Transactions transaction, so any database
        /// work done by DataPortal_Delete commits or rolls back as one unit.
        /// </summary>
        [Transactional(TransactionalTypes.TransactionScope)]
        protected override void DataPortal_DeleteSelf()
        {
            DataPortal_Delete(IDProperty);
        }
		#endregion
    }

}
