/*
 * Carries one flattened record of employee, department, post, plan, solution and item values plus
 * a decimal ConvertSorce, mapped onto the V_ExaminationResultItemTotal table. Each value lives in
 * a CSLA managed property: a static PropertyInfo registered for the type backs a public get/set
 * pair that goes through GetProperty and SetProperty, so edits are tracked and rule-checked. New
 * runs on the client and checks the string rules at once. Get goes through the data portal, and
 * DataPortal_Fetch reads the row with a matching ID and copies every field in with LoadProperty.
 * Delete and DeleteSelf send removal through the data portal.
 */
using System;
using Csla;
using Csla.Validation;
using lite;
using OpenExpressApp.ORM;
using BRARORIA.DBModule;
using Csla.Data;
using System.Data.SqlClient;

namespace BRARORIA.EHR.Library
{
    /// <summary>
    /// The two Table attributes give the same table name to the lite ORM and to the DBModule
    /// mapper, and the second also names ID as the key column; Serializable lets the object be
    /// copied across the CSLA data portal.
    /// </summary>
    [Serializable]
    [lite.Table(Name = "V_ExaminationResultItemTotal")] //表名
    [BRARORIA.DBModule.Table("V_ExaminationResultItemTotal", "ID")]
    public class V_ExaminationResultItemTotal : BaseEntity
    {
        #region Business Properties and Methods

        /// <summary>
        /// The registered PropertyInfo is the key that GetProperty, SetProperty and LoadProperty
        /// use to reach the stored value, and its name string must match the public property it
        /// backs.
        /// </summary>
        private static PropertyInfo<Guid> IDProperty = RegisterProperty<Guid>(typeof(V_ExaminationResultItemTotal), new PropertyInfo<Guid>("ID"));
        /// <summary>
        /// Column and PK mark this as the key column the ORM filters on in DataPortal_Fetch;
        /// DataObjectField(true, true) tells data-bound components it is the primary key and an
        /// identity.
        /// </summary>
        [Column]
        [PK]
        [System.ComponentModel.DataObjectField(true, true)]
        public Guid ID
        {
            get { return GetProperty<Guid>(IDProperty); }
            set { SetProperty<Guid>(IDProperty, value); }
        }
        /// <summary>
        /// The Guid, DateTime, int and decimal fields from here down have no validation rules, so
        /// any value, including their type defaults, passes.
        /// </summary>
        private static PropertyInfo<Guid> EmployeeIDProperty = RegisterProperty<Guid>(typeof(V_ExaminationResultItemTotal), new PropertyInfo<Guid>("EmployeeID"));
        [Column]
        public Guid EmployeeID
        {
            get { return GetProperty<Guid>(EmployeeIDProperty); }
            set { SetProperty<Guid>(EmployeeIDProperty, value); }
        }

        private static PropertyInfo<string> EmpNameProperty = RegisterProperty<string>(typeof(V_ExaminationResultItemTotal), new PropertyInfo<string>("EmpName"));
        [Column]
        public string EmpName
        {
            get { return GetProperty<string>(EmpNameProperty); }
            set { SetProperty<string>(EmpNameProperty, value); }
        }

        private static PropertyInfo<string> EmployeeCodeProperty = RegisterProperty<string>(typeof(V_ExaminationResultItemTotal), new PropertyInfo<string>("EmployeeCode"));
        [Column]
        public string EmployeeCode
        {
            get { return GetProperty<string>(EmployeeCodeProperty); }
            set { SetProperty<string>(EmployeeCodeProperty, value); }
        }

        private static PropertyInfo<Guid> DeptIDProperty = RegisterProperty<Guid>(typeof(V_ExaminationResultItemTotal), new PropertyInfo<Guid>("DeptID"));
        [Column]
        public Guid DeptID
        {
            get { return GetProperty<Guid>(DeptIDProperty); }
            set { SetProperty<Guid>(DeptIDProperty, value); }
        }

        private static PropertyInfo<string> DeptPathProperty = RegisterProperty<string>(typeof(V_ExaminationResultItemTotal), new PropertyInfo<string>("DeptPath"));
        [Column]
        public string DeptPath
        {
            get { return GetProperty<string>(DeptPathProperty); }
            set { SetProperty<string>(DeptPathProperty, value); }
        }

