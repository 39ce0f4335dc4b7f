using System;
using System.Data;
using System.Data.SqlClient;
using Csla;
using Csla.Data;
using OpenExpressApp.ORM;
using BRARORIA.DBModule;
using Csla.Validation;
using lite;


namespace BRARORIA.EHR.Library {

    /// <summary>
    /// hrCandidate business object.
    /// </summary>
    [Serializable]
    [lite.Table(Name = "hrCandidate")]
    [BRARORIA.DBModule.Table("hrCandidate", "ID")]
    public class hrCandidate :  BaseEntity
    {
        #region Business Methods

        /// <summary>
        /// Maintains metadata about <see cref="ID"/> property.
        /// </summary>
        private static PropertyInfo<System.Guid> IDProperty = RegisterProperty<System.Guid>(typeof(hrCandidate), new PropertyInfo<System.Guid>("ID"));
        /// <summary>
        /// 获取或设置ID
        /// </summary>
        [System.ComponentModel.DataObjectField(true, true)]
        [Column]
        [PK]
        public System.Guid ID
        {
            get { return GetProperty<System.Guid>(IDProperty); }
            set { SetProperty<System.Guid>(IDProperty, value); }
        }

        /// <summary>
        /// Maintains metadata about <see cref="Name"/> property.
        /// </summary>
        private static PropertyInfo<string> NameProperty = RegisterProperty<string>(typeof(hrCandidate), new PropertyInfo<string>("Name"));
        /// <summary>
        /// 获取或设置Name
        /// </summary>
        [Column]
        public string Name
        {
            get { return GetProperty<string>(NameProperty); }
            set { SetProperty<string>(NameProperty, value); }
        }

        /// <summary>
        /// Maintains metadata about <see cref="IDCardNo"/> property.
        /// </summary>
        private static PropertyInfo<string> IDCardNoProperty = RegisterProperty<string>(typeof(hrCandidate), new PropertyInfo<string>("IDCardNo"));
        /// <summary>
        /// 获取或设置身份证
        /// </summary>
        [Column]
        public string IDCardNo
        {
            get { return GetProperty<string>(IDCardNoProperty); }
            set { SetProperty<string>(IDCardNoProperty, value); }
        }

        /// <summary>
        /// Maintains metadata about <see cref="Gender"/> property.
        /// </summary>
        private static PropertyInfo<string> GenderProperty = RegisterProperty<string>(typeof(hrCandidate), new PropertyInfo<string>("Gender"));
        /// <summary>
        /// 获取或设置性别
        /// </summary>
        [Column]
        public string Gender
        {
            get { return GetProperty<string>(GenderProperty); }
            set { SetProperty<string>(GenderProperty, value); }
        }

        /// <summary>
        /// Maintains metadata about <see cref="BirthDay"/> property.
        /// </summary>
        private static PropertyInfo<System.DateTime> BirthDayProperty = RegisterProperty<System.DateTime>(typeof(hrCandidate), new PropertyInfo<System.DateTime>("BirthDay"));
        /// <summary>
        /// 获取或设置出生年月日
        /// </summary>
        [Column]
        public System.DateTime BirthDay
        {
            get { return GetProperty<System.DateTime>(BirthDayProperty); }
            set { SetProperty<System.DateTime>(BirthDayProperty, value); }
        }

        /// <summary>
        /// Maintains metadata about <see cref="PhoneNO"/> property.
        /// </summary>
        private static PropertyInfo<string> PhoneNOProperty = RegisterProperty<string>(typeof(hrCandidate), new PropertyInfo<string>("PhoneNO"));
        /// <summary>
        /// 获取或设置手机
        /// </summary>
        [Column]
        public string PhoneNO
        {
            get { return GetProperty<string>(PhoneNOProperty); }
            set { SetProperty<string>(PhoneNOProperty, value); }
        }

        /// <summary>
        /// Maintains metadata about <see cref="Email"/> property.
        /// </summary>
        private static PropertyInfo<string> EmailProperty = RegisterProperty<string>(typeof(hrCandidate), new PropertyInfo<string>("Email"));
        /// <summary>
        /// 获取或设置邮箱
        /// </summary>
        [Column]
        public string Email
        {
            get { return GetProperty<string>(EmailProperty); }
            set { SetProperty<string>(EmailProperty, value); }
        }

