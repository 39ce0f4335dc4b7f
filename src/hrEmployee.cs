/*
 * Holds one employee record as a CSLA business object mapped to the hrEmployee table and keyed by
 * the Guid ID column. Each public property keeps its value through a static PropertyInfo
 * registered at the bottom of the class, so reads and writes go through the CSLA field manager
 * instead of private fields. New builds an object with a fresh Guid and runs all validation rules
 * at once. Get loads one row through a lite query and copies its columns in, and Delete hands a
 * bare ID to the data portal. Validation requires each text property except DocNo and caps its
 * length.
 */
using System;
using System.ComponentModel;
using Csla;
using Csla.Data;
using Csla.Validation;
using lite;
using OpenExpressApp.ORM;
using BRARORIA.DBModule;

namespace BRARORIA.EHR.Library
{
    /// <summary>
    ///员工资料
    /// </summary>
    [Serializable]
	[lite.TableAttribute(Name = "hrEmployee")]
    [BRARORIA.DBModule.TableAttribute("hrEmployee", "ID")]
	public class hrEmployee : BRARORIA.DBModule.BaseEntity
	{
		#region 属性
		/// <summary>
		///员工资料ID
		/// </summary>
        [ColumnAttribute]
        [DataObjectField(true, true)]
        [PK]
        public Guid ID
        {
			get {
				// Reads the value from the field-manager slot registered as IDProperty; it would
				// be Guid.Empty before any assignment, but the constructor always assigns a new
				// Guid first.
				return GetProperty(IDProperty);
			}
			set {
				// SetProperty stores the value, marks the object dirty and rechecks rules for ID.
				// No rules are registered for ID in AddBusinessRules, so only the dirty flag and
				// change notification follow from a new value.
				SetProperty(IDProperty, value);
			}
		}
		/// <summary>
		///员工中文名
		/// </summary>
        [ColumnAttribute]
        public String CName
        {
			get {
				return GetProperty(CNameProperty);
			}
			set {
				// Assigning CName rechecks its two rules. Empty text breaks StringRequired and
				// more than 20 characters breaks StringMaxLength, so a 21-character name leaves
				// the object invalid until it is shortened.
				SetProperty(CNameProperty, value);
			}
		}
		/// <summary>
		///英文名
		/// </summary>
        [ColumnAttribute]
        public String EName
        {
			get {
				return GetProperty(ENameProperty);
			}
			set {
				// Same pair of rules as CName, but the cap here is 50 characters.
				SetProperty(ENameProperty, value);
			}
		}
		/// <summary>
		///照片地址
		/// </summary>
        [ColumnAttribute]
        public String PhotoAddress
        {
			get {
				return GetProperty(PhotoAddressProperty);
			}
			set {
				// Stored as plain text and checked only for presence and length: a 255-character
				// value passes, while one of 256 characters breaks the rule.
				SetProperty(PhotoAddressProperty, value);
			}
		}
		/// <summary>
		///身份证号
		/// </summary>
        [ColumnAttribute]
        public String IDCardNO
        {
			get {
				return GetProperty(IDCardNOProperty);
			}
			set {
				// The cap is 18 characters, so an 18-character value passes and a 19-character one
				// breaks the rule. PassportNO uses the same limit.
				SetProperty(IDCardNOProperty, value);
			}
		}
		/// <summary>
		///护照号
		/// </summary>
        [ColumnAttribute]
        public String PassportNO
        {
			get {
				return GetProperty(PassportNOProperty);
			}
			set {
				SetProperty(PassportNOProperty, value);
			}
		}
		/// <summary>
		///性别
		/// </summary>
        [ColumnAttribute]
        public String Gender
        {
			get {
				return GetProperty(GenderProperty);
			}
			set {
				// Free text rather than a coded value. Only the required and 50-character rules
				// apply, so any non-empty string within that length is accepted.
				SetProperty(GenderProperty, value);
			}
		}
		/// <summary>
		///国籍
		/// </summary>
        [ColumnAttribute]
        public String Nationality
        {
			get {
				return GetProperty(NationalityProperty);
			}
			set {
				SetProperty(NationalityProperty, value);
			}
		}
		/// <summary>
		///籍贯
		/// </summary>
        [ColumnAttribute]
        public String Hometown
        {
			get {
				return GetProperty(HometownProperty);
			}
			set {
				SetProperty(HometownProperty, value);
			}
		}
		/// <summary>
		///出生日期
		/// </summary>
        [ColumnAttribute]
        public DateTime BirthDate
        {
			get {
				// DateTime has no rule attached, so a new object keeps DateTime.MinValue here
				// until a value is assigned. Nothing in this class compares it with JoinDate or
				// JoinJobDate.
				return GetProperty(BirthDateProperty);
			}
			set {
				SetProperty(BirthDateProperty, value);
			}
		}
		/// <summary>
		///户口登记
		/// </summary>
        [ColumnAttribute]
        public String HouseholdRegistration
        {
			get {
				return GetProperty(HouseholdRegistrationProperty);
			}
			set {
				SetProperty(HouseholdRegistrationProperty, value);
			}
		}
		/// <summary>
		///档案存放地
		/// </summary>
        [ColumnAttribute]
        public String PersonnelArchivesArea
        {
			get {
				return GetProperty(PersonnelArchivesAreaProperty);
			}
			set {
				SetProperty(PersonnelArchivesAreaProperty, value);
			}
		}
		/// <summary>
		///高度（CM)
		/// </summary>
        [ColumnAttribute]
        public Int32 Height
        {
			get {
				// Plain Int32 with no range rule, so zero or negative values are accepted as they
				// are.
				return GetProperty(HeightProperty);
			}
			set {
				SetProperty(HeightProperty, value);
			}
		}
		/// <summary>
		///重量
		/// </summary>
        [ColumnAttribute]
        public Int32 Weight
        {
			get {
				return GetProperty(WeightProperty);
			}
			set {
				SetProperty(WeightProperty, value);
			}
		}
		/// <summary>
		///婚姻状况
		/// </summary>
        [ColumnAttribute]
        public String MaritalStatus
        {
			get {
				// Capped at 5 characters, which is the tightest limit in AddBusinessRules;
				// BloodType shares it.
				return GetProperty(MaritalStatusProperty);
			}
			set {
				SetProperty(MaritalStatusProperty, value);
			}
		}
		/// <summary>
		///血型
		/// </summary>
        [ColumnAttribute]
        public String BloodType
        {
			get {
				return GetProperty(BloodTypeProperty);
			}
			set {
				SetProperty(BloodTypeProperty, value);
			}
		}
		/// <summary>
		///入职时间
		/// </summary>
        [ColumnAttribute]
        public DateTime JoinDate
        {
			get {
				// No rule applies, so a new object keeps DateTime.MinValue until the caller sets
				// the date.
				return GetProperty(JoinDateProperty);
			}
			set {
				SetProperty(JoinDateProperty, value);
			}
		}
		/// <summary>
		///社保号
		/// </summary>
        [ColumnAttribute]
        public String SocialInsuranceNO
        {
			get {
				return GetProperty(SocialInsuranceNOProperty);
			}
			set {
				SetProperty(SocialInsuranceNOProperty, value);
			}
		}
		/// <summary>
		///住房公积金账号
		/// </summary>
        [ColumnAttribute]
        public String HouseCardNO
        {
			get {
				return GetProperty(HouseCardNOProperty);
			}
			set {
				SetProperty(HouseCardNOProperty, value);
			}
		}
		/// <summary>
		///银行卡号
		/// </summary>
        [ColumnAttribute]
        public String BankCardNO
        {
			get {
				return GetProperty(BankCardNOProperty);
			}
			set {
				SetProperty(BankCardNOProperty, value);
			}
		}
		/// <summary>
		///紧急联系人电话
		/// </summary>
        [ColumnAttribute]
        public String UrgencyContactPhoneNO
        {
			get {
				// Required and capped at 16 characters, the same limit as PhoneNo; the rule counts
				// characters only and does not check their format.
				return GetProperty(UrgencyContactPhoneNOProperty);
			}
			set {
				SetProperty(UrgencyContactPhoneNOProperty, value);
			}
		}
		/// <summary>
		///紧急联系人关系
		/// </summary>
        [ColumnAttribute]
        public String UrgencyContacRelation
        {
			get {
				// AddBusinessRules and the PropertyInfo both use the exact spelling
				// "UrgencyContacRelation". Renaming the property without changing both strings
				// detaches it from its rules and from its registered slot.
				return GetProperty(UrgencyContacRelationProperty);
			}
			set {
				SetProperty(UrgencyContacRelationProperty, value);
			}
		}
		/// <summary>
		///联系电话
		/// </summary>
        [ColumnAttribute]
        public String PhoneNo
        {
			get {
				return GetProperty(PhoneNoProperty);
			}
			set {
				SetProperty(PhoneNoProperty, value);
			}
		}
		/// <summary>
		///邮箱
		/// </summary>
        [ColumnAttribute]
        public String Email
        {
			get {
				return GetProperty(EmailProperty);
			}
			set {
				SetProperty(EmailProperty, value);
			}
		}
		/// <summary>
		///居住地址
		/// </summary>
        [ColumnAttribute]
        public String Residence
        {
			get {
				return GetProperty(ResidenceProperty);
			}
			set {
				SetProperty(ResidenceProperty, value);
			}
		}
		/// <summary>
		///不良嗜好
		/// </summary>
        [ColumnAttribute]
        public String Habits
        {
			get {
				// Required like the other text fields, so a record cannot pass validation while
				// this is null or empty.
				return GetProperty(HabitsProperty);
			}
			set {
				SetProperty(HabitsProperty, value);
			}
		}
		/// <summary>
		///简历来源
		/// </summary>
        [ColumnAttribute]
        public String ResumeSource
        {
			get {
				return GetProperty(ResumeSourceProperty);
			}
			set {
				SetProperty(ResumeSourceProperty, value);
			}
		}
		/// <summary>
		///最高学历
		/// </summary>
        [ColumnAttribute]
        public String TopEducationalLevel
        {
			get {
				return GetProperty(TopEducationalLevelProperty);
			}
			set {
				SetProperty(TopEducationalLevelProperty, value);
			}
		}
		/// <summary>
		///学位
		/// </summary>
        [ColumnAttribute]
        public String TopDegree
        {
			get {
				return GetProperty(TopDegreeProperty);
			}
			set {
				SetProperty(TopDegreeProperty, value);
			}
		}
		/// <summary>
		///特长
		/// </summary>
        [ColumnAttribute]
        public String SpecialDesc
        {
			get {
				// Allows up to 500 characters, the largest cap in AddBusinessRules.
				return GetProperty(SpecialDescProperty);
			}
			set {
				SetProperty(SpecialDescProperty, value);
			}
		}
		/// <summary>
		///参加工作时间
		/// </summary>
        [ColumnAttribute]
        public DateTime JoinJobDate
        {
			get {
				return GetProperty(JoinJobDateProperty);
			}
			set {
				SetProperty(JoinJobDateProperty, value);
			}
		}
		/// <summary>
		///员工状态
		/// </summary>
        [ColumnAttribute]
        public Byte EmployeeStatus
        {
			get {
				// A Byte, so the stored value ranges from 0 to 255. No rule here limits it
				// further, and a new object starts at 0.
				return GetProperty(EmployeeStatusProperty);
			}
			set {
				SetProperty(EmployeeStatusProperty, value);
			}
		}
		/// <summary>
		///工号
		/// </summary>
        [ColumnAttribute]
        public String EmployeeCode
        {
			get {
				// Required and capped at 20 characters. Nothing in this class checks that the code
				// is unique across employees.
				return GetProperty(EmployeeCodeProperty);
			}
			set {
				SetProperty(EmployeeCodeProperty, value);
			}
		}
		/// <summary>
		///现（转）月薪
		/// </summary>
        [ColumnAttribute]
        public Int32 Salary
        {
			get {
				// Whole numbers only, in Int32, and no rule rejects zero or negative amounts.
				return GetProperty(SalaryProperty);
			}
			set {
				SetProperty(SalaryProperty, value);
			}
		}
		/// <summary>
		///登记人ID
		/// </summary>
        [ColumnAttribute]
        public Guid AddUser
        {
			get {
				// Stays Guid.Empty on a new object unless the caller sets it, because neither New
				// nor DataPortal_Create fills it in.
				return GetProperty(AddUserProperty);
			}
			set {
				SetProperty(AddUserProperty, value);
			}
		}
		/// <summary>
		///登记时间
		/// </summary>
        [ColumnAttribute]
        public DateTime AddTime
        {
			get {
				// Like AddUser, this is not set by New or DataPortal_Create, so it stays
				// DateTime.MinValue until assigned.
				return GetProperty(AddTimeProperty);
			}
			set {
				SetProperty(AddTimeProperty, value);
			}
		}
		/// <summary>
		///职务ID
		/// </summary>
        [ColumnAttribute]
        public Guid PostID
        {
			get {
				return GetProperty(PostIDProperty);
			}
			set {
				SetProperty(PostIDProperty, value);
			}
		}
		/// <summary>
		///部门ID
		/// </summary>
        [ColumnAttribute]
        public Guid DepartmentID
        {
			get {
				return GetProperty(DepartmentIDProperty);
			}
			set {
				SetProperty(DepartmentIDProperty, value);
			}
		}
		/// <summary>
		///员工类型
		/// </summary>
        [ColumnAttribute]
        public Guid EmployeeType
        {
			get {
				// A Guid with no rule, so nothing in this class checks that it is non-empty or
				// refers to an existing row.
				return GetProperty(EmployeeTypeProperty);
			}
			set {
				SetProperty(EmployeeTypeProperty, value);
			}
		}
		/// <summary>
		///职级
		/// </summary>
        [ColumnAttribute]
        public Guid PositionLevel
        {
			get {
				return GetProperty(PositionLevelProperty);
			}
			set {
				SetProperty(PositionLevelProperty, value);
			}
		}
		/// <summary>
		///试用期
		/// </summary>
        [ColumnAttribute]
        public Guid ProbationPeriod
        {
			get {
				return GetProperty(ProbationPeriodProperty);
			}
			set {
				SetProperty(ProbationPeriodProperty, value);
			}
		}
		/**虚拟属性 */
        [ColumnAttribute]
        public string DocNo
        {
            // Unlike every other text property, DocNo has no rules, so null, empty text or any
            // length passes validation. It still carries ColumnAttribute and is copied in
            // DataPortal_Fetch.
            get { return GetProperty(DocNoProperty); }
            set { SetProperty(DocNoProperty, value); }
        }

