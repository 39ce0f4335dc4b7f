/*
 * Maps one row of the DatDepartment table, keyed by DeptID, onto a CSLA business object whose
 * columns are exposed as properties. Each property stores its value against a static PropertyInfo
 * registered in the Accessors region, so the getters and setters, the validation rules and the
 * fetch code all reach the same field through that key. AddBusinessRules makes every registered
 * string property required and caps its length, and DataPortal_Create runs those rules at once, so
 * a new object reports each empty required string as broken. Static factory methods hand work to
 * the CSLA data portal, and DataPortal_Fetch loads a row through the lite ORM and copies each
 * column into this instance with LoadProperty.
 */
using System;
using System.Linq;
using System.Data;
using System.Data.Sql;
using System.Data.SqlClient;
using System.ComponentModel;
using System.Runtime;
using Csla;
using Csla.Data;
using Csla.Validation;

using BRARORIA.DBModule;
using lite;
using OpenExpressApp.ORM;

namespace BRARORIA.EHR.Library
{
    /// <summary>
    /// 部门表
    /// </summary>
    [Serializable]
    [lite.TableAttribute(Name = "DatDepartment")]
    [BRARORIA.DBModule.TableAttribute("DatDepartment", "DeptID")]
    public class DatDepartment : BaseEntity
    {
        #region Business Methods

        /// <summary>
        /// 部门ID
        /// </summary>
        [PKAttribute()]
        [System.ComponentModel.DataObjectField(true, true)]
        [ColumnAttribute()]
        public Guid DeptID
        {
            // GetProperty and SetProperty read and write the value held for DeptIDProperty in
            // CSLA's field manager. SetProperty also checks write authorization, marks the object
            // dirty when the value changes, runs any rules attached to the property name and
            // raises PropertyChanged. DataObjectField(true, true) flags this column as key and
            // identity for data-binding tools. The getters and setters below follow the same
            // pattern, each bound to its own registered PropertyInfo.
            get { return GetProperty(DeptIDProperty); }
            set { SetProperty(DeptIDProperty, value); }
        }


        /// <summary>
        /// 上级部门
        /// </summary>
        [ColumnAttribute()]
        public Guid ParentID
        {
            // Holds the DeptID of another row as its parent. Nothing in this class checks that
            // such a row exists or that following parents never loops back.
            get { return GetProperty(ParentIDProperty); }
            set { SetProperty(ParentIDProperty, value); }
        }


        /// <summary>
        /// 部门名称
        /// </summary>
        [ColumnAttribute()]
        public string DeptName
        {
            // Required and capped at 50 characters, so an empty name or a 51-character name leaves
            // the object invalid until corrected.
            get { return GetProperty(DeptNameProperty); }
            set { SetProperty(DeptNameProperty, value); }
        }


        /// <summary>
        /// 部门名称
        /// </summary>
        [ColumnAttribute()]
        public string LDeptName
        {
            // Shares its summary with DeptName, but its rule allows up to 150 characters, three
            // times the DeptName limit. Both are required.
            get { return GetProperty(LDeptNameProperty); }
            set { SetProperty(LDeptNameProperty, value); }
        }


        /// <summary>
        /// 树节点
        /// </summary>
        [ColumnAttribute()]
        public string TreeDeptName
        {
            get { return GetProperty(TreeDeptNameProperty); }
            set { SetProperty(TreeDeptNameProperty, value); }
        }


        /// <summary>
        /// 部门助记码
        /// </summary>
        [ColumnAttribute()]
        public string HelpCode
        {
            get { return GetProperty(HelpCodeProperty); }
            set { SetProperty(HelpCodeProperty, value); }
        }


        /// <summary>
        /// 部门领导
        /// </summary>
        [ColumnAttribute()]
        public Guid Manager
        {
            get { return GetProperty(ManagerProperty); }
            set { SetProperty(ManagerProperty, value); }
        }