        private static PropertyInfo<string> DeptNameProperty = RegisterProperty<string>(typeof(V_ExaminationResultItemTotal), new PropertyInfo<string>("DeptName"));
        [Column]
        public string DeptName
        {
            get { return GetProperty<string>(DeptNameProperty); }
            set { SetProperty<string>(DeptNameProperty, value); }
        }

        private static PropertyInfo<Guid> PostIDProperty = RegisterProperty<Guid>(typeof(V_ExaminationResultItemTotal), new PropertyInfo<Guid>("PostID"));
        [Column]
        public Guid PostID
        {
            get { return GetProperty<Guid>(PostIDProperty); }
            set { SetProperty<Guid>(PostIDProperty, value); }
        }

        private static PropertyInfo<string> PostNameProperty = RegisterProperty<string>(typeof(V_ExaminationResultItemTotal), new PropertyInfo<string>("PostName"));
        [Column]
        public string PostName
        {
            get { return GetProperty<string>(PostNameProperty); }
            set { SetProperty<string>(PostNameProperty, value); }
        }

        private static PropertyInfo<Guid> PlanIDProperty = RegisterProperty<Guid>(typeof(V_ExaminationResultItemTotal), new PropertyInfo<Guid>("PlanID"));
        [Column]
        public Guid PlanID
        {
            get { return GetProperty<Guid>(PlanIDProperty); }
            set { SetProperty<Guid>(PlanIDProperty, value); }
        }

        private static PropertyInfo<string> PlanNameProperty = RegisterProperty<string>(typeof(V_ExaminationResultItemTotal), new PropertyInfo<string>("PlanName"));
        [Column]
        public string PlanName
        {
            get { return GetProperty<string>(PlanNameProperty); }
            set { SetProperty<string>(PlanNameProperty, value); }
        }

        private static PropertyInfo<DateTime> BeginDateProperty = RegisterProperty<DateTime>(typeof(V_ExaminationResultItemTotal), new PropertyInfo<DateTime>("BeginDate"));
        [Column]
        public DateTime BeginDate
        {
            get { return GetProperty<DateTime>(BeginDateProperty); }
            set { SetProperty<DateTime>(BeginDateProperty, value); }
        }

        private static PropertyInfo<DateTime> EndDateProperty = RegisterProperty<DateTime>(typeof(V_ExaminationResultItemTotal), new PropertyInfo<DateTime>("EndDate"));
        [Column]
        public DateTime EndDate
        {
            get { return GetProperty<DateTime>(EndDateProperty); }
            set { SetProperty<DateTime>(EndDateProperty, value); }
        }

        private static PropertyInfo<Guid> SolutionIDProperty = RegisterProperty<Guid>(typeof(V_ExaminationResultItemTotal), new PropertyInfo<Guid>("SolutionID"));
        [Column]
        public Guid SolutionID
        {
            get { return GetProperty<Guid>(SolutionIDProperty); }
            set { SetProperty<Guid>(SolutionIDProperty, value); }
        }

        private static PropertyInfo<Guid> ItemIDProperty = RegisterProperty<Guid>(typeof(V_ExaminationResultItemTotal), new PropertyInfo<Guid>("ItemID"));
        [Column]
        public Guid ItemID
        {
            get { return GetProperty<Guid>(ItemIDProperty); }
            set { SetProperty<Guid>(ItemIDProperty, value); }
        }

        private static PropertyInfo<Guid> ItemCateoryIDProperty = RegisterProperty<Guid>(typeof(V_ExaminationResultItemTotal), new PropertyInfo<Guid>("ItemCateoryID"));
        [Column]
        public Guid ItemCateoryID
        {
            get { return GetProperty<Guid>(ItemCateoryIDProperty); }
            set { SetProperty<Guid>(ItemCateoryIDProperty, value); }
        }

        private static PropertyInfo<string> ItemCateoryNameProperty = RegisterProperty<string>(typeof(V_ExaminationResultItemTotal), new PropertyInfo<string>("ItemCateoryName"));
        [Column]
        public string ItemCateoryName
        {
            get { return GetProperty<string>(ItemCateoryNameProperty); }
            set { SetProperty<string>(ItemCateoryNameProperty, value); }
        }

