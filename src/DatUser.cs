/*
 * Defines a user record entity mapped to the DatUser table, with values held in CSLA managed
 * properties and persisted through the data portal. CheckData validates a user and also changes
 * it: it may hash Password, sets IsExpire from the effective window and stamps CreateDate. For its
 * uniqueness checks it calls a business-layer BUser class by reflection. Fetch loads one row by
 * key through a query on a managed connection and copies every column in with LoadProperty. A
 * nested EmpDefault_Value class fills a user's default workflow and form fields from the first row
 * of a stored procedure.
 */
using System;
using System.Collections.Generic;
using Csla;
using BRARORIA.DBModule;
using BRARORIA.Common;
using Csla.Validation;
using System.Data.SqlClient;
using OpenExpressApp.ORM;
using OpenExpressApp.DB.Utils;
using lite;
using System.Reflection;
using System.Text.RegularExpressions;

namespace BRARORIA.EHR.Library
{
    /// <summary>
    /// The class is mapped for two ORMs at once: lite's Table attribute, and DBModule's Table
    /// attribute, which also names UserID as the key column.
    /// </summary>
    [Serializable]
    [lite.Table(Name = "DatUser")]
    [DBModule.Table("DatUser", "UserID")]
    public class DatUser : BaseEntity
    {
        #region   

        /// <summary>
        /// Each registration ties a CSLA property slot to the public property of the same name.
        /// GetProperty, SetProperty and LoadProperty all go through these objects, so renaming a
        /// property means changing the string here with it.
        /// </summary>
        private static PropertyInfo<Guid> UserIDProperty = RegisterProperty<Guid>(typeof(DatUser), new PropertyInfo<Guid>("UserID"));
        private static PropertyInfo<Guid> EmpIDProperty = RegisterProperty<Guid>(typeof(DatUser), new PropertyInfo<Guid>("EmpID"));
        private static PropertyInfo<Guid> CustomerIDProperty = RegisterProperty<Guid>(typeof(DatUser), new PropertyInfo<Guid>("CustomerID"));
        private static PropertyInfo<string> LoginNameProperty = RegisterProperty<string>(typeof(DatUser), new PropertyInfo<string>("LoginName"));
        private static PropertyInfo<string> UNameProperty = RegisterProperty<string>(typeof(DatUser), new PropertyInfo<string>("UName"));
        private static PropertyInfo<string> EmailProperty = RegisterProperty<string>(typeof(DatUser), new PropertyInfo<string>("Email"));
        private static PropertyInfo<string> PasswordProperty = RegisterProperty<string>(typeof(DatUser), new PropertyInfo<string>("Password"));
        private static PropertyInfo<DateTime> CreateDateProperty = RegisterProperty<DateTime>(typeof(DatUser), new PropertyInfo<DateTime>("CreateDate"));
        private static PropertyInfo<bool> IsOutsiteProperty = RegisterProperty<bool>(typeof(DatUser), new PropertyInfo<bool>("IsOutsite"));
        private static PropertyInfo<DateTime> EffectDateProperty = RegisterProperty<DateTime>(typeof(DatUser), new PropertyInfo<DateTime>("EffectDate"));
        private static PropertyInfo<DateTime> ExpireDateProperty = RegisterProperty<DateTime>(typeof(DatUser), new PropertyInfo<DateTime>("ExpireDate"));
        private static PropertyInfo<bool> IsExpireProperty = RegisterProperty<bool>(typeof(DatUser), new PropertyInfo<bool>("IsExpire"));
        private static PropertyInfo<string> IkeySNProperty = RegisterProperty<string>(typeof(DatUser), new PropertyInfo<string>("IkeySN"));
        private static PropertyInfo<bool> IsOnKeyProperty = RegisterProperty<bool>(typeof(DatUser), new PropertyInfo<bool>("IsOnKey"));
        private static PropertyInfo<Guid?> AddUserProperty = RegisterProperty<Guid?>(typeof(DatUser), new PropertyInfo<Guid?>("AddUser"));
        private static PropertyInfo<DateTime?> AddTimeProperty = RegisterProperty<DateTime?>(typeof(DatUser), new PropertyInfo<DateTime?>("AddTime"));
        private static PropertyInfo<string> IsDefaultRoleNameProperty = RegisterProperty<string>(typeof(DatUser), new PropertyInfo<string>("IsDefaultRoleName"));


