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
LEFT JOIN DatEmployee e ON e.EmpID = u.EmpID
LEFT JOIN DatDepartment d ON d.DeptID = e.DeptID;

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
