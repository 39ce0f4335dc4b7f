/*
 * Holds one employee's row on a work bill as a CSLA business object, mapped to the
 * wkEmployeeWorkBill table through both the lite and DBModule table attributes. Each public
 * property reads and writes through a static PropertyInfo field registered with CSLA, so setting a
 * value reruns that property's rules and marks the object dirty. New hands off to the data portal,
 * which runs DataPortal_Create and checks every rule on the empty object. Get and Delete hand an
 * ID-based request to the data portal. DataPortal_Fetch loads a row by ID with a lite query and
 * copies its columns into the registered fields.
 */
using System;
using System.Data.SqlClient;
using Csla;
using Csla.Data;
using Csla.Validation;
using BRARORIA.DBModule;
using System.ComponentModel;
using lite;
using System.Data;
using OpenExpressApp.ORM;

namespace BRARORIA.EHR.Library
{
    /// <summary>
    /// 员工做工单
    /// </summary>
    [Serializable()]
    [lite.Table(Name = "wkEmployeeWorkBill")]
    [BRARORIA.DBModule.Table("wkEmployeeWorkBill", "ID")]
    public class wkEmployeeWorkBill : BaseEntity
    {
        /// <summary>
        /// DataObjectField(true, true) marks ID as both the primary key and an identity column for
        /// data-bound controls, alongside the ORM's PK attribute.
        /// </summary>
        [System.ComponentModel.DataObjectField(true, true)]
        [PK]
        [Column]
        public Guid ID
        {
            // Every property follows this pattern: GetProperty reads the value held for the
            // registered field, and SetProperty stores a new value and triggers the rules tied to
            // that property name.
            get { return GetProperty(IDProperty);}
            set { SetProperty(IDProperty, value); }
        }
        
        [Column]
        public Guid WorkBillID
        {
            get { return GetProperty(WorkBillIDProperty);}
            set { SetProperty(WorkBillIDProperty, value); }
        }
        
        [Column]
        public Guid EmployeeID
        {
            get { return GetProperty(EmployeeIDProperty);}
            set { SetProperty(EmployeeIDProperty, value); }
        }
        
        [Column]
        public string txtEmployeeID
        {
            get { return GetProperty(txtEmployeeIDProperty);}
            set { SetProperty(txtEmployeeIDProperty, value); }
        }
        
        [Column]
        public string EmployeeCode
        {
            get { return GetProperty(EmployeeCodeProperty);}
            set { SetProperty(EmployeeCodeProperty, value); }
        }
        
        [Column]
        public string DeptName
        {
            get { return GetProperty(DeptNameProperty);}
            set { SetProperty(DeptNameProperty, value); }
        }
        
        [Column]
        public string PostName
        {
            get { return GetProperty(PostNameProperty);}
            set { SetProperty(PostNameProperty, value); }
        }
        
        /// <summary>
        /// AddUser and AddTime have no validation rules, and nothing in this class assigns them
        /// except the fetch.
        /// </summary>
        [Column]
        public Guid AddUser
        {
            get { return GetProperty(AddUserProperty);}
            set { SetProperty(AddUserProperty, value); }
        }
        
        [Column]
        public DateTime AddTime
        {
            get { return GetProperty(AddTimeProperty);}
            set { SetProperty(AddTimeProperty, value); }
        }
        

        /// <summary>
        /// The names passed here must match the public property names exactly, because
        /// AddBusinessRules attaches rules by string name; a mismatch would leave a rule tied to a
        /// name that no property raises.
        /// </summary>
        private static PropertyInfo<Guid> IDProperty = RegisterProperty<Guid>(typeof(wkEmployeeWorkBill), new PropertyInfo<Guid>("ID"));
        private static PropertyInfo<Guid> WorkBillIDProperty = RegisterProperty<Guid>(typeof(wkEmployeeWorkBill), new PropertyInfo<Guid>("WorkBillID"));
        private static PropertyInfo<Guid> EmployeeIDProperty = RegisterProperty<Guid>(typeof(wkEmployeeWorkBill), new PropertyInfo<Guid>("EmployeeID"));
        private static PropertyInfo<string> txtEmployeeIDProperty = RegisterProperty<string>(typeof(wkEmployeeWorkBill), new PropertyInfo<string>("txtEmployeeID"));
        private static PropertyInfo<string> EmployeeCodeProperty = RegisterProperty<string>(typeof(wkEmployeeWorkBill), new PropertyInfo<string>("EmployeeCode"));
        private static PropertyInfo<string> DeptNameProperty = RegisterProperty<string>(typeof(wkEmployeeWorkBill), new PropertyInfo<string>("DeptName"));
        private static PropertyInfo<string> PostNameProperty = RegisterProperty<string>(typeof(wkEmployeeWorkBill), new PropertyInfo<string>("PostName"));
        private static PropertyInfo<Guid> AddUserProperty = RegisterProperty<Guid>(typeof(wkEmployeeWorkBill), new PropertyInfo<Guid>("AddUser"));
        private static PropertyInfo<DateTime> AddTimeProperty = RegisterProperty<DateTime>(typeof(wkEmployeeWorkBill), new PropertyInfo<DateTime>("AddTime"));
        
