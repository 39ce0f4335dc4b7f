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