        /// <summary>
        /// 是否产生费用
        /// </summary>
        [ColumnAttribute()]
        public string Fees
        {
            // A required string capped at one character, so it holds a single-character flag
            // rather than a bool; "YN" breaks the length rule and "" breaks the required rule.
            get { return GetProperty(FeesProperty); }
            set { SetProperty(FeesProperty, value); }
        }


        /// <summary>
        /// 有无机构
        /// </summary>
        [ColumnAttribute()]
        public int Organize
        {
            get { return GetProperty(OrganizeProperty); }
            set { SetProperty(OrganizeProperty, value); }
        }


        /// <summary>
        /// 状态
        /// </summary>
        [ColumnAttribute()]
        public string Status
        {
            // Required, with at most two characters.
            get { return GetProperty(StatusProperty); }
            set { SetProperty(StatusProperty, value); }
        }


        /// <summary>
        /// 末一级标志，[0]末一级,[1]非末一级
        /// </summary>
        [ColumnAttribute()]
        public string MYN
        {
            // One required character. Per its summary, '0' marks a last-level row and '1' a row
            // with children, but no rule here limits the value to those two characters, and
            // nothing in this class derives it from the tree.
            get { return GetProperty(MYNProperty); }
            set { SetProperty(MYNProperty, value); }
        }


        /// <summary>
        /// 级别
        /// </summary>
        [ColumnAttribute()]
        public int Levelno
        {
            // Integer columns like this one get no rules, so any int, zero and negatives included,
            // passes validation.
            get { return GetProperty(LevelnoProperty); }
            set { SetProperty(LevelnoProperty, value); }
        }


        /// <summary>
        /// 发票标志
        /// </summary>
        [ColumnAttribute()]
        public string InvFlag
        {
            get { return GetProperty(InvFlagProperty); }
            set { SetProperty(InvFlagProperty, value); }
        }


        /// <summary>
        /// 核算编码和核算要素一一对应时候的编码
        /// </summary>
        [ColumnAttribute()]
        public string JFCode
        {
            get { return GetProperty(JFCodeProperty); }
            set { SetProperty(JFCodeProperty, value); }
        }


        /// <summary>
        /// 退费跟踪路径（多级部门中间用"-"隔开）
        /// </summary>
        [ColumnAttribute()]
        public string DeptPath
        {
            // Required and at most 50 characters. _PathInt parses the last '-'-separated segment,
            // so that segment must stay numeric, optionally marked with '@', or reading _PathInt
            // throws.
            get { return GetProperty(DeptPathProperty); }
            set { SetProperty(DeptPathProperty, value); }
        }


        /// <summary>
        /// 调整列表显示顺序，递增排序
        /// </summary>
        [ColumnAttribute()]
        public int Sort
        {
            get { return GetProperty(SortProperty); }
            set { SetProperty(SortProperty, value); }
        }


        /// <summary>
        /// 生效日期
        /// </summary>
        [ColumnAttribute()]
        public DateTime EffectDate
        {
            // Non-nullable DateTime. No rule requires EffectDate to come before ExpireDate.
            get { return GetProperty(EffectDateProperty); }
            set { SetProperty(EffectDateProperty, value); }
        }


        /// <summary>
        /// 到期日期
        /// </summary>
        [ColumnAttribute()]
        public DateTime ExpireDate
        {
            get { return GetProperty(ExpireDateProperty); }
            set { SetProperty(ExpireDateProperty, value); }
        }


        /// <summary>
        /// 备注
        /// </summary>
        [ColumnAttribute()]
        public string Description
        {
            // Required like the other strings, so an object cannot pass validation with a blank
            // remark.
            get { return GetProperty(DescriptionProperty); }
            set { SetProperty(DescriptionProperty, value); }
        }


        /// <summary>
        /// 更新时间
        /// </summary>
        [ColumnAttribute()]
        public DateTime AddTime
        {
            get { return GetProperty(AddTimeProperty); }
            set { SetProperty(AddTimeProperty, value); }
        }