        #endregion
        #region 属性定义

        /// <summary>
        /// DataObjectField(true, true) marks UserID as both primary key and identity for
        /// data-binding tools, and PKAttribute marks it for the ORM. CheckData reads Guid.Empty
        /// here as a user that has not been saved yet.
        /// </summary>
        [System.ComponentModel.DataObjectField(true, true)]
        [Column]
        [PKAttribute]
        public Guid UserID
        {
            get { return GetProperty<Guid>(UserIDProperty); }
            set { SetProperty<Guid>(UserIDProperty, value); }
        }

        [Column]
        public Guid EmpID
        {
            get { return GetProperty<Guid>(EmpIDProperty); }
            set { SetProperty<Guid>(EmpIDProperty, value); }
        }

        [Column]
        public Guid CustomerID
        {
            get { return GetProperty<Guid>(CustomerIDProperty); }
            set { SetProperty<Guid>(CustomerIDProperty, value); }
        }

        [Column]
        public string LoginName
        {
            get { return GetProperty<string>(LoginNameProperty); }
            set { SetProperty<string>(LoginNameProperty, value); }
        }

        [Column]
        public string UName
        {
            get { return GetProperty<string>(UNameProperty); }
            set { SetProperty<string>(UNameProperty, value); }
        }

        [Column]
        public string Email
        {
            get { return GetProperty<string>(EmailProperty); }
            set { SetProperty<string>(EmailProperty, value); }
        }

        [Column]
        public string Password
        {
            get { return GetProperty<string>(PasswordProperty); }
            set { SetProperty<string>(PasswordProperty, value); }
        }

        [Column]
        public DateTime CreateDate
        {
            get { return GetProperty<DateTime>(CreateDateProperty); }
            set { SetProperty<DateTime>(CreateDateProperty, value); }
        }

        [Column]
        public bool IsOutsite
        {
            get { return GetProperty<bool>(IsOutsiteProperty); }
            set { SetProperty<bool>(IsOutsiteProperty, value); }
        }

        [Column]
        public DateTime EffectDate
        {
            get { return GetProperty<DateTime>(EffectDateProperty); }
            set { SetProperty<DateTime>(EffectDateProperty, value); }
        }

        [Column]
        public DateTime ExpireDate
        {
            get { return GetProperty<DateTime>(ExpireDateProperty); }
            set { SetProperty<DateTime>(ExpireDateProperty, value); }
        }

        [Column]
        public bool IsExpire
        {
            get { return GetProperty<bool>(IsExpireProperty); }
            set { SetProperty<bool>(IsExpireProperty, value); }
        }

        [Column]
        public string IkeySN
        {
            get { return GetProperty<string>(IkeySNProperty); }
            set { SetProperty<string>(IkeySNProperty, value); }
        }

        [Column]
        public bool IsOnKey
        {
            get { return GetProperty<bool>(IsOnKeyProperty); }
            set { SetProperty<bool>(IsOnKeyProperty, value); }
        }

        [Column]
        public Guid? AddUser
        {
            get { return GetProperty<Guid?>(AddUserProperty); }
            set { SetProperty<Guid?>(AddUserProperty, value); }
        }
        [Column]
        public DateTime? AddTime
        {
            get { return GetProperty<DateTime?>(AddTimeProperty); }
            set { SetProperty<DateTime?>(AddTimeProperty, value); }
        }

