/*
 * Maps one V_ExaminationResult row, keyed by a Guid ID, onto a CSLA business object carrying 29
 * values: ten Guids, eleven strings, four dates, one int and three decimals. New, Get and Delete
 * go through the CSLA data portal, which calls back into DataPortal_Create, DataPortal_Fetch and
 * DataPortal_DeleteSelf. Fetch has the lite mapper select the matching row into a separate
 * instance and copies every column into this object with LoadProperty. AddBusinessRules gives each
 * string property a required rule and a length cap, and a new object is checked against them as
 * soon as it is created.
 */
using System;
using BRARORIA.DBModule;
using BRARORIA.Common;
using System.Data;
using Csla;
using Csla.Data;
using System.ComponentModel.DataAnnotations;
using System.Data.SqlClient;
using OpenExpressApp.ORM;
using lite;

namespace BRARORIA.EHR.Library {
    /// <summary>
    /// Both table attributes name the same table, and the first also gives ID as the key column, so
    /// a rename must touch both.
    /// </summary>
    [BRARORIA.DBModule.TableAttribute("V_ExaminationResult", "ID")]
    [lite.TableAttribute(Name = "V_ExaminationResult")]
    [Serializable]
    public class V_ExaminationResult : BaseEntity {
        /// <summary>
        /// ID is the lite primary key and, through DataObjectField, is marked as key and identity
        /// for data-binding tools; DataPortal_Fetch constrains on this column.
        /// </summary>
        [lite.PK]
        [lite.Column]
        [System.ComponentModel.DataObjectField( true,true )]
        public Guid ID {
            get { return GetProperty<Guid>(IDProperty); }
            set { SetProperty<Guid>(IDProperty, value); }
        }
        /// <summary>
        /// EmployeeID has no rule of its own, so an empty Guid is accepted, while the EmpName and
        /// EmployeeCode strings next to it are required and capped at 20 characters each.
        /// </summary>
        [lite.Column]
        public Guid EmployeeID {
            get { return GetProperty<Guid>(EmployeeIDProperty); }
            set { SetProperty<Guid>(EmployeeIDProperty, value); }
        }
        [lite.Column]
        public String EmpName {
            get { return GetProperty<String>(EmpNameProperty); }
            set { SetProperty<String>(EmpNameProperty, value); }
        }
        [lite.Column]
        public String EmployeeCode {
            get { return GetProperty<String>(EmployeeCodeProperty); }
            set { SetProperty<String>(EmployeeCodeProperty, value); }
        }
        /// <summary>
        /// DeptID carries no rule; DeptPath and DeptName beside it are both required and capped at
        /// 50 characters.
        /// </summary>
        [lite.Column]
        public Guid DeptID {
            get { return GetProperty<Guid>(DeptIDProperty); }
            set { SetProperty<Guid>(DeptIDProperty, value); }
        }
        [lite.Column]
        public String DeptPath {
            get { return GetProperty<String>(DeptPathProperty); }
            set { SetProperty<String>(DeptPathProperty, value); }
        }
        [lite.Column]
        public String DeptName {
            get { return GetProperty<String>(DeptNameProperty); }
            set { SetProperty<String>(DeptNameProperty, value); }
        }
        /// <summary>
        /// PostID is unchecked, while PostName is required and capped at 50 characters.
        /// </summary>
        [lite.Column]
        public Guid PostID {
            get { return GetProperty<Guid>(PostIDProperty); }
            set { SetProperty<Guid>(PostIDProperty, value); }
        }
        [lite.Column]
        public String PostName {
            get { return GetProperty<String>(PostNameProperty); }
            set { SetProperty<String>(PostNameProperty, value); }
        }
        /// <summary>
        /// PlanID has no rule, PlanName is required with a 100-character cap, and neither BeginDate
        /// nor EndDate has a rule, so any pair of dates is accepted.
        /// </summary>
        [lite.Column]
        public Guid PlanID {
            get { return GetProperty<Guid>(PlanIDProperty); }
            set { SetProperty<Guid>(PlanIDProperty, value); }
        }
        [lite.Column]
        public String PlanName {
            get { return GetProperty<String>(PlanNameProperty); }
            set { SetProperty<String>(PlanNameProperty, value); }
        }
        [lite.Column]
        public DateTime BeginDate {
            get { return GetProperty<DateTime>(BeginDateProperty); }
            set { SetProperty<DateTime>(BeginDateProperty, value); }
        }
        [lite.Column]
        public DateTime EndDate {
            get { return GetProperty<DateTime>(EndDateProperty); }
            set { SetProperty<DateTime>(EndDateProperty, value); }
        }
        /// <summary>
        /// SolutionID, ItemID and ItemCateoryID are plain Guids with no rules; their name strings,
        /// ItemCateoryName capped at 100 and SolutionName at 50, are both required.
        /// </summary>
        [lite.Column]
        public Guid SolutionID {
            get { return GetProperty<Guid>(SolutionIDProperty); }
            set { SetProperty<Guid>(SolutionIDProperty, value); }
        }
        [lite.Column]
        public Guid ItemID {
            get { return GetProperty<Guid>(ItemIDProperty); }
            set { SetProperty<Guid>(ItemIDProperty, value); }
        }
        [lite.Column]
        public Guid ItemCateoryID {
            get { return GetProperty<Guid>(ItemCateoryIDProperty); }
            set { SetProperty<Guid>(ItemCateoryIDProperty, value); }
        }
        [lite.Column]
        public String ItemCateoryName {
            get { return GetProperty<String>(ItemCateoryNameProperty); }
            set { SetProperty<String>(ItemCateoryNameProperty, value); }
        }
        [lite.Column]
        public String SolutionName {
            get { return GetProperty<String>(SolutionNameProperty); }
            set { SetProperty<String>(SolutionNameProperty, value); }
        }
        /// <summary>
        /// ItemSeq has no rule, so any int, including zero or a negative value, passes validation.
        /// </summary>
        [lite.Column]
        public int ItemSeq {
            get { return GetProperty<int>(ItemSeqProperty); }
            set { SetProperty<int>(ItemSeqProperty, value); }
        }
        /// <summary>
        /// Itemname is required with a 50-character cap; ItemRemark is also required, with a
        /// 500-character cap, so an item with no remark leaves the object invalid.
        /// </summary>
        [lite.Column]
        public String Itemname {
            get { return GetProperty<String>(ItemnameProperty); }
            set { SetProperty<String>(ItemnameProperty, value); }
        }
        [lite.Column]
        public String ItemRemark {
            get { return GetProperty<String>(ItemRemarkProperty); }
            set { SetProperty<String>(ItemRemarkProperty, value); }
        }
        /// <summary>
        /// Socre, Weight and ConvertSorce have no rules, and nothing in this class derives one from
        /// another; each is read from its own column in the fetch.
        /// </summary>
        [lite.Column]
        public decimal Socre {
            get { return GetProperty<decimal>(SocreProperty); }
            set { SetProperty<decimal>(SocreProperty, value); }
        }
        /// <summary>
        /// Examinationor is an unchecked Guid, while ExaminationorName is required and capped at 20
        /// characters.
        /// </summary>
        [lite.Column]
        public Guid Examinationor {
            get { return GetProperty<Guid>(ExaminationorProperty); }
            set { SetProperty<Guid>(ExaminationorProperty, value); }
        }
        [lite.Column]
        public String ExaminationorName {
            get { return GetProperty<String>(ExaminationorNameProperty); }
            set { SetProperty<String>(ExaminationorNameProperty, value); }
        }
        [lite.Column]
        public Guid RoleID {
            get { return GetProperty<Guid>(RoleIDProperty); }
            set { SetProperty<Guid>(RoleIDProperty, value); }
        }
        [lite.Column]
        public decimal Weight {
            get { return GetProperty<decimal>(WeightProperty); }
            set { SetProperty<decimal>(WeightProperty, value); }
        }
        [lite.Column]
        public decimal ConvertSorce {
            get { return GetProperty<decimal>(ConvertSorceProperty); }
            set { SetProperty<decimal>(ConvertSorceProperty, value); }
        }
        /// <summary>
        /// EffectDate and AddTime carry no rules and are set only by callers or by the fetch.
        /// </summary>
        [lite.Column]
        public DateTime EffectDate {
            get { return GetProperty<DateTime>(EffectDateProperty); }
            set { SetProperty<DateTime>(EffectDateProperty, value); }
        }
        [lite.Column]
        public DateTime AddTime {
            get { return GetProperty<DateTime>(AddTimeProperty); }
            set { SetProperty<DateTime>(AddTimeProperty, value); }
        }
        /// <summary>
        /// Registers rules by property name, two per string: StringRequired breaks when the value
        /// is empty, and StringMaxLength breaks once the length passes its cap, so an EmpName of 20
        /// characters passes while 21 leaves the object invalid. CSLA runs these on each
        /// SetProperty of that name and on every CheckRules call.
        /// </summary>
        protected override void AddBusinessRules() {
            base.ValidationRules.AddRule(Csla.Validation.CommonRules.StringRequired, "EmpName");
            base.ValidationRules.AddRule(Csla.Validation.CommonRules.StringMaxLength, new Csla.Validation.CommonRules.MaxLengthRuleArgs("EmpName", 20));

            base.ValidationRules.AddRule(Csla.Validation.CommonRules.StringRequired, "EmployeeCode");
            base.ValidationRules.AddRule(Csla.Validation.CommonRules.StringMaxLength, new Csla.Validation.CommonRules.MaxLengthRuleArgs("EmployeeCode", 20));

            // DeptPath and DeptName share the 50-character cap, so a longer department path must
            // be cut before assignment or the object stays invalid.
            base.ValidationRules.AddRule(Csla.Validation.CommonRules.StringRequired, "DeptPath");
            base.ValidationRules.AddRule(Csla.Validation.CommonRules.StringMaxLength, new Csla.Validation.CommonRules.MaxLengthRuleArgs("DeptPath", 50));

            base.ValidationRules.AddRule(Csla.Validation.CommonRules.StringRequired, "DeptName");
            base.ValidationRules.AddRule(Csla.Validation.CommonRules.StringMaxLength, new Csla.Validation.CommonRules.MaxLengthRuleArgs("DeptName", 50));

            base.ValidationRules.AddRule(Csla.Validation.CommonRules.StringRequired, "PostName");
            base.ValidationRules.AddRule(Csla.Validation.CommonRules.StringMaxLength, new Csla.Validation.CommonRules.MaxLengthRuleArgs("PostName", 50));

            // PlanName and ItemCateoryName below allow 100 characters, the widest caps apart from
            // ItemRemark.
            base.ValidationRules.AddRule(Csla.Validation.CommonRules.StringRequired, "PlanName");
            base.ValidationRules.AddRule(Csla.Validation.CommonRules.StringMaxLength, new Csla.Validation.CommonRules.MaxLengthRuleArgs("PlanName", 100));

            base.ValidationRules.AddRule(Csla.Validation.CommonRules.StringRequired, "ItemCateoryName");
            base.ValidationRules.AddRule(Csla.Validation.CommonRules.StringMaxLength, new Csla.Validation.CommonRules.MaxLengthRuleArgs("ItemCateoryName", 100));

            base.ValidationRules.AddRule(Csla.Validation.CommonRules.StringRequired, "SolutionName");
            base.ValidationRules.AddRule(Csla.Validation.CommonRules.StringMaxLength, new Csla.Validation.CommonRules.MaxLengthRuleArgs("SolutionName", 50));

            base.ValidationRules.AddRule(Csla.Validation.CommonRules.StringRequired, "Itemname");
            base.ValidationRules.AddRule(Csla.Validation.CommonRules.StringMaxLength, new Csla.Validation.CommonRules.MaxLengthRuleArgs("Itemname", 50));

            // ItemRemark has the largest cap at 500 characters, yet it is still required, so an
            // empty remark counts as broken.
            base.ValidationRules.AddRule(Csla.Validation.CommonRules.StringRequired, "ItemRemark");
            base.ValidationRules.AddRule(Csla.Validation.CommonRules.StringMaxLength, new Csla.Validation.CommonRules.MaxLengthRuleArgs("ItemRemark", 500));

            // ExaminationorName ends the list; the 20-character cap matches the one on EmpName and
            // EmployeeCode.
            base.ValidationRules.AddRule(Csla.Validation.CommonRules.StringRequired, "ExaminationorName");
            base.ValidationRules.AddRule(Csla.Validation.CommonRules.StringMaxLength, new Csla.Validation.CommonRules.MaxLengthRuleArgs("ExaminationorName", 20));

        }

