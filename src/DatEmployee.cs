/*
 * Represents one employee row of the DatEmployee table as a CSLA business object, marked obsolete
 * in favour of hrEmployee; because the Obsolete flag is false, using the class gives a compiler
 * warning rather than an error. Each public property reads and writes a value held under a static
 * PropertyInfo descriptor registered at the end of the class, and the lite and DBModule table
 * attributes map the class and its EmpID key to the table. New goes through the data portal to
 * DataPortal_Create, which runs the rules set up in AddBusinessRules. The fetch path queries by
 * EmpID and copies the matched row in with LoadProperty, and CheckData adds save-time checks that
 * the declarative rules do not cover.
 */
using System;
using Csla;
using Csla.Data;
using Csla.DataPortalClient;
using BRARORIA.Common;
using BRARORIA.DBModule;
using OpenExpressApp.ORM;
using lite;

namespace BRARORIA.EHR.Library
{
    /// <summary>
    /// 准备实施淘汰。请使用 hrEmployee
    /// </summary>
    [Serializable]
    [lite.Table(Name = "DatEmployee")]
    [System.Obsolete("已过时,建议使用hrEmployee!", false)]
    [BRARORIA.DBModule.Table("DatEmployee", "EmpID")]
    public class DatEmployee : BaseEntity
    {
        #region Business Methods

        /// <summary>
        /// 人员ID 主键
        /// </summary>
        [System.ComponentModel.DataObjectField(true, true)]
        [lite.PK]
        [lite.Column]
        public Guid EmpID
        {
            // Every property here follows this pattern: the getter reads the managed value for its
            // descriptor, and the setter goes through SetProperty, which in CSLA marks the object
            // changed and rechecks that property's rules.
            get { return GetProperty(EmpIDProperty); }
            set { SetProperty(EmpIDProperty, value); }
        }
        /// <summary>
        /// 姓名
        /// </summary>
        [lite.Column]
        public string Name
        {
            get { return GetProperty(NameProperty); }
            set { SetProperty(NameProperty, value); }
        }
        /// <summary>
        /// 职员编号
        /// </summary>
        [lite.Column]
        public string EmpCode
        {
            get { return GetProperty(EmpCodeProperty); }
            set { SetProperty(EmpCodeProperty, value); }
        }
        /// <summary>
        /// 部门ID
        /// </summary>
        [lite.Column]
        public Guid DeptID
        {
            get { return GetProperty(DeptIDProperty); }
            set { SetProperty(DeptIDProperty, value); }
        }
        /// <summary>
        /// 兼职部门IDs
        /// </summary>
        [lite.Column]
        public string DeptIds
        {
            get { return GetProperty(DeptIdsProperty); }
            set { SetProperty(DeptIdsProperty, value); }
        }
        /// <summary>
        /// 员工类型ID
        /// </summary>
        [lite.Column]
        public Guid EmpUserType
        {
            get { return GetProperty(EmpUserTypeProperty); }
            set { SetProperty(EmpUserTypeProperty, value); }
        }
        /// <summary>
        /// 加入日期
        /// </summary>
        [lite.Column]
        public DateTime EntryDate
        {
            get { return GetProperty(EntryDateProperty); }
            set { SetProperty(EntryDateProperty, value); }
        }
        /// <summary>
        /// 照片
        /// </summary>
        [lite.Column]
        public byte[] Photo
        {
            get { return GetProperty(PhotoProperty); }
            set { SetProperty(PhotoProperty, value); }
        }
        /// <summary>
        /// 联系手机
        /// </summary>
        [lite.Column]
        public string Mobile
        {
            get { return GetProperty(MobileProperty); }
            set { SetProperty(MobileProperty, value); }
        }
        /// <summary>
        /// 当前状态
        /// </summary>
        [lite.Column]
        public string Status
        {
            get { return GetProperty(StatusProperty); }
            set { SetProperty(StatusProperty, value); }
        }
        /// <summary>
        /// 性别
        /// </summary>
        [lite.Column]
        public string Sex
        {
            get { return GetProperty(SexProperty); }
            set { SetProperty(SexProperty, value); }
        }
        /// <summary>
        /// 婚否
        /// </summary>
        [lite.Column]
        public string Marriage
        {
            get { return GetProperty(MarriageProperty); }
            set { SetProperty(MarriageProperty, value); }
        }
        /// <summary>
        /// 出生日期
        /// </summary>
        [lite.Column]
        public DateTime BirthDate
        {
            get { return GetProperty(BirthDateProperty); }
            set { SetProperty(BirthDateProperty, value); }
        }
        /// <summary>
        /// 身份 证
        /// </summary>
        [lite.Column]
        public string IDCode
        {
            get { return GetProperty(IDCodeProperty); }
            set { SetProperty(IDCodeProperty, value); }
        }
        /// <summary>
        /// 最高学历
        /// </summary>
        [lite.Column]
        public string EducGRD
        {
            get { return GetProperty(EducGRDProperty); }
            set { SetProperty(EducGRDProperty, value); }
        }
        /// <summary>
        /// 英文名
        /// </summary>
        [lite.Column]
        public string EnName
        {
            get { return GetProperty(EnNameProperty); }
            set { SetProperty(EnNameProperty, value); }
        }

