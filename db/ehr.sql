-- The database of BRARORIA.EHR.Library on PostgreSQL (standing in for SQL Server): a table for
-- each entity class that maps a table, one column for each [Column] property, the key column of
-- its BRARORIA.DBModule Table attribute as primary key. db/setup loads it into an empty database.
-- Names stay unquoted, so PostgreSQL folds them to lower case.

CREATE TABLE DatCompanyInfo (
    CompanyID uuid PRIMARY KEY,
    ParentID uuid NOT NULL,
    CompanyName varchar(100),
    HelpCode varchar(40),
    CType varchar(1),
    EnName varchar(50),
    Phone varchar(30),
    Fax varchar(30),
    Email varchar(50),
    URL varchar(50),
    Address varchar(50),
    IsParent boolean NOT NULL,
    Status varchar(10),
    ArtificialPerson varchar(20),
    Vocation varchar(20),
    EconomyType uuid NOT NULL,
    IsValue boolean NOT NULL,
    PostCode integer NOT NULL,
    Description varchar(150),
    CompanyPath varchar(50),
    CreateDate timestamp NOT NULL,
    CreateUser uuid NOT NULL
);

CREATE TABLE DatDepartment (
    DeptID uuid PRIMARY KEY,
    ParentID uuid NOT NULL,
    DeptName varchar(50),
    LDeptName varchar(150),
    TreeDeptName varchar(150),
    HelpCode varchar(40),
    Manager uuid NOT NULL,
    Fees varchar(1),
    Organize integer NOT NULL,
    Status varchar(2),
    MYN varchar(1),
    Levelno integer NOT NULL,
    InvFlag varchar(1),
    JFCode varchar(10),
    DeptPath varchar(50),
    Sort integer NOT NULL,
    EffectDate timestamp NOT NULL,
    ExpireDate timestamp NOT NULL,
    Description varchar(150),
    AddTime timestamp NOT NULL,
    AddUser uuid NOT NULL,
    HelpTreeCode varchar(100),
    IsOutDepartment integer NOT NULL,
    IsVirtualDepartment integer NOT NULL,
    deptType integer NOT NULL,
    Email varchar(100),
    URL varchar(100),
    Address varchar(100),
    ArtificialPerson varchar(100),
    CompanyID uuid NOT NULL,
    DeptFunction varchar(500),
    Phone varchar(30),
    PostCode varchar(30),
    Fax varchar(30)
);

CREATE TABLE DatDutyInfo (
    ID uuid PRIMARY KEY,
    DutyTypeId uuid NOT NULL,
    SequenceNo integer NOT NULL,
    Name varchar(100),
    Remark varchar(200),
    PostRank uuid
);

CREATE TABLE DatEmployee (
    EmpID uuid PRIMARY KEY,
    Name varchar(50),
    EmpCode varchar(30),
    DeptID uuid NOT NULL,
    DeptIds text,
    EmpUserType uuid NOT NULL,
    EntryDate timestamp NOT NULL,
    Photo bytea,
    Mobile varchar(20),
    Status varchar(1),
    Sex varchar(10),
    Marriage varchar(1),
    BirthDate timestamp NOT NULL,
    IDCode varchar(20),
    EducGRD varchar(10),
    EnName varchar(50),
    RankID uuid NOT NULL,
    PostID uuid NOT NULL
);

CREATE TABLE DatJobFunc (
    JFCode text PRIMARY KEY,
    FuncName varchar(30),
    IsUse boolean NOT NULL
);

CREATE TABLE DatPositions (
    PositionID uuid PRIMARY KEY,
    PositionName varchar(100),
    CompanyID uuid NOT NULL,
    JFCode varchar(10),
    LevelID uuid NOT NULL,
    PTypeID uuid NOT NULL,
    ShortName varchar(20),
    Status varchar(1),
    DeptID uuid NOT NULL,
    ParentID uuid NOT NULL,
    WorkOut integer NOT NULL,
    EffectiveDate timestamp NOT NULL
);

CREATE TABLE DatPost (
    PostID uuid PRIMARY KEY,
    ParentID uuid NOT NULL,
    PostName varchar(50),
    Path varchar(50),
    DeptID uuid NOT NULL,
    PositionID uuid NOT NULL,
    Description varchar(150),
    AddUser uuid NOT NULL,
    AddTime timestamp NOT NULL,
    Status varchar(2),
    PostLevel integer NOT NULL,
    PostRank uuid NOT NULL,
    EffectDate timestamp NOT NULL,
    ExpireDate timestamp NOT NULL
);

CREATE TABLE DatPostDutygrade (
    ID uuid PRIMARY KEY,
    PostID uuid NOT NULL,
    DutyGradeId uuid NOT NULL
);

CREATE TABLE DatPostNotes (
    ID uuid PRIMARY KEY,
    PostID uuid NOT NULL,
    Notes varchar(500)
);

CREATE TABLE DatPostSkillRequire (
    ID uuid PRIMARY KEY,
    PostID uuid NOT NULL,
    SkillID uuid NOT NULL,
    SkillLevelID uuid NOT NULL,
    Notes varchar(100)
);

CREATE TABLE datSkill (
    ID uuid PRIMARY KEY,
    Caption varchar(100),
    Notes varchar(150),
    Require varchar(500),
    CategoryID uuid NOT NULL,
    Category varchar(100),
    Level integer NOT NULL,
    AddUser uuid NOT NULL,
    AddTime timestamp NOT NULL,
    ModifyUser uuid NOT NULL,
    ModifyTime timestamp NOT NULL
);

CREATE TABLE datSkillCategory (
    ID uuid PRIMARY KEY,
    Category varchar(100),
    Notes varchar(250),
    ParentID uuid NOT NULL,
    Seq varchar(100),
    AddUser uuid NOT NULL,
    AddTime timestamp NOT NULL,
    ModifyUser uuid NOT NULL,
    ModifyTime timestamp NOT NULL
);

CREATE TABLE datSkillLevel (
    ID uuid PRIMARY KEY,
    SkillID uuid NOT NULL,
    Level integer NOT NULL,
    SkillRequire varchar(250),
    AddUser uuid NOT NULL,
    AddTime timestamp NOT NULL,
    RecID integer NOT NULL
);

CREATE TABLE DatUseFuncType (
    JFCode text PRIMARY KEY,
    CompanyID uuid NOT NULL,
    FuncName varchar(30)
);

CREATE TABLE DatUser (
    UserID uuid PRIMARY KEY,
    EmpID uuid NOT NULL,
    CustomerID uuid NOT NULL,
    LoginName varchar(100),
    UName varchar(30),
    Email varchar(255),
    Password varchar(50),
    CreateDate timestamp NOT NULL,
    IsOutsite boolean NOT NULL,
    EffectDate timestamp NOT NULL,
    ExpireDate timestamp NOT NULL,
    IsExpire boolean NOT NULL,
    IkeySN varchar(50),
    IsOnKey boolean NOT NULL,
    AddUser uuid,
    AddTime timestamp,
    IsDefaultRoleName text
);

CREATE TABLE DeptInfo (
    Id integer PRIMARY KEY,
    Gsid integer NOT NULL,
    Bmname varchar(50),
    Bmcdate text,
    Bmunitid text,
    Bmfzr text,
    Bmtel text,
    Bmfax text,
    Bmhelpcode text,
    Bmlevel text,
    Upgsid integer NOT NULL,
    Isvalue integer NOT NULL,
    Explain text,
    Userid integer NOT NULL,
    Addtime text
);

CREATE TABLE EmpGoods (
    GoodsID uuid PRIMARY KEY,
    EmpID uuid NOT NULL,
    GoodsName text,
    Total integer NOT NULL,
    AddUser uuid NOT NULL,
    AddTime timestamp NOT NULL
);

CREATE TABLE EmployeePastTimeDepts (
    ID uuid PRIMARY KEY,
    EmpID uuid NOT NULL,
    DeptID uuid NOT NULL
);

CREATE TABLE salEmployeeSalaryResult (
    YearMonth text,
    EmployeeID uuid NOT NULL,
    BeginDate timestamp NOT NULL,
    ID uuid PRIMARY KEY,
    CalDate timestamp NOT NULL,
    EndDate timestamp NOT NULL
);

CREATE TABLE ExaminationItem (
    ID uuid PRIMARY KEY,
    ItemName varchar(50),
    CateoryID uuid NOT NULL,
    Remark varchar(500),
    AddUser uuid NOT NULL,
    AddTime timestamp NOT NULL
);

CREATE TABLE ExaminationObject (
    ID uuid PRIMARY KEY,
    PostID uuid NOT NULL,
    EmployeeID uuid NOT NULL,
    PlanID uuid NOT NULL
);

CREATE TABLE ExaminationPlan (
    ID uuid PRIMARY KEY,
    Sort integer NOT NULL,
    Caption varchar(100),
    Notes varchar(500),
    BeginDate timestamp NOT NULL,
    EndDate timestamp NOT NULL,
    SolutionID uuid NOT NULL,
    AddUser uuid NOT NULL,
    AddTime timestamp NOT NULL
);

CREATE TABLE ExaminationResult (
    ID uuid PRIMARY KEY,
    EmployeeID uuid NOT NULL,
    EffectDate timestamp NOT NULL,
    PlanID uuid NOT NULL,
    SolutionID uuid NOT NULL,
    ItemID uuid NOT NULL,
    RoleID uuid NOT NULL,
    Examinationor uuid NOT NULL,
    Socre numeric NOT NULL,
    AddTime timestamp NOT NULL
);

CREATE TABLE ExaminationRole (
    ID uuid PRIMARY KEY,
    PostID uuid NOT NULL,
    EmployeeID uuid NOT NULL,
    Weight numeric NOT NULL,
    ObjectID uuid NOT NULL,
    IsAppraise varchar(50),
    AddUser uuid NOT NULL,
    AddTime timestamp NOT NULL
);

CREATE TABLE ExaminationSolution (
    ID uuid PRIMARY KEY,
    SolutionName varchar(50),
    Notes varchar(500),
    AddUser uuid NOT NULL,
    AddTime timestamp NOT NULL
);

CREATE TABLE ExaminationSolutionItem (
    ID uuid PRIMARY KEY,
    SolutionID uuid NOT NULL,
    ItemCateoryID uuid NOT NULL,
    ItemID uuid NOT NULL,
    Seq integer NOT NULL,
    EditDate timestamp NOT NULL,
    EditWho uuid NOT NULL,
    AddUser uuid NOT NULL,
    AddTime timestamp NOT NULL,
    RecID integer NOT NULL
);

CREATE TABLE ExaminationStandard (
    ID uuid PRIMARY KEY,
    SolutionID uuid NOT NULL,
    FinishRate numeric NOT NULL,
    CateoryID varchar(50),
    Socre numeric NOT NULL,
    AddUser uuid NOT NULL,
    AddTime timestamp NOT NULL
);

CREATE TABLE hrCandidate (
    ID uuid PRIMARY KEY,
    Name varchar(20),
    IDCardNo varchar(18),
    Gender varchar(10),
    BirthDay timestamp NOT NULL,
    PhoneNO varchar(25),
    Email varchar(50),
    Degree varchar(10),
    JoinDate timestamp NOT NULL,
    WorkYears varchar(20),
    RequirementID uuid NOT NULL,
    Hometown varchar(50),
    Ethnic varchar(50),
    NowPosition varchar(50),
    ResumeHTML text,
    PrimariesStatus smallint NOT NULL,
    FilterStatus smallint NOT NULL,
    HireStatus smallint NOT NULL,
    ProbationSalary integer NOT NULL,
    EmployedSalary integer NOT NULL,
    EmployedDate timestamp NOT NULL,
    BackgroundInfo varchar(200),
    AddUser uuid NOT NULL,
    AddTime timestamp NOT NULL,
    PostID uuid NOT NULL,
    ResumeFileName text
);

CREATE TABLE hrCandidateHire (
    ID uuid PRIMARY KEY,
    CandidateID uuid NOT NULL,
    AuditMan uuid NOT NULL,
    AuditDate timestamp NOT NULL,
    DeptID uuid NOT NULL,
    PostID uuid NOT NULL,
    JoinDate timestamp NOT NULL,
    ProbationPeriod uuid NOT NULL,
    Remark varchar(200),
    AddTime timestamp NOT NULL,
    AddUser uuid NOT NULL
);

CREATE TABLE hrCandidateSelection (
    ID uuid PRIMARY KEY,
    CandidateID uuid NOT NULL,
    StepType smallint NOT NULL,
    StepWay smallint NOT NULL,
    StepDate timestamp NOT NULL,
    StepContent varchar(500),
    StepComment varchar(500),
    StepResult smallint NOT NULL,
    StepAuditMen uuid NOT NULL,
    StepOverFlag smallint NOT NULL,
    Remark varchar(200),
    AddUser uuid NOT NULL,
    AddTime timestamp NOT NULL
);

CREATE TABLE hrCoreEmpDataBase (
    ID uuid PRIMARY KEY,
    ParentID uuid NOT NULL,
    ClassName varchar(200),
    IsPost varchar(50),
    DutyInfoID uuid NOT NULL,
    SeqNo varchar(50),
    Remark varchar(1000),
    AddUser uuid NOT NULL,
    AddTime timestamp NOT NULL,
    ModifyUser uuid NOT NULL,
    ModifyTime timestamp NOT NULL
);

CREATE TABLE hrEmployee (
    ID uuid PRIMARY KEY,
    CName varchar(20),
    EName varchar(50),
    PhotoAddress varchar(255),
    IDCardNO varchar(18),
    PassportNO varchar(18),
    Gender varchar(50),
    Nationality varchar(12),
    Hometown varchar(25),
    BirthDate timestamp NOT NULL,
    HouseholdRegistration varchar(200),
    PersonnelArchivesArea varchar(200),
    Height integer NOT NULL,
    Weight integer NOT NULL,
    MaritalStatus varchar(5),
    BloodType varchar(5),
    JoinDate timestamp NOT NULL,
    SocialInsuranceNO varchar(20),
    HouseCardNO varchar(20),
    BankCardNO varchar(20),
    UrgencyContactPhoneNO varchar(16),
    UrgencyContacRelation varchar(50),
    PhoneNo varchar(16),
    Email varchar(50),
    Residence varchar(200),
    Habits varchar(200),
    ResumeSource varchar(20),
    TopEducationalLevel varchar(20),
    TopDegree varchar(20),
    SpecialDesc varchar(500),
    JoinJobDate timestamp NOT NULL,
    EmployeeStatus smallint NOT NULL,
    EmployeeCode varchar(20),
    Salary integer NOT NULL,
    AddUser uuid NOT NULL,
    AddTime timestamp NOT NULL,
    PostID uuid NOT NULL,
    DepartmentID uuid NOT NULL,
    EmployeeType uuid NOT NULL,
    PositionLevel uuid NOT NULL,
    ProbationPeriod uuid NOT NULL,
    DocNo text
);

CREATE TABLE hrEmployeeAffairs (
    ID uuid PRIMARY KEY,
    EmployeeID uuid NOT NULL,
    EffectiveDate timestamp NOT NULL,
    Description varchar(200),
    Remark varchar(300),
    AffairsType smallint NOT NULL,
    ReportDate timestamp NOT NULL,
    flag smallint NOT NULL,
    AddUser uuid NOT NULL,
    AddTime timestamp NOT NULL
);

CREATE TABLE hrEmployeeContracts (
    ID uuid PRIMARY KEY,
    EmployeeID uuid NOT NULL,
    SignatureDate timestamp NOT NULL,
    BeginDate timestamp NOT NULL,
    EndDate timestamp NOT NULL,
    Title varchar(128),
    Content text
);

CREATE TABLE hrEmployeeEducations (
    ID uuid PRIMARY KEY,
    EmployeeID uuid NOT NULL,
    EnterDate timestamp NOT NULL,
    GraduateDate timestamp NOT NULL,
    SchoolName varchar(50),
    Major varchar(50),
    MajorDesc varchar(200),
    MainCourse varchar(256),
    Graduated varchar(12),
    Degree varchar(12)
);