        /// <summary>
        /// 获取当前部门的PathInt，即DeptPath中最后一个"-"之后的数字
        /// </summary>
        public int _PathInt
        {
            // Has no ColumnAttribute and no registered PropertyInfo, so it is recomputed from
            // DeptPath on every read and never loaded by DataPortal_Fetch.
            get
            {
                // A null or empty path yields 0 instead of an exception from Split or Parse.
                if (string.IsNullOrEmpty(this.DeptPath))
                {
                    return 0;
                }
                else
                {
                    // Splitting "1-12-@105" on '-' gives ["1", "12", "@105"]. A path with no '-'
                    // gives a one-element array, so the whole string is parsed.
                    string[] tmpLevelArray = this.DeptPath.Split('-');
                    // The last segment "@105" becomes " 105" after '@' turns into a space, then
                    // "105" after Trim, and parses to 105. A trailing '-' leaves an empty segment
                    // and an '@' between digits leaves an inner space; int.Parse throws
                    // FormatException for both.
                    return int.Parse( tmpLevelArray[tmpLevelArray.Length - 1].Replace('@', ' ').Trim());
                }
            }
        }


        /// <summary>
        /// 操作人员
        /// </summary>
        [ColumnAttribute()]
        public Guid AddUser
        {
            get { return GetProperty(AddUserProperty); }
            set { SetProperty(AddUserProperty, value); }
        }


        /// <summary>
        /// 树节点编码
        /// </summary>
        [ColumnAttribute()]
        public string HelpTreeCode
        {
            get { return GetProperty(HelpTreeCodeProperty); }
            set { SetProperty(HelpTreeCodeProperty, value); }
        }


        /// <summary>
        /// 是否外科系统科室
        /// </summary>
        [ColumnAttribute()]
        public int IsOutDepartment
        {
            get { return GetProperty(IsOutDepartmentProperty); }
            set { SetProperty(IsOutDepartmentProperty, value); }
        }


        /// <summary>
        /// 是否虚拟科室
        /// </summary>
        [ColumnAttribute()]
        public int IsVirtualDepartment
        {
            get { return GetProperty(IsVirtualDepartmentProperty); }
            set { SetProperty(IsVirtualDepartmentProperty, value); }
        }


        /// <summary>
        /// 科室类型
        /// </summary>
        [ColumnAttribute()]
        public int deptType
        {
            get { return GetProperty(deptTypeProperty); }
            set { SetProperty(deptTypeProperty, value); }
        }


        /// <summary>
        /// 科室邮箱
        /// </summary>
        [ColumnAttribute()]
        public string Email
        {
            get { return GetProperty(EmailProperty); }
            set { SetProperty(EmailProperty, value); }
        }


        /// <summary>
        /// 科室网址
        /// </summary>
        [ColumnAttribute()]
        public string URL
        {
            get { return GetProperty(URLProperty); }
            set { SetProperty(URLProperty, value); }
        }


        /// <summary>
        /// 科室地址
        /// </summary>
        [ColumnAttribute()]
        public string Address
        {
            get { return GetProperty(AddressProperty); }
            set { SetProperty(AddressProperty, value); }
        }


        /// <summary>
        /// 科室负责人
        /// </summary>
        [ColumnAttribute()]
        public string ArtificialPerson
        {
            get { return GetProperty(ArtificialPersonProperty); }
            set { SetProperty(ArtificialPersonProperty, value); }
        }


        /// <summary>
        /// 公司ID
        /// </summary>
        [ColumnAttribute()]
        public Guid CompanyID
        {
            get { return GetProperty(CompanyIDProperty); }
            set { SetProperty(CompanyIDProperty, value); }
        }


        /// <summary>
        /// 科室治疗（主要功能）
        /// </summary>
        [ColumnAttribute()]
        public string DeptFunction
        {
            get { return GetProperty(DeptFunctionProperty); }
            set { SetProperty(DeptFunctionProperty, value); }
        }