        /// <summary>
        /// 等级ID
        /// </summary>
        [lite.Column]
        public Guid RankID
        {
            get { return GetProperty(RankIDProperty); }
            set { SetProperty(RankIDProperty, value); }
        }

        /// <summary>
        /// 岗位ID
        /// </summary>
        [lite.Column]
        public Guid PostID
        {
            get { return GetProperty(PostIDProperty); }
            set { SetProperty(PostIDProperty, value); }
        }        

        #endregion


        #region Common Methods

        /// <summary>
        /// Registers declarative rules keyed by property-name strings, which must match the
        /// property names exactly, so renaming a property means updating its rules here too. Only
        /// string fields get rules; the Guid, DateTime and Photo fields and DeptIds have none, and
        /// CheckData covers DeptID and DeptIds instead.
        /// </summary>
        protected override void AddBusinessRules()
        {
            //用户名
            ValidationRules.AddRule(
               Csla.Validation.CommonRules.StringRequired,
               "Name");
            // StringRequired fails on a null or empty value, so a new object whose Name was never
            // set starts invalid; this length rule allows up to 50 characters, so a 51-character
            // name breaks it.
            ValidationRules.AddRule(
                Csla.Validation.CommonRules.StringMaxLength,
                new Csla.Validation.CommonRules.MaxLengthRuleArgs("Name", 50));

            //用户编码
            ValidationRules.AddRule(
               Csla.Validation.CommonRules.StringRequired,
               "EmpCode");
            ValidationRules.AddRule(
                Csla.Validation.CommonRules.StringMaxLength,
                new Csla.Validation.CommonRules.MaxLengthRuleArgs("EmpCode", 30));

            //手机
            ValidationRules.AddRule(
               Csla.Validation.CommonRules.StringRequired,
               "Mobile");
            ValidationRules.AddRule(
                Csla.Validation.CommonRules.StringMaxLength,
                new Csla.Validation.CommonRules.MaxLengthRuleArgs("Mobile", 20));

            //状态
            ValidationRules.AddRule(
               Csla.Validation.CommonRules.StringRequired,
               "Status");
            // Status allows a single character only: "1" passes, while a two-character value such
            // as "10" breaks the rule.
            ValidationRules.AddRule(
                Csla.Validation.CommonRules.StringMaxLength,
                new Csla.Validation.CommonRules.MaxLengthRuleArgs("Status", 1));

            //性别
            ValidationRules.AddRule(
               Csla.Validation.CommonRules.StringRequired,
               "Sex");
            ValidationRules.AddRule(
                Csla.Validation.CommonRules.StringMaxLength,
                new Csla.Validation.CommonRules.MaxLengthRuleArgs("Sex", 10));

            //婚否
            ValidationRules.AddRule(
               Csla.Validation.CommonRules.StringRequired,
               "Marriage");
            // Like Status, Marriage is limited to one character, whereas Sex allows up to ten.
            ValidationRules.AddRule(
                Csla.Validation.CommonRules.StringMaxLength,
                new Csla.Validation.CommonRules.MaxLengthRuleArgs("Marriage", 1));

            //身份证
            ValidationRules.AddRule(
               Csla.Validation.CommonRules.StringRequired,
               "IDCode");
            ValidationRules.AddRule(
                Csla.Validation.CommonRules.StringMaxLength,
                new Csla.Validation.CommonRules.MaxLengthRuleArgs("IDCode", 20));

            //学历
            ValidationRules.AddRule(
               Csla.Validation.CommonRules.StringRequired,
               "EducGRD");
            ValidationRules.AddRule(
                Csla.Validation.CommonRules.StringMaxLength,
                new Csla.Validation.CommonRules.MaxLengthRuleArgs("EducGRD", 10));

            //英文名
            ValidationRules.AddRule(
               Csla.Validation.CommonRules.StringRequired,
               "EnName");
            ValidationRules.AddRule(
                Csla.Validation.CommonRules.StringMaxLength,
                new Csla.Validation.CommonRules.MaxLengthRuleArgs("EnName", 50));
        }
        #endregion