        /// <summary>
        /// Maintains metadata about <see cref="Degree"/> property.
        /// </summary>
        private static PropertyInfo<string> DegreeProperty = RegisterProperty<string>(typeof(hrCandidate), new PropertyInfo<string>("Degree"));
        /// <summary>
        /// 获取或设置学历
        /// </summary>
        [Column]
        public string Degree
        {
            get { return GetProperty<string>(DegreeProperty); }
            set { SetProperty<string>(DegreeProperty, value); }
        }

        /// <summary>
        /// Maintains metadata about <see cref="JoinDate"/> property.
        /// </summary>
        private static PropertyInfo<System.DateTime> JoinDateProperty = RegisterProperty<System.DateTime>(typeof(hrCandidate), new PropertyInfo<System.DateTime>("JoinDate"));
        /// <summary>
        /// 获取或设置期望入职时间
        /// </summary>
        [Column]
        public System.DateTime JoinDate
        {
            get { return GetProperty<System.DateTime>(JoinDateProperty); }
            set { SetProperty<System.DateTime>(JoinDateProperty, value); }
        }

        /// <summary>
        /// Maintains metadata about <see cref="WorkYears"/> property.
        /// </summary>
        private static PropertyInfo<string> WorkYearsProperty = RegisterProperty<string>(typeof(hrCandidate), new PropertyInfo<string>("WorkYears"));
        /// <summary>
        /// 获取或设置工作年限
        /// </summary>
        [Column]
        public string WorkYears
        {
            get { return GetProperty<string>(WorkYearsProperty); }
            set { SetProperty<string>(WorkYearsProperty, value); }
        }

        /// <summary>
        /// Maintains metadata about <see cref="RequirementID"/> property.
        /// </summary>
        private static PropertyInfo<System.Guid> RequirementIDProperty = RegisterProperty<System.Guid>(typeof(hrCandidate), new PropertyInfo<System.Guid>("RequirementID"));
        /// <summary>
        /// 获取或设置RequirementID
        /// </summary>
        [Column]
        public System.Guid RequirementID
        {
            get { return GetProperty<System.Guid>(RequirementIDProperty); }
            set { SetProperty<System.Guid>(RequirementIDProperty, value); }
        }

        /// <summary>
        /// Maintains metadata about <see cref="Hometown"/> property.
        /// </summary>
        private static PropertyInfo<string> HometownProperty = RegisterProperty<string>(typeof(hrCandidate), new PropertyInfo<string>("Hometown"));
        /// <summary>
        /// 获取或设置籍贯
        /// </summary>
        [Column]
        public string Hometown
        {
            get { return GetProperty<string>(HometownProperty); }
            set { SetProperty<string>(HometownProperty, value); }
        }

        /// <summary>
        /// Maintains metadata about <see cref="Ethnic"/> property.
        /// </summary>
        private static PropertyInfo<string> EthnicProperty = RegisterProperty<string>(typeof(hrCandidate), new PropertyInfo<string>("Ethnic"));
        /// <summary>
        /// 获取或设置民族
        /// </summary>
        [Column]
        public string Ethnic
        {
            get { return GetProperty<string>(EthnicProperty); }
            set { SetProperty<string>(EthnicProperty, value); }
        }

        /// <summary>
        /// Maintains metadata about <see cref="NowPosition"/> property.
        /// </summary>
        private static PropertyInfo<string> NowPositionProperty = RegisterProperty<string>(typeof(hrCandidate), new PropertyInfo<string>("NowPosition"));
        /// <summary>
        /// 获取或设置职位
        /// </summary>
        [Column]
        public string NowPosition
        {
            get { return GetProperty<string>(NowPositionProperty); }
            set { SetProperty<string>(NowPositionProperty, value); }
        }

        /// <summary>
        /// Maintains metadata about <see cref="ResumeHTML"/> property.
        /// </summary>
        private static PropertyInfo<string> ResumeHTMLProperty = RegisterProperty<string>(typeof(hrCandidate), new PropertyInfo<string>("ResumeHTML"));
        /// <summary>
        /// 获取或设置简历HTML
        /// </summary>
        [Column]
        public string ResumeHTML
        {
            get { return GetProperty<string>(ResumeHTMLProperty); }
            set { SetProperty<string>(ResumeHTMLProperty, value); }
        }

