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

-- dimission: employees no longer in service (EmployeeStatus <> 0) who have social insurance rows
CREATE VIEW V_xzEmpInsuranceDim AS
SELECT e.ID, e.CName, e.Gender, date_part('year', age(e.BirthDate))::integer AS Age, e.JoinDate, e.EmployeeStatus,
    t.PhraseText AS EmployeeType, d.DeptName, p.PostName, e.EmployeeCode, e.IDCardNO, e.DepartmentID AS DeptID,
    e.PostID, d.DeptPath, e.EName
FROM hrEmployee e
LEFT JOIN DatPhrase t ON t.PhraseID = e.EmployeeType
LEFT JOIN DatDepartment d ON d.DeptID = e.DepartmentID
LEFT JOIN DatPost p ON p.PostID = e.PostID
WHERE e.EmployeeStatus <> 0 AND EXISTS (SELECT 1 FROM xzEmpInsurance i WHERE i.EmployeeID = e.ID);

-- new: employees in service (EmployeeStatus 0) with no social insurance row yet; PostLevel and PostRank are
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
WHERE e.EmployeeStatus = 0 AND NOT EXISTS (SELECT 1 FROM xzEmpInsurance i WHERE i.EmployeeID = e.ID);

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