        /// <summary>
        /// Goes through the data portal, which ends in DataPortal_Create and returns an object with
        /// default values whose rules have already been checked.
        /// </summary>
        public static V_ExaminationResult New() {
            return Csla.DataPortal.Create<V_ExaminationResult>();
        }

        /// <summary>
        /// Wraps the ID in a criteria object and asks the data portal for a fetch; the row lookup
        /// itself happens in DataPortal_Fetch.
        /// </summary>
        public static V_ExaminationResult Get( Guid ID) {
            return Csla.DataPortal.Fetch<V_ExaminationResult>( new Csla.SingleLazyCriteria<V_ExaminationResult, Guid>(ID, false) );
        }
        /// <summary>
        /// Hands the bare Guid to the data portal as the delete criteria, without loading the
        /// object first.
        /// </summary>
        public static void Delete(Guid ID) {
            Csla.DataPortal.Delete<V_ExaminationResult>(ID);
        }


        /// <summary>
        /// RunLocal keeps creation on the calling side with no database round trip, and CheckRules
        /// then marks every required string as broken until a value is set, so a new object starts
        /// invalid.
        /// </summary>
        [Csla.RunLocal]
        protected override void DataPortal_Create() {
            base.ValidationRules.CheckRules();
        }
        /// <summary>
        /// Opens the connection named by "ConnString", constrains the ID column to the given Guid
        /// and takes the first row; with no match, the [0] index has no element, so the fetch fails
        /// instead of returning an empty object.
        /// </summary>
        private void DataPortal_Fetch( Guid ID) {
            using (var ctx = Csla.Data.ConnectionManager<SqlConnection>.GetManager("ConnString")) {
                IDb db = DbFactory.Instance.GetDb(ctx.Connection);
                IQuery qo = db.Query();
                qo.Constrain("ID").Equal(ID);
                V_ExaminationResult item = db.Select<V_ExaminationResult>(qo)[0];

                // LoadProperty fills each slot without running the string rules or change
                // tracking, so values longer than the caps load unchecked and the object starts
                // unchanged.
                LoadProperty<Guid>(IDProperty, item.ID);
                LoadProperty<Guid>(EmployeeIDProperty, item.EmployeeID);
                LoadProperty<String>(EmpNameProperty, item.EmpName);
                LoadProperty<String>(EmployeeCodeProperty, item.EmployeeCode);
                LoadProperty<Guid>(DeptIDProperty, item.DeptID);
                LoadProperty<String>(DeptPathProperty, item.DeptPath);
                LoadProperty<String>(DeptNameProperty, item.DeptName);
                LoadProperty<Guid>(PostIDProperty, item.PostID);
                LoadProperty<String>(PostNameProperty, item.PostName);
                LoadProperty<Guid>(PlanIDProperty, item.PlanID);
                LoadProperty<String>(PlanNameProperty, item.PlanName);
                LoadProperty<DateTime>(BeginDateProperty, item.BeginDate);
                LoadProperty<DateTime>(EndDateProperty, item.EndDate);
                LoadProperty<Guid>(SolutionIDProperty, item.SolutionID);
                LoadProperty<Guid>(ItemIDProperty, item.ItemID);
                LoadProperty<Guid>(ItemCateoryIDProperty, item.ItemCateoryID);
                LoadProperty<String>(ItemCateoryNameProperty, item.ItemCateoryName);
                LoadProperty<String>(SolutionNameProperty, item.SolutionName);
                LoadProperty<int>(ItemSeqProperty, item.ItemSeq);
                LoadProperty<String>(ItemnameProperty, item.Itemname);
                LoadProperty<String>(ItemRemarkProperty, item.ItemRemark);
                // The three decimals are copied as stored, with no rounding or conversion.
                LoadProperty<decimal>(SocreProperty, item.Socre);
                LoadProperty<Guid>(ExaminationorProperty, item.Examinationor);
                LoadProperty<String>(ExaminationorNameProperty, item.ExaminationorName);
                LoadProperty<Guid>(RoleIDProperty, item.RoleID);
                LoadProperty<decimal>(WeightProperty, item.Weight);
                LoadProperty<decimal>(ConvertSorceProperty, item.ConvertSorce);
                LoadProperty<DateTime>(EffectDateProperty, item.EffectDate);
                LoadProperty<DateTime>(AddTimeProperty, item.AddTime);
            }
        }