CREATE TABLE hrEmployeeExperiences (
    ID uuid PRIMARY KEY,
    EmployeeID uuid NOT NULL,
    CompanyName varchar(50),
    Department varchar(25),
    Title varchar(36),
    Perfermences varchar(256),
    BeginDate timestamp NOT NULL,
    EndDate timestamp NOT NULL,
    LeaveReason varchar(100),
    Boss varchar(20),
    PhoneNo varchar(20),
    Salary integer NOT NULL
);

CREATE TABLE hrEmployeePositions (
    ID uuid PRIMARY KEY,
    EmployeeID uuid NOT NULL,
    PreDeptID uuid NOT NULL,
    DeptID uuid NOT NULL,
    PrePostID uuid NOT NULL,
    PostID uuid NOT NULL,
    ReportDate timestamp NOT NULL,
    ValidDate timestamp NOT NULL,
    FailDate timestamp NOT NULL,
    AvilableStatus smallint NOT NULL,
    AddUser uuid NOT NULL,
    AddTime timestamp NOT NULL,
    PostType smallint NOT NULL,
    prePostRank uuid NOT NULL,
    PostRank uuid NOT NULL
);

CREATE TABLE hrEmployeeProjects (
    ID uuid PRIMARY KEY,
    EmployeeID uuid NOT NULL,
    ProjectName varchar(60),
    Partners integer NOT NULL,
    BeginDate timestamp NOT NULL,
    EndDate timestamp NOT NULL,
    Fee varchar(10),
    ProjectDesc varchar(300),
    Responsibility varchar(200),
    Role varchar(16)
);

CREATE TABLE hrEmployeeSalary (
    ID uuid PRIMARY KEY,
    EmployeeID uuid NOT NULL,
    PreBaseSalary numeric NOT NULL,
    BaseSalary numeric NOT NULL,
    PreTrafficAllowance numeric NOT NULL,
    TrafficAllowance numeric NOT NULL,
    PreDinnerAllowance numeric NOT NULL,
    DinnerAllowance numeric NOT NULL,
    PreHouseAllowance numeric NOT NULL,
    HouseAllowance numeric NOT NULL,
    AvilableStatus smallint NOT NULL,
    ValidDate timestamp NOT NULL,
    ReportDate timestamp NOT NULL,
    Remark varchar(255),
    AddUser uuid NOT NULL,
    AddTime timestamp NOT NULL
);

CREATE TABLE hrEmployeeSkills (
    ID uuid PRIMARY KEY,
    EmployeeID uuid NOT NULL,
    SkillID uuid NOT NULL,
    SkillLevelID uuid NOT NULL,
    Level varchar(20),
    SkillName varchar(100),
    BeginDate timestamp NOT NULL,
    EndDate timestamp NOT NULL,
    ISEffective varchar(50)
);

CREATE TABLE hrEmployeeTrainings (
    ID uuid PRIMARY KEY,
    EmployeeID uuid NOT NULL,
    TrainingAddress varchar(24),
    BeginDate timestamp NOT NULL,
    EndDate timestamp NOT NULL,
    TraniningOrganization varchar(36),
    TraniningCourse varchar(100),
    Certificate varchar(24),
    Summarize varchar(300),
    Improvements varchar(300),
    TrainningModus varchar(100),
    TrainningFee varchar(50),
    TrainningTeahcher varchar(50)
);

CREATE TABLE hrInterview (
    ID uuid PRIMARY KEY,
    CandidateID uuid NOT NULL,
    InterviewDate timestamp NOT NULL,
    OnDuty boolean NOT NULL,
    HasFamilyMember varchar(20),
    Appraise varchar(500),
    InterviewerID uuid NOT NULL,
    IsPassed smallint NOT NULL,
    ExpectSalary varchar(50),
    OfferSalary varchar(50),
    Remark varchar(255)
);

CREATE TABLE HrLevel (
    LevelID uuid PRIMARY KEY,
    LevelName varchar(50),
    Seq integer NOT NULL,
    IsValue boolean NOT NULL,
    Explain varchar(100),
    CreateUser uuid NOT NULL,
    CreateDate timestamp NOT NULL
);

CREATE TABLE HrPositionsType (
    PTypeID uuid PRIMARY KEY,
    PTypeName varchar(50),
    Seq integer NOT NULL,
    IsValue integer NOT NULL,
    Explain varchar(100),
    CreateUser uuid NOT NULL,
    CreateDate timestamp NOT NULL
);

CREATE TABLE hrPostHumanEstablishment (
    ID uuid PRIMARY KEY,
    PostID uuid NOT NULL,
    EmpCount integer NOT NULL,
    EffectDate timestamp NOT NULL,
    AddTime timestamp NOT NULL,
    AddUser uuid NOT NULL
);

CREATE TABLE hrPreEnterAudit (
    ID uuid PRIMARY KEY,
    ReportDate timestamp NOT NULL,
    PassRate varchar(10),
    Title varchar(256),
    AuditDate timestamp NOT NULL,
    Auditee uuid NOT NULL,
    ReportID uuid NOT NULL
);

CREATE TABLE hrPreEnterAuditDetail (
    DetailID uuid PRIMARY KEY,
    AuditID uuid NOT NULL,
    CandidateID uuid NOT NULL,
    AuditStatus smallint NOT NULL
);

CREATE TABLE HrRank (
    RankID uuid PRIMARY KEY,
    RankName varchar(40),
    Seq integer NOT NULL,
    LevelID uuid NOT NULL,
    IsValue boolean NOT NULL,
    Explain varchar(100),
    CreateUser uuid NOT NULL,
    CreateDate timestamp NOT NULL
);

CREATE TABLE hrRecruitmentPlan (
    ID uuid PRIMARY KEY,
    PlanName varchar(200),
    RecruitmentSource varchar(4),
    BudgetFee numeric NOT NULL,
    RecruitmentNum integer NOT NULL,
    RegisterDate timestamp NOT NULL,
    BeginDate timestamp NOT NULL,
    EndDate timestamp NOT NULL,
    Remark varchar(200),
    Status smallint NOT NULL,
    AuditRemark varchar(200),
    ApplyMan uuid NOT NULL,
    AuditDate timestamp NOT NULL,
    AuditMan uuid NOT NULL
);

CREATE TABLE hrRequirement (
    ID uuid PRIMARY KEY,
    ApplyEmployeeID uuid NOT NULL,
    ApplyPostID varchar(50),
    ApplyNumber integer NOT NULL,
    PostRequirement varchar(500),
    EmploymentDate timestamp NOT NULL,
    ReportDate timestamp NOT NULL,
    AvailableNumber integer NOT NULL,
    CandidateNumber integer NOT NULL,
    Status smallint NOT NULL,
    Remark varchar(500),
    AuditDate timestamp NOT NULL,
    SalaryRange varchar(30),
    RecruitmentPlanID uuid NOT NULL,
    AuditRemark varchar(200),
    AddUser uuid NOT NULL,
    AddTime timestamp NOT NULL
);

CREATE TABLE HrTitle (
    TitleID uuid PRIMARY KEY,
    TitleName varchar(40),
    Seq integer NOT NULL,
    IsValue boolean NOT NULL,
    Explain varchar(100),
    CreateUser uuid NOT NULL,
    CreateDate timestamp NOT NULL
);

CREATE TABLE salAfterTaxDebit (
    ID uuid PRIMARY KEY,
    EmployeeID uuid NOT NULL,
    beiYongJin numeric NOT NULL,
    caiLing numeric NOT NULL,
    daiKouSheBao numeric NOT NULL,
    daiKouGongJiJin numeric NOT NULL,
    qiTaKouKuan1 numeric NOT NULL,
    qiTaKouKuan2 numeric NOT NULL,
    qiTaKouKuan3 numeric NOT NULL,
    qiTaKouKuanDes1 text,
    qiTaKouKuanDes2 text,
    qiTaKouKuanDes3 text,
    year integer NOT NULL,
    month integer NOT NULL,
    AddTime timestamp NOT NULL,
    AddUser uuid NOT NULL
);

CREATE TABLE salBaseSalary (
    EmployeeID uuid NOT NULL,
    AddTime timestamp NOT NULL,
    BaseSalary text,
    BaseSalaryHou text,
    PositiveBaseSalary text,
    ID uuid PRIMARY KEY,
    AddUser uuid NOT NULL,
    EffectDate timestamp NOT NULL,
    ExpireDate timestamp NOT NULL,
    CommissionCoff numeric NOT NULL
);

CREATE TABLE salBasicSubsidy (
    ID uuid PRIMARY KEY,
    EmployeeID uuid NOT NULL,
    houseSubsidy text,
    communicationSubsidy text,
    diningSubsidy text,
    travelSubsidy text,
    otherSubsidy text,
    subsidyTotal text,
    fixedSubsidy text,
    startDate timestamp NOT NULL,
    endDate timestamp NOT NULL,
    AddTime timestamp NOT NULL,
    AddUser uuid NOT NULL,
    des text
);

CREATE TABLE salCommissionItem (
    ID uuid PRIMARY KEY,
    EmployeeID uuid NOT NULL,
    Year integer NOT NULL,
    Month integer NOT NULL,
    ProjectItemDisplayName text,
    ProjectItemSource text,
    ProjectItemReson text,
    ProjectItemValue numeric NOT NULL,
    ProjectItemDes text,
    AddTime timestamp NOT NULL,
    AddUser uuid NOT NULL
);

CREATE TABLE salDeptSolution (
    AddUser uuid NOT NULL,
    SolutionID uuid NOT NULL,
    ID uuid PRIMARY KEY,
    AddTime timestamp NOT NULL,
    DeptID uuid NOT NULL,
    Flag integer NOT NULL
);

CREATE TABLE salLargeClassBonus (
    ID uuid PRIMARY KEY,
    EmployeeID uuid NOT NULL,
    largeClassBonus text,
    year integer NOT NULL,
    month integer NOT NULL,
    AddTime timestamp NOT NULL,
    AddUser uuid NOT NULL,
    des text
);

CREATE TABLE salOvertimeFee (
    ID uuid PRIMARY KEY,
    EmployeeID uuid NOT NULL,
    workDayOvertimeFee text,
    weekDayOvertimeFee text,
    holidayOvertimeFee text,
    dutyFee text,
    meetingsOvertimeFee text,
    overtimeFeeTotal text,
    year integer NOT NULL,
    month integer NOT NULL,
    AddTime timestamp NOT NULL,
    AddUser uuid NOT NULL,
    des text
);

CREATE TABLE salPerformanceBonus (
    ID uuid PRIMARY KEY,
    EmployeeID uuid NOT NULL,
    projectBonus text,
    quarterBonus text,
    yearendBonus text,
    otherBonus text,
    bonusTotal text,
    year integer NOT NULL,
    month integer NOT NULL,
    AddTime timestamp NOT NULL,
    AddUser uuid NOT NULL,
    des text
);

CREATE TABLE salPostSolution (
    PostionID uuid NOT NULL,
    AddUser uuid NOT NULL,
    SolutionID uuid NOT NULL,
    ID uuid PRIMARY KEY,
    AddTime timestamp NOT NULL
);

CREATE TABLE salProvisionData (
    AddTime timestamp NOT NULL,
    AddUser uuid NOT NULL,
    ProductName text,
    ProdcutID uuid NOT NULL,
    EffectYear integer NOT NULL,
    Category text,
    Condition text,
    ConditionExp text,
    Notes text,
    ConditionJson text,
    ID uuid PRIMARY KEY
);

CREATE TABLE salSalaryFunction (
    Notes text,
    Functions text,
    AddTime timestamp NOT NULL,
    ID uuid PRIMARY KEY,
    rsReturn text,
    AddUser uuid NOT NULL,
    Name text
);

CREATE TABLE salSalaryFunctionParameter (
    AddTime text,
    SalaryFunctionID uuid NOT NULL,
    DataValue text,
    ID uuid PRIMARY KEY,
    AddUser uuid NOT NULL,
    Parameter text
);

CREATE TABLE salSalaryInterception (
    AddUser uuid NOT NULL,
    AddTime timestamp NOT NULL,
    EmployeeId uuid NOT NULL,
    Des text,
    Flag integer NOT NULL,
    InterceptionSum text,
    InterceptionId uuid PRIMARY KEY,
    month integer NOT NULL,
    year integer NOT NULL
);

CREATE TABLE salSalaryItem (
    ItemName text,
    DataSource text,
    Flag text,
    FieldType text,
    AddTime timestamp NOT NULL,
    ItemNotes text,
    Formula text,
    ID uuid PRIMARY KEY,
    SalarySolutionID uuid NOT NULL,
    AddUser uuid NOT NULL,
    CharValue text,
    NumValue numeric NOT NULL,
    DataLength integer NOT NULL,
    DotLength integer NOT NULL,
    Sort integer NOT NULL,
    ValidDate timestamp NOT NULL,
    ExpireDate timestamp NOT NULL
);

CREATE TABLE salSalarylErrorLog (
    className text,
    errDate timestamp NOT NULL,
    errMsg text,
    ID uuid PRIMARY KEY,
    methodName text,
    moduleName text
);

CREATE TABLE salSalaryReissue (
    reissueId uuid PRIMARY KEY,
    EmployeeId uuid NOT NULL,
    year integer NOT NULL,
    month integer NOT NULL,
    reissueYear integer NOT NULL,
    reissueMonth integer NOT NULL,
    reissueSum text,
    Flag integer NOT NULL,
    Des text,
    AddUser uuid NOT NULL,
    AddTime timestamp NOT NULL
);

CREATE TABLE salSalaryRelationFields (
    salRelationTableID uuid NOT NULL,
    FieldName text,
    FieldDes text,
    FiledType text,
    RecID integer NOT NULL,
    ID uuid PRIMARY KEY
);

CREATE TABLE salSalaryRelationTable (
    Name text,
    YearMonthField text,
    TableName text,
    Notes text,
    AddTime timestamp NOT NULL,
    AddUser uuid NOT NULL,
    ID uuid PRIMARY KEY
);

CREATE TABLE salSalarySolution (
    AddTime timestamp NOT NULL,
    AddUser uuid NOT NULL,
    Des text,
    Formula text,
    ID uuid PRIMARY KEY,
    ItemId text,
    Name text,
    StoreProcedure text,
    ValidDate timestamp NOT NULL,
    ExpireDate timestamp NOT NULL
);

CREATE TABLE salTaxRate (
    ID uuid PRIMARY KEY,
    MinValue numeric NOT NULL,
    MaxValue numeric NOT NULL,
    TaxRate numeric NOT NULL,
    Deduction numeric NOT NULL,
    AddUser uuid NOT NULL,
    EffectDate timestamp NOT NULL,
    ExpireDate timestamp NOT NULL,
    AddTime timestamp NOT NULL
);

CREATE TABLE Set_DesktopItem (
    DesktopItemID uuid PRIMARY KEY,
    ItemName varchar(100),
    ClickEvent varchar(50),
    Parameter varchar(150),
    Src text,
    EntityName varchar(50),
    IsDefalt integer NOT NULL,
    Height text,
    RoleId uuid NOT NULL,
    AddUser uuid NOT NULL,
    AddTime timestamp NOT NULL
);

CREATE TABLE Set_UserDesktopItem (
    UserDesktopItemID uuid PRIMARY KEY,
    DesktopItemID uuid NOT NULL,
    Region text,
    Sort integer NOT NULL,
    AddUser uuid NOT NULL,
    AddTime timestamp NOT NULL
);

CREATE TABLE SysFunction (
    FunctionId uuid PRIMARY KEY,
    Name varchar(100),
    ParentID uuid NOT NULL,
    FunctionPath varchar(50),
    URL varchar(200),
    Type integer NOT NULL,
    Icon varchar(500),
    ShowOrder integer NOT NULL,
    Remark varchar(150),
    IsMenu text
);

CREATE TABLE SysMessage (
    MessageID uuid PRIMARY KEY,
    UseType varchar(50),
    Code varchar(50),
    Type varchar(50),
    MessageContent varchar(100)
);

CREATE TABLE SysOperation (
    OperationID uuid PRIMARY KEY,
    Name varchar(100),
    Action varchar(50),
    CustomDefScript varchar(500),
    IsCommon boolean NOT NULL,
    FunctionID varchar(100),
    Remark varchar(150),
    Caption text,
    Sort integer NOT NULL
);