        /// <summary>
        /// 电话
        /// </summary>
        [ColumnAttribute()]
        public string Phone
        {
            get { return GetProperty(PhoneProperty); }
            set { SetProperty(PhoneProperty, value); }
        }


        /// <summary>
        /// 邮政编码
        /// </summary>
        [ColumnAttribute()]
        public string PostCode
        {
            get { return GetProperty(PostCodeProperty); }
            set { SetProperty(PostCodeProperty, value); }
        }


        /// <summary>
        /// 传真
        /// </summary>
        [ColumnAttribute()]
        public string Fax
        {
            get { return GetProperty(FaxProperty); }
            set { SetProperty(FaxProperty, value); }
        }
        /// <summary>
        /// An ordinary field outside CSLA's field manager. Assigning it does not mark the object
        /// dirty or run rules, it has no ColumnAttribute, and DataPortal_Fetch does not fill it, so
        /// whoever loads the object must set it separately.
        /// </summary>
        string managerName;
        public string iSun_ManagerName {
            get { return managerName; }
            set { managerName = value; }
        }

        #endregion

        #region Accessors

        /// <summary>
        /// Each registration ties a name to this type's field manager. The name string must match
        /// the property name exactly, because AddBusinessRules attaches rules by these strings and
        /// SetProperty raises PropertyChanged under them. A new column needs a registration here, a
        /// wrapper property and a LoadProperty line in DataPortal_Fetch.
        /// </summary>
        private static PropertyInfo<Guid> DeptIDProperty
            = RegisterProperty<Guid>(typeof(DatDepartment), new PropertyInfo<Guid>("DeptID"));

        private static PropertyInfo<Guid> ParentIDProperty
            = RegisterProperty<Guid>(typeof(DatDepartment), new PropertyInfo<Guid>("ParentID"));

        private static PropertyInfo<string> DeptNameProperty
            = RegisterProperty<string>(typeof(DatDepartment), new PropertyInfo<string>("DeptName"));

        private static PropertyInfo<string> LDeptNameProperty
            = RegisterProperty<string>(typeof(DatDepartment), new PropertyInfo<string>("LDeptName"));

        private static PropertyInfo<string> TreeDeptNameProperty
            = RegisterProperty<string>(typeof(DatDepartment), new PropertyInfo<string>("TreeDeptName"));

        private static PropertyInfo<string> HelpCodeProperty
            = RegisterProperty<string>(typeof(DatDepartment), new PropertyInfo<string>("HelpCode"));

        private static PropertyInfo<Guid> ManagerProperty
            = RegisterProperty<Guid>(typeof(DatDepartment), new PropertyInfo<Guid>("Manager"));

        private static PropertyInfo<string> FeesProperty
            = RegisterProperty<string>(typeof(DatDepartment), new PropertyInfo<string>("Fees"));

        private static PropertyInfo<int> OrganizeProperty
            = RegisterProperty<int>(typeof(DatDepartment), new PropertyInfo<int>("Organize"));

        private static PropertyInfo<string> StatusProperty
            = RegisterProperty<string>(typeof(DatDepartment), new PropertyInfo<string>("Status"));

        private static PropertyInfo<string> MYNProperty
            = RegisterProperty<string>(typeof(DatDepartment), new PropertyInfo<string>("MYN"));

        private static PropertyInfo<int> LevelnoProperty
            = RegisterProperty<int>(typeof(DatDepartment), new PropertyInfo<int>("Levelno"));

        private static PropertyInfo<string> InvFlagProperty
            = RegisterProperty<string>(typeof(DatDepartment), new PropertyInfo<string>("InvFlag"));

        private static PropertyInfo<string> JFCodeProperty
            = RegisterProperty<string>(typeof(DatDepartment), new PropertyInfo<string>("JFCode"));