        [Column]
        public string IsDefaultRoleName
        {
            get { return GetProperty<string>(IsDefaultRoleNameProperty); }
            set { SetProperty<string>(IsDefaultRoleNameProperty, value); }
        }
        #endregion
        #region 校验规则
        /// <summary>
        /// BO规则校验
        /// </summary>
        public override string CheckData()
        {
            // Returns the first failure message or, when every check passes, the empty string
            // built in IsOutsiteExist. Only an empty LoginName is caught here; null passes on to
            // the later checks.
            if (LoginName == "")
            {
                return "登录用户名不能为空!";
            }

            // The literal's length serves as the length of a stored hash. A Password of any other
            // length is taken as plain text and replaced by GetMd5Hash's result. This runs before
            // the email check, so Password changes even when CheckData then returns an error.
            if (Password.Length != "2040f486c036e9aa7752a4710d9a78e4".Length)
            {
                Password = Password.GetMd5Hash();
            }

            if (Email != null && !Regex.IsMatch(Email, @"^\s*([A-Za-z0-9_-]+(\.\w+)*@([\w-]+\.)+\w{2,3})\s*$"))
            {
                return "邮箱格式不合法!";
            }

            // A new user, with no key yet, must have a login name that nobody uses. An existing
            // user skips this and relies on the check in IsOutsiteExist, which passes its own
            // UserID.
            if (UserID == Guid.Empty)
            {
                // BUser is created and called by name at runtime, so an IsExist method taking one
                // string must exist on it, or InvokeMember throws MissingMethodException. Its
                // result must also box a bool for the cast below.
                object obj = BRARORIA.Common.Reflection.CreateInstance("BRARORIA.BLL.BUser", "BRARORIA.BLL");
                Type t = obj.GetType();
                object result = t.InvokeMember("IsExist", BindingFlags.InvokeMethod, null, obj, new object[] { LoginName });
                if ((bool)result == true)
                {
                    return "用户名已存在!";
                }
                else
                {
                    return IsOutsiteExist();
                }
            }
            else
            {
                return IsOutsiteExist();
            }

        }

        /// <summary>
        /// Branches on IsOutsite. An outside user needs a customer and a name. An inside user needs
        /// an employee that no other user holds and a login name unique apart from this user. On
        /// success either branch refreshes IsExpire and CreateDate; on failure both are left
        /// unchanged.
        /// </summary>
        private string IsOutsiteExist()
        {
            string str = "";
            if (IsOutsite == true)
            {
                if (CustomerID == Guid.Empty)
                {
                    str = "客户不能为空!";
                }
                else
                {
                    // UName is compared only to the empty string, so a null name passes here.
                    if (UName == "")
                    {
                        str = "学员名称不能为空!";
                    }
                    else
                    {
                        DateTime dtEffectDate = EffectDate;
                        DateTime dtExpireDate = ExpireDate;
                        DateTime nowTimer = System.DateTime.Now;
                        // IsExpire is false only while now lies strictly after EffectDate and
                        // strictly before ExpireDate. With EffectDate yesterday and ExpireDate
                        // tomorrow it is false. At exactly ExpireDate, or with ExpireDate earlier
                        // than EffectDate, it is true.
                        if (nowTimer > dtEffectDate && nowTimer < dtExpireDate)
                        {
                            IsExpire = false;
                        }
                        else
                        {
                            IsExpire = true;
                        }
                        // CreateDate is overwritten with the current time on every successful
                        // validation, not only the first.
                        CreateDate = System.DateTime.Now;
                    }
                }
            }
            else
            {
                if (EmpID == Guid.Empty)
                {
                    str = "职员不能为空!";
                }
                else
                {

                    object objBUserExist = BRARORIA.Common.Reflection.CreateInstance("BRARORIA.BLL.BUser", "BRARORIA.BLL");
                    Type typeBUserExist = objBUserExist.GetType();
                    // Passes CustomerID, EmpID, this user's UserID and false to
                    // BUser.GetDatUserByID. A true result means the employee is already linked to
                    // a user and gives the duplicate message. The call is resolved by name, so a
                    // four-argument overload must exist.
                    object resultBUserExist = typeBUserExist.InvokeMember("GetDatUserByID", BindingFlags.InvokeMethod, null, objBUserExist, new object[] { CustomerID, EmpID, UserID,false });
                    if ((bool)resultBUserExist == true)
                    {
                        str = "该职员已被选择,不能重复选择!";
                    }
                    else
                    {

                        object objIsExist = BRARORIA.Common.Reflection.CreateInstance("BRARORIA.BLL.BUser", "BRARORIA.BLL");
                        Type typeIsExist = objIsExist.GetType();
                        // This two-argument IsExist also receives this user's UserID, so an
                        // existing user that keeps its own login name is not reported as a
                        // duplicate.
                        object resultIsExist = typeIsExist.InvokeMember("IsExist", BindingFlags.InvokeMethod, null, objIsExist, new object[] { LoginName, UserID });
                        if ((bool)resultIsExist == true)
                        {
                            str = "该用户登录名已经存在!";
                        }
                        else
                        {
                            // Same expiry and creation-time update as in the outside-user branch
                            // above.
                            DateTime dtEffectDate = EffectDate;
                            DateTime dtExpireDate = ExpireDate;
                            DateTime nowTimer = System.DateTime.Now;
                            if (nowTimer > dtEffectDate && nowTimer < dtExpireDate)
                            {
                                IsExpire = false;
                            }
                            else
                            {
                                IsExpire = true;
                            }
                            CreateDate = System.DateTime.Now;
                        }
                    }
                }
            }
            return str;
        }