CREATE TABLE SysRole (
    RoleID uuid PRIMARY KEY,
    RoleName varchar(50),
    DeptId uuid NOT NULL,
    IsExpire boolean NOT NULL,
    IsPrivate boolean NOT NULL,
    CreateUserID uuid NOT NULL,
    Remark varchar(100)
);

CREATE TABLE SysRoleDataPermission (
    RoleDataPermissionID uuid PRIMARY KEY,
    RoleID uuid NOT NULL,
    FunctionID uuid NOT NULL,
    Expression varchar(1000),
    DataRang varchar(1)
);

CREATE TABLE SysRoleFunction (
    RoleFunctionID uuid PRIMARY KEY,
    RoleID uuid NOT NULL,
    FunctionID uuid NOT NULL,
    OperateRangeType text,
    BarItems text,
    Depts text,
    Condition text
);

CREATE TABLE SysRoleOperation (
    RoleOperationID uuid PRIMARY KEY,
    RoleID uuid NOT NULL,
    FunctionID uuid NOT NULL,
    OperationID uuid NOT NULL
);

CREATE TABLE SysSequence (
    SequenceID uuid PRIMARY KEY,
    SequenceName varchar(50),
    StartNum bigint NOT NULL,
    Step integer NOT NULL,
    MaxNum bigint NOT NULL,
    CurNum bigint NOT NULL,
    Postposition varchar(10),
    Preposition varchar(10),
    NumLength integer NOT NULL,
    Description varchar(500)
);

CREATE TABLE SysUserFunction (
    UserFunctionID uuid PRIMARY KEY,
    UserID uuid NOT NULL,
    FunctionID uuid NOT NULL,
    OperateRangeType text,
    BarItems text,
    Depts text,
    Condition text
);

CREATE TABLE SysUserRole (
    UserRoleID uuid PRIMARY KEY,
    UserID uuid NOT NULL,
    RoleID uuid NOT NULL,
    Remark varchar(150)
);

CREATE TABLE wkCalendar (
    ID uuid PRIMARY KEY,
    Holiday timestamp NOT NULL,
    SolutionID uuid NOT NULL,
    DayType varchar(1),
    AddUser uuid NOT NULL,
    AddTime timestamp NOT NULL,
    RecID integer NOT NULL
);

CREATE TABLE wkCalenderSolution (
    ID uuid PRIMARY KEY,
    Name varchar(50),
    BeginYear integer NOT NULL,
    EndYear integer NOT NULL,
    AddUser uuid NOT NULL,
    AddTime timestamp NOT NULL,
    isDefault boolean NOT NULL
);

CREATE TABLE wkCardData (
    ID uuid PRIMARY KEY,
    txtEmployeeID varchar(100),
    EmployeeID uuid NOT NULL,
    EmployeeCode varchar(10),
    CardDate timestamp NOT NULL,
    CardTime varchar(10),
    MachineNO varchar(100),
    IsRejigger varchar(1)
);

CREATE TABLE wkConfirmWorkResult (
    ID uuid PRIMARY KEY,
    YearMonth varchar(50),
    EmployeeID uuid NOT NULL,
    Dat1 varchar(50),
    Dat2 varchar(50),
    Dat3 varchar(50),
    Dat4 varchar(50),
    Dat5 varchar(50),
    Dat6 varchar(50),
    Dat7 varchar(50),
    Dat8 varchar(50),
    Dat9 varchar(50),
    Dat10 varchar(50),
    Dat11 varchar(50),
    Dat12 varchar(50),
    Dat13 varchar(50),
    Dat14 varchar(50),
    Dat15 varchar(50),
    Dat16 varchar(50),
    Dat17 varchar(50),
    Dat18 varchar(50),
    Dat19 varchar(50),
    Dat20 varchar(50),
    Dat21 varchar(50),
    Dat22 varchar(50),
    Dat23 varchar(50),
    Dat24 varchar(50),
    Dat25 varchar(50),
    Dat26 varchar(50),
    Dat27 varchar(50),
    Dat28 varchar(50),
    Dat29 varchar(50),
    Dat30 varchar(50),
    Dat31 varchar(50),
    PlanWkTime numeric NOT NULL,
    ActualWkTime numeric NOT NULL,
    PlanWkTimeHour numeric NOT NULL,
    ActualWkTimeHour numeric NOT NULL,
    Remark varchar(1000)
);

CREATE TABLE wkDeptCalenderSolution (
    ID uuid PRIMARY KEY,
    DeptID uuid NOT NULL,
    CalenderSolutionID uuid NOT NULL,
    AddUser uuid NOT NULL,
    AddTime timestamp NOT NULL
);

CREATE TABLE wkDeptWorkTime (
    ID uuid PRIMARY KEY,
    DeptID uuid NOT NULL,
    WorkTimeID uuid NOT NULL
);

CREATE TABLE wkEmployeeWorkBill (
    ID uuid PRIMARY KEY,
    WorkBillID uuid NOT NULL,
    EmployeeID uuid NOT NULL,
    txtEmployeeID varchar(200),
    EmployeeCode varchar(200),
    DeptName varchar(200),
    PostName varchar(200),
    AddUser uuid NOT NULL,
    AddTime timestamp NOT NULL
);

CREATE TABLE wkEmployeeYearVacation (
    ID uuid PRIMARY KEY,
    EmployeeID uuid NOT NULL,
    YearName integer NOT NULL,
    FrmDate timestamp NOT NULL,
    ToDate timestamp NOT NULL,
    TotalVacationLength numeric NOT NULL,
    RemanentVacationLength numeric NOT NULL,
    PastVacationLength numeric NOT NULL,
    IsClear text,
    PassYearVacation numeric NOT NULL,
    OprYearVacation numeric NOT NULL
);

CREATE TABLE wkHandwork (
    ID uuid PRIMARY KEY,
    EmployeeID uuid NOT NULL,
    Deadline timestamp NOT NULL,
    TotalOverTime numeric NOT NULL,
    WorkDayOverTime numeric NOT NULL,
    WeekendOverTime numeric NOT NULL,
    HolidayOverTime numeric NOT NULL,
    TiaoxiuTime numeric NOT NULL,
    RemTiaoxiuTime numeric NOT NULL
);

CREATE TABLE wkMachine (
    ID uuid PRIMARY KEY,
    MachineName varchar(50),
    Note varchar(50),
    MachineNo varchar(100),
    MachineAdddress varchar(500)
);

CREATE TABLE wkNoCardDataConfig (
    ID uuid PRIMARY KEY,
    ConfigType varchar(100),
    DeptID uuid NOT NULL,
    PositionID uuid NOT NULL,
    EmployeeID uuid NOT NULL,
    FrmDate varchar(10),
    EndDate varchar(10)
);

CREATE TABLE wkNoWorkResultConfig (
    ID uuid PRIMARY KEY,
    ConfigType varchar(100),
    DeptID uuid NOT NULL,
    PositionID uuid NOT NULL,
    EmployeeID uuid NOT NULL
);

CREATE TABLE wkOvertimeLeave (
    ID uuid PRIMARY KEY,
    EmployeeID uuid NOT NULL,
    WorkBillID uuid NOT NULL,
    WorkFlowInsId uuid NOT NULL,
    WorkFlowNo varchar(100),
    FlowType varchar(100),
    FlowEndTime timestamp NOT NULL,
    BeginTime timestamp NOT NULL,
    Endime timestamp NOT NULL,
    WorkDayOverTime numeric NOT NULL,
    WeekendOverTime numeric NOT NULL,
    HolidayOverTime numeric NOT NULL,
    TotalOverTime numeric NOT NULL,
    JiabanShiYou varchar(1000),
    TiaoxiuTime numeric NOT NULL,
    RemTime numeric NOT NULL
);

CREATE TABLE wkPositionWorkTime (
    ID uuid PRIMARY KEY,
    PostitionID uuid NOT NULL,
    WorkTimeID uuid NOT NULL
);

CREATE TABLE wkProjectWorkResult (
    ID uuid PRIMARY KEY,
    YearMonth varchar(50),
    EmployeeID uuid NOT NULL,
    Dat1 varchar(50),
    Dat2 varchar(50),
    Dat3 varchar(50),
    Dat4 varchar(50),
    Dat5 varchar(50),
    Dat6 varchar(50),
    Dat7 varchar(50),
    Dat8 varchar(50),
    Dat9 varchar(50),
    Dat10 varchar(50),
    Dat11 varchar(50),
    Dat12 varchar(50),
    Dat13 varchar(50),
    Dat14 varchar(50),
    Dat15 varchar(50),
    Dat16 varchar(50),
    Dat17 varchar(50),
    Dat18 varchar(50),
    Dat19 varchar(50),
    Dat20 varchar(50),
    Dat21 varchar(50),
    Dat22 varchar(50),
    Dat23 varchar(50),
    Dat24 varchar(50),
    Dat25 varchar(50),
    Dat26 varchar(50),
    Dat27 varchar(50),
    Dat28 varchar(50),
    Dat29 varchar(50),
    Dat30 varchar(50),
    Dat31 varchar(50)
);

CREATE TABLE wkRemOvertimeLeave (
    ID uuid PRIMARY KEY,
    EmployeeID uuid NOT NULL,
    Deadline timestamp NOT NULL,
    TotalOverTime numeric NOT NULL,
    WorkDayOverTime numeric NOT NULL,
    WeekendOverTime numeric NOT NULL,
    HolidayOverTime numeric NOT NULL,
    TiaoxiuTime numeric NOT NULL,
    RemTiaoxiuTime numeric NOT NULL
);

CREATE TABLE wkSchedule (
    ScheduleID uuid PRIMARY KEY,
    ScheduleSubject varchar(100),
    ScheduleLocation varchar(200),
    ScheduleDescription varchar(255),
    ScheduleType integer NOT NULL,
    StartTime timestamp NOT NULL,
    EndTime timestamp NOT NULL,
    IsAllDayEvent boolean NOT NULL,
    ScheduleColor varchar(20),
    Attendees varchar(255),
    AttendeeNames varchar(255),
    OtherAttendee varchar(255),
    AddUser uuid NOT NULL,
    AddTime timestamp NOT NULL,
    DeptIdOrEmpId uuid NOT NULL
);

CREATE TABLE wkScheduling (
    ID uuid PRIMARY KEY,
    WorkDate timestamp NOT NULL,
    EmployeeID uuid NOT NULL,
    WorkTimeID uuid NOT NULL,
    EditDate timestamp NOT NULL,
    EditWho uuid NOT NULL,
    AddUser uuid NOT NULL,
    AddTime timestamp NOT NULL
);

CREATE TABLE wkVacation (
    ID uuid PRIMARY KEY,
    Name varchar(50),
    Code varchar(50),
    DeductingMoneyRate integer NOT NULL,
    MaxValue integer NOT NULL,
    MinValue integer NOT NULL,
    LeaveCount integer NOT NULL,
    LeaveSex varchar(10),
    LeaveMaxAge integer NOT NULL,
    LeaveMinAge integer NOT NULL,
    Probationership varchar(1),
    IsIncludeCalendar varchar(1),
    EditDate timestamp NOT NULL,
    EditWho varchar(100),
    AddUser uuid NOT NULL,
    AddTime timestamp NOT NULL
);

CREATE TABLE wkWorkBill (
    ID uuid PRIMARY KEY,
    BillTypeID uuid NOT NULL,
    VacationID uuid NOT NULL,
    BillCode varchar(100),
    BeginWorkDate timestamp NOT NULL,
    BeginTime varchar(5),
    EndWorkDate timestamp NOT NULL,
    EndTime varchar(5),
    TimeLength numeric NOT NULL,
    EditDate timestamp NOT NULL,
    EditWho uuid NOT NULL,
    AddUser uuid NOT NULL,
    AddTime timestamp NOT NULL,
    Remark varchar(2000),
    FlowEndTime timestamp NOT NULL
);

CREATE TABLE wkWorkResult (
    ID uuid PRIMARY KEY,
    EmployeeID uuid NOT NULL,
    WorkDate timestamp NOT NULL,
    BeginCardDateTime timestamp NOT NULL,
    EndCardDateTime timestamp NOT NULL,
    WorkTimeID uuid NOT NULL,
    WkStatus varchar(100),
    LateTime integer NOT NULL,
    AdvancedTime integer NOT NULL,
    LeaveTime numeric NOT NULL,
    TripTime numeric NOT NULL,
    WorkDayOverTime numeric NOT NULL,
    WeekendOverTime numeric NOT NULL,
    HolidayOverTime numeric NOT NULL,
    AbsenceTime numeric NOT NULL,
    TiaoxiuTime numeric NOT NULL,
    BinJiaTime numeric NOT NULL,
    ShiJiaTime numeric NOT NULL,
    NianJiaTime numeric NOT NULL,
    HunJiaTime numeric NOT NULL,
    SangJiaTime numeric NOT NULL,
    ChanJiaTime numeric NOT NULL,
    ChanJianJiaTime numeric NOT NULL,
    PeiChanJiaTime numeric NOT NULL,
    GongshanJiaTime numeric NOT NULL,
    FaDingJiaTime numeric NOT NULL,
    OutwardTime numeric NOT NULL,
    StatDate timestamp NOT NULL,
    IsValidate varchar(50),
    ValidateDate text,
    IsEdite varchar(10),
    EditDate timestamp NOT NULL,
    EditWho uuid NOT NULL,
    IsImport text,
    ImportDate text
);

CREATE TABLE wkWorkTime (
    ID uuid PRIMARY KEY,
    Name varchar(50),
    BeginTime varchar(10),
    EndTime varchar(10),
    WorkDateType varchar(1),
    TimeLength numeric NOT NULL,
    EditWho uuid NOT NULL,
    EditDate timestamp NOT NULL,
    AddUser uuid NOT NULL,
    AddTime timestamp NOT NULL,
    IsWeekend varchar(50)
);

CREATE TABLE wkWorkTimeDetail (
    ID uuid PRIMARY KEY,
    WorkTimeID uuid NOT NULL,
    BeginTime varchar(5),
    EndTime varchar(5),
    TimeType varchar(1),
    TimeLength numeric NOT NULL,
    Sort integer NOT NULL,
    IsNeedPressCard varchar(1),
    EditDate timestamp NOT NULL,
    EditWho varchar(100),
    AddUser uuid NOT NULL,
    AddTime timestamp NOT NULL
);

CREATE TABLE wkYearVacationRule (
    ID uuid PRIMARY KEY,
    PositionLevel uuid NOT NULL,
    YearLength integer NOT NULL,
    CumulateLength integer NOT NULL,
    IsCumulate varchar(1),
    MaxValue integer NOT NULL,
    MinValue integer NOT NULL
);

CREATE TABLE xzEmpGJJ (
    ID uuid PRIMARY KEY,
    EmployeeID uuid NOT NULL,
    YearMonth varchar(50),
    Laborage numeric NOT NULL,
    EmpReate numeric NOT NULL,
    CoReate numeric NOT NULL,
    PayMoney numeric NOT NULL
);

CREATE TABLE xzEmpInsurance (
    ID uuid PRIMARY KEY,
    EmployeeID uuid NOT NULL,
    YearMonth varchar(100),
    AccountReceivable numeric NOT NULL,
    EmpAccountReceivable numeric NOT NULL,
    CoAccountReceivable numeric NOT NULL,
    Laborage numeric NOT NULL,
    EndowmentLaborage numeric NOT NULL,
    EmpEndowment numeric NOT NULL,
    CoEndowment numeric NOT NULL,
    EmpHousing numeric NOT NULL,
    CoHousing numeric NOT NULL,
    CompoLaborage numeric NOT NULL,
    EmpCompo numeric NOT NULL,
    CoCompo numeric NOT NULL,
    UnemploymentLaborage numeric NOT NULL,
    EmpUnemployment numeric NOT NULL,
    CoUnemployment numeric NOT NULL,
    Unemployment varchar(100),
    ProcreateLaborage numeric NOT NULL,
    EmpProcreate numeric NOT NULL,
    CoProcreate numeric NOT NULL,
    HospitalizationLaborage numeric NOT NULL,
    EmpHospitalization numeric NOT NULL,
    CoHospitalization numeric NOT NULL,
    AccidentalLaborage numeric NOT NULL,
    EmpAccidental numeric NOT NULL,
    CoAccidental numeric NOT NULL
);