        /// <summary>
        /// Maintains metadata about <see cref="PrimariesStatus"/> property.
        /// </summary>
        private static PropertyInfo<byte> PrimariesStatusProperty = RegisterProperty<byte>(typeof(hrCandidate), new PropertyInfo<byte>("PrimariesStatus"));
        /// <summary>
        /// 获取或设置初试状态
        /// </summary>
        [Column]
        public byte PrimariesStatus
        {
            get { return GetProperty<byte>(PrimariesStatusProperty); }
            set { SetProperty<byte>(PrimariesStatusProperty, value); }
        }

        /// <summary>
        /// Maintains metadata about <see cref="FilterStatus"/> property.
        /// </summary>
        private static PropertyInfo<byte> FilterStatusProperty = RegisterProperty<byte>(typeof(hrCandidate), new PropertyInfo<byte>("FilterStatus"));
        /// <summary>
        /// 获取或设置终试状态
        /// </summary>
        [Column]
        public byte FilterStatus
        {
            get { return GetProperty<byte>(FilterStatusProperty); }
            set { SetProperty<byte>(FilterStatusProperty, value); }
        }

        /// <summary>
        /// Maintains metadata about <see cref="HireStatus"/> property.
        /// </summary>
        private static PropertyInfo<byte> HireStatusProperty = RegisterProperty<byte>(typeof(hrCandidate), new PropertyInfo<byte>("HireStatus"));
        /// <summary>
        /// 获取或设置录用状态
        /// </summary>
        [Column]
        public byte HireStatus
        {
            get { return GetProperty<byte>(HireStatusProperty); }
            set { SetProperty<byte>(HireStatusProperty, value); }
        }

        /// <summary>
        /// Maintains metadata about <see cref="ProbationSalary"/> property.
        /// </summary>
        private static PropertyInfo<int> ProbationSalaryProperty = RegisterProperty<int>(typeof(hrCandidate), new PropertyInfo<int>("ProbationSalary"));
        /// <summary>
        /// 获取或设置试用期工资
        /// </summary>
        [Column]
        public int ProbationSalary
        {
            get { return GetProperty<int>(ProbationSalaryProperty); }
            set { SetProperty<int>(ProbationSalaryProperty, value); }
        }

        /// <summary>
        /// Maintains metadata about <see cref="EmployedSalary"/> property.
        /// </summary>
        private static PropertyInfo<int> EmployedSalaryProperty = RegisterProperty<int>(typeof(hrCandidate), new PropertyInfo<int>("EmployedSalary"));
        /// <summary>
        /// 获取或设置转正工资
        /// </summary>
        [Column]
        public int EmployedSalary
        {
            get { return GetProperty<int>(EmployedSalaryProperty); }
            set { SetProperty<int>(EmployedSalaryProperty, value); }
        }

        /// <summary>
        /// Maintains metadata about <see cref="EmployedDate"/> property.
        /// </summary>
        private static PropertyInfo<System.DateTime> EmployedDateProperty = RegisterProperty<System.DateTime>(typeof(hrCandidate), new PropertyInfo<System.DateTime>("EmployedDate"));
        /// <summary>
        /// 获取或设置EmployedDate
        /// </summary>
        [Column]
        public System.DateTime EmployedDate
        {
            get { return GetProperty<System.DateTime>(EmployedDateProperty); }
            set { SetProperty<System.DateTime>(EmployedDateProperty, value); }
        }

        /// <summary>
        /// Maintains metadata about <see cref="BackgroundInfo"/> property.
        /// </summary>
        private static PropertyInfo<string> BackgroundInfoProperty = RegisterProperty<string>(typeof(hrCandidate), new PropertyInfo<string>("BackgroundInfo"));
        /// <summary>
        /// 获取或设置BackgroundInfo
        /// </summary>
        [Column]
        public string BackgroundInfo
        {
            get { return GetProperty<string>(BackgroundInfoProperty); }
            set { SetProperty<string>(BackgroundInfoProperty, value); }
        }

        /// <summary>
        /// Maintains metadata about <see cref="AddUser"/> property.
        /// </summary>
        private static PropertyInfo<System.Guid> AddUserProperty = RegisterProperty<System.Guid>(typeof(hrCandidate), new PropertyInfo<System.Guid>("AddUser"));
        /// <summary>
        /// 获取或设置添加人ID
        /// </summary>
        [Column]
        public System.Guid AddUser
        {
            get { return GetProperty<System.Guid>(AddUserProperty); }
            set { SetProperty<System.Guid>(AddUserProperty, value); }
        }