        private static PropertyInfo<string> SolutionNameProperty = RegisterProperty<string>(typeof(V_ExaminationResultItemTotal), new PropertyInfo<string>("SolutionName"));
        [Column]
        public string SolutionName
        {
            get { return GetProperty<string>(SolutionNameProperty); }
            set { SetProperty<string>(SolutionNameProperty, value); }
        }

        private static PropertyInfo<int> ItemSeqProperty = RegisterProperty<int>(typeof(V_ExaminationResultItemTotal), new PropertyInfo<int>("ItemSeq"));
        [Column]
        public int ItemSeq
        {
            get { return GetProperty<int>(ItemSeqProperty); }
            set { SetProperty<int>(ItemSeqProperty, value); }
        }

        /// <summary>
        /// The name is written with a lower-case n, and the rule strings in AddBusinessRules use
        /// the same spelling, so both must change together.
        /// </summary>
        private static PropertyInfo<string> ItemnameProperty = RegisterProperty<string>(typeof(V_ExaminationResultItemTotal), new PropertyInfo<string>("Itemname"));
        [Column]
        public string Itemname
        {
            get { return GetProperty<string>(ItemnameProperty); }
            set { SetProperty<string>(ItemnameProperty, value); }
        }

        private static PropertyInfo<string> ItemRemarkProperty = RegisterProperty<string>(typeof(V_ExaminationResultItemTotal), new PropertyInfo<string>("ItemRemark"));
        [Column]
        public string ItemRemark
        {
            get { return GetProperty<string>(ItemRemarkProperty); }
            set { SetProperty<string>(ItemRemarkProperty, value); }
        }

        /// <summary>
        /// ConvertSorce is the only decimal field; nothing in this type computes or checks it, it
        /// is stored and loaded as given.
        /// </summary>
        private static PropertyInfo<decimal> ConvertSorceProperty = RegisterProperty<decimal>(typeof(V_ExaminationResultItemTotal), new PropertyInfo<decimal>("ConvertSorce"));
        [Column]
        public decimal ConvertSorce
        {
            get { return GetProperty<decimal>(ConvertSorceProperty); }
            set { SetProperty<decimal>(ConvertSorceProperty, value); }
        }

        /// <summary>
        /// Attaches a required rule and a maximum-length rule to each of the ten string fields, and
        /// no rules to any other field. For example, an EmpName of 21 characters breaks the
        /// 20-character limit, and an empty ItemRemark breaks the required rule. Either makes
        /// IsValid false, and CSLA refuses to save an invalid object.
        /// </summary>
        protected override void AddBusinessRules()
        {
            // Rules are keyed by the property name as a string, so renaming a property means
            // updating these strings with it, or the rule no longer attaches to that property.
            ValidationRules.AddRule(CommonRules.StringRequired, "EmpName");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("EmpName", 20));

            ValidationRules.AddRule(CommonRules.StringRequired, "EmployeeCode");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("EmployeeCode", 20));

