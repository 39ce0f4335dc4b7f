/*
 * Maps one row of V_hrEmployeePositionsPartTime to a CSLA business object holding ten values:
 * three Guid keys, three dates and three text fields besides the ID. The static factory methods
 * pass requests to the CSLA data portal, which calls DataPortal_Create, DataPortal_Fetch or the
 * delete path in this class. DataPortal_Fetch opens or shares the "ConnString" connection, selects
 * the row by ID through the OpenExpressApp ORM and copies each column into this instance without
 * firing rules. Validation covers only DeptName, PostName and CName; the Guid and date values
 * accept anything.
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
    /// The DBModule Table attribute names ID as the key column of V_hrEmployeePositionsPartTime,
    /// and the lite Table attribute maps the same name for the lite ORM.
    /// </summary>
    [Serializable()]
    [BRARORIA.DBModule.Table("V_hrEmployeePositionsPartTime","ID")]
    [lite.Table(Name = "V_hrEmployeePositionsPartTime")]
    public class V_hrEmployeePositionsPartTime : BRARORIA.DBModule.BaseEntity
    {
        #region 业务方法

        /// <summary>
        /// Marked as primary key and identity for data binding, and as the lite key, so ID is the
        /// value every lookup and delete in this class is keyed on.
        /// </summary>
        [System.ComponentModel.DataObjectField(true,true)] 
        [lite.PK]
        [lite.Column]
        public System.Guid ID
        {
            // Values are held by the field manager under IDProperty rather than in a private
            // field; the setter goes through authorization, rule checks and dirty tracking.
            get { return GetProperty(IDProperty); }
            set { SetProperty(IDProperty, value); }
        }
             
        [lite.Column]
			public System.Guid EmployeeID
        {
            get { return GetProperty(EmployeeIDProperty); }
            set { SetProperty(EmployeeIDProperty, value); }
        }
             
        /// <summary>
        /// None of the three dates has a rule, so an unset one reads as DateTime.MinValue and any
        /// pairing of ValidDate and FailDate is accepted.
        /// </summary>
        [lite.Column]
			public System.DateTime ReportDate
        {
            get { return GetProperty(ReportDateProperty); }
            set { SetProperty(ReportDateProperty, value); }
        }
             
        [lite.Column]
			public System.DateTime ValidDate
        {
            get { return GetProperty(ValidDateProperty); }
            set { SetProperty(ValidDateProperty, value); }
        }
             
        [lite.Column]
			public System.DateTime FailDate
        {
            get { return GetProperty(FailDateProperty); }
            set { SetProperty(FailDateProperty, value); }
        }
             
        [lite.Column]
			public string DeptName
        {
            get { return GetProperty(DeptNameProperty); }
            set { SetProperty(DeptNameProperty, value); }
        }
             
        [lite.Column]
			public string PostName
        {
            get { return GetProperty(PostNameProperty); }
            set { SetProperty(PostNameProperty, value); }
        }
             
        [lite.Column]
			public string CName
        {
            get { return GetProperty(CNameProperty); }
            set { SetProperty(CNameProperty, value); }
        }
             
        [lite.Column]
			public System.Guid DeptID
        {
            get { return GetProperty(DeptIDProperty); }
            set { SetProperty(DeptIDProperty, value); }
        }
             
        [lite.Column]
			public System.Guid PostID
        {
            get { return GetProperty(PostIDProperty); }
            set { SetProperty(PostIDProperty, value); }
        }
     
        /// <summary>
        /// 验证规则
        /// </summary>
        protected override void AddBusinessRules()
        {
            // Each text value must be non-empty and within its limit: 50 characters for DeptName
            // and PostName, 20 for CName, so a 21-character CName breaks the object's validity.
            ValidationRules.AddRule(CommonRules.StringRequired, "DeptName");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("DeptName", 50));
            ValidationRules.AddRule(CommonRules.StringRequired, "PostName");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("PostName", 50));
            ValidationRules.AddRule(CommonRules.StringRequired, "CName");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("CName", 20));
        }

        #endregion

        #region 构造器

        public V_hrEmployeePositionsPartTime() 
        {
        
        }

        #endregion
      
        #region 工厂方法

        /// <summary>
        /// 建立对象
        /// </summary>
        public static V_hrEmployeePositionsPartTime New()
        {
            // The data portal builds the instance and runs DataPortal_Create, so a new object
            // comes back with its rules already evaluated.
            return DataPortal.Create<V_hrEmployeePositionsPartTime>();
        }

        /// <summary>
        /// 由键值返回对象
        /// 异常：SystemException,SqlException
        /// </summary>
        public static V_hrEmployeePositionsPartTime Get(System.Guid ID)
        {
            return DataPortal.Fetch<V_hrEmployeePositionsPartTime>(new Csla.SingleLazyCriteria<V_hrEmployeePositionsPartTime, System.Guid>(ID, false));
        }

        /// <summary>
        /// 删除对象
        /// </summary>
        public static void Delete(System.Guid ID)
        {
            // Sends only the ID to the data portal as delete criteria; no instance has to be
            // fetched first.
            DataPortal.Delete<V_hrEmployeePositionsPartTime>(ID);
        }

        #endregion

        #region DataPortal端

        /// <summary>
        /// Factory方法
        /// </summary>
        [RunLocal()]
        protected override void DataPortal_Create()
        {
            // All six rules run here, and since the three text values start empty the three
            // StringRequired rules are broken on every new object.
            ValidationRules.CheckRules();
        }

        private void DataPortal_Fetch(System.Guid ID)
        {
             // ConnectionManager keyed on "ConnString" reuses an open connection when calls are
             // nested and closes it when the outermost using ends.
             using (var ctx = ConnectionManager<SqlConnection>.GetManager("ConnString"))
            {                            
                    var dbProvider = OpenExpressApp.ORM.DbFactory.Instance.GetDb(ctx.Connection);
		            var q = dbProvider.Query();
                    // The query is restricted to rows whose ID column equals the given Guid before
                    // Select runs.
                    q.Constrain("ID").Equal(ID);
            // Select returns every matching row and only element 0 is read; no match makes the
            // index throw, and any further rows are ignored.
            BRARORIA.EHR.Library.V_hrEmployeePositionsPartTime data = dbProvider.Select<BRARORIA.EHR.Library.V_hrEmployeePositionsPartTime>(q)[0];
                    // LoadProperty writes straight into the field manager, so the copied values
                    // leave the object clean and fire no rules.
                    LoadProperty(IDProperty, data.ID);
                    LoadProperty(EmployeeIDProperty, data.EmployeeID);
                    LoadProperty(ReportDateProperty, data.ReportDate);
                    LoadProperty(ValidDateProperty, data.ValidDate);
                    LoadProperty(FailDateProperty, data.FailDate);
                    LoadProperty(DeptNameProperty, data.DeptName);
                    LoadProperty(PostNameProperty, data.PostName);
                    LoadProperty(CNameProperty, data.CName);
                    LoadProperty(DeptIDProperty, data.DeptID);
                    LoadProperty(PostIDProperty, data.PostID);
             }

        }

        /// <summary>
        /// 删除
        /// </summary>
        [Transactional(TransactionalTypes.TransactionScope)]
		protected override void DataPortal_DeleteSelf()
        {
            // The Transactional attribute makes the data portal run this delete inside a
            // TransactionScope.
            DataPortal_Delete(IDProperty);
        }

        #endregion
             
        /// <summary>
        /// These static registrations run once per type; each name string must equal its property
        /// name, because the rules above look properties up by that string.
        /// </summary>
        private static PropertyInfo<System.Guid> IDProperty = RegisterProperty<System.Guid>(typeof(V_hrEmployeePositionsPartTime), new PropertyInfo<System.Guid>("ID"));
        private static PropertyInfo<System.Guid> EmployeeIDProperty = RegisterProperty<System.Guid>(typeof(V_hrEmployeePositionsPartTime), new PropertyInfo<System.Guid>("EmployeeID"));
        private static PropertyInfo<System.DateTime> ReportDateProperty = RegisterProperty<System.DateTime>(typeof(V_hrEmployeePositionsPartTime), new PropertyInfo<System.DateTime>("ReportDate"));
        private static PropertyInfo<System.DateTime> ValidDateProperty = RegisterProperty<System.DateTime>(typeof(V_hrEmployeePositionsPartTime), new PropertyInfo<System.DateTime>("ValidDate"));
        private static PropertyInfo<System.DateTime> FailDateProperty = RegisterProperty<System.DateTime>(typeof(V_hrEmployeePositionsPartTime), new PropertyInfo<System.DateTime>("FailDate"));
        private static PropertyInfo<string> DeptNameProperty = RegisterProperty<string>(typeof(V_hrEmployeePositionsPartTime), new PropertyInfo<string>("DeptName"));
        private static PropertyInfo<string> PostNameProperty = RegisterProperty<string>(typeof(V_hrEmployeePositionsPartTime), new PropertyInfo<string>("PostName"));
        private static PropertyInfo<string> CNameProperty = RegisterProperty<string>(typeof(V_hrEmployeePositionsPartTime), new PropertyInfo<string>("CName"));
        private static PropertyInfo<System.Guid> DeptIDProperty = RegisterProperty<System.Guid>(typeof(V_hrEmployeePositionsPartTime), new PropertyInfo<System.Guid>("DeptID"));
        private static PropertyInfo<System.Guid> PostIDProperty = RegisterProperty<System.Guid>(typeof(V_hrEmployeePositionsPartTime), new PropertyInfo<System.Guid>("PostID"));
    }

}