        #region Factory Methods

        public DatEmployee()
        {
            // Every new instance starts with a fresh random EmpID; when a row is loaded,
            // DataPortal_Fetch replaces it with the stored key.
            EmpID = Guid.NewGuid();
        }

        /// <summary>
        /// 新建一个实例对象
        /// </summary>
        /// <returns></returns>
        public static DatEmployee New()
        {
            // DataPortal.Create reaches DataPortal_Create below; because that method is RunLocal,
            // it runs in the calling process rather than on an application server.
            return DataPortal.Create<DatEmployee>();
        }

        /// <summary>
        /// 返回实体对象
        /// </summary>
        /// <param name="EmpID">人员ID</param>
        /// <returns>实体对象</returns>
        public static DatEmployee Get(Guid EmpID)
        {
            // Passes the key to the data portal inside a SingleLazyCriteria whose second argument
            // is false; the result is the loaded object.
            return DataPortal.Fetch<DatEmployee>(new SingleLazyCriteria<DatEmployee, Guid>(EmpID, false));
        }

        /// <summary>
        /// 按指定的人员ID删除实体对象
        /// </summary>
        /// <param name="EmpID">人员ID</param>
        public static void Delete(Guid EmpID)
        {
            // Deletes by key without loading the object first; the data portal receives the bare
            // Guid.
            DataPortal.Delete<DatEmployee>(EmpID);
        }

        [RunLocal]
        protected override void DataPortal_Create()
        {
            // Runs every registered rule at once, so a new object reports its required fields as
            // broken straight away rather than only after each is first edited.
            ValidationRules.CheckRules();
        }
        /// <summary>
        /// Loads one employee by primary key: it queries through lite's IDb bound to the managed
        /// connection, takes the first returned row, and copies each column into this object.
        /// </summary>
        private void DataPortal_Fetch(Guid EmpID)
        {
            // ConnectionManager shares one open connection per name ("ConnString") across nested
            // data access, and the using block releases this reference when the fetch ends.
            using (var cn = ConnectionManager<System.Data.SqlClient.SqlConnection>.
                GetManager("ConnString"))
            {
                IDb db = DbFactory.Instance.GetDb(cn.Connection);
                IQuery query = db.Query();
                query.Constrain("EmpID").Equal(EmpID);

                // The query filters on the primary key, so index 0 is the single matching row.
                var r= db.Select<DatEmployee>(query)[0];

                // LoadProperty sets values without marking the object changed or running rules, so
                // a freshly fetched object is clean; using the setters here would flag every field
                // as edited.
                LoadProperty(EmpIDProperty, r.EmpID);
                LoadProperty(NameProperty, r.Name);
                LoadProperty(EmpCodeProperty, r.EmpCode);
                LoadProperty(DeptIDProperty, r.DeptID);
                LoadProperty(DeptIdsProperty, r.DeptIds);
                LoadProperty(EmpUserTypeProperty, r.EmpUserType);
                LoadProperty(EntryDateProperty, r.EntryDate);
                LoadProperty(PhotoProperty, r.Photo);
                LoadProperty(MobileProperty, r.Mobile);
                LoadProperty(StatusProperty, r.Status);
                LoadProperty(SexProperty, r.Sex);
                LoadProperty(MarriageProperty, r.Marriage);
                LoadProperty(BirthDateProperty, r.BirthDate);
                LoadProperty(IDCodeProperty, r.IDCode);
                LoadProperty(EducGRDProperty, r.EducGRD);
                LoadProperty(EnNameProperty, r.EnName);
                LoadProperty(RankIDProperty, r.RankID);
                LoadProperty(PostIDProperty, r.PostID);
            }
        }

        /// <summary>
        /// 删除自身的内部方法
        /// </summary>
        [Transactional(TransactionalTypes.TransactionScope)]
        protected override void DataPortal_DeleteSelf()
        {
            // Runs inside a TransactionScope per the attribute and hands the EmpID descriptor on
            // to DataPortal_Delete.
            DataPortal_Delete(EmpIDProperty);
        }