        /// <summary>
        /// Maintains metadata about <see cref="AddTime"/> property.
        /// </summary>
        private static PropertyInfo<System.DateTime> AddTimeProperty = RegisterProperty<System.DateTime>(typeof(hrCandidate), new PropertyInfo<System.DateTime>("AddTime"));
        /// <summary>
        /// 获取或设置添加时间
        /// </summary>
        [Column]
        public System.DateTime AddTime
        {
            get { return GetProperty<System.DateTime>(AddTimeProperty); }
            set { SetProperty<System.DateTime>(AddTimeProperty, value); }
        }
        #region AddPropetry

        /// <summary>
        /// 获取或设置PostID
        /// </summary>
        [Column]
        public Guid PostID
        {
            get { return GetProperty<Guid>(PostIDProperty); }
            set { SetProperty<Guid>(PostIDProperty, value); }
        }
        private static PropertyInfo<Guid> PostIDProperty = RegisterProperty<Guid>(typeof(hrCandidate), new PropertyInfo<Guid>("PostID"));

        /// <summary>
        /// 获取或设置ResumeFileName
        /// </summary>
        [Column]
        public string ResumeFileName
        {
            get { return GetProperty<string>(ResumeFileNameProperty); }
            set { SetProperty<string>(ResumeFileNameProperty, value); }
        }
        private static PropertyInfo<string> ResumeFileNameProperty = RegisterProperty<string>(typeof(hrCandidate), new PropertyInfo<string>("ResumeFileName"));
        #endregion


        #endregion

        #region Validation Rules

        /// <summary>
        /// Add object validation rules.
        /// </summary>
        protected override void AddBusinessRules()
        {
            // Name
            ValidationRules.AddRule(CommonRules.StringRequired, "Name");
            // Each candidate text field must be non-empty and within the length given here. For
            // example, an IDCardNo of 19 characters breaks its 18-character rule.
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("Name", 20));

            // IDCardNo
            ValidationRules.AddRule(CommonRules.StringRequired, "IDCardNo");
            // The 18-character cap on IDCardNo is only a length limit. The content of the number
            // is not checked.
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("IDCardNo", 18));

