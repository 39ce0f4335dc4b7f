/*
 * Maps the V_hrEmployeeBuZaiZhi view, keyed by ID, to a CSLA business object whose fifteen
 * properties are held in CSLA field storage through static PropertyInfo descriptors.
 * AddBusinessRules requires nine of the string properties and caps each of them at a maximum
 * length; the Guid, int, byte and DateTime properties have no rules. New creates an instance
 * through the data portal and runs those rules at once. DataPortal_Fetch reads the view row whose
 * ID matches and loads every column into the instance without marking it dirty. Delete and
 * DataPortal_DeleteSelf remove by key through the data portal.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using Csla;
using Csla.Data;
using Csla.Validation;
using lite;
using BRARORIA.Common;
using BRARORIA.DBModule;
using OpenExpressApp.ORM;

namespace BRARORIA.EHR.Library
{
    /// <summary>
    /// 未离职员工 (V_hrEmployeeBuZaiZhi) 
    /// </summary>
    [Serializable]
    [BRARORIA.DBModule.TableAttribute("V_hrEmployeeBuZaiZhi", "ID")]
    [lite.TableAttribute(Name = "V_hrEmployeeBuZaiZhi")]
    public class V_hrEmployeeBuZaiZhi : BaseEntity
    {
        #region 属性名称
        //属性名称
        private static PropertyInfo<Guid> IDProperty = RegisterProperty<Guid>(typeof(V_hrEmployeeBuZaiZhi), new PropertyInfo<Guid>("ID"));
        /// <summary>
        /// The descriptor name must match the CName property, because CSLA reports rule results and
        /// change notifications under that name, and AddBusinessRules refers to this descriptor.
        /// </summary>
        private static PropertyInfo<string> CNameProperty = RegisterProperty<string>(typeof(V_hrEmployeeBuZaiZhi), new PropertyInfo<string>("CName"));
        private static PropertyInfo<string> GenderProperty = RegisterProperty<string>(typeof(V_hrEmployeeBuZaiZhi), new PropertyInfo<string>("Gender"));
        /// <summary>
        /// Age is a plain int with no rule attached, so any value, including zero or a negative
        /// number, passes validation.
        /// </summary>
        private static PropertyInfo<int> AgeProperty = RegisterProperty<int>(typeof(V_hrEmployeeBuZaiZhi), new PropertyInfo<int>("Age"));
        private static PropertyInfo<DateTime> JoinDateProperty = RegisterProperty<DateTime>(typeof(V_hrEmployeeBuZaiZhi), new PropertyInfo<DateTime>("JoinDate"));
        /// <summary>
        /// EmployeeStatus is stored as a byte, so values range from 0 to 255. No rule restricts
        /// them further.
        /// </summary>
        private static PropertyInfo<byte> EmployeeStatusProperty = RegisterProperty<byte>(typeof(V_hrEmployeeBuZaiZhi), new PropertyInfo<byte>("EmployeeStatus"));
        private static PropertyInfo<string> EmployeeTypeProperty = RegisterProperty<string>(typeof(V_hrEmployeeBuZaiZhi), new PropertyInfo<string>("EmployeeType"));
        private static PropertyInfo<string> DeptNameProperty = RegisterProperty<string>(typeof(V_hrEmployeeBuZaiZhi), new PropertyInfo<string>("DeptName"));
        private static PropertyInfo<string> PostNameProperty = RegisterProperty<string>(typeof(V_hrEmployeeBuZaiZhi), new PropertyInfo<string>("PostName"));
        private static PropertyInfo<string> EmployeeCodeProperty = RegisterProperty<string>(typeof(V_hrEmployeeBuZaiZhi), new PropertyInfo<string>("EmployeeCode"));
        /// <summary>
        /// IDCardNO is required and capped at 18 characters in AddBusinessRules.
        /// </summary>
        private static PropertyInfo<string> IDCardNOProperty = RegisterProperty<string>(typeof(V_hrEmployeeBuZaiZhi), new PropertyInfo<string>("IDCardNO"));
        /// <summary>
        /// DeptID and PostID are Guids with no rules, so Guid.Empty is accepted.
        /// </summary>
        private static PropertyInfo<Guid> DeptIDProperty = RegisterProperty<Guid>(typeof(V_hrEmployeeBuZaiZhi), new PropertyInfo<Guid>("DeptID"));
        private static PropertyInfo<Guid> PostIDProperty = RegisterProperty<Guid>(typeof(V_hrEmployeeBuZaiZhi), new PropertyInfo<Guid>("PostID"));
        private static PropertyInfo<string> DeptPathProperty = RegisterProperty<string>(typeof(V_hrEmployeeBuZaiZhi), new PropertyInfo<string>("DeptPath"));
        private static PropertyInfo<string> ENameProperty = RegisterProperty<string>(typeof(V_hrEmployeeBuZaiZhi), new PropertyInfo<string>("EName"));
        #endregion

        #region 属性
                /// <summary>
        /// 员工编号 ID属性
        /// </summary>
        [DataObjectField(true, true)]
        [ColumnAttribute]
        [PK]
        public Guid ID
        {
            // The getter reads from CSLA field storage, so it returns whatever DataPortal_Fetch
            // loaded or the last setter stored.
            get { return GetProperty<Guid>(IDProperty); }
            // SetProperty marks the object dirty and reruns rules for this property. For ID there
            // are none.
            set { SetProperty<Guid>(IDProperty, value); }
        }
        
        /// <summary>
        /// 姓名 CName属性
        /// </summary>
        [ColumnAttribute]
        public string CName
        {
            // The setter reruns both CName rules on every assignment, so an empty or over-long
            // name becomes a broken rule at once.
            get { return GetProperty<string>(CNameProperty); }
            set { SetProperty<string>(CNameProperty, value); }
        }
        
        /// <summary>
        /// 性别 Gender属性
        /// </summary>
        [ColumnAttribute]
        public string Gender
        {
            get { return GetProperty<string>(GenderProperty); }
            // Setting Gender rechecks it: a two-character value passes, and a three-character
            // value breaks the length rule.
            set { SetProperty<string>(GenderProperty, value); }
        }
        
        /// <summary>
        /// 年龄 Age属性
        /// </summary>
        [ColumnAttribute]
        public int Age
        {
            get { return GetProperty<int>(AgeProperty); }
            set { SetProperty<int>(AgeProperty, value); }
        }
        
        /// <summary>
        /// 入职时间 JoinDate属性
        /// </summary>
        [ColumnAttribute]
        public DateTime JoinDate
        {
            get { return GetProperty<DateTime>(JoinDateProperty); }
            set { SetProperty<DateTime>(JoinDateProperty, value); }
        }
        
        /// <summary>
        /// 在职状态 EmployeeStatus属性
        /// </summary>
        [ColumnAttribute]
        public byte EmployeeStatus
        {
            get { return GetProperty<byte>(EmployeeStatusProperty); }
            // Assigning a value through this setter marks the object dirty, even though the value
            // came from the view during fetch.
            set { SetProperty<byte>(EmployeeStatusProperty, value); }
        }
        
        /// <summary>
        /// 员工类别 EmployeeType属性
        /// </summary>
        [ColumnAttribute]
        public string EmployeeType
        {
            get { return GetProperty<string>(EmployeeTypeProperty); }
            set { SetProperty<string>(EmployeeTypeProperty, value); }
        }
        
        /// <summary>
        /// 部门名称 DeptName属性
        /// </summary>
        [ColumnAttribute]
        public string DeptName
        {
            get { return GetProperty<string>(DeptNameProperty); }
            set { SetProperty<string>(DeptNameProperty, value); }
        }
        
        /// <summary>
        /// 岗位名称 PostName属性
        /// </summary>
        [ColumnAttribute]
        public string PostName
        {
            get { return GetProperty<string>(PostNameProperty); }
            set { SetProperty<string>(PostNameProperty, value); }
        }
        
        /// <summary>
        /// EmployeeCode属性
        /// </summary>
        [ColumnAttribute]
        public string EmployeeCode
        {
            get { return GetProperty<string>(EmployeeCodeProperty); }
            set { SetProperty<string>(EmployeeCodeProperty, value); }
        }
        
        /// <summary>
        /// IDCardNO属性
        /// </summary>
        [ColumnAttribute]
        public string IDCardNO
        {
            get { return GetProperty<string>(IDCardNOProperty); }
            // A value of 19 characters assigned here breaks the 18-character limit, and the object
            // stays invalid until it is shortened.
            set { SetProperty<string>(IDCardNOProperty, value); }
        }
        
        /// <summary>
        /// 部门编码 DeptID属性
        /// </summary>
        [ColumnAttribute]
        public Guid DeptID
        {
            get { return GetProperty<Guid>(DeptIDProperty); }
            set { SetProperty<Guid>(DeptIDProperty, value); }
        }
        
        /// <summary>
        /// 岗位 PostID属性
        /// </summary>
        [ColumnAttribute]
        public Guid PostID
        {
            get { return GetProperty<Guid>(PostIDProperty); }
            set { SetProperty<Guid>(PostIDProperty, value); }
        }
        
        /// <summary>
        /// DeptPath属性
        /// </summary>
        [ColumnAttribute]
        public string DeptPath
        {
            get { return GetProperty<string>(DeptPathProperty); }
            set { SetProperty<string>(DeptPathProperty, value); }
        }
        
        /// <summary>
        /// 英文姓名 EName属性
        /// </summary>
        [ColumnAttribute]
        public string EName
        {
            get { return GetProperty<string>(ENameProperty); }
            set { SetProperty<string>(ENameProperty, value); }
        }
        #endregion
        
        /// <summary>
        /// 增加业务规则。
        /// 可以通过重载此方法来增加自定义的业务规则。
        /// </summary>
        protected override void AddBusinessRules()
        {
            
            // Each required string is paired with a length cap. StringRequired fails on an empty
            // string, and StringMaxLength fails when the length is larger than the given limit.
            base.ValidationRules.AddRule(CommonRules.StringRequired, CNameProperty);       
            base.ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs(CNameProperty, 20));
            base.ValidationRules.AddRule(CommonRules.StringRequired, GenderProperty);       
            // Gender allows at most 2 characters: a one- or two-character value passes, and three
            // characters breaks the rule.
            base.ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs(GenderProperty, 2));
            base.ValidationRules.AddRule(CommonRules.StringRequired, EmployeeTypeProperty);       
            // EmployeeType has the widest cap, 100 characters. The other capped names and paths
            // allow 50, and the codes allow 20 or fewer.
            base.ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs(EmployeeTypeProperty, 100));
            base.ValidationRules.AddRule(CommonRules.StringRequired, DeptNameProperty);       
            base.ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs(DeptNameProperty, 50));
            base.ValidationRules.AddRule(CommonRules.StringRequired, PostNameProperty);       
            base.ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs(PostNameProperty, 50));
            base.ValidationRules.AddRule(CommonRules.StringRequired, EmployeeCodeProperty);       
            base.ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs(EmployeeCodeProperty, 20));
            base.ValidationRules.AddRule(CommonRules.StringRequired, IDCardNOProperty);       
            // IDCardNO allows at most 18 characters, so a value 18 characters long passes and one
            // 19 characters long fails.
            base.ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs(IDCardNOProperty, 18));
            base.ValidationRules.AddRule(CommonRules.StringRequired, DeptPathProperty);       
            base.ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs(DeptPathProperty, 50));
            base.ValidationRules.AddRule(CommonRules.StringRequired, ENameProperty);       
            // JoinDate, Age, EmployeeStatus, DeptID, PostID and ID get no rules here, so only the
            // nine strings above affect validity.
            base.ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs(ENameProperty, 50));
        }

        public V_hrEmployeeBuZaiZhi() { }
        /// <summary>
        /// DataPortal_Create runs the rules at once. Since new string properties are still empty,
        /// all nine StringRequired rules break, and the instance reports itself invalid until each
        /// of those strings is set.
        /// </summary>
        public static V_hrEmployeeBuZaiZhi New() { return DataPortal.Create<V_hrEmployeeBuZaiZhi>(); }
        /// <summary>
        /// The key is wrapped in a SingleLazyCriteria and passed to the data portal for fetching.
        /// </summary>
        public static V_hrEmployeeBuZaiZhi Get(Guid ID) { return DataPortal.Fetch<V_hrEmployeeBuZaiZhi>(new SingleLazyCriteria<V_hrEmployeeBuZaiZhi, Guid>(ID)); }
        /// <summary>
        /// Only the key is sent to the data portal; no instance is loaded first.
        /// </summary>
        public static void Delete(Guid ID) { DataPortal.Delete<V_hrEmployeeBuZaiZhi>(ID); }

        #region Data Access Portal
        [RunLocal]
        protected override void DataPortal_Create()
        {
            // CheckRules evaluates every registered rule, so the broken-rule list of a new object
            // is filled here and not on the first property change.
            ValidationRules.CheckRules();
        }

        private void DataPortal_Fetch(Guid ID)
        {
         
            // ConnectionManager reuses an open connection under the same name for nested calls and
            // closes it when the outermost using block ends.
            using (var ctx = ConnectionManager<System.Data.SqlClient.SqlConnection>.GetManager("ConnString"))
            {
                IDb db = OpenExpressApp.ORM.DbFactory.Instance.GetDb(ctx.Connection);

                IQuery query = db.Query();
                // The column is named as text and must match the view's ID column.
                query.Constrain("ID").Equal(ID);
               // Only the first returned row is used, so the key is expected to match exactly one
               // row of the view. The ORM builds a separate object whose values are copied into
               // this one below.
               V_hrEmployeeBuZaiZhi obj = db.Select<V_hrEmployeeBuZaiZhi>(query)[0];

                // LoadProperty bypasses dirty tracking and rule checks, so loaded data that breaks
                // a rule, such as an empty CName, does not trigger the rule until a property is
                // set or CheckRules runs.
                LoadProperty<Guid>(IDProperty, obj.ID);

                LoadProperty<string>(CNameProperty, obj.CName);

                LoadProperty<string>(GenderProperty, obj.Gender);

                LoadProperty<int>(AgeProperty, obj.Age);

                LoadProperty<DateTime>(JoinDateProperty, obj.JoinDate);

                LoadProperty<byte>(EmployeeStatusProperty, obj.EmployeeStatus);

                LoadProperty<string>(EmployeeTypeProperty, obj.EmployeeType);

                LoadProperty<string>(DeptNameProperty, obj.DeptName);

                LoadProperty<string>(PostNameProperty, obj.PostName);

                LoadProperty<string>(EmployeeCodeProperty, obj.EmployeeCode);

                LoadProperty<string>(IDCardNOProperty, obj.IDCardNO);

                LoadProperty<Guid>(DeptIDProperty, obj.DeptID);

                LoadProperty<Guid>(PostIDProperty, obj.PostID);

                LoadProperty<string>(DeptPathProperty, obj.DeptPath);

                LoadProperty<string>(ENameProperty, obj.EName);

            }
        }

        [Transactional(TransactionalTypes.TransactionScope)]
        protected override void DataPortal_DeleteSelf()
        {
            // The TransactionScope attribute above makes the data portal run this delete inside a
            // transaction that commits only if no exception escapes.
            DataPortal_Delete(IDProperty);
        }
        #endregion

    }
}