        #endregion
        #region　业务规则
        /// <summary>
        /// Registers two rules for each text property, naming the property by string. CSLA runs a
        /// property's rules when SetProperty changes that property, and it runs all of them on
        /// CheckRules. Non-text properties and DocNo get no rules. For example, setting Nationality
        /// to a 13-character value breaks its 12-character limit, and IsValid stays false until the
        /// value is corrected.
        /// </summary>
        protected override void AddBusinessRules()
        {
            // StringRequired fails on null or empty text, so a freshly created object has every
            // one of these required rules broken until values are assigned.
            ValidationRules.AddRule(CommonRules.StringRequired, "CName");
			ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("CName", 20));
            ValidationRules.AddRule(CommonRules.StringRequired, "EName");
			ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("EName", 50));
            ValidationRules.AddRule(CommonRules.StringRequired, "PhotoAddress");
			ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("PhotoAddress", 255));
            ValidationRules.AddRule(CommonRules.StringRequired, "IDCardNO");
			ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("IDCardNO", 18));
            ValidationRules.AddRule(CommonRules.StringRequired, "PassportNO");
			ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("PassportNO", 18));
            ValidationRules.AddRule(CommonRules.StringRequired, "Gender");
			ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("Gender", 50));
            ValidationRules.AddRule(CommonRules.StringRequired, "Nationality");
			// Nationality allows only 12 characters, fewer than most fields, so a 13-character
			// value is rejected.
			ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("Nationality", 12));
            ValidationRules.AddRule(CommonRules.StringRequired, "Hometown");
			ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("Hometown", 25));
            ValidationRules.AddRule(CommonRules.StringRequired, "HouseholdRegistration");
			ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("HouseholdRegistration", 200));
            ValidationRules.AddRule(CommonRules.StringRequired, "PersonnelArchivesArea");
			ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("PersonnelArchivesArea", 200));
            ValidationRules.AddRule(CommonRules.StringRequired, "MaritalStatus");
			ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("MaritalStatus", 5));
            ValidationRules.AddRule(CommonRules.StringRequired, "BloodType");
			ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("BloodType", 5));
            ValidationRules.AddRule(CommonRules.StringRequired, "SocialInsuranceNO");
			ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("SocialInsuranceNO", 20));
            ValidationRules.AddRule(CommonRules.StringRequired, "HouseCardNO");
			ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("HouseCardNO", 20));
            ValidationRules.AddRule(CommonRules.StringRequired, "BankCardNO");
			ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("BankCardNO", 20));
            ValidationRules.AddRule(CommonRules.StringRequired, "UrgencyContactPhoneNO");
			ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("UrgencyContactPhoneNO", 16));
            ValidationRules.AddRule(CommonRules.StringRequired, "UrgencyContacRelation");
			ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("UrgencyContacRelation", 50));
            ValidationRules.AddRule(CommonRules.StringRequired, "PhoneNo");
			ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("PhoneNo", 16));
            ValidationRules.AddRule(CommonRules.StringRequired, "Email");
			ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("Email", 50));
            ValidationRules.AddRule(CommonRules.StringRequired, "Residence");
			ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("Residence", 200));
            ValidationRules.AddRule(CommonRules.StringRequired, "Habits");
			ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("Habits", 200));
            ValidationRules.AddRule(CommonRules.StringRequired, "ResumeSource");
			ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("ResumeSource", 20));
            ValidationRules.AddRule(CommonRules.StringRequired, "TopEducationalLevel");
			ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("TopEducationalLevel", 20));
            ValidationRules.AddRule(CommonRules.StringRequired, "TopDegree");
			ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("TopDegree", 20));
            ValidationRules.AddRule(CommonRules.StringRequired, "SpecialDesc");
			ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("SpecialDesc", 500));
            ValidationRules.AddRule(CommonRules.StringRequired, "EmployeeCode");
			// EmployeeCode is the last of the 26 text properties that get this
			// required-plus-length pair.
			ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("EmployeeCode", 20));
        }
		#endregion

		#region 工厂方法
		/// <summary>
		/// 创建
		/// </summary>
        public hrEmployee()
		{
			// Runs for every instance, including those the data portal creates for New and Get, so
			// each object starts with a fresh Guid. For a fetched object, DataPortal_Fetch later
			// replaces it with the stored ID through LoadProperty.
			this.ID = System.Guid.NewGuid();
		}

		/// <summary>
		/// 创建
		/// </summary>
        public static hrEmployee New()
		{
            // DataPortal.Create constructs the object and then calls DataPortal_Create. Because
            // that method is marked RunLocal, it runs in the calling process and does not touch
            // the database.
            return DataPortal.Create<hrEmployee>();			
		}

		/// <summary>
		/// 读取
		/// </summary>
        public static hrEmployee Get(Guid ID)
		{
            // Wraps the ID in a SingleLazyCriteria, with false as its second argument, and asks
            // the data portal to fetch. The caller gets back the populated object, or an exception
            // if fetching fails.
            return DataPortal.Fetch<hrEmployee>(new SingleLazyCriteria<hrEmployee, System.Guid>(ID, false));			
		}

		/// <summary>
		/// 删除
		/// </summary>
        public static void Delete(Guid ID)
		{
            // Passes the raw Guid as criteria to DataPortal.Delete. No object is loaded first, so
            // no validation rules run for this path.
            DataPortal.Delete<hrEmployee>(ID);
		}
		#endregion

		#region DataPortalMethod
        /// <summary>
        /// RunLocal keeps object creation on the client, even when the data portal is configured to
        /// run remotely.
        /// </summary>
        [RunLocal]
    	protected override void DataPortal_Create()
    	{
			// Evaluates every registered rule immediately, so a new object reports all its missing
			// required fields at once instead of only after each property is touched.
			ValidationRules.CheckRules();
    	}
		#endregion
		
		#region DataPortalMethod
		/// <summary>
		/// Reads one employee row by its ID and copies every mapped column into this instance.
		/// </summary>
		private void DataPortal_Fetch(Guid ID)
        {
            // ConnectionManager, keyed by the "ConnString" name, reuses a connection already open
            // in the current context and releases it when the outermost using block ends.
            using (var ctx = ConnectionManager<System.Data.SqlClient.SqlConnection>.GetManager("ConnString"))
            {
                // Wraps the managed connection in a lite database object, so the query below runs
                // on that same connection.
                IDb db = DbFactory.Instance.GetDb(ctx.Connection);
                IQuery query = db.Query();

                // Restricts the query to rows whose ID column equals the requested key.
                query.Constrain("ID").Equal(ID);
                // Only the first result is read. ID is the primary key, so at most one row should
                // match, and an empty result leaves no element 0 to read.
                hrEmployee info = db.Select<hrEmployee>(query)[0];

                // LoadProperty writes values without running rules or marking the object dirty,
                // which is why the copy uses it instead of the public setters. This line replaces
                // the Guid the constructor assigned.
                LoadProperty<System.Guid>(IDProperty, info.ID);
                LoadProperty<string>(CNameProperty, info.CName);
                LoadProperty<string>(ENameProperty, info.EName);
                LoadProperty<string>(PhotoAddressProperty, info.PhotoAddress);
                LoadProperty<string>(IDCardNOProperty, info.IDCardNO);
                LoadProperty<string>(PassportNOProperty, info.PassportNO);
                LoadProperty<string>(GenderProperty, info.Gender);
                LoadProperty<string>(NationalityProperty, info.Nationality);
                LoadProperty<string>(HometownProperty, info.Hometown);
                LoadProperty<DateTime>(BirthDateProperty, info.BirthDate);
                LoadProperty<string>(HouseholdRegistrationProperty, info.HouseholdRegistration);
                LoadProperty<string>(PersonnelArchivesAreaProperty, info.PersonnelArchivesArea);
                // Integer, date and Guid columns pass through unchanged; there are no conversions
                // or defaults applied between the query result and this object.
                LoadProperty<Int32>(HeightProperty, info.Height);
                LoadProperty<Int32>(WeightProperty, info.Weight);
                LoadProperty<string>(MaritalStatusProperty, info.MaritalStatus);
                LoadProperty<string>(BloodTypeProperty, info.BloodType);
                LoadProperty<DateTime>(JoinDateProperty, info.JoinDate);
                LoadProperty<string>(SocialInsuranceNOProperty, info.SocialInsuranceNO);
                LoadProperty<string>(HouseCardNOProperty, info.HouseCardNO);
                LoadProperty<string>(BankCardNOProperty, info.BankCardNO);
                LoadProperty<string>(UrgencyContactPhoneNOProperty, info.UrgencyContactPhoneNO);
                LoadProperty<string>(UrgencyContacRelationProperty, info.UrgencyContacRelation);
                LoadProperty<string>(PhoneNoProperty, info.PhoneNo);
                LoadProperty<string>(EmailProperty, info.Email);
                LoadProperty<string>(ResidenceProperty, info.Residence);
                LoadProperty<string>(HabitsProperty, info.Habits);
                LoadProperty<string>(ResumeSourceProperty, info.ResumeSource);
                LoadProperty<string>(TopEducationalLevelProperty, info.TopEducationalLevel);
                LoadProperty<string>(TopDegreeProperty, info.TopDegree);
                LoadProperty<string>(SpecialDescProperty, info.SpecialDesc);
                LoadProperty<DateTime>(JoinJobDateProperty, info.JoinJobDate);
                LoadProperty<Byte>(EmployeeStatusProperty, info.EmployeeStatus);
                LoadProperty<string>(EmployeeCodeProperty, info.EmployeeCode);
                LoadProperty<Int32>(SalaryProperty, info.Salary);
                LoadProperty<System.Guid>(AddUserProperty, info.AddUser);
                LoadProperty<DateTime>(AddTimeProperty, info.AddTime);
                LoadProperty<System.Guid>(PostIDProperty, info.PostID);
                LoadProperty<System.Guid>(DepartmentIDProperty, info.DepartmentID);
                LoadProperty<System.Guid>(EmployeeTypeProperty, info.EmployeeType);
                LoadProperty<System.Guid>(PositionLevelProperty, info.PositionLevel);
                LoadProperty<System.Guid>(ProbationPeriodProperty, info.ProbationPeriod);
                // Every registered property has a matching LoadProperty line, DocNo included. A
                // property added later needs its own line here, or it keeps its default value
                // after Get.
                LoadProperty<string>(DocNoProperty, info.DocNo);
            }
        }

        /// <summary>
        /// Runs the delete inside a TransactionScope, so all database work done within it commits
        /// or rolls back together.
        /// </summary>
        [Transactional(TransactionalTypes.TransactionScope)]
		protected override void DataPortal_DeleteSelf()
        {
            // Delegates to DataPortal_Delete and passes the IDProperty descriptor as the argument.
            DataPortal_Delete(IDProperty);
        }

        #endregion
		#region propertyInfo
        /// <summary>
        /// Each field registers one property with CSLA under the exact name of its public property.
        /// AddBusinessRules refers to properties by these same strings, so the name, the string and
        /// the rule registration must all agree.
        /// </summary>
        private static PropertyInfo<System.Guid> IDProperty = RegisterProperty<System.Guid>(typeof(hrEmployee), new PropertyInfo<System.Guid>("ID"));
        private static PropertyInfo<string> CNameProperty = RegisterProperty<string>(typeof(hrEmployee), new PropertyInfo<string>("CName"));
        private static PropertyInfo<string> ENameProperty = RegisterProperty<string>(typeof(hrEmployee), new PropertyInfo<string>("EName"));
        private static PropertyInfo<string> PhotoAddressProperty = RegisterProperty<string>(typeof(hrEmployee), new PropertyInfo<string>("PhotoAddress"));
        private static PropertyInfo<string> IDCardNOProperty = RegisterProperty<string>(typeof(hrEmployee), new PropertyInfo<string>("IDCardNO"));
        private static PropertyInfo<string> PassportNOProperty = RegisterProperty<string>(typeof(hrEmployee), new PropertyInfo<string>("PassportNO"));
        private static PropertyInfo<string> GenderProperty = RegisterProperty<string>(typeof(hrEmployee), new PropertyInfo<string>("Gender"));
        private static PropertyInfo<string> NationalityProperty = RegisterProperty<string>(typeof(hrEmployee), new PropertyInfo<string>("Nationality"));
        private static PropertyInfo<string> HometownProperty = RegisterProperty<string>(typeof(hrEmployee), new PropertyInfo<string>("Hometown"));
        private static PropertyInfo<System.DateTime> BirthDateProperty = RegisterProperty<System.DateTime>(typeof(hrEmployee), new PropertyInfo<System.DateTime>("BirthDate"));
        private static PropertyInfo<string> HouseholdRegistrationProperty = RegisterProperty<string>(typeof(hrEmployee), new PropertyInfo<string>("HouseholdRegistration"));
        private static PropertyInfo<string> PersonnelArchivesAreaProperty = RegisterProperty<string>(typeof(hrEmployee), new PropertyInfo<string>("PersonnelArchivesArea"));
        private static PropertyInfo<int> HeightProperty = RegisterProperty<int>(typeof(hrEmployee), new PropertyInfo<int>("Height"));
        private static PropertyInfo<int> WeightProperty = RegisterProperty<int>(typeof(hrEmployee), new PropertyInfo<int>("Weight"));
        private static PropertyInfo<string> MaritalStatusProperty = RegisterProperty<string>(typeof(hrEmployee), new PropertyInfo<string>("MaritalStatus"));
        private static PropertyInfo<string> BloodTypeProperty = RegisterProperty<string>(typeof(hrEmployee), new PropertyInfo<string>("BloodType"));
        private static PropertyInfo<System.DateTime> JoinDateProperty = RegisterProperty<System.DateTime>(typeof(hrEmployee), new PropertyInfo<System.DateTime>("JoinDate"));
        private static PropertyInfo<string> SocialInsuranceNOProperty = RegisterProperty<string>(typeof(hrEmployee), new PropertyInfo<string>("SocialInsuranceNO"));
        private static PropertyInfo<string> HouseCardNOProperty = RegisterProperty<string>(typeof(hrEmployee), new PropertyInfo<string>("HouseCardNO"));
        private static PropertyInfo<string> BankCardNOProperty = RegisterProperty<string>(typeof(hrEmployee), new PropertyInfo<string>("BankCardNO"));
        private static PropertyInfo<string> UrgencyContactPhoneNOProperty = RegisterProperty<string>(typeof(hrEmployee), new PropertyInfo<string>("UrgencyContactPhoneNO"));
        private static PropertyInfo<string> UrgencyContacRelationProperty = RegisterProperty<string>(typeof(hrEmployee), new PropertyInfo<string>("UrgencyContacRelation"));
        private static PropertyInfo<string> PhoneNoProperty = RegisterProperty<string>(typeof(hrEmployee), new PropertyInfo<string>("PhoneNo"));
        private static PropertyInfo<string> EmailProperty = RegisterProperty<string>(typeof(hrEmployee), new PropertyInfo<string>("Email"));
        private static PropertyInfo<string> ResidenceProperty = RegisterProperty<string>(typeof(hrEmployee), new PropertyInfo<string>("Residence"));
        private static PropertyInfo<string> HabitsProperty = RegisterProperty<string>(typeof(hrEmployee), new PropertyInfo<string>("Habits"));
        private static PropertyInfo<string> ResumeSourceProperty = RegisterProperty<string>(typeof(hrEmployee), new PropertyInfo<string>("ResumeSource"));
        private static PropertyInfo<string> TopEducationalLevelProperty = RegisterProperty<string>(typeof(hrEmployee), new PropertyInfo<string>("TopEducationalLevel"));
        private static PropertyInfo<string> TopDegreeProperty = RegisterProperty<string>(typeof(hrEmployee), new PropertyInfo<string>("TopDegree"));
        private static PropertyInfo<string> SpecialDescProperty = RegisterProperty<string>(typeof(hrEmployee), new PropertyInfo<string>("SpecialDesc"));
        private static PropertyInfo<System.DateTime> JoinJobDateProperty = RegisterProperty<System.DateTime>(typeof(hrEmployee), new PropertyInfo<System.DateTime>("JoinJobDate"));
        /// <summary>
        /// The generic type is byte to match the Byte property and its load in DataPortal_Fetch.
        /// Each PropertyInfo type must agree with its property's type, because GetProperty returns
        /// that type.
        /// </summary>
        private static PropertyInfo<byte> EmployeeStatusProperty = RegisterProperty<byte>(typeof(hrEmployee), new PropertyInfo<byte>("EmployeeStatus"));
        private static PropertyInfo<string> EmployeeCodeProperty = RegisterProperty<string>(typeof(hrEmployee), new PropertyInfo<string>("EmployeeCode"));
        private static PropertyInfo<int> SalaryProperty = RegisterProperty<int>(typeof(hrEmployee), new PropertyInfo<int>("Salary"));
        private static PropertyInfo<System.Guid> AddUserProperty = RegisterProperty<System.Guid>(typeof(hrEmployee), new PropertyInfo<System.Guid>("AddUser"));
        private static PropertyInfo<System.DateTime> AddTimeProperty = RegisterProperty<System.DateTime>(typeof(hrEmployee), new PropertyInfo<System.DateTime>("AddTime"));
        private static PropertyInfo<System.Guid> PostIDProperty = RegisterProperty<System.Guid>(typeof(hrEmployee), new PropertyInfo<System.Guid>("PostID"));
        private static PropertyInfo<System.Guid> DepartmentIDProperty = RegisterProperty<System.Guid>(typeof(hrEmployee), new PropertyInfo<System.Guid>("DepartmentID"));
        private static PropertyInfo<System.Guid> EmployeeTypeProperty = RegisterProperty<System.Guid>(typeof(hrEmployee), new PropertyInfo<System.Guid>("EmployeeType"));
        private static PropertyInfo<System.Guid> PositionLevelProperty = RegisterProperty<System.Guid>(typeof(hrEmployee), new PropertyInfo<System.Guid>("PositionLevel"));
        private static PropertyInfo<System.Guid> ProbationPeriodProperty = RegisterProperty<System.Guid>(typeof(hrEmployee), new PropertyInfo<System.Guid>("ProbationPeriod"));
        /// <summary>
        /// Static fields initialize in declaration order before the type is first used, so all of
        /// these registrations finish before any instance reads or writes a property.
        /// </summary>
        private static PropertyInfo<string> DocNoProperty = RegisterProperty<string>(typeof(hrEmployee), new PropertyInfo<string>("DocNo"));
        #endregion
    }
}