        /// <summary>
        /// The TransactionScope attribute runs the delete inside a System.Transactions scope, so
        /// its work commits or rolls back as one unit.
        /// </summary>
        [Csla.Transactional(Csla.TransactionalTypes.TransactionScope)]
        protected override void DataPortal_DeleteSelf() {
            DataPortal_Delete(IDProperty);
        }
        /// <summary>
        /// The parameterless constructor does nothing, so all state comes from the property
        /// defaults or from a fetch.
        /// </summary>
        public V_ExaminationResult() { 
            
        }

        #region 属性
        
        /// <summary>
        /// Each name string must equal its public property and the name used in AddBusinessRules,
        /// since CSLA matches rules and change notifications by that string.
        /// </summary>
        private static PropertyInfo<Guid> IDProperty = RegisterProperty<Guid>(typeof(V_ExaminationResult), new PropertyInfo<Guid>("ID"));
        private static PropertyInfo<Guid> EmployeeIDProperty = RegisterProperty<Guid>(typeof(V_ExaminationResult), new PropertyInfo<Guid>("EmployeeID"));
        private static PropertyInfo<String> EmpNameProperty = RegisterProperty<String>(typeof(V_ExaminationResult), new PropertyInfo<String>("EmpName"));
        private static PropertyInfo<String> EmployeeCodeProperty = RegisterProperty<String>(typeof(V_ExaminationResult), new PropertyInfo<String>("EmployeeCode"));
        private static PropertyInfo<Guid> DeptIDProperty = RegisterProperty<Guid>(typeof(V_ExaminationResult), new PropertyInfo<Guid>("DeptID"));
        private static PropertyInfo<String> DeptPathProperty = RegisterProperty<String>(typeof(V_ExaminationResult), new PropertyInfo<String>("DeptPath"));
        private static PropertyInfo<String> DeptNameProperty = RegisterProperty<String>(typeof(V_ExaminationResult), new PropertyInfo<String>("DeptName"));
        private static PropertyInfo<Guid> PostIDProperty = RegisterProperty<Guid>(typeof(V_ExaminationResult), new PropertyInfo<Guid>("PostID"));
        private static PropertyInfo<String> PostNameProperty = RegisterProperty<String>(typeof(V_ExaminationResult), new PropertyInfo<String>("PostName"));
        private static PropertyInfo<Guid> PlanIDProperty = RegisterProperty<Guid>(typeof(V_ExaminationResult), new PropertyInfo<Guid>("PlanID"));
        private static PropertyInfo<String> PlanNameProperty = RegisterProperty<String>(typeof(V_ExaminationResult), new PropertyInfo<String>("PlanName"));
        private static PropertyInfo<DateTime> BeginDateProperty = RegisterProperty<DateTime>(typeof(V_ExaminationResult), new PropertyInfo<DateTime>("BeginDate"));
        private static PropertyInfo<DateTime> EndDateProperty = RegisterProperty<DateTime>(typeof(V_ExaminationResult), new PropertyInfo<DateTime>("EndDate"));
        private static PropertyInfo<Guid> SolutionIDProperty = RegisterProperty<Guid>(typeof(V_ExaminationResult), new PropertyInfo<Guid>("SolutionID"));
        private static PropertyInfo<Guid> ItemIDProperty = RegisterProperty<Guid>(typeof(V_ExaminationResult), new PropertyInfo<Guid>("ItemID"));
        private static PropertyInfo<Guid> ItemCateoryIDProperty = RegisterProperty<Guid>(typeof(V_ExaminationResult), new PropertyInfo<Guid>("ItemCateoryID"));
        private static PropertyInfo<String> ItemCateoryNameProperty = RegisterProperty<String>(typeof(V_ExaminationResult), new PropertyInfo<String>("ItemCateoryName"));
        private static PropertyInfo<String> SolutionNameProperty = RegisterProperty<String>(typeof(V_ExaminationResult), new PropertyInfo<String>("SolutionName"));
        private static PropertyInfo<int> ItemSeqProperty = RegisterProperty<int>(typeof(V_ExaminationResult), new PropertyInfo<int>("ItemSeq"));
        /// <summary>
        /// Itemname keeps its lower-case n here, in the property and in both rule registrations,
        /// and all three must stay the same spelling.
        /// </summary>
        private static PropertyInfo<String> ItemnameProperty = RegisterProperty<String>(typeof(V_ExaminationResult), new PropertyInfo<String>("Itemname"));
        private static PropertyInfo<String> ItemRemarkProperty = RegisterProperty<String>(typeof(V_ExaminationResult), new PropertyInfo<String>("ItemRemark"));
        private static PropertyInfo<decimal> SocreProperty = RegisterProperty<decimal>(typeof(V_ExaminationResult), new PropertyInfo<decimal>("Socre"));
        private static PropertyInfo<Guid> ExaminationorProperty = RegisterProperty<Guid>(typeof(V_ExaminationResult), new PropertyInfo<Guid>("Examinationor"));
        private static PropertyInfo<String> ExaminationorNameProperty = RegisterProperty<String>(typeof(V_ExaminationResult), new PropertyInfo<String>("ExaminationorName"));
        private static PropertyInfo<Guid> RoleIDProperty = RegisterProperty<Guid>(typeof(V_ExaminationResult), new PropertyInfo<Guid>("RoleID"));
        private static PropertyInfo<decimal> WeightProperty = RegisterProperty<decimal>(typeof(V_ExaminationResult), new PropertyInfo<decimal>("Weight"));
        /// <summary>
        /// ConvertSorce and Socre are registered under those exact spellings, which the fetch and
        /// the properties rely on.
        /// </summary>
        private static PropertyInfo<decimal> ConvertSorceProperty = RegisterProperty<decimal>(typeof(V_ExaminationResult), new PropertyInfo<decimal>("ConvertSorce"));
        private static PropertyInfo<DateTime> EffectDateProperty = RegisterProperty<DateTime>(typeof(V_ExaminationResult), new PropertyInfo<DateTime>("EffectDate"));
        private static PropertyInfo<DateTime> AddTimeProperty = RegisterProperty<DateTime>(typeof(V_ExaminationResult), new PropertyInfo<DateTime>("AddTime"));

        #endregion
    }
}