CREATE TABLE xzEmpInsuranceConfig (
    ID uuid PRIMARY KEY,
    EmployeeID uuid NOT NULL,
    InsuranceType varchar(100),
    EffectDate timestamp NOT NULL,
    AbateDate timestamp NOT NULL,
    WageRate numeric NOT NULL,
    FixedInsurance numeric NOT NULL,
    RegisteredType varchar(100),
    Proposer varchar(50),
    Filiale varchar(50),
    DeptID varchar(50),
    DeptName varchar(50),
    PostID varchar(50),
    PostName varchar(50),
    CreatedTime varchar(50),
    WorkFlowId varchar(50),
    WorkFlowInsId varchar(50),
    WorkTaskId varchar(50),
    WorkTaskInsId varchar(50)
);

CREATE TABLE xzInsuranceConfig (
    ID uuid PRIMARY KEY,
    InsuranceType varchar(100),
    EffectDate timestamp NOT NULL,
    AbateDate timestamp NOT NULL,
    WageRate numeric NOT NULL,
    CoWageRate numeric NOT NULL,
    FixedInsurance numeric NOT NULL,
    RegisteredType varchar(100)
);

-- Tables that no class maps but the views imply: the phrase dictionary behind PhraseID /
-- PhraseText / PhraseValue / ClassID / IsPause / IsLock / Seq / IsDefault, and the classes that
-- group its phrases (duty types, duty grades, ...), which the phrase views filter by name.
CREATE TABLE DatPhraseClass (
    ClassID uuid PRIMARY KEY,
    ClassName varchar(50) NOT NULL UNIQUE
);

CREATE TABLE DatPhrase (
    PhraseID uuid PRIMARY KEY,
    PhraseText varchar(100),
    PhraseValue varchar(50),
    ClassID uuid NOT NULL,
    IsPause boolean NOT NULL,
    IsLock boolean NOT NULL,
    Seq integer NOT NULL,
    IsDefault boolean NOT NULL
);

-- The default values of a user's workflow forms: one row for the user's employee, with the
-- employee's department, post, the department's company (the filiale) and position level.
CREATE FUNCTION sp_workflowAndformdefaultbyUser(user_id uuid)
RETURNS TABLE (UserID uuid, Proposer varchar, DeptID uuid, DeptName varchar, PostID uuid, PostName varchar,
               FilialeID uuid, Filiale varchar, EmployeeID uuid, PhraseText varchar, PhraseID uuid, JoinDate timestamp)
LANGUAGE sql STABLE AS $$
    SELECT u.UserID, e.CName, e.DepartmentID, d.DeptName, e.PostID, p.PostName,
           d.CompanyID, c.CompanyName, e.ID, ph.PhraseText, ph.PhraseID, e.JoinDate
    FROM DatUser u
    JOIN hrEmployee e ON e.ID = u.EmpID
    LEFT JOIN DatDepartment d ON d.DeptID = e.DepartmentID
    LEFT JOIN DatPost p ON p.PostID = e.PostID
    LEFT JOIN DatCompanyInfo c ON c.CompanyID = d.CompanyID
    LEFT JOIN DatPhrase ph ON ph.PhraseID = e.PositionLevel
    WHERE u.UserID = user_id
$$;


-- Views of users, organisation, skills, employees and recruitment.
-- Codes that the code stores but gives no meaning, chosen here:
--   hrEmployee.EmployeeStatus: 0 on the job, 1 on probation, 2 left, 3 retired, 4 off the job (not left);
--   hrEmployeeAffairs.AffairsType 2: a departure; hrEmployeePositions.PostType 1: a part-time post;
--   hrCandidateSelection.StepType: 1 first interview (primaries), 2 final interview (filter).

-- The data log that V_SysDataLog reads: no class maps it.
CREATE TABLE SysDataLog (
    DataLogID uuid PRIMARY KEY,
    UserID uuid NOT NULL,
    Action varchar(50),
    Data text,
    EntityName varchar(100),
    LogTime timestamp NOT NULL
);

-- The phrases of class 'DutyGrade'.
CREATE VIEW V_DatDutyGrade AS
SELECT p.PhraseID, p.PhraseText, p.PhraseValue, p.ClassID, p.IsPause, p.IsLock, p.Seq, p.IsDefault
FROM DatPhrase p JOIN DatPhraseClass c ON c.ClassID = p.ClassID
WHERE c.ClassName = 'DutyGrade';