        public bool IsExist(string loginName)
        {
            return true;
        }
        /// <summary>
        /// CSLA runs these rules on each SetProperty of the named property and on CheckRules,
        /// separately from CheckData. They record broken rules on the object instead of returning a
        /// message. All five fields are required, with limits of 100 for LoginName, 30 for UName,
        /// 255 for Email and 50 each for Password and IkeySN.
        /// </summary>
        protected override void AddBusinessRules()
        {
            ValidationRules.AddRule(CommonRules.StringRequired, "LoginName");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("LoginName", 100));
            ValidationRules.AddRule(CommonRules.StringRequired, "UName");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("UName", 30));
            ValidationRules.AddRule(CommonRules.StringRequired, "Email");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("Email", 255));
            ValidationRules.AddRule(CommonRules.StringRequired, "Password");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("Password", 50));
            ValidationRules.AddRule(CommonRules.StringRequired, "IkeySN");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("IkeySN", 50));
        }

        #endregion

        #region 创建对象

        public DatUser()
        { }

        #endregion

        #region 工厂方法

        public static DatUser New()
        {
            // DataPortal.Create leads to DataPortal_Create below.
            return DataPortal.Create<DatUser>();
        }

        public static DatUser Get(Guid UserID)
        {
            // Wraps the key in a SingleLazyCriteria, with false as its second argument, before
            // handing it to the data portal.
            return DataPortal.Fetch<DatUser>(new SingleLazyCriteria<DatUser, Guid>(UserID, false));
        }

        public static void Delete(Guid UserID)
        {
            DataPortal.Delete<DatUser>(UserID);
        }

        #endregion

        #region 数据访问

        /// <summary>
        /// RunLocal makes the data portal run creation where it is called rather than on an
        /// application server. Checking rules at once makes the blank object report its required
        /// fields as broken from the start.
        /// </summary>
        [RunLocal]
        protected override void DataPortal_Create()
        {
            ValidationRules.CheckRules();
        }

        void DataPortal_Fetch(Guid UserID)
        {
            // The manager is keyed by the "ConnString" name. Nested calls in the same context
            // share one open connection, which is released when the outermost using ends.
            using (var ctx = Csla.Data.ConnectionManager<SqlConnection>.GetManager("ConnString"))
            {
                IDb db = OpenExpressApp.ORM.DbFactory.Instance.GetDb(ctx.Connection);
                IQuery oq = db.Query();
                oq.Constrain("UserID").Equal(UserID);
                // Selects by primary key and takes element 0, so the row is assumed to exist. The
                // ORM returns a separate instance, and its values are copied into this one.
                BRARORIA.EHR.Library.DatUser dr = db.Select<DatUser>(oq)[0];


                // LoadProperty sets values without running rules or marking the object dirty, so a
                // freshly fetched user starts clean.
                LoadProperty<Guid>(UserIDProperty, dr.UserID);
                LoadProperty<Guid>(EmpIDProperty, dr.EmpID);
                LoadProperty<Guid>(CustomerIDProperty, dr.CustomerID);
                LoadProperty<string>(LoginNameProperty, dr.LoginName);
                LoadProperty<string>(UNameProperty, dr.UName);
                LoadProperty<string>(EmailProperty, dr.Email);
                LoadProperty<string>(PasswordProperty, dr.Password);
                LoadProperty<DateTime>(CreateDateProperty, dr.CreateDate);
                LoadProperty<bool>(IsOutsiteProperty, dr.IsOutsite);
                LoadProperty<DateTime>(EffectDateProperty, dr.EffectDate);
                LoadProperty<DateTime>(ExpireDateProperty, dr.ExpireDate);
                LoadProperty<bool>(IsExpireProperty, dr.IsExpire);
                LoadProperty<string>(IkeySNProperty, dr.IkeySN);
                LoadProperty<bool>(IsOnKeyProperty, dr.IsOnKey);
                LoadProperty<Guid?>(AddUserProperty, dr.AddUser);
                LoadProperty<DateTime?>(AddTimeProperty, dr.AddTime);
                LoadProperty<string>(IsDefaultRoleNameProperty, dr.IsDefaultRoleName);
            }

        }

        /// <summary>
        /// TransactionScope wraps the delete in a System.Transactions scope, which commits only if
        /// the method finishes without an exception.
        /// </summary>
        [Transactional(TransactionalTypes.TransactionScope)]
        protected override void DataPortal_DeleteSelf()
        {
            this.DataPortal_Delete(DatUser.UserIDProperty);
        }
        #endregion

        #region 系统外独有信息
        /// <summary>
        /// Holds default workflow and form values for one user. Unlike DatUser it uses plain
        /// auto-properties, and its constructor fills all it sets.
        /// </summary>
        [Serializable]
        public class EmpDefault_Value : BaseEntity
        {
            [Column]
            public Guid? UserID { get; set; }
            [Column]
            public string Proposer { get; set; }
            [Column]
            public string DeptID { get; set; }
            [Column]
            public string DeptName { get; set; }
            [Column]
            public string LDeptName { get; set; }
            [Column]
            public string PostID { get; set; }
            [Column]
            public string PostName { get; set; }
            [Column]
            public string FilialeID { get; set; }
            [Column]
            public string Filiale { get; set; }
            [Column]
            public string CreatedTime { get; set; }
            [Column]
            public Guid? EmployeeID { get; set; }
            [Column]
            public string PhraseText { get; set; }
            [Column]
            public Guid? PhraseID { get; set; }
            [Column]
            public string JoinDate { get; set; }
            /// <summary>
            /// Has no Column attribute and is not set by the constructor, so it stays null unless
            /// assigned elsewhere.
            /// </summary>
            public IList<DatPost> PastTimePost { get; set; }

            /// <summary>
            /// Creates its own database object and runs the stored procedure with the user key. The
            /// database is disposed in finally whether or not Exec throws. If no rows come back,
            /// every property keeps its default.
            /// </summary>
            public EmpDefault_Value(Guid UserID)
            {
                IResultSet rs = null;
                IDb db = DBHelper.CreateDb("ConnString");
                try
                {
                    rs = db.Exec("sp_workflowAndformdefaultbyUser", UserID);
                    if (rs.Rows > 0)
                    {
                        // Columns are read by position: 0 user, 1 proposer, 2–3 department, 4–5
                        // post, 6–7 branch, 8 employee, 9–10 phrase and 11 join date. A change in
                        // the procedure's column order breaks this mapping. LDeptName is not
                        // filled here.
                        Object[] o = rs.GetRow(0);
                        this.UserID = (Guid)o[0];
                        this.Proposer = o[1] == null ? "" : o[1].ToString();
                        this.DeptID = o[2] == null ? "" : o[2].ToString();
                        this.DeptName = o[3] == null ? "" : o[3].ToString();
                        this.PostID = o[4] == null ? "" : o[4].ToString();
                        this.PostName = o[5] == null ? "" : o[5].ToString();
                        this.FilialeID = o[6] == null ? "" : o[6].ToString();
                        this.Filiale = o[7] == null ? "" : o[7].ToString();
                        // A missing employee or phrase key becomes Guid.Empty rather than null,
                        // even though both properties are nullable.
                        this.EmployeeID = o[8] == null ? Guid.Empty : (Guid)o[8];
                        this.PhraseText = o[9] == null ? "" : o[9].ToString();
                        this.PhraseID = o[10] == null ? Guid.Empty : (Guid)o[10];
                        // JoinDate is stored as text in the current culture's short date format.
                        this.JoinDate = o[11] == null ? "" : Convert.ToDateTime(o[11]).ToShortDateString();
                        // CreatedTime is the time of loading, not a value from the procedure.
                        this.CreatedTime = System.DateTime.Now.ToString();
                    }
                }
                finally
                {
                    if (db != null) db.Dispose();
                }
            }
        }


        #endregion


    }
}