        private static PropertyInfo<string> DeptPathProperty
            = RegisterProperty<string>(typeof(DatDepartment), new PropertyInfo<string>("DeptPath"));

        private static PropertyInfo<int> SortProperty
            = RegisterProperty<int>(typeof(DatDepartment), new PropertyInfo<int>("Sort"));

        private static PropertyInfo<DateTime> EffectDateProperty
            = RegisterProperty<DateTime>(typeof(DatDepartment), new PropertyInfo<DateTime>("EffectDate"));

        private static PropertyInfo<DateTime> ExpireDateProperty
            = RegisterProperty<DateTime>(typeof(DatDepartment), new PropertyInfo<DateTime>("ExpireDate"));

        private static PropertyInfo<string> DescriptionProperty
            = RegisterProperty<string>(typeof(DatDepartment), new PropertyInfo<string>("Description"));

        private static PropertyInfo<DateTime> AddTimeProperty
            = RegisterProperty<DateTime>(typeof(DatDepartment), new PropertyInfo<DateTime>("AddTime"));

        private static PropertyInfo<Guid> AddUserProperty
            = RegisterProperty<Guid>(typeof(DatDepartment), new PropertyInfo<Guid>("AddUser"));

        private static PropertyInfo<string> HelpTreeCodeProperty
            = RegisterProperty<string>(typeof(DatDepartment), new PropertyInfo<string>("HelpTreeCode"));

        private static PropertyInfo<int> IsOutDepartmentProperty
            = RegisterProperty<int>(typeof(DatDepartment), new PropertyInfo<int>("IsOutDepartment"));

        private static PropertyInfo<int> IsVirtualDepartmentProperty
            = RegisterProperty<int>(typeof(DatDepartment), new PropertyInfo<int>("IsVirtualDepartment"));

        /// <summary>
        /// Registered as "deptType" with a lowercase d to match the property. Renaming only one
        /// side would leave change notifications under the old name.
        /// </summary>
        private static PropertyInfo<int> deptTypeProperty
            = RegisterProperty<int>(typeof(DatDepartment), new PropertyInfo<int>("deptType"));

        private static PropertyInfo<string> EmailProperty
            = RegisterProperty<string>(typeof(DatDepartment), new PropertyInfo<string>("Email"));

        private static PropertyInfo<string> URLProperty
            = RegisterProperty<string>(typeof(DatDepartment), new PropertyInfo<string>("URL"));

        private static PropertyInfo<string> AddressProperty
            = RegisterProperty<string>(typeof(DatDepartment), new PropertyInfo<string>("Address"));

        private static PropertyInfo<string> ArtificialPersonProperty
            = RegisterProperty<string>(typeof(DatDepartment), new PropertyInfo<string>("ArtificialPerson"));

        private static PropertyInfo<Guid> CompanyIDProperty
            = RegisterProperty<Guid>(typeof(DatDepartment), new PropertyInfo<Guid>("CompanyID"));

        private static PropertyInfo<string> DeptFunctionProperty
            = RegisterProperty<string>(typeof(DatDepartment), new PropertyInfo<string>("DeptFunction"));

        private static PropertyInfo<string> PhoneProperty
            = RegisterProperty<string>(typeof(DatDepartment), new PropertyInfo<string>("Phone"));

        private static PropertyInfo<string> PostCodeProperty
            = RegisterProperty<string>(typeof(DatDepartment), new PropertyInfo<string>("PostCode"));

        private static PropertyInfo<string> FaxProperty
            = RegisterProperty<string>(typeof(DatDepartment), new PropertyInfo<string>("Fax"));

        #endregion

        #region Business Rules

        /// <summary>
        /// Each string column gets a pair of rules: StringRequired, which breaks on a null or empty
        /// value, and StringMaxLength with that column's cap. Guid, int and DateTime properties get
        /// none. Rules are keyed by property name, so a property rename must be repeated in these
        /// strings or its rules stop firing.
        /// </summary>
        protected override void AddBusinessRules()
        {
            ValidationRules.AddRule(CommonRules.StringRequired, "DeptName");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("DeptName", 50));