            // Gender
            ValidationRules.AddRule(CommonRules.StringRequired, "Gender");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("Gender", 10));

            // PhoneNO
            ValidationRules.AddRule(CommonRules.StringRequired, "PhoneNO");
            // PhoneNO and Email are only checked for presence and length. Their format is never
            // validated.
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("PhoneNO", 25));

            // Email
            ValidationRules.AddRule(CommonRules.StringRequired, "Email");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("Email", 50));

            // Degree
            ValidationRules.AddRule(CommonRules.StringRequired, "Degree");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("Degree", 10));

            // WorkYears
            ValidationRules.AddRule(CommonRules.StringRequired, "WorkYears");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("WorkYears", 20));

            // Hometown
            ValidationRules.AddRule(CommonRules.StringRequired, "Hometown");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("Hometown", 50));

            // Ethnic
            ValidationRules.AddRule(CommonRules.StringRequired, "Ethnic");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("Ethnic", 50));

            // NowPosition
            ValidationRules.AddRule(CommonRules.StringRequired, "NowPosition");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("NowPosition", 50));

            // ResumeHTML
            ValidationRules.AddRule(CommonRules.StringRequired, "ResumeHTML");
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("ResumeHTML", -1));

            // BackgroundInfo
            ValidationRules.AddRule(CommonRules.StringRequired, "BackgroundInfo");
            // BackgroundInfo is capped at 200 characters and must be non-empty.
            ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("BackgroundInfo", 200));


        }

      

        #endregion
        #region Factory Methods

        /// <summary>
        /// Factory method. Creates a new <see cref="hrCandidate"/> object.
        /// </summary>
        /// <returns>A reference to the created <see cref="hrCandidate"/> object.</returns>
        public static hrCandidate New()
        {
            // DataPortal_Create checks all rules, so a new candidate begins with every required
            // field reported broken until it is filled.
            return DataPortal.Create<hrCandidate>();
        }
        /// <summary>
        /// Factory method. Loads a <see cref="hrCandidate"/> object, based on given parameters.
        /// </summary>
        /// <param name="ID">The ID parameter of the hrCandidate to fetch.</param>
        /// <returns>A reference to the fetched <see cref="hrCandidate"/> object.</returns>
        public static hrCandidate Get(System.Guid ID)
        {
            // The Guid is wrapped in a criteria object that the portal passes to the private
            // DataPortal_Fetch.
            return DataPortal.Fetch<hrCandidate>(new SingleLazyCriteria<hrCandidate, System.Guid>(ID, false));
        }
        /// <summary>
        /// Factory method. Deletes a <see cref="hrCandidate"/> object, based on given parameters.
        /// </summary>
        /// <param name="ID">The ID of the hrCandidate to delete.</param>
        public static void Delete(System.Guid ID)
        {
            DataPortal.Delete<hrCandidate>(ID);
        }
        #endregion
        #region Data Access Portal

        /// <summary>
        /// Checks the rules of a new <see cref="hrCandidate"/> object.
        /// </summary>
        [RunLocal]
        protected override void DataPortal_Create()
        {
            // Checking the rules up front surfaces all of the required-field rules before any data
            // is entered.
            ValidationRules.CheckRules();
        }


        /// <summary>
        /// Loads a <see cref="hrCandidate"/> object from the database, based on given criteria.
        /// </summary>
        /// <param name="ID">The hrCandidate ID.</param>
        private void DataPortal_Fetch(System.Guid ID)
        {
             
            // The named ConnString connection is shared with any enclosing portal call through the
            // connection manager.
            using (var ctx = ConnectionManager<SqlConnection>.GetManager("ConnString"))
            {
                IDb db = DbFactory.Instance.GetDb(ctx.Connection);
                IQuery qy = db.Query();
                qy.Constrain("ID").Equal(ID);
                // Takes the first row with this ID, so indexing fails when there is no match.
                hrCandidate data = db.Select<hrCandidate>(qy)[0];
                // LoadProperty bypasses dirty tracking and rule checks, so the loaded object is
                // not dirty.
                LoadProperty<System.Guid>(IDProperty, data.ID);
                LoadProperty<string>(NameProperty, data.Name);
                LoadProperty<string>(IDCardNoProperty, data.IDCardNo);
                LoadProperty<string>(GenderProperty, data.Gender);
                LoadProperty<System.DateTime>(BirthDayProperty, data.BirthDay);
                LoadProperty<string>(PhoneNOProperty, data.PhoneNO);
                LoadProperty<string>(EmailProperty, data.Email);
                LoadProperty<string>(DegreeProperty, data.Degree);
                LoadProperty<System.DateTime>(JoinDateProperty, data.JoinDate);
                LoadProperty<string>(WorkYearsProperty, data.WorkYears);
                LoadProperty<System.Guid>(RequirementIDProperty, data.RequirementID);
                LoadProperty<string>(HometownProperty, data.Hometown);
                LoadProperty<string>(EthnicProperty, data.Ethnic);
                LoadProperty<string>(NowPositionProperty, data.NowPosition);
                LoadProperty<string>(ResumeHTMLProperty, data.ResumeHTML);
                // The three status bytes and the two int salaries are copied as they are. Nothing
                // here limits their ranges.
                LoadProperty<byte>(PrimariesStatusProperty, data.PrimariesStatus);
                LoadProperty<byte>(FilterStatusProperty, data.FilterStatus);
                LoadProperty<byte>(HireStatusProperty, data.HireStatus);
                LoadProperty<int>(ProbationSalaryProperty, data.ProbationSalary);
                LoadProperty<int>(EmployedSalaryProperty, data.EmployedSalary);
                LoadProperty<System.DateTime>(EmployedDateProperty, data.EmployedDate);
                LoadProperty<string>(BackgroundInfoProperty, data.BackgroundInfo);
                LoadProperty<System.Guid>(AddUserProperty, data.AddUser);
                LoadProperty<System.DateTime>(AddTimeProperty, data.AddTime);
                LoadProperty<Guid>(PostIDProperty, data.PostID);
                LoadProperty<string>(ResumeFileNameProperty, data.ResumeFileName);

            }
        }



        /// <summary>
        /// Deletes the database row for the <see cref="hrCandidate"/> object.
        /// </summary>
        [Transactional(TransactionalTypes.TransactionScope)]
        protected override void DataPortal_DeleteSelf()
        {
            this.DataPortal_Delete(IDProperty);
        }
        #endregion
    }
}