        #region 验证规则
        /// <summary>
        /// <para>验证规则,什么时候进行验证</para>
        /// </summary>
        protected override void AddBusinessRules()
        {
            //属性,验证方式
            ValidationRules.AddRule(CommonRules.StringRequired, "txtEmployeeID");
            // Each required string fails when it is empty. It also fails past 200 characters, so a
            // 201-character EmployeeCode breaks the rule while 200 passes.
            ValidationRules.AddRule(CommonRules.StringMaxLength, new Csla.Validation.CommonRules.MaxLengthRuleArgs("txtEmployeeID", 200));
            ValidationRules.AddRule(CommonRules.StringRequired, "EmployeeCode");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new Csla.Validation.CommonRules.MaxLengthRuleArgs("EmployeeCode", 200));
            ValidationRules.AddRule(CommonRules.StringRequired, "DeptName");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new Csla.Validation.CommonRules.MaxLengthRuleArgs("DeptName", 200));
            ValidationRules.AddRule(CommonRules.StringRequired, "PostName");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new Csla.Validation.CommonRules.MaxLengthRuleArgs("PostName", 200));
            
        }
        #endregion
        
        #region Factory Methods

        /// <summary>
        /// 构造函数
        /// </summary>
        public wkEmployeeWorkBill()
        { }

        /// <summary>
        /// <para>功能描述:新增方法</para>
        /// </summary>
        public static wkEmployeeWorkBill New()
        {
            // DataPortal.Create ends up in DataPortal_Create, which is marked RunLocal, so
            // creation runs on the calling side without a database trip.
            return DataPortal.Create<wkEmployeeWorkBill>();
        }

        /// <summary>
        /// <para>功能描述:按主键查询方法</para>
        /// </summary>
        public static wkEmployeeWorkBill Get(Guid ID)
        {
            // The ID is wrapped in a SingleLazyCriteria before being passed to the data portal.
            return DataPortal.Fetch<wkEmployeeWorkBill>(new SingleLazyCriteria<wkEmployeeWorkBill, Guid>(ID, false));
        }

        /// <summary>
        /// <para>功能描述:按主键删除对象</para>
        /// </summary>
        /// <param name="ID">ID</param>
        public static void Delete(Guid ID)
        {
            DataPortal.Delete<wkEmployeeWorkBill>(ID);
        }
        #endregion
        
        #region DataPortal

        /// <summary>
        /// <para>功能描述:DataPortal新增方法</para>
        /// </summary>
        [RunLocal]
        protected override void DataPortal_Create()
        {
            // On a fresh object all four required strings are empty, so this call leaves four
            // broken rules and the object starts invalid until they are filled.
            ValidationRules.CheckRules();
        }

        /// <summary>
        /// <para>功能描述:Csla提供的DataPortal_Fetch方法</para>
        /// </summary>
        /// <param name="ID">ID</param>
        private void DataPortal_Fetch(Guid ID)
        {
            // The manager is keyed by the "ConnString" connection name and shares one open
            // connection among nested calls using that name. It is released when the using block
            // ends.
            using (var ctx = ConnectionManager<SqlConnection>.GetManager("ConnString"))
            {
                IDb db = DbFactory.Instance.GetDb(ctx.Connection);
                IQuery query = db.Query();
                query.Constrain("ID").Equal(ID);
                // Only the first matching row is used. Indexing fails if no row has this ID.
                var item = db.Select<wkEmployeeWorkBill>(query)[0];
                // LoadProperty stores values without running rules or marking the object dirty, so
                // a fetched object starts unchanged.
                LoadProperty(IDProperty, item.ID);
                LoadProperty(WorkBillIDProperty, item.WorkBillID);
                LoadProperty(EmployeeIDProperty, item.EmployeeID);
                LoadProperty(txtEmployeeIDProperty, item.txtEmployeeID);
                LoadProperty(EmployeeCodeProperty, item.EmployeeCode);
                LoadProperty(DeptNameProperty, item.DeptName);
                LoadProperty(PostNameProperty, item.PostName);
                LoadProperty(AddUserProperty, item.AddUser);
                LoadProperty(AddTimeProperty, item.AddTime);
            }
        }

        /// <summary>
        /// <para>功能描述:删除自己方法</para>
        /// </summary>
        [Transactional(TransactionalTypes.TransactionScope)]
        protected override void DataPortal_DeleteSelf()
        {
            // The Transactional attribute runs this delete inside a TransactionScope, so its
            // database work commits or rolls back as one unit.
            DataPortal_Delete(IDProperty);
        }

        #endregion
    }
}