-- DutyGradeName: the phrase behind PostRank (the duty's grade).
CREATE VIEW V_DatDutyInfo AS
SELECT i.ID, i.DutyTypeId, i.SequenceNo, i.Name, i.Remark, t.PhraseText AS DutyTypeName, g.PhraseText AS DutyGradeName
FROM DatDutyInfo i
LEFT JOIN DatPhrase t ON t.PhraseID = i.DutyTypeId
LEFT JOIN DatPhrase g ON g.PhraseID = i.PostRank;

-- The phrases of class 'DutyLevel'.
CREATE VIEW V_DatDutyLevel AS
SELECT p.PhraseID, p.PhraseText, p.PhraseValue, p.ClassID, p.IsPause, p.IsLock, p.Seq, p.IsDefault
FROM DatPhrase p JOIN DatPhraseClass c ON c.ClassID = p.ClassID
WHERE c.ClassName = 'DutyLevel';

-- The phrases of class 'DutyType'.
CREATE VIEW V_DatDutyType AS
SELECT p.PhraseID, p.PhraseText, p.PhraseValue, p.ClassID, p.IsPause, p.IsLock, p.Seq, p.IsDefault
FROM DatPhrase p JOIN DatPhraseClass c ON c.ClassID = p.ClassID
WHERE c.ClassName = 'DutyType';

-- Name: the department manager's; PhraseText: the position's type.
CREATE VIEW V_DatPositions AS
SELECT o.PositionID, o.PositionName, d.DeptName, m.Name, t.PTypeName AS PhraseText, o.DeptID, d.DeptPath, o.ParentID,
       d.Manager, o.EffectiveDate, o.WorkOut, po.PositionName AS ParentPositionName
FROM DatPositions o
LEFT JOIN DatDepartment d ON d.DeptID = o.DeptID
LEFT JOIN DatEmployee m ON m.EmpID = d.Manager
LEFT JOIN HrPositionsType t ON t.PTypeID = o.PTypeID
LEFT JOIN DatPositions po ON po.PositionID = o.ParentID;

-- Name: the department manager's; IDS, PhraseID, PhraseText: the post's duty-grade link (one per post), its
-- grade and the grade's text; PostRank: the name of the post's rank.
CREATE VIEW V_DatPost AS
SELECT p.PostID, p.PostName, d.DeptName, m.Name, g.PhraseText, p.DeptID, d.DeptPath, p.ParentID, d.Manager,
       pp.PostName AS ParentPositionName, l.DutyGradeId AS PhraseID, l.ID AS IDS, r.RankName AS PostRank, p.PostLevel
FROM DatPost p
LEFT JOIN DatDepartment d ON d.DeptID = p.DeptID
LEFT JOIN DatEmployee m ON m.EmpID = d.Manager
LEFT JOIN DatPost pp ON pp.PostID = p.ParentID
LEFT JOIN (SELECT DISTINCT ON (PostID) ID, PostID, DutyGradeId FROM DatPostDutygrade ORDER BY PostID, ID) l ON l.PostID = p.PostID
LEFT JOIN DatPhrase g ON g.PhraseID = l.DutyGradeId
LEFT JOIN HrRank r ON r.RankID = p.PostRank;

-- SkillLevelName: the phrase of class 'SkillLevel' whose value is the level's number.
CREATE VIEW V_DatPostSkillRequire AS
SELECT q.ID, q.PostID, p.PostName, s.Caption AS SkillName, c.Category, s.Require, s.Level, q.SkillLevelID,
       n.PhraseText AS SkillLevelName, l.Level AS SkillLevel, l.SkillRequire
FROM DatPostSkillRequire q
LEFT JOIN DatPost p ON p.PostID = q.PostID
LEFT JOIN datSkill s ON s.ID = q.SkillID
LEFT JOIN datSkillCategory c ON c.ID = s.CategoryID
LEFT JOIN datSkillLevel l ON l.ID = q.SkillLevelID
LEFT JOIN (DatPhrase n JOIN DatPhraseClass nc ON nc.ClassID = n.ClassID AND nc.ClassName = 'SkillLevel')
    ON n.PhraseValue = l.Level::text;

-- The tree of skill categories (under their parent category) and skills (under their category);
-- SkillPath: the captions from the root down to the node, joined by '/'.
CREATE VIEW V_DatSkillTree AS
WITH RECURSIVE node (ID, Caption, ParentID) AS (
    SELECT ID, Category, ParentID FROM datSkillCategory
    UNION ALL SELECT ID, Caption, CategoryID FROM datSkill),
path (ID, SkillPath) AS (
    SELECT n.ID, n.Caption::text FROM node n WHERE NOT EXISTS (SELECT 1 FROM datSkillCategory c WHERE c.ID = n.ParentID)
    UNION ALL SELECT n.ID, p.SkillPath || '/' || n.Caption FROM path p JOIN node n ON n.ParentID = p.ID)
SELECT n.ID, n.Caption, n.ParentID, p.SkillPath
FROM node n LEFT JOIN path p ON p.ID = n.ID;

-- The user's employee, with its department, parent department (ParentName) and post.
CREATE VIEW V_DatUser AS
SELECT u.UserID, u.LoginName, u.UName, u.Email, u.CreateDate, u.IsOutsite, pd.DeptName AS ParentName, d.DeptName,
       e.EmpCode, p.PostName, e.Sex
FROM DatUser u
LEFT JOIN DatEmployee e ON e.EmpID = u.EmpID
LEFT JOIN DatDepartment d ON d.DeptID = e.DeptID
LEFT JOIN DatDepartment pd ON pd.DeptID = d.ParentID
LEFT JOIN DatPost p ON p.PostID = e.PostID;

CREATE VIEW V_Set_UserDesktopItem AS
SELECT u.Sort, u.AddUser, u.Region, i.ItemName, i.Src, u.DesktopItemID, i.Height
FROM Set_UserDesktopItem u
LEFT JOIN Set_DesktopItem i ON i.DesktopItemID = u.DesktopItemID;

CREATE VIEW V_SysDataLog AS
SELECT l.DataLogID, l.UserID, l.Action, l.Data, l.EntityName, l.LogTime, u.UName
FROM SysDataLog l
LEFT JOIN DatUser u ON u.UserID = l.UserID;

-- LDeptName, DeptPath: the department of the user's employee.
CREATE VIEW V_User AS
SELECT d.LDeptName, d.DeptPath, u.UserID, u.EmpID, u.CustomerID, u.LoginName, u.UName, u.Email, u.Password, u.CreateDate,
       u.IsOutsite, u.EffectDate, u.ExpireDate, u.IsExpire, u.IkeySN, u.IsOnKey, u.AddUser, u.AddTime, u.IsDefaultRoleName
FROM DatUser u
LEFT JOIN hrEmployee e ON e.ID = u.EmpID
LEFT JOIN DatDepartment d ON d.DeptID = e.DepartmentID;

CREATE VIEW V_datSkill AS
SELECT s.ID, s.Caption, s.Notes, s.Require, s.CategoryID, c.Category, s.Level, s.AddTime, s.AddUser, a.UName AS AddUserName,
       s.ModifyUser, m.UName AS EditWhoName, s.ModifyTime
FROM datSkill s
LEFT JOIN datSkillCategory c ON c.ID = s.CategoryID
LEFT JOIN DatUser a ON a.UserID = s.AddUser
LEFT JOIN DatUser m ON m.UserID = s.ModifyUser;

-- seq: Seq (stored as text) as a number, NULL when it is none.
CREATE VIEW V_datSkillCategory AS
SELECT c.ID, c.Category, c.Notes, c.ParentID, CASE WHEN trim(c.Seq) ~ '^-?[0-9]{1,9}$' THEN trim(c.Seq)::integer END AS seq,
       c.AddTime, c.AddUser, a.UName AS AddUserName, c.ModifyUser, m.UName AS EditWhoName, c.ModifyTime
FROM datSkillCategory c
LEFT JOIN DatUser a ON a.UserID = c.AddUser
LEFT JOIN DatUser m ON m.UserID = c.ModifyUser;

-- A row for each level of a skill (one for a skill without levels); SkillLevelName as in V_DatPostSkillRequire.
CREATE VIEW V_datSkillLevel AS
SELECT s.ID AS SkillID, s.Caption AS SkillName, s.CategoryID, c.Category, s.Require, s.Level, l.ID AS SkillLevelID,
       n.PhraseText AS SkillLevelName, l.Level AS SkillLevel, l.SkillRequire
FROM datSkill s
LEFT JOIN datSkillCategory c ON c.ID = s.CategoryID
LEFT JOIN datSkillLevel l ON l.SkillID = s.ID
LEFT JOIN (DatPhrase n JOIN DatPhraseClass nc ON nc.ClassID = n.ClassID AND nc.ClassName = 'SkillLevel')
    ON n.PhraseValue = l.Level::text;

-- The final-interview steps (StepType 2) of candidates, with the plan of their requirement, their post and
-- the auditor's name; StepWay and StepResult: their codes as text.
CREATE VIEW V_hrCandidateFilterSelection AS
SELECT pl.PlanName, p.PostName, c.Name, c.IDCardNo, s.StepWay::text AS StepWay, s.StepDate, s.StepContent, s.StepComment,
       s.StepResult::text AS StepResult, a.CName AS AuditMan, s.ID, p.DeptID, s.CandidateID, s.AddUser, s.AddTime
FROM hrCandidateSelection s
LEFT JOIN hrCandidate c ON c.ID = s.CandidateID
LEFT JOIN hrRequirement r ON r.ID = c.RequirementID
LEFT JOIN hrRecruitmentPlan pl ON pl.ID = r.RecruitmentPlanID
LEFT JOIN DatPost p ON p.PostID = c.PostID
LEFT JOIN hrEmployee a ON a.ID = s.StepAuditMen
WHERE s.StepType = 2;

-- The first-interview steps (StepType 1), as in V_hrCandidateFilterSelection.
CREATE VIEW V_hrCandidatePrimariesSelection AS
SELECT pl.PlanName, p.PostName, c.Name, c.IDCardNo, s.StepWay::text AS StepWay, s.StepDate, s.StepContent, s.StepComment,
       s.StepResult::text AS StepResult, a.CName AS AuditMan, s.ID, p.DeptID, s.CandidateID, s.AddUser, s.AddTime
FROM hrCandidateSelection s
LEFT JOIN hrCandidate c ON c.ID = s.CandidateID
LEFT JOIN hrRequirement r ON r.ID = c.RequirementID
LEFT JOIN hrRecruitmentPlan pl ON pl.ID = r.RecruitmentPlanID
LEFT JOIN DatPost p ON p.PostID = c.PostID
LEFT JOIN hrEmployee a ON a.ID = s.StepAuditMen
WHERE s.StepType = 1;

-- ParentName, ParentParentName: the ClassName of the node's parent and grandparent.
CREATE VIEW V_hrCoreEmpDataBase AS
SELECT b.ID, b.ParentID, p.ClassName AS ParentName, pp.ClassName AS ParentParentName, b.IsPost, b.DutyInfoID,
       i.Name AS DutyInfoName, t.PhraseText AS DutyTypeName, b.SeqNo, b.Remark
FROM hrCoreEmpDataBase b
LEFT JOIN hrCoreEmpDataBase p ON p.ID = b.ParentID
LEFT JOIN hrCoreEmpDataBase pp ON pp.ID = p.ParentID
LEFT JOIN DatDutyInfo i ON i.ID = b.DutyInfoID
LEFT JOIN DatPhrase t ON t.PhraseID = i.DutyTypeId;

-- Age, CompanyAge: whole years since BirthDate and JoinDate; PostRank, PostLevel: the employee's rank
-- (PositionLevel) and its level; ContractEndDate: the end of the latest contract; DutyName: the duty grade of the post.
CREATE VIEW V_hrEmployee AS
SELECT e.ID, e.CName, e.Gender, date_part('year', age(e.BirthDate))::integer AS Age, e.JoinDate,
       date_part('year', age(e.JoinDate))::integer AS CompanyAge, e.EmployeeStatus, t.PhraseText AS EmployeeType,
       d.DeptName, p.PostName, e.EmployeeCode, e.IDCardNO, e.DepartmentID AS DeptID, e.PostID, d.DeptPath, e.EName,
       l.LevelName AS PostLevel, r.RankName AS PostRank, e.TopDegree,
       (SELECT to_char(max(c.EndDate), 'YYYY-MM-DD') FROM hrEmployeeContracts c WHERE c.EmployeeID = e.ID) AS ContractEndDate,
       e.DocNo,
       (SELECT g.PhraseText FROM DatPostDutygrade pg JOIN DatPhrase g ON g.PhraseID = pg.DutyGradeId
        WHERE pg.PostID = e.PostID ORDER BY pg.ID LIMIT 1) AS DutyName
FROM hrEmployee e
LEFT JOIN DatPhrase t ON t.PhraseID = e.EmployeeType
LEFT JOIN DatDepartment d ON d.DeptID = e.DepartmentID
LEFT JOIN DatPost p ON p.PostID = e.PostID
LEFT JOIN HrRank r ON r.RankID = e.PositionLevel
LEFT JOIN HrLevel l ON l.LevelID = r.LevelID;

-- Employees off the job who have not left (EmployeeStatus 4); Age as in V_hrEmployee.
CREATE VIEW V_hrEmployeeBuZaiZhi AS
SELECT e.ID, e.CName, e.Gender, date_part('year', age(e.BirthDate))::integer AS Age, e.JoinDate, e.EmployeeStatus,
       t.PhraseText AS EmployeeType, d.DeptName, p.PostName, e.EmployeeCode, e.IDCardNO, e.DepartmentID AS DeptID, e.PostID,
       d.DeptPath, e.EName
FROM hrEmployee e
LEFT JOIN DatPhrase t ON t.PhraseID = e.EmployeeType
LEFT JOIN DatDepartment d ON d.DeptID = e.DepartmentID
LEFT JOIN DatPost p ON p.PostID = e.PostID
WHERE e.EmployeeStatus = 4;

-- Employees who left (EmployeeStatus 2), with the dates of their latest departure (AffairsType 2).
CREATE VIEW V_hrEmployeeDeparture AS
SELECT e.ID, e.CName, e.Gender, date_part('year', age(e.BirthDate))::integer AS Age, e.JoinDate, e.EmployeeStatus,
       t.PhraseText AS EmployeeType, d.DeptName, p.PostName, e.EmployeeCode, e.IDCardNO, e.DepartmentID AS DeptID, e.PostID,
       d.DeptPath, e.EName, a.ReportDate, a.EffectiveDate AS EffectDate
FROM hrEmployee e
LEFT JOIN DatPhrase t ON t.PhraseID = e.EmployeeType
LEFT JOIN DatDepartment d ON d.DeptID = e.DepartmentID
LEFT JOIN DatPost p ON p.PostID = e.PostID
LEFT JOIN LATERAL (SELECT ReportDate, EffectiveDate FROM hrEmployeeAffairs
                   WHERE EmployeeID = e.ID AND AffairsType = 2 ORDER BY EffectiveDate DESC LIMIT 1) a ON true
WHERE e.EmployeeStatus = 2;

-- Employees on probation (EmployeeStatus 1).
CREATE VIEW V_hrEmployeeFeiZhengShi AS
SELECT e.ID, e.CName, e.Gender, date_part('year', age(e.BirthDate))::integer AS Age, e.JoinDate, e.EmployeeStatus,
       t.PhraseText AS EmployeeType, d.DeptName, p.PostName, e.EmployeeCode, e.IDCardNO, e.DepartmentID AS DeptID, e.PostID,
       d.DeptPath, e.EName
FROM hrEmployee e
LEFT JOIN DatPhrase t ON t.PhraseID = e.EmployeeType
LEFT JOIN DatDepartment d ON d.DeptID = e.DepartmentID
LEFT JOIN DatPost p ON p.PostID = e.PostID
WHERE e.EmployeeStatus = 1;

-- Retired employees (EmployeeStatus 3).
CREATE VIEW V_hrEmployeeLiTuiXiu AS
SELECT e.ID, e.CName, e.Gender, date_part('year', age(e.BirthDate))::integer AS Age, e.JoinDate, e.EmployeeStatus,
       t.PhraseText AS EmployeeType, d.DeptName, p.PostName, e.EmployeeCode, e.IDCardNO, e.DepartmentID AS DeptID, e.PostID,
       d.DeptPath, e.EName
FROM hrEmployee e
LEFT JOIN DatPhrase t ON t.PhraseID = e.EmployeeType
LEFT JOIN DatDepartment d ON d.DeptID = e.DepartmentID
LEFT JOIN DatPost p ON p.PostID = e.PostID
WHERE e.EmployeeStatus = 3;

-- Employees who left (EmployeeStatus 2).
CREATE VIEW V_hrEmployeeLiZhi AS
SELECT e.ID, e.CName, e.Gender, date_part('year', age(e.BirthDate))::integer AS Age, e.JoinDate, e.EmployeeStatus,
       t.PhraseText AS EmployeeType, d.DeptName, p.PostName, e.EmployeeCode, e.IDCardNO, e.DepartmentID AS DeptID, e.PostID,
       d.DeptPath, e.EName
FROM hrEmployee e
LEFT JOIN DatPhrase t ON t.PhraseID = e.EmployeeType
LEFT JOIN DatDepartment d ON d.DeptID = e.DepartmentID
LEFT JOIN DatPost p ON p.PostID = e.PostID
WHERE e.EmployeeStatus = 2;

-- Employees in any other state (EmployeeStatus above 4).
CREATE VIEW V_hrEmployeeOther AS
SELECT e.ID, e.CName, e.Gender, date_part('year', age(e.BirthDate))::integer AS Age, e.JoinDate, e.EmployeeStatus,
       t.PhraseText AS EmployeeType, d.DeptName, p.PostName, e.EmployeeCode, e.IDCardNO, e.DepartmentID AS DeptID, e.PostID,
       d.DeptPath, e.EName
FROM hrEmployee e
LEFT JOIN DatPhrase t ON t.PhraseID = e.EmployeeType
LEFT JOIN DatDepartment d ON d.DeptID = e.DepartmentID
LEFT JOIN DatPost p ON p.PostID = e.PostID
WHERE e.EmployeeStatus > 4;

-- The part-time posts (PostType 1) of employees.
CREATE VIEW V_hrEmployeePositionsPartTime AS
SELECT x.ID, x.EmployeeID, x.ReportDate, x.ValidDate, x.FailDate, d.DeptName, p.PostName, e.CName, x.DeptID, x.PostID
FROM hrEmployeePositions x
LEFT JOIN DatDepartment d ON d.DeptID = x.DeptID
LEFT JOIN DatPost p ON p.PostID = x.PostID
LEFT JOIN hrEmployee e ON e.ID = x.EmployeeID
WHERE x.PostType = 1;

-- SkillLevelName as in V_DatPostSkillRequire; EndDate as text (YYYY-MM-DD).
CREATE VIEW V_hrEmployeeSkills AS
SELECT k.ID, k.EmployeeID, e.CName AS EmpName, e.EmployeeCode, s.Caption AS SkillName, c.Category, s.Require, s.Level,
       k.SkillLevelID, n.PhraseText AS SkillLevelName, l.Level AS SkillLevel, l.SkillRequire, k.BeginDate,
       to_char(k.EndDate, 'YYYY-MM-DD') AS EndDate, k.ISEffective
FROM hrEmployeeSkills k
LEFT JOIN hrEmployee e ON e.ID = k.EmployeeID
LEFT JOIN datSkill s ON s.ID = k.SkillID
LEFT JOIN datSkillCategory c ON c.ID = s.CategoryID
LEFT JOIN datSkillLevel l ON l.ID = k.SkillLevelID
LEFT JOIN (DatPhrase n JOIN DatPhraseClass nc ON nc.ClassID = n.ClassID AND nc.ClassName = 'SkillLevel')
    ON n.PhraseValue = l.Level::text;

-- The post asked for (ApplyPostID holds its PostID as text) and its department's long name; CName: the
-- applicant's; auditStatus: Status, and status: Status as text.
CREATE VIEW V_hrRequirement AS
SELECT r.ID, d.LDeptName, p.PostName, r.ApplyNumber, r.PostRequirement, r.EmploymentDate, e.CName, r.Status::text AS status,
       r.Remark, r.ReportDate, r.RecruitmentPlanID, r.Status AS auditStatus, r.AuditRemark, r.ApplyPostID, r.AddUser, r.AddTime
FROM hrRequirement r
LEFT JOIN DatPost p ON p.PostID::text = r.ApplyPostID
LEFT JOIN DatDepartment d ON d.DeptID = p.DeptID
LEFT JOIN hrEmployee e ON e.ID = r.ApplyEmployeeID;


-- Views of attendance. EmployeeID columns point at hrEmployee; an employee's department and post
-- come from DatDepartment and DatPost through hrEmployee.DepartmentID / PostID; user names from
-- DatUser.UName. Bill types are phrases of the DatPhraseClass 'WorkBillType', told apart by their
-- PhraseValue ('Overtime', 'Trip', 'Vacation', 'OvertimeLeave'); annual leave is the wkVacation
-- whose Code is 'NianJia' (the leave codes follow the wkWorkResult columns BinJia, ShiJia, NianJia, ...).

CREATE VIEW V_wkCardData AS
SELECT c.ID, c.EmployeeCode, e.CName AS EmpName, c.CardDate, c.CardTime, c.MachineNO, c.IsRejigger
FROM wkCardData c
LEFT JOIN hrEmployee e ON e.ID = c.EmployeeID;

CREATE VIEW V_wkConfirmWorkResult AS
SELECT r.ID, r.YearMonth, r.EmployeeID, e.CName, e.EmployeeCode, e.DepartmentID AS DeptID, p.PostName, d.DeptPath,
    e.AddUser, r.Dat1, r.Dat2, r.Dat3, r.Dat4, r.Dat5, r.Dat6, r.Dat7, r.Dat8, r.Dat9, r.Dat10, r.Dat11, r.Dat12,
    r.Dat13, r.Dat14, r.Dat15, r.Dat16, r.Dat17, r.Dat18, r.Dat19, r.Dat20, r.Dat21, r.Dat22, r.Dat23, r.Dat24,
    r.Dat25, r.Dat26, r.Dat27, r.Dat28, r.Dat29, r.Dat30, r.Dat31, r.PlanWkTime, r.ActualWkTime, r.PlanWkTimeHour,
    r.ActualWkTimeHour, r.Remark
FROM wkConfirmWorkResult r
LEFT JOIN hrEmployee e ON e.ID = r.EmployeeID
LEFT JOIN DatDepartment d ON d.DeptID = e.DepartmentID
LEFT JOIN DatPost p ON p.PostID = e.PostID;

-- One row per employee and month of wkWorkResult: LateTime, LeaveTime and AdvancedTime count the days
-- with some, the other columns add up; ID is made from employee and month.
CREATE VIEW V_wkEmpMonthWorkResult AS
SELECT e.CName, md5(t.EmployeeID::text || t.YearMonth)::uuid AS ID, e.EmployeeCode, e.DepartmentID AS DeptID,
    d.DeptName, p.PostName, d.DeptPath, e.AddUser, t.EmployeeID, t.YearMonth, t.LateTime, t.LeaveTime,
    t.TiaoxiuTime, t.BinJiaTime, t.ShiJiaTime, t.NianJiaTime, t.HunJiaTime, t.SangJiaTime, t.ChanJiaTime,
    t.ChanJianJiaTime, t.PeiChanJiaTime, t.GongshanJiaTime, t.FaDingJiaTime, t.AdvancedTime, t.AbsenceTime,
    t.TripTime, t.OutwardTime, t.WorkDayOverTime, t.WeekendOverTime, t.HolidayOverTime
FROM (SELECT EmployeeID, to_char(WorkDate, 'YYYY-MM') AS YearMonth,
        count(*) FILTER (WHERE LateTime > 0)::integer AS LateTime,
        count(*) FILTER (WHERE LeaveTime > 0)::numeric AS LeaveTime,
        sum(TiaoxiuTime) AS TiaoxiuTime, sum(BinJiaTime) AS BinJiaTime, sum(ShiJiaTime) AS ShiJiaTime,
        sum(NianJiaTime) AS NianJiaTime, sum(HunJiaTime) AS HunJiaTime, sum(SangJiaTime) AS SangJiaTime,
        sum(ChanJiaTime) AS ChanJiaTime, sum(ChanJianJiaTime) AS ChanJianJiaTime,
        sum(PeiChanJiaTime) AS PeiChanJiaTime, sum(GongshanJiaTime) AS GongshanJiaTime,
        sum(FaDingJiaTime) AS FaDingJiaTime, count(*) FILTER (WHERE AdvancedTime > 0)::integer AS AdvancedTime,
        sum(AbsenceTime) AS AbsenceTime, sum(TripTime) AS TripTime, sum(OutwardTime) AS OutwardTime,
        sum(WorkDayOverTime) AS WorkDayOverTime, sum(WeekendOverTime) AS WeekendOverTime,
        sum(HolidayOverTime) AS HolidayOverTime
    FROM wkWorkResult GROUP BY EmployeeID, to_char(WorkDate, 'YYYY-MM')) t
LEFT JOIN hrEmployee e ON e.ID = t.EmployeeID
LEFT JOIN DatDepartment d ON d.DeptID = e.DepartmentID
LEFT JOIN DatPost p ON p.PostID = e.PostID;

-- One row per employee and ISO week (Monday FrmDate to Sunday EndDate) of wkWorkResult, counted and
-- added up as in V_wkEmpMonthWorkResult.
CREATE VIEW V_wkEmpWeekWorkResult AS
SELECT e.CName, md5(t.EmployeeID::text || to_char(t.FrmDate, 'IYYY-IW'))::uuid AS ID, e.EmployeeCode,
    e.DepartmentID AS DeptID, d.DeptName, p.PostName, d.DeptPath, e.AddUser, t.EmployeeID,
    to_char(t.FrmDate, 'IYYY') AS YearName, extract(week FROM t.FrmDate)::integer AS WeekName, t.FrmDate,
    t.FrmDate + interval '6 days' AS EndDate, t.LateTime, t.LeaveTime, t.TiaoxiuTime, t.BinJiaTime, t.ShiJiaTime,
    t.NianJiaTime, t.HunJiaTime, t.SangJiaTime, t.ChanJiaTime, t.ChanJianJiaTime, t.PeiChanJiaTime,
    t.GongshanJiaTime, t.FaDingJiaTime, t.AdvancedTime, t.AbsenceTime, t.TripTime, t.OutwardTime,
    t.WorkDayOverTime, t.WeekendOverTime, t.HolidayOverTime
FROM (SELECT EmployeeID, date_trunc('week', WorkDate) AS FrmDate,
        count(*) FILTER (WHERE LateTime > 0)::integer AS LateTime,
        count(*) FILTER (WHERE LeaveTime > 0)::numeric AS LeaveTime,
        sum(TiaoxiuTime) AS TiaoxiuTime, sum(BinJiaTime) AS BinJiaTime, sum(ShiJiaTime) AS ShiJiaTime,
        sum(NianJiaTime) AS NianJiaTime, sum(HunJiaTime) AS HunJiaTime, sum(SangJiaTime) AS SangJiaTime,
        sum(ChanJiaTime) AS ChanJiaTime, sum(ChanJianJiaTime) AS ChanJianJiaTime,
        sum(PeiChanJiaTime) AS PeiChanJiaTime, sum(GongshanJiaTime) AS GongshanJiaTime,
        sum(FaDingJiaTime) AS FaDingJiaTime, count(*) FILTER (WHERE AdvancedTime > 0)::integer AS AdvancedTime,
        sum(AbsenceTime) AS AbsenceTime, sum(TripTime) AS TripTime, sum(OutwardTime) AS OutwardTime,
        sum(WorkDayOverTime) AS WorkDayOverTime, sum(WeekendOverTime) AS WeekendOverTime,
        sum(HolidayOverTime) AS HolidayOverTime
    FROM wkWorkResult GROUP BY EmployeeID, date_trunc('week', WorkDate)) t
LEFT JOIN hrEmployee e ON e.ID = t.EmployeeID
LEFT JOIN DatDepartment d ON d.DeptID = e.DepartmentID
LEFT JOIN DatPost p ON p.PostID = e.PostID;

-- One row per employee and year of wkWorkResult, counted and added up as in V_wkEmpMonthWorkResult.
CREATE VIEW V_wkEmpYearWorkResult AS
SELECT e.CName, md5(t.EmployeeID::text || t.YearName)::uuid AS ID, e.EmployeeCode, e.DepartmentID AS DeptID,
    d.DeptName, p.PostName, d.DeptPath, e.AddUser, t.EmployeeID, t.YearName, t.LateTime, t.LeaveTime,
    t.TiaoxiuTime, t.BinJiaTime, t.ShiJiaTime, t.NianJiaTime, t.HunJiaTime, t.SangJiaTime, t.ChanJiaTime,
    t.ChanJianJiaTime, t.PeiChanJiaTime, t.GongshanJiaTime, t.FaDingJiaTime, t.AdvancedTime, t.AbsenceTime,
    t.TripTime, t.OutwardTime, t.WorkDayOverTime, t.WeekendOverTime, t.HolidayOverTime
FROM (SELECT EmployeeID, to_char(WorkDate, 'YYYY') AS YearName,
        count(*) FILTER (WHERE LateTime > 0)::integer AS LateTime,
        count(*) FILTER (WHERE LeaveTime > 0)::numeric AS LeaveTime,
        sum(TiaoxiuTime) AS TiaoxiuTime, sum(BinJiaTime) AS BinJiaTime, sum(ShiJiaTime) AS ShiJiaTime,
        sum(NianJiaTime) AS NianJiaTime, sum(HunJiaTime) AS HunJiaTime, sum(SangJiaTime) AS SangJiaTime,
        sum(ChanJiaTime) AS ChanJiaTime, sum(ChanJianJiaTime) AS ChanJianJiaTime,
        sum(PeiChanJiaTime) AS PeiChanJiaTime, sum(GongshanJiaTime) AS GongshanJiaTime,
        sum(FaDingJiaTime) AS FaDingJiaTime, count(*) FILTER (WHERE AdvancedTime > 0)::integer AS AdvancedTime,
        sum(AbsenceTime) AS AbsenceTime, sum(TripTime) AS TripTime, sum(OutwardTime) AS OutwardTime,
        sum(WorkDayOverTime) AS WorkDayOverTime, sum(WeekendOverTime) AS WeekendOverTime,
        sum(HolidayOverTime) AS HolidayOverTime
    FROM wkWorkResult GROUP BY EmployeeID, to_char(WorkDate, 'YYYY')) t
LEFT JOIN hrEmployee e ON e.ID = t.EmployeeID
LEFT JOIN DatDepartment d ON d.DeptID = e.DepartmentID
LEFT JOIN DatPost p ON p.PostID = e.PostID;

-- One row per employee of a work bill (wkEmployeeWorkBill), filtered to overtime-leave bills.
CREATE VIEW V_wkEmployeeOvertimeLeaveWorkBill AS
SELECT w.ID, b.BillCode, b.BillTypeID, t.PhraseText, t.PhraseID, t.PhraseValue, w.EmployeeID AS proposerID,
    e.CName AS proposer, e.EmployeeCode, d.DeptName, p.PostName, b.BeginWorkDate, b.BeginTime, b.EndWorkDate,
    b.EndTime, b.TimeLength, b.AddTime, b.EditDate, b.AddUser AS AddUserId, au.UName AS AddUserName,
    b.EditWho AS EditWhoId, eu.UName AS EditWhoName, w.AddUser
FROM wkEmployeeWorkBill w
JOIN wkWorkBill b ON b.ID = w.WorkBillID
JOIN DatPhrase t ON t.PhraseID = b.BillTypeID
JOIN DatPhraseClass tc ON tc.ClassID = t.ClassID
LEFT JOIN hrEmployee e ON e.ID = w.EmployeeID
LEFT JOIN DatDepartment d ON d.DeptID = e.DepartmentID
LEFT JOIN DatPost p ON p.PostID = e.PostID
LEFT JOIN DatUser au ON au.UserID = b.AddUser
LEFT JOIN DatUser eu ON eu.UserID = b.EditWho
WHERE tc.ClassName = 'WorkBillType' AND t.PhraseValue = 'OvertimeLeave';

-- Overtime bills, as V_wkEmployeeOvertimeLeaveWorkBill.
CREATE VIEW V_wkEmployeeOvertimeWorkBill AS
SELECT w.ID, b.BillCode, b.BillTypeID, t.PhraseText, t.PhraseID, t.PhraseValue, w.EmployeeID AS proposerID,
    e.CName AS proposer, e.EmployeeCode, d.DeptName, p.PostName, b.BeginWorkDate, b.BeginTime, b.EndWorkDate,
    b.EndTime, b.TimeLength, b.AddTime, b.EditDate, b.Remark, b.AddUser AS AddUserId, au.UName AS AddUserName,
    b.EditWho AS EditWhoId, eu.UName AS EditWhoName, w.AddUser
FROM wkEmployeeWorkBill w
JOIN wkWorkBill b ON b.ID = w.WorkBillID
JOIN DatPhrase t ON t.PhraseID = b.BillTypeID
JOIN DatPhraseClass tc ON tc.ClassID = t.ClassID
LEFT JOIN hrEmployee e ON e.ID = w.EmployeeID
LEFT JOIN DatDepartment d ON d.DeptID = e.DepartmentID
LEFT JOIN DatPost p ON p.PostID = e.PostID
LEFT JOIN DatUser au ON au.UserID = b.AddUser
LEFT JOIN DatUser eu ON eu.UserID = b.EditWho
WHERE tc.ClassName = 'WorkBillType' AND t.PhraseValue = 'Overtime';

-- Trip bills, as V_wkEmployeeOvertimeLeaveWorkBill.
CREATE VIEW V_wkEmployeeTripWorkBill AS
SELECT w.ID, b.BillCode, b.BillTypeID, t.PhraseText, t.PhraseID, t.PhraseValue, w.EmployeeID AS proposerID,
    e.CName AS proposer, e.EmployeeCode, d.DeptName, p.PostName, b.BeginWorkDate, b.BeginTime, b.EndWorkDate,
    b.EndTime, b.TimeLength, b.AddTime, b.EditDate, b.AddUser AS AddUserId, au.UName AS AddUserName,
    b.EditWho AS EditWhoId, eu.UName AS EditWhoName, w.AddUser
FROM wkEmployeeWorkBill w
JOIN wkWorkBill b ON b.ID = w.WorkBillID
JOIN DatPhrase t ON t.PhraseID = b.BillTypeID
JOIN DatPhraseClass tc ON tc.ClassID = t.ClassID
LEFT JOIN hrEmployee e ON e.ID = w.EmployeeID
LEFT JOIN DatDepartment d ON d.DeptID = e.DepartmentID
LEFT JOIN DatPost p ON p.PostID = e.PostID
LEFT JOIN DatUser au ON au.UserID = b.AddUser
LEFT JOIN DatUser eu ON eu.UserID = b.EditWho
WHERE tc.ClassName = 'WorkBillType' AND t.PhraseValue = 'Trip';

-- Vacation bills, as V_wkEmployeeOvertimeLeaveWorkBill, with the kind of leave from wkVacation.
CREATE VIEW V_wkEmployeeVacationWorkBill AS
SELECT w.ID, b.BillCode, b.BillTypeID, v.Name AS VacationName, v.Code AS VacationCode, v.DeductingMoneyRate,
    w.EmployeeID AS proposerID, e.CName AS proposer, e.EmployeeCode, d.DeptName, p.PostName, b.BeginWorkDate,
    b.BeginTime, b.EndWorkDate, b.EndTime, b.TimeLength, b.AddTime, b.EditDate, b.AddUser AS AddUserId,
    au.UName AS AddUserName, b.EditWho AS EditWhoId, eu.UName AS EditWhoName, w.AddUser
FROM wkEmployeeWorkBill w
JOIN wkWorkBill b ON b.ID = w.WorkBillID
JOIN DatPhrase t ON t.PhraseID = b.BillTypeID
JOIN DatPhraseClass tc ON tc.ClassID = t.ClassID
LEFT JOIN wkVacation v ON v.ID = b.VacationID
LEFT JOIN hrEmployee e ON e.ID = w.EmployeeID
LEFT JOIN DatDepartment d ON d.DeptID = e.DepartmentID
LEFT JOIN DatPost p ON p.PostID = e.PostID
LEFT JOIN DatUser au ON au.UserID = b.AddUser
LEFT JOIN DatUser eu ON eu.UserID = b.EditWho
WHERE tc.ClassName = 'WorkBillType' AND t.PhraseValue = 'Vacation';

-- One row per employee of a work bill (wkEmployeeWorkBill), of every type.
CREATE VIEW V_wkEmployeeWorkBill AS
SELECT w.ID, b.BillCode, b.BillTypeID, t.PhraseText, t.PhraseID, t.PhraseValue, w.EmployeeID AS proposerID,
    v.Name AS VacationName, v.Code AS VacationCode, v.DeductingMoneyRate, e.CName AS proposer, e.EmployeeCode,
    d.DeptName, p.PostName, b.BeginWorkDate, b.BeginTime, b.EndWorkDate, b.EndTime, b.TimeLength, b.AddTime,
    b.EditDate, b.Remark, b.AddUser AS AddUserId, au.UName AS AddUserName, b.EditWho AS EditWhoId,
    eu.UName AS EditWhoName, w.AddUser, b.FlowEndTime
FROM wkEmployeeWorkBill w
JOIN wkWorkBill b ON b.ID = w.WorkBillID
LEFT JOIN DatPhrase t ON t.PhraseID = b.BillTypeID
LEFT JOIN wkVacation v ON v.ID = b.VacationID
LEFT JOIN hrEmployee e ON e.ID = w.EmployeeID
LEFT JOIN DatDepartment d ON d.DeptID = e.DepartmentID
LEFT JOIN DatPost p ON p.PostID = e.PostID
LEFT JOIN DatUser au ON au.UserID = b.AddUser
LEFT JOIN DatUser eu ON eu.UserID = b.EditWho;

-- EmployeeStatus as text; EffectiveDate is the date of the employee's latest affair (hrEmployeeAffairs).
CREATE VIEW V_wkEmployeeYearVacation AS
SELECT y.ID, y.EmployeeID, e.CName, y.YearName, e.JoinDate, y.FrmDate, y.ToDate, y.TotalVacationLength,
    y.RemanentVacationLength, y.PastVacationLength, e.EmployeeCode, d.DeptName, d.DeptPath, d.LDeptName,
    e.DepartmentID AS DeptID, p.PostName, e.AddUser, y.IsClear, e.EmployeeStatus::text AS EmployeeStatus,
    (SELECT to_char(max(a.EffectiveDate), 'YYYY-MM-DD') FROM hrEmployeeAffairs a
        WHERE a.EmployeeID = y.EmployeeID) AS EffectiveDate
FROM wkEmployeeYearVacation y
LEFT JOIN hrEmployee e ON e.ID = y.EmployeeID
LEFT JOIN DatDepartment d ON d.DeptID = e.DepartmentID
LEFT JOIN DatPost p ON p.PostID = e.PostID;

-- The employees' work bills of annual leave (wkVacation.Code 'NianJia').
CREATE VIEW V_wkEmployeeYearVacationDetail AS
SELECT w.ID, e.CName AS proposer, b.BeginWorkDate, b.BeginTime, b.EndWorkDate, b.EndTime, b.TimeLength
FROM wkEmployeeWorkBill w
JOIN wkWorkBill b ON b.ID = w.WorkBillID
JOIN wkVacation v ON v.ID = b.VacationID
LEFT JOIN hrEmployee e ON e.ID = w.EmployeeID
WHERE v.Code = 'NianJia';

CREATE VIEW V_wkHandwork AS
SELECT h.ID, h.EmployeeID, e.CName, e.EmployeeCode, p.PostName, h.Deadline, h.TiaoxiuTime, h.RemTiaoxiuTime,
    h.TotalOverTime, h.WorkDayOverTime, h.WeekendOverTime, h.HolidayOverTime
FROM wkHandwork h
LEFT JOIN hrEmployee e ON e.ID = h.EmployeeID
LEFT JOIN DatPost p ON p.PostID = e.PostID;

-- configTypeID / configName / seqNo: the employee if set, else the position, else the department.
CREATE VIEW V_wkNoCardDataConfig AS
SELECT c.ID, c.ConfigType AS configType,
    CASE WHEN e.ID IS NOT NULL THEN e.ID WHEN s.PositionID IS NOT NULL THEN s.PositionID ELSE c.DeptID END AS configTypeID,
    coalesce(e.CName, s.PositionName, d.DeptName) AS configName,
    CASE WHEN e.ID IS NOT NULL THEN '3' WHEN s.PositionID IS NOT NULL THEN '2' ELSE '1' END AS seqNo,
    c.FrmDate, c.EndDate
FROM wkNoCardDataConfig c
LEFT JOIN hrEmployee e ON e.ID = c.EmployeeID
LEFT JOIN DatPositions s ON s.PositionID = c.PositionID
LEFT JOIN DatDepartment d ON d.DeptID = c.DeptID;

-- Employees that have no wkScheduling row.
CREATE VIEW V_wkNoScheduling AS
SELECT e.ID, e.CName, e.EmployeeCode, e.DepartmentID AS DeptID, d.DeptName, d.DeptPath, p.PostName
FROM hrEmployee e
LEFT JOIN DatDepartment d ON d.DeptID = e.DepartmentID
LEFT JOIN DatPost p ON p.PostID = e.PostID
WHERE NOT EXISTS (SELECT 1 FROM wkScheduling s WHERE s.EmployeeID = e.ID);

-- As V_wkNoCardDataConfig.
CREATE VIEW V_wkNoWorkResultConfig AS
SELECT c.ID, c.ConfigType AS configType,
    CASE WHEN e.ID IS NOT NULL THEN e.ID WHEN s.PositionID IS NOT NULL THEN s.PositionID ELSE c.DeptID END AS configTypeID,
    coalesce(e.CName, s.PositionName, d.DeptName) AS configName,
    CASE WHEN e.ID IS NOT NULL THEN '3' WHEN s.PositionID IS NOT NULL THEN '2' ELSE '1' END AS seqNo
FROM wkNoWorkResultConfig c
LEFT JOIN hrEmployee e ON e.ID = c.EmployeeID
LEFT JOIN DatPositions s ON s.PositionID = c.PositionID
LEFT JOIN DatDepartment d ON d.DeptID = c.DeptID;

CREATE VIEW V_wkOvertimeLeave AS
SELECT o.ID, o.EmployeeID, e.CName, e.EmployeeCode, o.WorkBillID, o.WorkFlowInsId, o.WorkFlowNo, o.FlowType,
    o.FlowEndTime, o.BeginTime, o.Endime AS EndTime, o.WorkDayOverTime, o.WeekendOverTime, o.HolidayOverTime,
    o.TotalOverTime, o.JiabanShiYou, o.TiaoxiuTime, o.RemTime, d.DeptName, d.DeptPath, d.LDeptName,
    e.DepartmentID AS DeptID, p.PostName, e.AddUser
FROM wkOvertimeLeave o
LEFT JOIN hrEmployee e ON e.ID = o.EmployeeID
LEFT JOIN DatDepartment d ON d.DeptID = e.DepartmentID
LEFT JOIN DatPost p ON p.PostID = e.PostID;

-- The approved overtime: rows whose workflow has ended (FlowEndTime set).
CREATE VIEW V_wkOvertimeLeaveDeal AS
SELECT o.ID, o.EmployeeID, e.CName, e.EmployeeCode, o.WorkBillID, o.WorkFlowInsId, o.WorkFlowNo, o.FlowType,
    o.FlowEndTime, o.BeginTime, o.Endime AS EndTime, o.WorkDayOverTime, o.WeekendOverTime, o.HolidayOverTime,
    o.TotalOverTime, o.JiabanShiYou, o.TiaoxiuTime, o.RemTime, d.DeptName, d.DeptPath, d.LDeptName,
    e.DepartmentID AS DeptID, p.PostName, e.AddUser
FROM wkOvertimeLeave o
LEFT JOIN hrEmployee e ON e.ID = o.EmployeeID
LEFT JOIN DatDepartment d ON d.DeptID = e.DepartmentID
LEFT JOIN DatPost p ON p.PostID = e.PostID
WHERE o.FlowEndTime > '1900-01-01';

-- One row per employee of wkOvertimeLeave, its hours added up; RemTiaoxiuTime is the employee's
-- balance in wkRemOvertimeLeave.
CREATE VIEW V_wkOvertimeLeaveTotal AS
SELECT t.EmployeeID, e.EmployeeCode, e.CName, d.LDeptName, d.DeptPath AS Deptpath, e.DepartmentID AS DeptID,
    t.WorkDayOverTime, t.WeekendOverTime, t.HolidayOverTime, t.TotalOverTime, t.TiaoxiuTime, t.RemTime,
    coalesce((SELECT sum(r.RemTiaoxiuTime) FROM wkRemOvertimeLeave r WHERE r.EmployeeID = t.EmployeeID), 0)
        AS RemTiaoxiuTime
FROM (SELECT EmployeeID, sum(WorkDayOverTime) AS WorkDayOverTime, sum(WeekendOverTime) AS WeekendOverTime,
        sum(HolidayOverTime) AS HolidayOverTime, sum(TotalOverTime) AS TotalOverTime,
        sum(TiaoxiuTime) AS TiaoxiuTime, sum(RemTime) AS RemTime
    FROM wkOvertimeLeave GROUP BY EmployeeID) t
LEFT JOIN hrEmployee e ON e.ID = t.EmployeeID
LEFT JOIN DatDepartment d ON d.DeptID = e.DepartmentID;

CREATE VIEW V_wkProjectWorkResult AS
SELECT r.ID, r.YearMonth, r.EmployeeID, e.CName, e.EmployeeCode, p.PostName, r.Dat1, r.Dat2, r.Dat3, r.Dat4,
    r.Dat5, r.Dat6, r.Dat7, r.Dat8, r.Dat9, r.Dat10, r.Dat11, r.Dat12, r.Dat13, r.Dat14, r.Dat15, r.Dat16, r.Dat17,
    r.Dat18, r.Dat19, r.Dat20, r.Dat21, r.Dat22, r.Dat23, r.Dat24, r.Dat25, r.Dat26, r.Dat27, r.Dat28, r.Dat29,
    r.Dat30, r.Dat31
FROM wkProjectWorkResult r
LEFT JOIN hrEmployee e ON e.ID = r.EmployeeID
LEFT JOIN DatPost p ON p.PostID = e.PostID;

CREATE VIEW V_wkRemOvertimeLeave AS
SELECT r.ID, r.EmployeeID, e.CName, e.EmployeeCode, p.PostName, r.Deadline, r.TiaoxiuTime, r.RemTiaoxiuTime,
    r.TotalOverTime, r.WorkDayOverTime, r.WeekendOverTime, r.HolidayOverTime
FROM wkRemOvertimeLeave r
LEFT JOIN hrEmployee e ON e.ID = r.EmployeeID
LEFT JOIN DatPost p ON p.PostID = e.PostID;

-- One row per employee of wkRemOvertimeLeave, its balances added up; RemTime is TotalOverTime less TiaoxiuTime.
CREATE VIEW V_wkRemTOvertimeLeave AS
SELECT t.EmployeeID, e.EmployeeCode, e.CName, d.LDeptName, e.AddUser, t.WorkDayOverTime, t.WeekendOverTime,
    t.HolidayOverTime, t.TotalOverTime, t.TiaoxiuTime, t.TotalOverTime - t.TiaoxiuTime AS RemTime,
    t.RemTiaoxiuTime::double precision AS RemTiaoxiuTime
FROM (SELECT EmployeeID, sum(WorkDayOverTime) AS WorkDayOverTime, sum(WeekendOverTime) AS WeekendOverTime,
        sum(HolidayOverTime) AS HolidayOverTime, sum(TotalOverTime) AS TotalOverTime,
        sum(TiaoxiuTime) AS TiaoxiuTime, sum(RemTiaoxiuTime) AS RemTiaoxiuTime
    FROM wkRemOvertimeLeave GROUP BY EmployeeID) t
LEFT JOIN hrEmployee e ON e.ID = t.EmployeeID
LEFT JOIN DatDepartment d ON d.DeptID = e.DepartmentID;

-- WorkDate as 'YYYY-MM-DD' text.
CREATE VIEW V_wkScheduling AS
SELECT s.ID, s.EmployeeID, e.CName AS EmpName, e.EmployeeCode, e.DepartmentID AS DeptID, d.DeptName, d.DeptPath,
    p.PostName, s.WorkTimeID, t.Name AS WokrTimeName, to_char(s.WorkDate, 'YYYY-MM-DD') AS WorkDate, s.AddTime,
    s.AddUser AS AddUserId, au.UName AS AddUserName, s.EditWho AS EditWhoId, eu.UName AS EditWhoName, s.EditDate,
    s.AddUser
FROM wkScheduling s
LEFT JOIN hrEmployee e ON e.ID = s.EmployeeID
LEFT JOIN DatDepartment d ON d.DeptID = e.DepartmentID
LEFT JOIN DatPost p ON p.PostID = e.PostID
LEFT JOIN wkWorkTime t ON t.ID = s.WorkTimeID
LEFT JOIN DatUser au ON au.UserID = s.AddUser
LEFT JOIN DatUser eu ON eu.UserID = s.EditWho;

-- wkVacation.EditWho holds the editing user's id as text.
CREATE VIEW V_wkVacation AS
SELECT v.ID, v.Name, v.Code, v.DeductingMoneyRate, v.MaxValue, v.MinValue, v.LeaveCount, v.LeaveSex,
    v.LeaveMaxAge, v.LeaveMinAge, v.Probationership, v.IsIncludeCalendar, v.AddTime, v.AddUser AS AddUserId,
    au.UName AS AddUserName, v.EditWho AS EditWhoId, eu.UName AS EditWhoName, v.EditDate
FROM wkVacation v
LEFT JOIN DatUser au ON au.UserID = v.AddUser
LEFT JOIN DatUser eu ON eu.UserID::text = v.EditWho;

-- Card times as 'HH24:MI'; AddUser is the user name of the employee's AddUser, EditWho that of the editor.
CREATE VIEW V_wkWorkResult AS
SELECT w.ID, w.EmployeeID, e.EmployeeCode, e.CName, e.DepartmentID AS DeptID, d.DeptName, p.PostName, w.WorkDate,
    to_char(w.BeginCardDateTime, 'HH24:MI') AS BeginCardDateTime, to_char(w.EndCardDateTime, 'HH24:MI') AS EndCardDateTime,
    w.WorkTimeID, t.Name AS WorkTimeName, w.WkStatus, w.LateTime, w.LeaveTime, w.TiaoxiuTime, w.BinJiaTime,
    w.ShiJiaTime, w.NianJiaTime, w.HunJiaTime, w.SangJiaTime, w.ChanJiaTime, w.ChanJianJiaTime, w.PeiChanJiaTime,
    w.GongshanJiaTime, w.FaDingJiaTime, w.AdvancedTime, w.AbsenceTime, w.TripTime, w.OutwardTime,
    w.WorkDayOverTime, w.WeekendOverTime, w.HolidayOverTime, d.DeptPath, au.UName AS AddUser, w.StatDate,
    w.IsValidate, w.ValidateDate, w.IsEdite, to_char(w.EditDate, 'YYYY-MM-DD HH24:MI:SS') AS EditDate,
    eu.UName AS EditWho, w.IsImport, w.ImportDate
FROM wkWorkResult w
LEFT JOIN hrEmployee e ON e.ID = w.EmployeeID
LEFT JOIN DatDepartment d ON d.DeptID = e.DepartmentID
LEFT JOIN DatPost p ON p.PostID = e.PostID
LEFT JOIN wkWorkTime t ON t.ID = w.WorkTimeID
LEFT JOIN DatUser au ON au.UserID = e.AddUser
LEFT JOIN DatUser eu ON eu.UserID = w.EditWho;

-- No rule in the code turns lateness into absence: CalcAbsenceTime is 0, so TotalAbsenceTime is AbsenceTime.
CREATE VIEW V_wkWorkResultSal AS
SELECT w.ID, w.EmployeeID, e.CName AS EmpName, e.EmployeeCode, e.DepartmentID AS DeptID, d.DeptPath, d.DeptName,
    e.PostID, p.PostName, w.WorkDate, w.LateTime, w.AdvancedTime, w.LeaveTime, w.TripTime, w.WorkDayOverTime,
    w.WeekendOverTime, w.HolidayOverTime, w.TiaoxiuTime, w.BinJiaTime, w.ShiJiaTime, w.NianJiaTime, w.HunJiaTime,
    w.SangJiaTime, w.ChanJiaTime, w.ChanJianJiaTime, w.PeiChanJiaTime, w.GongshanJiaTime, w.FaDingJiaTime,
    w.OutwardTime, w.AbsenceTime, 0::numeric AS CalcAbsenceTime, w.AbsenceTime AS TotalAbsenceTime, w.StatDate
FROM wkWorkResult w
LEFT JOIN hrEmployee e ON e.ID = w.EmployeeID
LEFT JOIN DatDepartment d ON d.DeptID = e.DepartmentID
LEFT JOIN DatPost p ON p.PostID = e.PostID;

-- One row per employee and month of wkWorkResult (ID made from both): counts of late and early days,
-- absence as in V_wkWorkResultSal, planned and actual work days from that month's wkConfirmWorkResult.
CREATE VIEW V_wkWorkResultSalMonth AS
SELECT md5(t.EmployeeID::text || t.YearMonth)::uuid AS ID, t.EmployeeID, e.CName AS EmpName, e.EmployeeCode,
    e.DepartmentID AS DeptID, d.DeptPath, d.DeptName, e.PostID, p.PostName, t.YearMonth, t.LateCount,
    t.AdvancedCount, t.LateCount + t.AdvancedCount AS LateAdvancedCount, t.AbsenceTime, 0::numeric AS CalcAbsenceTime,
    t.AbsenceTime AS TotalAbsenceTime, coalesce(c.PlanWkTime, 0) AS PlanWkTime,
    coalesce(c.ActualWkTime, 0) AS ActualWkTime, t.StatDate, t.ShiJiaTime, t.BinJiaTime
FROM (SELECT EmployeeID, to_char(WorkDate, 'YYYY-MM') AS YearMonth,
        count(*) FILTER (WHERE LateTime > 0)::integer AS LateCount,
        count(*) FILTER (WHERE AdvancedTime > 0)::integer AS AdvancedCount, sum(AbsenceTime) AS AbsenceTime,
        max(StatDate) AS StatDate, sum(ShiJiaTime) AS ShiJiaTime, sum(BinJiaTime) AS BinJiaTime
    FROM wkWorkResult GROUP BY EmployeeID, to_char(WorkDate, 'YYYY-MM')) t
LEFT JOIN wkConfirmWorkResult c ON c.EmployeeID = t.EmployeeID AND c.YearMonth = t.YearMonth
LEFT JOIN hrEmployee e ON e.ID = t.EmployeeID
LEFT JOIN DatDepartment d ON d.DeptID = e.DepartmentID
LEFT JOIN DatPost p ON p.PostID = e.PostID;

-- DeptName / PostName list the departments (wkDeptWorkTime) and positions (wkPositionWorkTime) that
-- the work time is set for.
CREATE VIEW V_wkWorkTime AS
SELECT t.ID, t.Name, t.BeginTime, t.EndTime, t.TimeLength, t.WorkDateType, t.IsWeekend,
    (SELECT string_agg(d.DeptName, ',' ORDER BY d.DeptName) FROM wkDeptWorkTime x
        JOIN DatDepartment d ON d.DeptID = x.DeptID WHERE x.WorkTimeID = t.ID) AS DeptName,
    (SELECT string_agg(s.PositionName, ',' ORDER BY s.PositionName) FROM wkPositionWorkTime x
        JOIN DatPositions s ON s.PositionID = x.PostitionID WHERE x.WorkTimeID = t.ID) AS PostName,
    t.AddTime, t.AddUser AS AddUserId, au.UName AS AddUserName, t.EditWho AS EditWhoId, eu.UName AS EditWhoName,
    t.EditDate
FROM wkWorkTime t
LEFT JOIN DatUser au ON au.UserID = t.AddUser
LEFT JOIN DatUser eu ON eu.UserID = t.EditWho;

-- PositionID is the rule's PositionLevel (a DatPositions row); VacationID is the annual leave (wkVacation.Code 'NianJia').
CREATE VIEW V_wkYearVacationRule AS
SELECT r.ID AS id,
    (SELECT v.ID FROM wkVacation v WHERE v.Code = 'NianJia' ORDER BY v.AddTime, v.ID LIMIT 1) AS VacationID,
    r.PositionLevel AS PositionID, s.PositionName, r.YearLength, r.CumulateLength, r.IsCumulate, r.MaxValue,
    r.MinValue
FROM wkYearVacationRule r
LEFT JOIN DatPositions s ON s.PositionID = r.PositionLevel;


-- Views of examinations, salary and insurance. Employees are hrEmployee rows, posts DatPost, departments
-- DatDepartment, users DatUser (a string AddUser / CreatUser is the user's UName).

CREATE VIEW V_ExaminationItem AS
SELECT i.ID, i.ItemName AS itemname, i.CateoryID AS cateoryid, i.Remark, c.PhraseText AS cateoryname,
    c.PhraseValue AS cateoryvalue, c.Seq AS cateoryseq, u.UName AS AddUser, i.AddTime
FROM ExaminationItem i
LEFT JOIN DatPhrase c ON c.PhraseID = i.CateoryID
LEFT JOIN DatUser u ON u.UserID = i.AddUser;

-- the phrases of class 'ExaminationItemType'
CREATE VIEW V_ExaminationItemType AS
SELECT p.PhraseID, p.PhraseText, p.PhraseValue, p.ClassID, p.IsPause, p.IsLock, p.Seq, p.IsDefault
FROM DatPhrase p
JOIN DatPhraseClass k ON k.ClassID = p.ClassID
WHERE k.ClassName = 'ExaminationItemType';

-- the department is that of the examined post
CREATE VIEW V_ExaminationObject AS
SELECT o.ID, o.EmployeeID, e.CName AS EmpName, e.EmployeeCode, p.DeptID, d.DeptName, d.DeptPath, o.PostID,
    p.PostName, o.PlanID, pl.Caption AS PlanName, pl.BeginDate, pl.EndDate, pl.Notes, pl.SolutionID, s.SolutionName
FROM ExaminationObject o
LEFT JOIN hrEmployee e ON e.ID = o.EmployeeID
LEFT JOIN DatPost p ON p.PostID = o.PostID
LEFT JOIN DatDepartment d ON d.DeptID = p.DeptID
LEFT JOIN ExaminationPlan pl ON pl.ID = o.PlanID
LEFT JOIN ExaminationSolution s ON s.ID = pl.SolutionID;

CREATE VIEW V_ExaminationPlan AS
SELECT pl.ID, pl.Caption, pl.SolutionID, s.SolutionName, s.Notes AS SolutionRemark, pl.BeginDate, pl.EndDate,
    pl.Notes, pl.Sort, pl.AddTime, u.UName AS AddUser
FROM ExaminationPlan pl
LEFT JOIN ExaminationSolution s ON s.ID = pl.SolutionID
LEFT JOIN DatUser u ON u.UserID = pl.AddUser;

-- post and department of the examined employee come from the object of the scorer's role;
-- ItemSeq is the item's Seq in the solution; ConvertSorce = Socre * the role's Weight
CREATE VIEW V_ExaminationResult AS
SELECT r.ID, r.EmployeeID, e.CName AS EmpName, e.EmployeeCode, p.DeptID, d.DeptPath, d.DeptName, o.PostID,
    p.PostName, r.PlanID, pl.Caption AS PlanName, pl.BeginDate, pl.EndDate, r.SolutionID, r.ItemID,
    i.CateoryID AS ItemCateoryID, c.PhraseText AS ItemCateoryName, s.SolutionName, si.Seq AS ItemSeq,
    i.ItemName AS Itemname, i.Remark AS ItemRemark, r.Socre, r.Examinationor, x.CName AS ExaminationorName,
    r.RoleID, ro.Weight, r.Socre * ro.Weight AS ConvertSorce, r.EffectDate, r.AddTime
FROM ExaminationResult r
LEFT JOIN hrEmployee e ON e.ID = r.EmployeeID
LEFT JOIN ExaminationRole ro ON ro.ID = r.RoleID
LEFT JOIN ExaminationObject o ON o.ID = ro.ObjectID
LEFT JOIN DatPost p ON p.PostID = o.PostID
LEFT JOIN DatDepartment d ON d.DeptID = p.DeptID
LEFT JOIN ExaminationPlan pl ON pl.ID = r.PlanID
LEFT JOIN ExaminationSolution s ON s.ID = r.SolutionID
LEFT JOIN ExaminationItem i ON i.ID = r.ItemID
LEFT JOIN DatPhrase c ON c.PhraseID = i.CateoryID
LEFT JOIN ExaminationSolutionItem si ON si.SolutionID = r.SolutionID AND si.ItemID = r.ItemID
LEFT JOIN hrEmployee x ON x.ID = r.Examinationor;

-- one row per employee, plan and item: the sum of the converted scores; ID is the least result ID of the group
CREATE VIEW V_ExaminationResultItemTotal AS
SELECT min(ID::text)::uuid AS ID, EmployeeID, EmpName, EmployeeCode, DeptID, DeptPath, DeptName, PostID, PostName,
    PlanID, PlanName, BeginDate, EndDate, SolutionID, ItemID, ItemCateoryID, ItemCateoryName, SolutionName, ItemSeq,
    Itemname, ItemRemark, sum(ConvertSorce) AS ConvertSorce
FROM V_ExaminationResult
GROUP BY EmployeeID, EmpName, EmployeeCode, DeptID, DeptPath, DeptName, PostID, PostName, PlanID, PlanName,
    BeginDate, EndDate, SolutionID, ItemID, ItemCateoryID, ItemCateoryName, SolutionName, ItemSeq, Itemname, ItemRemark;

-- one row per employee and plan: the sum of the converted scores; ID is the least result ID of the group
CREATE VIEW V_ExaminationResultTotal AS
SELECT min(ID::text)::uuid AS ID, EmployeeID, EmpName, EmployeeCode, DeptID, DeptPath, DeptName, PostID, PostName,
    PlanID, PlanName, BeginDate, EndDate, SolutionID, SolutionName, sum(ConvertSorce) AS ConvertSorce
FROM V_ExaminationResult
GROUP BY EmployeeID, EmpName, EmployeeCode, DeptID, DeptPath, DeptName, PostID, PostName, PlanID, PlanName,
    BeginDate, EndDate, SolutionID, SolutionName;

-- the scorer (role employee, post and its department) beside the examined object, its plan and solution
CREATE VIEW V_ExaminationRole AS
SELECT ro.ID, ro.EmployeeID AS RoleEmpID, re.CName AS RoleEmpName, re.EmployeeCode AS RoleEmployeeCode, rp.DeptID,
    rd.DeptName, rd.DeptPath, ro.PostID AS RolePostID, rp.PostName AS RolePostName, ro.Weight, ro.ObjectID,
    o.EmployeeID AS ObjectEmpID, oe.CName AS ObjectEmpName, oe.EmployeeCode AS ObjectEmployeeCode,
    op.DeptID AS ObjectDeptID, od.DeptName AS ObjectDeptName, od.DeptPath AS ObjectDeptPath, o.PostID AS ObjectPostID,
    op.PostName AS ObjectPostName, o.PlanID, pl.Caption AS PlanName, pl.BeginDate, pl.EndDate, pl.Notes,
    pl.SolutionID, s.SolutionName, ro.AddTime, u.UName AS CreatUser, ro.IsAppraise, ro.AddUser
FROM ExaminationRole ro
LEFT JOIN hrEmployee re ON re.ID = ro.EmployeeID
LEFT JOIN DatPost rp ON rp.PostID = ro.PostID
LEFT JOIN DatDepartment rd ON rd.DeptID = rp.DeptID
LEFT JOIN ExaminationObject o ON o.ID = ro.ObjectID
LEFT JOIN hrEmployee oe ON oe.ID = o.EmployeeID
LEFT JOIN DatPost op ON op.PostID = o.PostID
LEFT JOIN DatDepartment od ON od.DeptID = op.DeptID
LEFT JOIN ExaminationPlan pl ON pl.ID = o.PlanID
LEFT JOIN ExaminationSolution s ON s.ID = pl.SolutionID
LEFT JOIN DatUser u ON u.UserID = ro.AddUser;

CREATE VIEW V_ExaminationSolution AS
SELECT s.ID, s.SolutionName, s.Notes, u.UName AS AddUser, s.AddTime
FROM ExaminationSolution s
LEFT JOIN DatUser u ON u.UserID = s.AddUser;

CREATE VIEW V_ExaminationSolutionItem AS
SELECT si.ID, s.SolutionName, i.ItemName AS Itemname, c.PhraseText AS ItemCateoryName, si.Seq AS ItemSeq, si.ItemID,
    si.ItemCateoryID, i.Remark AS ItemRemark, si.AddTime, u.UName AS AddUser
FROM ExaminationSolutionItem si
LEFT JOIN ExaminationSolution s ON s.ID = si.SolutionID
LEFT JOIN ExaminationItem i ON i.ID = si.ItemID
LEFT JOIN DatPhrase c ON c.PhraseID = si.ItemCateoryID
LEFT JOIN DatUser u ON u.UserID = si.AddUser;

-- CateoryID holds the category phrase's PhraseID as text
CREATE VIEW V_ExaminationStandard AS
SELECT st.ID, st.SolutionID, s.SolutionName, st.CateoryID, c.PhraseText AS CateoryName, st.Socre, st.FinishRate,
    st.AddTime, st.AddUser
FROM ExaminationStandard st
LEFT JOIN ExaminationSolution s ON s.ID = st.SolutionID
LEFT JOIN DatPhrase c ON c.PhraseID::text = st.CateoryID;

-- one row per department salary solution and employee of that department; ID is made from both keys
CREATE VIEW V_salDeptSolutionEmp AS
SELECT md5(ds.ID::text || e.ID::text)::uuid AS ID, ds.SolutionID, e.ID AS EmpID, ds.DeptID, e.PostID
FROM salDeptSolution ds
JOIN hrEmployee e ON e.DepartmentID = ds.DeptID;

-- EmployeeStatus as text; EffectiveDate is the latest EffectiveDate of the employee's hrEmployeeAffairs
CREATE VIEW V_xzEmpGJJ AS
SELECT g.ID, e.CName, e.EmployeeCode, e.IDCardNO, p.PostName, e.DepartmentID AS DeptID, d.DeptName, d.DeptPath,
    e.HouseCardNO, e.EmployeeStatus::varchar AS EmployeeStatus, a.EffectiveDate, g.YearMonth, g.Laborage,
    g.EmpReate, g.CoReate, g.PayMoney
FROM xzEmpGJJ g
LEFT JOIN hrEmployee e ON e.ID = g.EmployeeID
LEFT JOIN DatPost p ON p.PostID = e.PostID
LEFT JOIN DatDepartment d ON d.DeptID = e.DepartmentID
LEFT JOIN (SELECT EmployeeID, max(EffectiveDate) AS EffectiveDate FROM hrEmployeeAffairs GROUP BY EmployeeID) a
    ON a.EmployeeID = g.EmployeeID;

-- per YearMonth and department: PayMoney summed, employees counted; ID is the group's least row ID;
-- Link1 is a constant link caption
CREATE VIEW V_xzEmpGJJDeptTotal AS
SELECT min(g.ID::text)::uuid AS ID, g.YearMonth, e.DepartmentID AS DeptID, d.DeptPath, d.DeptName,
    sum(g.PayMoney) AS PayMoney, count(DISTINCT g.EmployeeID)::integer AS TotalEmp, 'Detail'::varchar AS Link1
FROM xzEmpGJJ g
LEFT JOIN hrEmployee e ON e.ID = g.EmployeeID
LEFT JOIN DatDepartment d ON d.DeptID = e.DepartmentID
GROUP BY g.YearMonth, e.DepartmentID, d.DeptPath, d.DeptName;

-- per YearMonth: PayMoney summed, employees counted; ID is the month's least row ID; Link1 is a constant link caption
CREATE VIEW V_xzEmpGJJTotal AS
SELECT min(ID::text)::uuid AS ID, YearMonth, sum(PayMoney) AS PayMoney, count(DISTINCT EmployeeID)::integer AS TotalEmp,
    'Detail'::varchar AS Link1
FROM xzEmpGJJ
GROUP BY YearMonth;

-- EmployeeStatus as text; EffectiveDate is the latest EffectiveDate of the employee's hrEmployeeAffairs, as text
CREATE VIEW V_xzEmpInsurance AS
SELECT i.ID, e.CName, e.EmployeeCode, p.PostName, e.DepartmentID AS DeptID, d.DeptName, d.DeptPath,
    e.SocialInsuranceNO, e.EmployeeStatus::varchar AS EmployeeStatus, to_char(a.EffectiveDate, 'YYYY-MM-DD') AS EffectiveDate,
    i.YearMonth, i.AccountReceivable, i.EmpAccountReceivable, i.CoAccountReceivable, i.Laborage, i.EndowmentLaborage,
    i.EmpEndowment, i.CoEndowment, i.EmpHousing, i.CoHousing, i.CompoLaborage, i.EmpCompo, i.CoCompo,
    i.UnemploymentLaborage, i.EmpUnemployment, i.CoUnemployment, i.Unemployment, i.ProcreateLaborage, i.EmpProcreate,
    i.CoProcreate, i.HospitalizationLaborage, i.EmpHospitalization, i.CoHospitalization, i.AccidentalLaborage,
    i.EmpAccidental, i.CoAccidental
FROM xzEmpInsurance i
LEFT JOIN hrEmployee e ON e.ID = i.EmployeeID
LEFT JOIN DatPost p ON p.PostID = e.PostID
LEFT JOIN DatDepartment d ON d.DeptID = e.DepartmentID
LEFT JOIN (SELECT EmployeeID, max(EffectiveDate) AS EffectiveDate FROM hrEmployeeAffairs GROUP BY EmployeeID) a
    ON a.EmployeeID = i.EmployeeID;

CREATE VIEW V_xzEmpInsuranceConfig AS
SELECT c.ID, e.CName, e.EmployeeCode, p.PostName, c.InsuranceType, c.EffectDate, c.AbateDate, c.WageRate,
    c.FixedInsurance, c.RegisteredType
FROM xzEmpInsuranceConfig c
LEFT JOIN hrEmployee e ON e.ID = c.EmployeeID
LEFT JOIN DatPost p ON p.PostID = e.PostID;

-- per YearMonth and department: AccountReceivable summed, employees counted; ID is the group's least row ID;
-- Link1 is a constant link caption
CREATE VIEW V_xzEmpInsuranceDeptTotal AS
SELECT min(i.ID::text)::uuid AS ID, i.YearMonth, e.DepartmentID AS DeptID, d.DeptPath, d.DeptName,
    sum(i.AccountReceivable) AS AccountReceivable, count(DISTINCT i.EmployeeID)::integer AS TotalEmp,
    'Detail'::varchar AS Link1
FROM xzEmpInsurance i
LEFT JOIN hrEmployee e ON e.ID = i.EmployeeID
LEFT JOIN DatDepartment d ON d.DeptID = e.DepartmentID
GROUP BY i.YearMonth, e.DepartmentID, d.DeptPath, d.DeptName;

-- dimission: employees who left or retired (EmployeeStatus 2 or 3) and have social insurance rows
CREATE VIEW V_xzEmpInsuranceDim AS
SELECT e.ID, e.CName, e.Gender, date_part('year', age(e.BirthDate))::integer AS Age, e.JoinDate, e.EmployeeStatus,
    t.PhraseText AS EmployeeType, d.DeptName, p.PostName, e.EmployeeCode, e.IDCardNO, e.DepartmentID AS DeptID,
    e.PostID, d.DeptPath, e.EName
FROM hrEmployee e
LEFT JOIN DatPhrase t ON t.PhraseID = e.EmployeeType
LEFT JOIN DatDepartment d ON d.DeptID = e.DepartmentID
LEFT JOIN DatPost p ON p.PostID = e.PostID
WHERE e.EmployeeStatus IN (2, 3) AND EXISTS (SELECT 1 FROM xzEmpInsurance i WHERE i.EmployeeID = e.ID);

-- new: employees in service (EmployeeStatus 0 or 1, on the job or on probation) with no social insurance row yet; PostLevel and PostRank are
-- the post's (DatPost.PostLevel, HrRank.RankName); ContractEndDate is the latest hrEmployeeContracts.EndDate
CREATE VIEW V_xzEmpInsuranceNew AS
SELECT e.ID, e.CName, e.Gender, date_part('year', age(e.BirthDate))::integer AS Age, e.JoinDate,
    date_part('year', age(e.JoinDate))::integer AS CompanyAge, e.EmployeeStatus, t.PhraseText AS EmployeeType,
    d.DeptName, p.PostName, e.EmployeeCode, e.IDCardNO, e.DepartmentID AS DeptID, e.PostID, d.DeptPath, e.EName,
    p.PostLevel::varchar AS PostLevel, r.RankName AS PostRank, e.TopDegree,
    to_char(k.EndDate, 'YYYY-MM-DD') AS ContractEndDate, e.SocialInsuranceNO
FROM hrEmployee e
LEFT JOIN DatPhrase t ON t.PhraseID = e.EmployeeType
LEFT JOIN DatDepartment d ON d.DeptID = e.DepartmentID
LEFT JOIN DatPost p ON p.PostID = e.PostID
LEFT JOIN HrRank r ON r.RankID = p.PostRank
LEFT JOIN (SELECT EmployeeID, max(EndDate) AS EndDate FROM hrEmployeeContracts GROUP BY EmployeeID) k
    ON k.EmployeeID = e.ID
WHERE e.EmployeeStatus IN (0, 1) AND NOT EXISTS (SELECT 1 FROM xzEmpInsurance i WHERE i.EmployeeID = e.ID);

-- per YearMonth: AccountReceivable summed, employees counted
CREATE VIEW V_xzEmpInsuranceTotal AS
SELECT YearMonth, sum(AccountReceivable) AS AccountReceivable, count(DISTINCT EmployeeID)::integer AS TotalEmp
FROM xzEmpInsurance
GROUP BY YearMonth;

-- TypeCode is the numeric PhraseValue of the insurance type's phrase in class 'InsuranceType'
CREATE VIEW V_xzInsuranceConfig AS
SELECT c.ID, CASE WHEN t.PhraseValue ~ '^[0-9]+$' THEN t.PhraseValue::integer END AS TypeCode, c.EffectDate,
    c.AbateDate, c.WageRate, c.FixedInsurance, c.RegisteredType
FROM xzInsuranceConfig c
LEFT JOIN DatPhraseClass k ON k.ClassName = 'InsuranceType'
LEFT JOIN DatPhrase t ON t.ClassID = k.ClassID AND t.PhraseText = c.InsuranceType;