            ValidationRules.AddRule(CommonRules.StringRequired, "LDeptName");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("LDeptName", 150));

            ValidationRules.AddRule(CommonRules.StringRequired, "TreeDeptName");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("TreeDeptName", 150));

            ValidationRules.AddRule(CommonRules.StringRequired, "HelpCode");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("HelpCode", 40));

            ValidationRules.AddRule(CommonRules.StringRequired, "Fees");
            // Fees, MYN and InvFlag are capped at one character and Status at two, so these
            // columns hold short codes rather than text.
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("Fees", 1));

            ValidationRules.AddRule(CommonRules.StringRequired, "Status");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("Status", 2));

            ValidationRules.AddRule(CommonRules.StringRequired, "MYN");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("MYN", 1));

            ValidationRules.AddRule(CommonRules.StringRequired, "InvFlag");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("InvFlag", 1));

            ValidationRules.AddRule(CommonRules.StringRequired, "JFCode");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("JFCode", 10));

            ValidationRules.AddRule(CommonRules.StringRequired, "DeptPath");
            // The 50-character cap on DeptPath bounds how many '-'-joined levels a path can hold.
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("DeptPath", 50));

            ValidationRules.AddRule(CommonRules.StringRequired, "Description");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("Description", 150));

            ValidationRules.AddRule(CommonRules.StringRequired, "HelpTreeCode");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("HelpTreeCode", 100));

            ValidationRules.AddRule(CommonRules.StringRequired, "Email");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("Email", 100));

            ValidationRules.AddRule(CommonRules.StringRequired, "URL");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("URL", 100));

            ValidationRules.AddRule(CommonRules.StringRequired, "Address");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("Address", 100));

            ValidationRules.AddRule(CommonRules.StringRequired, "ArtificialPerson");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("ArtificialPerson", 100));

            ValidationRules.AddRule(CommonRules.StringRequired, "DeptFunction");
            // DeptFunction allows 500 characters, the largest cap in this class.
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("DeptFunction", 500));

            ValidationRules.AddRule(CommonRules.StringRequired, "Phone");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("Phone", 30));

            ValidationRules.AddRule(CommonRules.StringRequired, "PostCode");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("PostCode", 30));

            ValidationRules.AddRule(CommonRules.StringRequired, "Fax");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("Fax", 30));

        }

        #endregion

        #region Factory Methods

        /// <summary>
        /// The data portal needs a parameterless constructor. Because it is public, callers can
        /// also use new directly, which skips DataPortal_Create and its initial rule check.
        /// </summary>
        public DatDepartment()
        {
        }

        /// <summary>
        /// DataPortal.Create builds the instance and invokes DataPortal_Create. No property is
        /// assigned on that path, so the caller must set DeptID and the required strings before the
        /// object is valid.
        /// </summary>
        public static DatDepartment New()
        {
            return DataPortal.Create<DatDepartment>();
        }

        /// <summary>
        /// Wraps the key in a SingleLazyCriteria, with false as its second argument, and asks the
        /// data portal for a loaded instance.
        /// </summary>
        public static DatDepartment Get(Guid DeptID)
        {
            return DataPortal.Fetch<DatDepartment>(new SingleLazyCriteria<DatDepartment, Guid>(DeptID, false));
        }

        /// <summary>
        /// Passes the raw Guid to the data portal as delete criteria. No instance is loaded or
        /// validated first.
        /// </summary>
        public static void Delete(Guid DeptID)
        {
            DataPortal.Delete<DatDepartment>(DeptID);
        }

        /// <summary>
        /// RunLocal makes the data portal run this create on the calling machine instead of an
        /// application server, since it reads no data.
        /// </summary>
        [RunLocal]
        protected override void DataPortal_Create()
        {
            // Evaluates every rule at once, so IsValid is false for a new object until each
            // required string is filled within its cap.
            ValidationRules.CheckRules();
        }

        private void DataPortal_Fetch(Guid DeptID)
        {
            // ConnectionManager shares one open connection per name within the current data portal
            // call and closes it when the last using block that took it is disposed.
            using (var ctx = ConnectionManager<SqlConnection>.GetManager("ConnString"))
            {
                // Binds a lite database object to that connection. The query then constrains the
                // DeptID column to equal the key passed in.
                lite.IDb _lite = OpenExpressApp.ORM.DbFactory.Instance.GetDb(ctx.Connection);
                lite.IQuery lite_query = _lite.Query();
                lite_query.Constrain("DeptID").Equal(DeptID);

                // Select materializes matching rows as separate DatDepartment objects, and only
                // element 0 is used. An empty result makes the index throw, and any further
                // matches are ignored.
                var Result = _lite.Select<DatDepartment>(lite_query)[0];
                // Values are copied into this instance because the data portal returns the object
                // it called Fetch on, not Result. LoadProperty sets each field without the
                // authorization check and rule run that SetProperty performs, so loading does not
                // trigger validation for each column.
                LoadProperty(DeptIDProperty, Result.DeptID);
                LoadProperty(ParentIDProperty, Result.ParentID);
                LoadProperty(DeptNameProperty, Result.DeptName);
                LoadProperty(LDeptNameProperty, Result.LDeptName);
                LoadProperty(TreeDeptNameProperty, Result.TreeDeptName);
                LoadProperty(HelpCodeProperty, Result.HelpCode);
                LoadProperty(ManagerProperty, Result.Manager);
                LoadProperty(FeesProperty, Result.Fees);
                LoadProperty(OrganizeProperty, Result.Organize);
                LoadProperty(StatusProperty, Result.Status);
                LoadProperty(MYNProperty, Result.MYN);
                LoadProperty(LevelnoProperty, Result.Levelno);
                LoadProperty(InvFlagProperty, Result.InvFlag);
                LoadProperty(JFCodeProperty, Result.JFCode);
                LoadProperty(DeptPathProperty, Result.DeptPath);
                LoadProperty(SortProperty, Result.Sort);
                LoadProperty(EffectDateProperty, Result.EffectDate);
                LoadProperty(ExpireDateProperty, Result.ExpireDate);
                LoadProperty(DescriptionProperty, Result.Description);
                LoadProperty(AddTimeProperty, Result.AddTime);
                LoadProperty(AddUserProperty, Result.AddUser);
                LoadProperty(HelpTreeCodeProperty, Result.HelpTreeCode);
                LoadProperty(IsOutDepartmentProperty, Result.IsOutDepartment);
                LoadProperty(IsVirtualDepartmentProperty, Result.IsVirtualDepartment);
                LoadProperty(deptTypeProperty, Result.deptType);
                LoadProperty(EmailProperty, Result.Email);
                LoadProperty(URLProperty, Result.URL);
                LoadProperty(AddressProperty, Result.Address);
                LoadProperty(ArtificialPersonProperty, Result.ArtificialPerson);
                LoadProperty(CompanyIDProperty, Result.CompanyID);
                LoadProperty(DeptFunctionProperty, Result.DeptFunction);
                LoadProperty(PhoneProperty, Result.Phone);
                LoadProperty(PostCodeProperty, Result.PostCode);
                // Fax is the last copied column. managerName stays unset and _PathInt is derived,
                // so neither appears in this list.
                LoadProperty(FaxProperty, Result.Fax);

            }
        }

        /// <summary>
        /// TransactionScope makes the data portal wrap this delete in a System.Transactions scope,
        /// which commits only if the method returns without throwing.
        /// </summary>
        [Transactional(TransactionalTypes.TransactionScope)]
        protected override void DataPortal_DeleteSelf()
        {
            DataPortal_Delete(DeptIDProperty);
        }
        #endregion
    }
}
