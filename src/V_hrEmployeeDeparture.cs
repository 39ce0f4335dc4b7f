/*
 * Represents one row of the V_hrEmployeeDeparture view as a CSLA business object with fifteen
 * registered fields and two plain nullable dates. The static factories go through DataPortal: New
 * builds an empty object and validates it, Get loads one row by ID through a lite ORM query on the
 * "ConnString" connection, and Delete passes an ID to the portal for removal. A fetch copies
 * values in with LoadProperty, so no rules run then. The public setters run the string rules
 * registered in AddBusinessRules.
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
    /// 视图_离职员工档案全部信息
    /// </summary>
    [Serializable]
    [lite.Table(Name = "V_hrEmployeeDeparture")]
    [BRARORIA.DBModule.TableAttribute("V_hrEmployeeDeparture", "ID")]
    public class V_hrEmployeeDeparture : BaseEntity
    {
        #region Attributes
        /// <summary>
        /// Each static PropertyInfo is registered once for the type. Its name string must match the
        /// public property name, because the rules below and GetProperty/SetProperty find the field
        /// by that name.
        /// </summary>
        private static PropertyInfo<Guid> IDProperty = RegisterProperty<Guid>(typeof(V_hrEmployeeDeparture), new PropertyInfo<Guid>("ID"));
        private static PropertyInfo<string> CNameProperty = RegisterProperty<string>(typeof(V_hrEmployeeDeparture), new PropertyInfo<string>("CName"));
        private static PropertyInfo<string> GenderProperty = RegisterProperty<string>(typeof(V_hrEmployeeDeparture), new PropertyInfo<string>("Gender"));
        private static PropertyInfo<int> AgeProperty = RegisterProperty<int>(typeof(V_hrEmployeeDeparture), new PropertyInfo<int>("Age"));
        private static PropertyInfo<DateTime> JoinDateProperty = RegisterProperty<DateTime>(typeof(V_hrEmployeeDeparture), new PropertyInfo<DateTime>("JoinDate"));
        private static PropertyInfo<byte> EmployeeStatusProperty = RegisterProperty<byte>(typeof(V_hrEmployeeDeparture), new PropertyInfo<byte>("EmployeeStatus"));
        private static PropertyInfo<string> EmployeeTypeProperty = RegisterProperty<string>(typeof(V_hrEmployeeDeparture), new PropertyInfo<string>("EmployeeType"));
        private static PropertyInfo<string> DeptNameProperty = RegisterProperty<string>(typeof(V_hrEmployeeDeparture), new PropertyInfo<string>("DeptName"));
        private static PropertyInfo<string> PostNameProperty = RegisterProperty<string>(typeof(V_hrEmployeeDeparture), new PropertyInfo<string>("PostName"));
        private static PropertyInfo<string> EmployeeCodeProperty = RegisterProperty<string>(typeof(V_hrEmployeeDeparture), new PropertyInfo<string>("EmployeeCode"));
        private static PropertyInfo<string> IDCardNOProperty = RegisterProperty<string>(typeof(V_hrEmployeeDeparture), new PropertyInfo<string>("IDCardNO"));
        private static PropertyInfo<Guid> DeptIDProperty = RegisterProperty<Guid>(typeof(V_hrEmployeeDeparture), new PropertyInfo<Guid>("DeptID"));
        private static PropertyInfo<Guid> PostIDProperty = RegisterProperty<Guid>(typeof(V_hrEmployeeDeparture), new PropertyInfo<Guid>("PostID"));
        private static PropertyInfo<string> DeptPathProperty = RegisterProperty<string>(typeof(V_hrEmployeeDeparture), new PropertyInfo<string>("DeptPath"));
        private static PropertyInfo<string> ENameProperty = RegisterProperty<string>(typeof(V_hrEmployeeDeparture), new PropertyInfo<string>("EName"));

        /// <summary>
        /// DataObjectField(true, true) marks ID as key and identity for data-binding components. PK
        /// and Column tell the lite mapper that ID is the key column, matching the "ID" key named
        /// in both table attributes.
        /// </summary>
        [DataObjectField(true, true)]
        [PK, Column]
        public Guid ID
        {
            get { return GetProperty(IDProperty); }
            set { SetProperty(IDProperty, value); }
        }
        /// <summary>
        /// Each Column-marked property maps to a view column of the same name. The lite Select in
        /// DataPortal_Fetch fills them that way on the temporary object it returns.
        /// </summary>
        [Column]
        public string CName
        {
            get { return GetProperty(CNameProperty); }
            set { SetProperty(CNameProperty, value); }
        }
        [Column]
        public string Gender
        {
            get { return GetProperty(GenderProperty); }
            set { SetProperty(GenderProperty, value); }
        }
        [Column]
        public int Age
        {
            get { return GetProperty(AgeProperty); }
            set { SetProperty(AgeProperty, value); }
        }
        [Column]
        public DateTime JoinDate
        {
            get { return GetProperty(JoinDateProperty); }
            set { SetProperty(JoinDateProperty, value); }
        }
        [Column]
        public byte EmployeeStatus
        {
            get { return GetProperty(EmployeeStatusProperty); }
            set { SetProperty(EmployeeStatusProperty, value); }
        }
        [Column]
        public string EmployeeType
        {
            get { return GetProperty(EmployeeTypeProperty); }
            set { SetProperty(EmployeeTypeProperty, value); }
        }
        [Column]
        public string DeptName
        {
            get { return GetProperty(DeptNameProperty); }
            set { SetProperty(DeptNameProperty, value); }
        }
        [Column]
        public string PostName
        {
            get { return GetProperty(PostNameProperty); }
            set { SetProperty(PostNameProperty, value); }
        }
        [Column]
        public string EmployeeCode
        {
            get { return GetProperty(EmployeeCodeProperty); }
            set { SetProperty(EmployeeCodeProperty, value); }
        }
        [Column]
        public string IDCardNO
        {
            get { return GetProperty(IDCardNOProperty); }
            set { SetProperty(IDCardNOProperty, value); }
        }
        [Column]
        public Guid DeptID
        {
            get { return GetProperty(DeptIDProperty); }
            set { SetProperty(DeptIDProperty, value); }
        }
        [Column]
        public Guid PostID
        {
            get { return GetProperty(PostIDProperty); }
            set { SetProperty(PostIDProperty, value); }
        }
        [Column]
        public string DeptPath
        {
            get { return GetProperty(DeptPathProperty); }
            set { SetProperty(DeptPathProperty, value); }
        }
        [Column]
        public string EName
        {
            get { return GetProperty(ENameProperty); }
            set { SetProperty(ENameProperty, value); }
        }
        /// <summary>
        /// ReportDate and EffectDate are plain auto-properties, not registered CSLA fields, so
        /// setting them triggers no rules or change tracking.
        /// </summary>
        [Column]
        public DateTime? ReportDate
        {
            get;
            set;
        }
        [Column]
        public DateTime? EffectDate
        {
            get;
            set;
        }
        #endregion

        #region 业务规则
        /// <summary>
        /// Adds two rules for each of nine string fields: a required check and a maximum length.
        /// Rules name their property by string, so renaming a property also means changing the
        /// string here. Age, JoinDate, EmployeeStatus, the Guid fields and the nullable dates get
        /// no rules.
        /// </summary>
        protected override void AddBusinessRules()
        {
    		base.ValidationRules.AddRule(CommonRules.StringRequired, "CName");
			// A CName of 21 characters breaks this rule and one of 20 passes. The rule runs when
			// SetProperty assigns the value or when CheckRules is called.
			base.ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("CName", 20));
    		base.ValidationRules.AddRule(CommonRules.StringRequired, "Gender");
			base.ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("Gender", 2));
    		base.ValidationRules.AddRule(CommonRules.StringRequired, "EmployeeType");
			base.ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("EmployeeType", 100));
    		base.ValidationRules.AddRule(CommonRules.StringRequired, "DeptName");
			base.ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("DeptName", 500));
    		base.ValidationRules.AddRule(CommonRules.StringRequired, "PostName");
			base.ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("PostName", 50));
    		base.ValidationRules.AddRule(CommonRules.StringRequired, "EmployeeCode");
			base.ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("EmployeeCode", 20));
    		base.ValidationRules.AddRule(CommonRules.StringRequired, "IDCardNO");
			// An IDCardNO of 18 characters passes and one of 19 is reported as broken. Because it
			// is also required, an empty value is broken too.
			base.ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("IDCardNO", 18));
    		base.ValidationRules.AddRule(CommonRules.StringRequired, "DeptPath");
			base.ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("DeptPath", 50));
    		base.ValidationRules.AddRule(CommonRules.StringRequired, "EName");
			base.ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("EName", 50));
        }
		#endregion

		#region 工厂方法
 
        /// <summary>
        /// DataPortal.Create ends in DataPortal_Create below. Because that runs CheckRules, the
        /// returned object already lists every required string field as broken until each one is
        /// set.
        /// </summary>
        public static V_hrEmployeeDeparture New()
        {
            return DataPortal.Create<V_hrEmployeeDeparture>();
        }
		
        /// <summary>
        /// Wraps the ID in a SingleLazyCriteria with false as its second argument and asks the
        /// portal for a fetch. The loading itself happens in DataPortal_Fetch.
        /// </summary>
        public static V_hrEmployeeDeparture Get(Guid ID)
        {
            return DataPortal.Fetch<V_hrEmployeeDeparture>(new SingleLazyCriteria<V_hrEmployeeDeparture, Guid>(ID, false));
        }

        /// <summary>
        /// Passes the raw Guid to the portal as delete criteria, so the caller never has to load
        /// the object first.
        /// </summary>
        public static void Delete(Guid ID)
        {
            DataPortal.Delete<V_hrEmployeeDeparture>(ID);
        }

        #endregion

        #region 数据访问
        /// <summary>
        /// RunLocal keeps creation on the calling side with no trip to a data portal server. This
        /// works because creating the object touches no database.
        /// </summary>
        [RunLocal]
        protected override void DataPortal_Create()
        {
            ValidationRules.CheckRules();
        }
        /// <summary>
        /// Reads one row and copies it into this instance. The ORM returns a separate object of the
        /// same class, and its values are moved across one by one.
        /// </summary>
        private void DataPortal_Fetch(Guid ID)
        {
            // The using block disposes the manager when the fetch ends. Within one context,
            // ConnectionManager shares a connection for the same name.
            using (var cm = ConnectionManager<SqlConnection>.GetManager("ConnString"))
            {
                IDb db = DbFactory.Instance.GetDb(cm.Connection);
                IQuery query = db.Query();
                // The filter matches the ID column to the requested Guid. Because ID is the key,
                // at most one row is expected.
                query.Constrain("ID").Equal(ID);
                // Only the first result is used. If no row matches, indexing the empty result
                // fails, so an unknown ID ends in an exception rather than an empty object.
                var data = db.Select<V_hrEmployeeDeparture>(query)[0];
                // LoadProperty bypasses rules and change tracking.
                LoadProperty(IDProperty, data.ID);
                LoadProperty(CNameProperty, data.CName);
                LoadProperty(GenderProperty, data.Gender);
                LoadProperty(AgeProperty, data.Age);
                LoadProperty(JoinDateProperty, data.JoinDate);
                LoadProperty(EmployeeStatusProperty, data.EmployeeStatus);
                LoadProperty(EmployeeTypeProperty, data.EmployeeType);
                LoadProperty(DeptNameProperty, data.DeptName);
                LoadProperty(PostNameProperty, data.PostName);
                LoadProperty(EmployeeCodeProperty, data.EmployeeCode);
                LoadProperty(IDCardNOProperty, data.IDCardNO);
                LoadProperty(DeptIDProperty, data.DeptID);
                LoadProperty(PostIDProperty, data.PostID);
                LoadProperty(DeptPathProperty, data.DeptPath);
                LoadProperty(ENameProperty, data.EName);
                // ReportDate and EffectDate have no PropertyInfo to load through, so they are
                // assigned directly. A null in the view stays null.
                ReportDate = data.ReportDate;
                EffectDate = data.EffectDate;
            }
        }
        /// <summary>
        /// Runs the delete inside a TransactionScope, so the work done by DataPortal_Delete commits
        /// or rolls back as one unit.
        /// </summary>
        [Transactional(TransactionalTypes.TransactionScope)]
        protected override void DataPortal_DeleteSelf()
        {
            DataPortal_Delete(IDProperty);
        }
        #endregion
    }
}