            ValidationRules.AddRule(CommonRules.StringRequired, "DeptPath");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("DeptPath", 50));

            ValidationRules.AddRule(CommonRules.StringRequired, "DeptName");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("DeptName", 50));

            ValidationRules.AddRule(CommonRules.StringRequired, "PostName");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("PostName", 50));

            ValidationRules.AddRule(CommonRules.StringRequired, "PlanName");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("PlanName", 100));

            ValidationRules.AddRule(CommonRules.StringRequired, "ItemCateoryName");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("ItemCateoryName", 100));

            ValidationRules.AddRule(CommonRules.StringRequired, "SolutionName");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("SolutionName", 50));

            ValidationRules.AddRule(CommonRules.StringRequired, "Itemname");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("Itemname", 50));

            // ItemRemark is required as well, so a record with no remark text is invalid even
            // though the limit allows up to 500 characters.
            ValidationRules.AddRule(CommonRules.StringRequired, "ItemRemark");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("ItemRemark", 500));
        }
        /// <summary>
        /// The data portal and the ORM's Select&lt;T&gt; in DataPortal_Fetch both build instances
        /// of this type, so a parameterless constructor is kept.
        /// </summary>
        public V_ExaminationResultItemTotal()
        { }

        #endregion


        #region Factory Methods

        /// <summary>
        /// 添加方法
        /// </summary>
        /// <returns></returns>
        public static V_ExaminationResultItemTotal New()
        {


            // Creating through the data portal, rather than with new, makes DataPortal_Create run,
            // so the caller receives an object whose rules have already been checked.
            return DataPortal.Create<V_ExaminationResultItemTotal>();
        }
        public static V_ExaminationResultItemTotal Get(Guid ID)
        {

            // Wraps the ID in a SingleLazyCriteria, passing false as its second argument, and
            // hands it to the data portal fetch; the returned object is built by the portal, not
            // by this method.
            return DataPortal.Fetch<V_ExaminationResultItemTotal>(new SingleLazyCriteria<V_ExaminationResultItemTotal, Guid>(ID, false));
        }
        public static void Delete(Guid ID)
        {

            // Passes the bare ID to the data portal as the delete criteria; no instance is fetched
            // first.
            DataPortal.Delete<V_ExaminationResultItemTotal>(ID);
        }
        /// <summary>
        /// RunLocal keeps creation on the client, since it only checks rules and touches no
        /// database.
        /// </summary>
        [RunLocal]
        protected override void DataPortal_Create()
        {


            // Running every rule here makes unset required strings show as broken right away, so a
            // new object starts invalid until all ten are filled within their limits.
            ValidationRules.CheckRules();

        }

        private void DataPortal_Fetch(Guid ID)
        {
            // CSLA's ConnectionManager opens the connection named ConnString, or reuses one
            // already open under that name in the same context. Disposing it at the end of the
            // using block releases this use of the connection.
            using (ConnectionManager<SqlConnection> mgr = ConnectionManager<SqlConnection>.GetManager("ConnString"))
            {
                // Builds an ORM handle over the managed connection and a query constrained to rows
                // whose ID column equals the requested ID.
                IDb db = DbFactory.Instance.GetDb(mgr.Connection);
                IQuery query = db.Query();
                query.Constrain("ID").Equal(ID);
                // Only the first row of the Select result is used, so this relies on the ID
                // matching exactly one row.
                BRARORIA.EHR.Library.V_ExaminationResultItemTotal data = db.Select<BRARORIA.EHR.Library.V_ExaminationResultItemTotal>(query)[0];

                // LoadProperty copies each value in without running rules or marking the object
                // dirty, so a fetched object starts clean. A new property added above must also
                // get a line here, or it stays at its default after a fetch.
                LoadProperty<Guid>(IDProperty, data.ID);
                LoadProperty<Guid>(EmployeeIDProperty, data.EmployeeID);
                LoadProperty<string>(EmpNameProperty, data.EmpName);
                LoadProperty<string>(EmployeeCodeProperty, data.EmployeeCode);
                LoadProperty<Guid>(DeptIDProperty, data.DeptID);
                LoadProperty<string>(DeptPathProperty, data.DeptPath);
                LoadProperty<string>(DeptNameProperty, data.DeptName);
                LoadProperty<Guid>(PostIDProperty, data.PostID);
                LoadProperty<string>(PostNameProperty, data.PostName);
                LoadProperty<Guid>(PlanIDProperty, data.PlanID);
                LoadProperty<string>(PlanNameProperty, data.PlanName);
                LoadProperty<DateTime>(BeginDateProperty, data.BeginDate);
                LoadProperty<DateTime>(EndDateProperty, data.EndDate);
                LoadProperty<Guid>(SolutionIDProperty, data.SolutionID);
                LoadProperty<Guid>(ItemIDProperty, data.ItemID);
                LoadProperty<Guid>(ItemCateoryIDProperty, data.ItemCateoryID);
                LoadProperty<string>(ItemCateoryNameProperty, data.ItemCateoryName);
                LoadProperty<string>(SolutionNameProperty, data.SolutionName);
                LoadProperty<int>(ItemSeqProperty, data.ItemSeq);
                LoadProperty<string>(ItemnameProperty, data.Itemname);
                LoadProperty<string>(ItemRemarkProperty, data.ItemRemark);
                LoadProperty<decimal>(ConvertSorceProperty, data.ConvertSorce);

            }
        }
        /// <summary>
        /// The TransactionScope attribute makes the data portal run the delete inside a
        /// System.Transactions scope, so the work done by the inherited DataPortal_Delete commits
        /// or rolls back as one unit.
        /// </summary>
        [Transactional(TransactionalTypes.TransactionScope)]
        protected override void DataPortal_DeleteSelf()
        {
            this.DataPortal_Delete(IDProperty);
        }
        #endregion


    }
}