        /// <summary>
        /// Returns the first failing check as a user-facing message, or defers to the base
        /// CheckData when all pass; the order is Name, main department, then the length of DeptIds.
        /// </summary>
        public override string CheckData()
        {
            // Tests for an exactly empty Name; this check runs apart from the StringRequired rule.
            if (Name=="")
            {
                return "姓名不能为空!";
            }
            // Guid.Empty is the default for an unset DeptID, since the constructor assigns only
            // EmpID, so a new employee fails here until a main department is chosen.
            if(DeptID==Guid.Empty)
            {
                return "主职部门不能为空!";
            }
            //由于兼职部门IDs是字符串组成 。大导入时可能会造成字符太多无法保存。

            if (DeptIds != null && DeptIds.Length > 80000)
            {
                // The bound is on character count: a DeptIds string of 80,001 characters returns
                // this message, while exactly 80,000 passes; a null DeptIds skips the check.
                return "兼职部门太多，字符太长保存失败!";
            }
             
            return base.CheckData();
        }
        #endregion

        #region 属性结构

        /// <summary>
        /// 属性结构
        /// </summary>
        private static PropertyInfo<Guid> EmpIDProperty = RegisterProperty<Guid>(typeof(DatEmployee), new PropertyInfo<Guid>("EmpID"));
        /// <summary>
        /// Descriptors are static, so each is registered once per type when the class is first
        /// used; the name string given to PropertyInfo must match the public property's name.
        /// </summary>
        private static PropertyInfo<string> NameProperty = RegisterProperty<string>(typeof(DatEmployee), new PropertyInfo<string>("Name"));
        private static PropertyInfo<string> EmpCodeProperty = RegisterProperty<string>(typeof(DatEmployee), new PropertyInfo<string>("EmpCode"));
        private static PropertyInfo<Guid> DeptIDProperty = RegisterProperty<Guid>(typeof(DatEmployee), new PropertyInfo<Guid>("DeptID"));
        private static PropertyInfo<string> DeptIdsProperty = RegisterProperty<string>(typeof(DatEmployee), new PropertyInfo<string>("DeptIds"));
        private static PropertyInfo<Guid> EmpUserTypeProperty = RegisterProperty<Guid>(typeof(DatEmployee), new PropertyInfo<Guid>("EmpUserType"));
        private static PropertyInfo<DateTime> EntryDateProperty = RegisterProperty<DateTime>(typeof(DatEmployee), new PropertyInfo<DateTime>("EntryDate"));
        private static PropertyInfo<byte[]> PhotoProperty = RegisterProperty<byte[]>(typeof(DatEmployee), new PropertyInfo<byte[]>("Photo"));
        private static PropertyInfo<string> MobileProperty = RegisterProperty<string>(typeof(DatEmployee), new PropertyInfo<string>("Mobile"));
        private static PropertyInfo<string> StatusProperty = RegisterProperty<string>(typeof(DatEmployee), new PropertyInfo<string>("Status"));
        private static PropertyInfo<string> SexProperty = RegisterProperty<string>(typeof(DatEmployee), new PropertyInfo<string>("Sex"));
        private static PropertyInfo<string> MarriageProperty = RegisterProperty<string>(typeof(DatEmployee), new PropertyInfo<string>("Marriage"));
        private static PropertyInfo<DateTime> BirthDateProperty = RegisterProperty<DateTime>(typeof(DatEmployee), new PropertyInfo<DateTime>("BirthDate"));
        private static PropertyInfo<string> IDCodeProperty = RegisterProperty<string>(typeof(DatEmployee), new PropertyInfo<string>("IDCode"));
        private static PropertyInfo<string> EducGRDProperty = RegisterProperty<string>(typeof(DatEmployee), new PropertyInfo<string>("EducGRD"));
        private static PropertyInfo<string> EnNameProperty = RegisterProperty<string>(typeof(DatEmployee), new PropertyInfo<string>("EnName"));
        private static PropertyInfo<Guid> RankIDProperty = RegisterProperty<Guid>(typeof(DatEmployee), new PropertyInfo<Guid>("RankID"));
        private static PropertyInfo<Guid> PostIDProperty = RegisterProperty<Guid>(typeof(DatEmployee), new PropertyInfo<Guid>("PostID"));
        #endregion


    }


}
