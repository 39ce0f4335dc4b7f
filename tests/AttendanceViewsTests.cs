/*
 * Builds small attendance data sets around one hired employee and reads them back through the V_wk
 * views. It checks the joined names, the filters that keep a row in or out of a view, and the
 * week, month, year and salary totals. Hire makes the user, department, post, position and
 * employee that the Save helpers link to. Each Save helper saves rows and returns a map from view
 * type to the key that should find one of them. The themed tests assert on one map at a time, and
 * the last test merges all six maps and calls each view's static Get by reflection.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using BRARORIA.EHR.Library;
using lite;
using Xunit;
using static TestData;

public class AttendanceViewsTests
{
    /// <summary>
    /// The 29 view types that the six Save helpers together must cover, no more and no less; a view
    /// added here without a key in some helper's map fails the last test.
    /// </summary>
    private static readonly Type[] Views =
    {
        typeof(V_wkCardData), typeof(V_wkConfirmWorkResult), typeof(V_wkEmpMonthWorkResult), typeof(V_wkEmpWeekWorkResult),
        typeof(V_wkEmpYearWorkResult), typeof(V_wkEmployeeOvertimeLeaveWorkBill), typeof(V_wkEmployeeOvertimeWorkBill),
        typeof(V_wkEmployeeTripWorkBill), typeof(V_wkEmployeeVacationWorkBill), typeof(V_wkEmployeeWorkBill),
        typeof(V_wkEmployeeYearVacation), typeof(V_wkEmployeeYearVacationDetail), typeof(V_wkHandwork),
        typeof(V_wkNoCardDataConfig), typeof(V_wkNoScheduling), typeof(V_wkNoWorkResultConfig), typeof(V_wkOvertimeLeave),
        typeof(V_wkOvertimeLeaveDeal), typeof(V_wkOvertimeLeaveTotal), typeof(V_wkProjectWorkResult),
        typeof(V_wkRemOvertimeLeave), typeof(V_wkRemTOvertimeLeave), typeof(V_wkScheduling), typeof(V_wkVacation),
        typeof(V_wkWorkResult), typeof(V_wkWorkResultSal), typeof(V_wkWorkResultSalMonth), typeof(V_wkWorkTime),
        typeof(V_wkYearVacationRule),
    };

    /// <summary>
    /// 2031-05-06 is a Tuesday, so the bills, the scheduling and the first work result share a week
    /// running from Monday 5 May to Sunday 11 May, which the week totals assert.
    /// </summary>
    private static readonly DateTime Tuesday = new DateTime(2031, 5, 6);

    /// <summary>A user, and an employee of a department and post whom that user added.</summary>
    private class Staff
    {
        public DatUser User;
        public DatDepartment Dept;
        public DatPost Post;
        public DatPositions Position;
        public hrEmployee Emp;
    }

    /// <summary>
    /// Saves the user first, because the employee's AddUser and most later rows' AddUser or EditWho
    /// take its UserID. The position is saved but not attached to the employee; it is reached only
    /// through the work-time, no-result config and year vacation rule rows.
    /// </summary>
    private static Staff Hire()
    {
        var s = new Staff { User = Make.User() };
        s.User.UName = Unique("u");
        s.User.Save();
        s.Dept = Fill.Strings(DatDepartment.New());
        s.Dept.DeptName = Unique("d");
        s.Dept.DeptPath = Unique("p");
        s.Dept.LDeptName = Unique("l");
        s.Dept.Save();
        s.Post = Fill.Strings(DatPost.New());
        s.Post.PostName = Unique("p");
        s.Post.Save();
        s.Position = Fill.Strings(DatPositions.New());
        s.Position.PositionName = Unique("s");
        s.Position.Save();
        s.Emp = Employee(s);
        return s;
    }

    /// <summary>
    /// Used by Hire and again in SaveWorkTimes for a second employee; it takes department, post and
    /// adding user from the Staff and saves no scheduling.
    /// </summary>
    private static hrEmployee Employee(Staff s)
    {
        var e = Fill.Strings(hrEmployee.New());
        e.CName = Unique("n");
        e.EmployeeCode = Unique("c", 9);
        e.DepartmentID = s.Dept.DeptID;
        e.PostID = s.Post.PostID;
        e.AddUser = s.User.UserID;
        // The year vacation test reads JoinDate back and expects EmployeeStatus as the text "1".
        e.JoinDate = new DateTime(2020, 3, 2);
        e.EmployeeStatus = 1;
        e.Save();
        return e;
    }

    private static wkVacation Vacation(Staff s, string code)
    {
        var v = Fill.Strings(wkVacation.New());
        v.Name = Unique("v");
        v.Code = code;
        v.AddUser = s.User.UserID;
        v.EditWho = s.User.UserID.ToString();
        v.Save();
        return v;
    }

    /// <summary>Saves a work bill of that kind for the employee; gives the id of the employee's row of it.</summary>
    private static Guid Bill(Staff s, string kind, Guid vacationID)
    {
        var bill = Fill.Strings(wkWorkBill.New());
        // The phrase's text and value are kind + " bill" and kind, which the bill views report as
        // PhraseText and PhraseValue; the kind is what separates the kind-specific bill views.
        bill.BillTypeID = Phrase("WorkBillType", kind + " bill", kind);
        bill.VacationID = vacationID;
        bill.BillCode = Unique("b");
        // Every bill covers one eight-hour day, 09:00 to 17:00 on Tuesday.
        bill.BeginWorkDate = bill.EndWorkDate = Tuesday;
        bill.BeginTime = "09:00";
        bill.EndTime = "17:00";
        bill.TimeLength = 8m;
        bill.AddUser = bill.EditWho = s.User.UserID;
        bill.Save();
        var row = Fill.Strings(wkEmployeeWorkBill.New());
        row.WorkBillID = bill.ID;
        row.EmployeeID = s.Emp.ID;
        row.AddUser = s.User.UserID;
        row.Save();
        // Callers key the bill views by this ID, so the bill's own ID never reaches a view lookup.
        return row.ID;
    }

    private static wkWorkTime WorkTime(Staff s)
    {
        var t = Fill.Strings(wkWorkTime.New());
        t.Name = Unique("t");
        t.AddUser = t.EditWho = s.User.UserID;
        t.Save();
        return t;
    }

    /// <summary>
    /// Links one work time to the department, to the position and, for Tuesday, to the employee.
    /// The V_wkNoScheduling key is a fresh employee of the same department with no scheduling,
    /// because that view rejects the scheduled one.
    /// </summary>
    private static Dictionary<Type, object> SaveWorkTimes(Staff s)
    {
        var time = WorkTime(s);
        var dept = wkDeptWorkTime.New();
        dept.DeptID = s.Dept.DeptID;
        dept.WorkTimeID = time.ID;
        dept.Save();
        var position = wkPositionWorkTime.New();
        position.PostitionID = s.Position.PositionID;
        position.WorkTimeID = time.ID;
        position.Save();
        var scheduling = wkScheduling.New();
        scheduling.EmployeeID = s.Emp.ID;
        scheduling.WorkTimeID = time.ID;
        scheduling.WorkDate = Tuesday;
        scheduling.AddUser = scheduling.EditWho = s.User.UserID;
        scheduling.Save();
        return new Dictionary<Type, object>
        {
            { typeof(V_wkWorkTime), time.ID }, { typeof(V_wkScheduling), scheduling.ID }, { typeof(V_wkNoScheduling), Employee(s).ID },
        };
    }

    /// <summary>
    /// Two config rows cover both kinds: ConfigType "Emp" bound to the employee and "Pos" bound to
    /// the position, which the views report with that employee's or position's name.
    /// </summary>
    private static Dictionary<Type, object> SaveCardData(Staff s)
    {
        var card = Fill.Strings(wkCardData.New());
        card.EmployeeID = s.Emp.ID;
        card.EmployeeCode = s.Emp.EmployeeCode;
        card.Save();
        var hand = wkHandwork.New();
        hand.EmployeeID = s.Emp.ID;
        hand.Save();
        var noCard = Fill.Strings(wkNoCardDataConfig.New());
        noCard.ConfigType = "Emp";
        noCard.EmployeeID = s.Emp.ID;
        noCard.Save();
        var noResult = Fill.Strings(wkNoWorkResultConfig.New());
        noResult.ConfigType = "Pos";
        noResult.PositionID = s.Position.PositionID;
        noResult.Save();
        return new Dictionary<Type, object>
        {
            { typeof(V_wkCardData), card.ID }, { typeof(V_wkHandwork), hand.ID },
            { typeof(V_wkNoCardDataConfig), noCard.ID }, { typeof(V_wkNoWorkResultConfig), noResult.ID },
        };
    }

    /// <summary>
    /// The vacation bill is made once, on a vacation coded ShiJia, and its row serves both the
    /// vacation-only view and the all-kinds V_wkEmployeeWorkBill; the other kinds carry Guid.Empty
    /// as vacation.
    /// </summary>
    private static Dictionary<Type, object> SaveWorkBills(Staff s)
    {
        var vacation = Bill(s, "Vacation", Vacation(s, "ShiJia").ID);
        return new Dictionary<Type, object>
        {
            { typeof(V_wkEmployeeOvertimeWorkBill), Bill(s, "Overtime", Guid.Empty) },
            { typeof(V_wkEmployeeTripWorkBill), Bill(s, "Trip", Guid.Empty) },
            { typeof(V_wkEmployeeOvertimeLeaveWorkBill), Bill(s, "OvertimeLeave", Guid.Empty) },
            { typeof(V_wkEmployeeVacationWorkBill), vacation }, { typeof(V_wkEmployeeWorkBill), vacation },
        };
    }

    /// <summary>
    /// BeginTime is Tuesday 18:00 and Endime is that plus hours, so 2 hours ends at 20:00. RemTime
    /// is hours minus TiaoxiuTime: 2 − 1 = 1 and 3 − 0.5 = 2.5 for the two rows SaveOvertime makes.
    /// </summary>
    private static wkOvertimeLeave Overtime(Staff s, DateTime flowEnd, decimal hours, decimal tiaoxiu)
    {
        var o = Fill.Strings(wkOvertimeLeave.New());
        o.EmployeeID = s.Emp.ID;
        o.FlowEndTime = flowEnd;
        o.BeginTime = Tuesday.AddHours(18);
        o.Endime = Tuesday.AddHours(18) + TimeSpan.FromHours((double)hours);
        o.WorkDayOverTime = o.TotalOverTime = hours;
        o.TiaoxiuTime = tiaoxiu;
        o.RemTime = hours - tiaoxiu;
        o.Save();
        return o;
    }

    private static Dictionary<Type, object> SaveOvertime(Staff s)
    {
        // The pending row keeps FlowEndTime at DateTime.MinValue and stays out of
        // V_wkOvertimeLeaveDeal; the approved row's flow ends two days after Tuesday, and it is
        // found there.
        var pending = Overtime(s, DateTime.MinValue, 2m, 1m);
        var approved = Overtime(s, Tuesday.AddDays(2), 3m, 0.5m);
        // A separate balance row of 4 with 1.5 taken and 2.5 left. The two employee-keyed views
        // below are read by s.Emp.ID rather than by a row ID.
        var balance = wkRemOvertimeLeave.New();
        balance.EmployeeID = s.Emp.ID;
        balance.WorkDayOverTime = balance.TotalOverTime = 4m;
        balance.TiaoxiuTime = 1.5m;
        balance.RemTiaoxiuTime = 2.5m;
        balance.Save();
        return new Dictionary<Type, object>
        {
            { typeof(V_wkOvertimeLeave), pending.ID }, { typeof(V_wkOvertimeLeaveDeal), approved.ID },
            { typeof(V_wkOvertimeLeaveTotal), s.Emp.ID }, { typeof(V_wkRemOvertimeLeave), balance.ID },
            { typeof(V_wkRemTOvertimeLeave), s.Emp.ID },
        };
    }

    /// <summary>
    /// Saves an annual vacation coded NianJia and a 2031 year vacation of 5 with 1.5 used. It also
    /// saves an affair effective 2031-03-01, which the year view reports as EffectiveDate, and a
    /// rule whose PositionLevel holds the position ID. The detail key is a vacation bill on
    /// NianJia.
    /// </summary>
    private static Dictionary<Type, object> SaveYearVacation(Staff s)
    {
        var annual = Vacation(s, "NianJia");
        var year = Fill.Strings(wkEmployeeYearVacation.New());
        year.EmployeeID = s.Emp.ID;
        year.YearName = 2031;
        year.TotalVacationLength = 5m;
        year.PastVacationLength = 1.5m;
        year.Save();
        var affair = Fill.Strings(hrEmployeeAffairs.New());
        affair.EmployeeID = s.Emp.ID;
        affair.EffectiveDate = new DateTime(2031, 3, 1);
        affair.Save();
        var rule = Fill.Strings(wkYearVacationRule.New());
        rule.PositionLevel = s.Position.PositionID;
        rule.Save();
        return new Dictionary<Type, object>
        {
            { typeof(V_wkVacation), annual.ID }, { typeof(V_wkEmployeeYearVacation), year.ID },
            { typeof(V_wkEmployeeYearVacationDetail), Bill(s, "Vacation", annual.ID) }, { typeof(V_wkYearVacationRule), rule.ID },
        };
    }

    /// <summary>
    /// Saves one day's result for the employee on the given work time; set runs after the shared
    /// fields and before Save, so it can overwrite any of them.
    /// </summary>
    private static wkWorkResult Result(Staff s, wkWorkTime time, DateTime day, Action<wkWorkResult> set)
    {
        var r = Fill.Strings(wkWorkResult.New());
        r.EmployeeID = s.Emp.ID;
        r.WorkTimeID = time.ID;
        r.WorkDate = day;
        r.EditWho = s.User.UserID;
        set(r);
        r.Save();
        return r;
    }

    /// <summary>The id of an employee's month of results in V_wkWorkResultSalMonth: the md5 of both.</summary>
    private static Guid MonthKey(Guid employeeID, string yearMonth)
    {
        // employeeID + yearMonth joins the Guid's default hyphenated text directly to "2031-05".
        // The hash's 32 lowercase hex digits are then parsed as a Guid, so the Guid's text equals
        // that hex.
        using (var md5 = MD5.Create())
            return new Guid(string.Concat(md5.ComputeHash(Encoding.UTF8.GetBytes(employeeID + yearMonth)).Select(b => b.ToString("x2"))));
    }

    /// <summary>Two days of one week, one late with an hour of absence, one left early with two hours of personal leave.</summary>
    private static Dictionary<Type, object> SaveWorkResults(Staff s)
    {
        var time = WorkTime(s);
        // Raw LateTime is 5 and AdvancedTime 3, yet the week, month and year views report 1 for
        // each, so those columns count days. AbsenceTime and ShiJiaTime pass through as sums. The
        // card time, Tuesday plus 8.5 hours, shows as "08:30".
        var late = Result(s, time, Tuesday, r => { r.LateTime = 5; r.AbsenceTime = 1m; r.BinJiaTime = 4m; r.BeginCardDateTime = Tuesday.AddHours(8.5); });
        Result(s, time, Tuesday.AddDays(1), r => { r.AdvancedTime = 3; r.ShiJiaTime = 2m; });
        // The 2031-05 confirmation supplies the PlanWkTime 22 and ActualWkTime 21 that
        // V_wkWorkResultSalMonth reports beside the day totals.
        var confirm = Fill.Strings(wkConfirmWorkResult.New());
        confirm.EmployeeID = s.Emp.ID;
        confirm.YearMonth = "2031-05";
        confirm.PlanWkTime = 22m;
        confirm.ActualWkTime = 21m;
        confirm.PlanWkTimeHour = 176m;
        confirm.ActualWkTimeHour = 168m;
        confirm.Save();
        var project = Fill.Strings(wkProjectWorkResult.New());
        project.EmployeeID = s.Emp.ID;
        project.Save();
        // The week, month and year views are keyed by the employee's CName, and the salary month
        // view by MonthKey, so these keys are not row IDs.
        return new Dictionary<Type, object>
        {
            { typeof(V_wkWorkResult), late.ID }, { typeof(V_wkWorkResultSal), late.ID }, { typeof(V_wkConfirmWorkResult), confirm.ID },
            { typeof(V_wkProjectWorkResult), project.ID }, { typeof(V_wkEmpWeekWorkResult), s.Emp.CName },
            { typeof(V_wkEmpMonthWorkResult), s.Emp.CName }, { typeof(V_wkEmpYearWorkResult), s.Emp.CName },
            { typeof(V_wkWorkResultSalMonth), MonthKey(s.Emp.ID, "2031-05") },
        };
    }

    [Fact]
    public void WorkTimesAndSchedulesJoinTheirNames()
    {
        var s = Hire();
        var keys = SaveWorkTimes(s);

        var time = V_wkWorkTime.Get((Guid)keys[typeof(V_wkWorkTime)]);
        // The work time's DeptName and PostName come from the department and position linked to
        // it, and both user-name columns come from the one user.
        Assert.Equal(new[] { s.Dept.DeptName, s.Position.PositionName, s.User.UName, s.User.UName },
            new[] { time.DeptName, time.PostName, time.AddUserName, time.EditWhoName });
        var scheduling = V_wkScheduling.Get((Guid)keys[typeof(V_wkScheduling)]);
        // WorkDate comes back as yyyy-MM-dd text. The post is the employee's post, not the
        // position tied to the work time.
        Assert.Equal(new[] { s.Emp.CName, s.Emp.EmployeeCode, s.Dept.DeptName, s.Dept.DeptPath, s.Post.PostName, time.Name, "2031-05-06", s.User.UName },
            new[] { scheduling.EmpName, scheduling.EmployeeCode, scheduling.DeptName, scheduling.DeptPath, scheduling.PostName, scheduling.WokrTimeName, scheduling.WorkDate, scheduling.EditWhoName });
        Assert.Equal(s.Dept.DeptID, scheduling.DeptID);
        Assert.Equal(s.Dept.DeptName, V_wkNoScheduling.Get((Guid)keys[typeof(V_wkNoScheduling)]).DeptName);
        // The scheduled employee is absent from V_wkNoScheduling; Get reports an absent key with
        // ArgumentOutOfRangeException, as in every negative check here.
        Assert.Throws<ArgumentOutOfRangeException>(() => V_wkNoScheduling.Get(s.Emp.ID));
    }

    [Fact]
    public void CardDataAndHandWorkNameTheEmployeeAndWhatAConfigIsFor()
    {
        var s = Hire();
        var keys = SaveCardData(s);

        Assert.Equal(s.Emp.CName, V_wkCardData.Get((Guid)keys[typeof(V_wkCardData)]).EmpName);
        var hand = V_wkHandwork.Get((Guid)keys[typeof(V_wkHandwork)]);
        Assert.Equal(new[] { s.Emp.CName, s.Emp.EmployeeCode, s.Post.PostName }, new[] { hand.CName, hand.EmployeeCode, hand.PostName });
        var noCard = V_wkNoCardDataConfig.Get((Guid)keys[typeof(V_wkNoCardDataConfig)]);
        // configTypeID is the employee or position ID depending on ConfigType, and seqNo is
        // asserted as "3" for Emp and "2" for Pos.
        Assert.Equal(new object[] { "Emp", s.Emp.ID, s.Emp.CName, "3" }, new object[] { noCard.configType, noCard.configTypeID, noCard.configName, noCard.seqNo });
        var noResult = V_wkNoWorkResultConfig.Get((Guid)keys[typeof(V_wkNoWorkResultConfig)]);
        Assert.Equal(new object[] { "Pos", s.Position.PositionID, s.Position.PositionName, "2" },
            new object[] { noResult.configType, noResult.configTypeID, noResult.configName, noResult.seqNo });
    }

    [Fact]
    public void WorkBillViewsHoldTheBillsOfTheirKind()
    {
        var s = Hire();
        var keys = SaveWorkBills(s);
        Func<Type, Guid> key = type => (Guid)keys[type];

        var overtime = V_wkEmployeeOvertimeWorkBill.Get(key(typeof(V_wkEmployeeOvertimeWorkBill)));
        Assert.Equal(new[] { "Overtime", "Overtime bill", s.Emp.CName, s.Emp.EmployeeCode, s.Dept.DeptName, s.Post.PostName, s.User.UName, s.User.UName },
            new[] { overtime.PhraseValue, overtime.PhraseText, overtime.proposer, overtime.EmployeeCode, overtime.DeptName, overtime.PostName, overtime.AddUserName, overtime.EditWhoName });
        // proposerID is the employee, and PhraseID is the bill's BillTypeID.
        Assert.Equal(new[] { s.Emp.ID, overtime.BillTypeID }, new[] { overtime.proposerID, overtime.PhraseID });
        Assert.Equal("Trip", V_wkEmployeeTripWorkBill.Get(key(typeof(V_wkEmployeeTripWorkBill))).PhraseValue);
        Assert.Equal("OvertimeLeave", V_wkEmployeeOvertimeLeaveWorkBill.Get(key(typeof(V_wkEmployeeOvertimeLeaveWorkBill))).PhraseValue);
        Assert.Equal("ShiJia", V_wkEmployeeVacationWorkBill.Get(key(typeof(V_wkEmployeeVacationWorkBill))).VacationCode);
        var any = V_wkEmployeeWorkBill.Get(key(typeof(V_wkEmployeeWorkBill)));
        Assert.Equal(new[] { "Vacation", "ShiJia", s.Emp.CName }, new[] { any.PhraseValue, any.VacationCode, any.proposer });

        // Each kind view rejects a row of another kind, including the vacation view against an
        // OvertimeLeave row.
        Assert.Throws<ArgumentOutOfRangeException>(() => V_wkEmployeeOvertimeWorkBill.Get(key(typeof(V_wkEmployeeTripWorkBill))));
        Assert.Throws<ArgumentOutOfRangeException>(() => V_wkEmployeeTripWorkBill.Get(key(typeof(V_wkEmployeeOvertimeWorkBill))));
        Assert.Throws<ArgumentOutOfRangeException>(() => V_wkEmployeeOvertimeLeaveWorkBill.Get(key(typeof(V_wkEmployeeOvertimeWorkBill))));
        Assert.Throws<ArgumentOutOfRangeException>(() => V_wkEmployeeVacationWorkBill.Get(key(typeof(V_wkEmployeeOvertimeLeaveWorkBill))));
    }

    [Fact]
    public void OvertimeIsDealtWhenItsFlowEndsAndTotalsPerEmployee()
    {
        var s = Hire();
        var keys = SaveOvertime(s);

        var pending = V_wkOvertimeLeave.Get((Guid)keys[typeof(V_wkOvertimeLeave)]);
        Assert.Equal(new[] { s.Emp.CName, s.Dept.DeptName, s.Dept.LDeptName, s.Post.PostName }, new[] { pending.CName, pending.DeptName, pending.LDeptName, pending.PostName });
        // 18:00 plus the pending row's 2 hours.
        Assert.Equal(Tuesday.AddHours(20), pending.EndTime);
        Assert.Throws<ArgumentOutOfRangeException>(() => V_wkOvertimeLeaveDeal.Get(pending.ID));
        Assert.Equal(3m, V_wkOvertimeLeaveDeal.Get((Guid)keys[typeof(V_wkOvertimeLeaveDeal)]).TotalOverTime);

        var total = V_wkOvertimeLeaveTotal.Get(s.Emp.ID);
        // Totals add both overtime rows of the employee: 2 + 3 = 5 total, 1 + 0.5 = 1.5 taken, 1 +
        // 2.5 = 3.5 remaining. RemTiaoxiuTime 2.5 matches the balance row.
        Assert.Equal(new[] { 5m, 1.5m, 3.5m, 2.5m }, new[] { total.TotalOverTime, total.TiaoxiuTime, total.RemTime, total.RemTiaoxiuTime });
        Assert.Equal(s.Dept.LDeptName, total.LDeptName);
        var balance = V_wkRemOvertimeLeave.Get((Guid)keys[typeof(V_wkRemOvertimeLeave)]);
        Assert.Equal(new[] { s.Emp.CName, s.Post.PostName }, new[] { balance.CName, balance.PostName });
        var balances = V_wkRemTOvertimeLeave.Get(s.Emp.ID);
        // This view shows the balance row's 4 total and a RemTime of 2.5.
        Assert.Equal(new[] { 4m, 2.5m }, new[] { balances.TotalOverTime, balances.RemTime });
        Assert.Equal(2.5, balances.RemTiaoxiuTime);
        Assert.Equal(s.User.UserID, balances.AddUser);
    }

    [Fact]
    public void YearVacationJoinsTheEmployeeTheAnnualLeaveBillsAndThePosition()
    {
        var s = Hire();
        var keys = SaveYearVacation(s);

        var vacation = V_wkVacation.Get((Guid)keys[typeof(V_wkVacation)]);
        Assert.Equal(new[] { s.User.UName, s.User.UName }, new[] { vacation.AddUserName, vacation.EditWhoName });
        var year = V_wkEmployeeYearVacation.Get((Guid)keys[typeof(V_wkEmployeeYearVacation)]);
        Assert.Equal(new[] { s.Emp.CName, s.Emp.EmployeeCode, s.Dept.DeptName, s.Post.PostName }, new[] { year.CName, year.EmployeeCode, year.DeptName, year.PostName });
        // IsClear and EmployeeStatus are text in this view, and EffectiveDate is the affair's date
        // as yyyy-MM-dd.
        Assert.Equal(new object[] { s.Emp.JoinDate, s.Emp.ID, 1.5m, s.Dept.DeptPath, s.Dept.LDeptName, s.Dept.DeptID, "x", "1", "2031-03-01" },
            new object[] { year.JoinDate, year.EmployeeID, year.PastVacationLength, year.DeptPath, year.LDeptName, year.DeptID, year.IsClear, year.EmployeeStatus, year.EffectiveDate });
        Assert.Equal(s.Emp.CName, V_wkEmployeeYearVacationDetail.Get((Guid)keys[typeof(V_wkEmployeeYearVacationDetail)]).proposer);
        // A vacation bill on a ShiJia vacation is left out of the detail view, which did find the
        // NianJia bill.
        Assert.Throws<ArgumentOutOfRangeException>(() => V_wkEmployeeYearVacationDetail.Get(Bill(s, "Vacation", Vacation(s, "ShiJia").ID)));
        var rule = V_wkYearVacationRule.Get((Guid)keys[typeof(V_wkYearVacationRule)]);
        Assert.Equal(s.Position.PositionName, rule.PositionName);
        // The rule row's VacationID leads to the NianJia vacation.
        Assert.Equal("NianJia", V_wkVacation.Get(rule.VacationID).Code);
    }

    [Fact]
    public void WorkResultsTotalByWeekMonthAndYearAndForSalary()
    {
        var s = Hire();
        var keys = SaveWorkResults(s);

        var day = V_wkWorkResult.Get((Guid)keys[typeof(V_wkWorkResult)]);
        // AddUser and EditWho come back as the user's name, not the ID.
        Assert.Equal(new[] { s.Emp.CName, s.Dept.DeptPath, "08:30", s.User.UName, s.User.UName },
            new[] { day.CName, day.DeptPath, day.BeginCardDateTime, day.AddUser, day.EditWho });
        Assert.False(string.IsNullOrEmpty(day.WorkTimeName));
        Assert.Equal(new[] { "x", "x", "x" }, new[] { day.ValidateDate, day.IsImport, day.ImportDate });
        var sal = V_wkWorkResultSal.Get(day.ID);
        // For the late day, the salary view shows CalcAbsenceTime 0, while TotalAbsenceTime
        // carries the day's 1.
        Assert.Equal(new object[] { s.Emp.CName, s.Post.PostID, 0m, 1m }, new object[] { sal.EmpName, sal.PostID, sal.CalcAbsenceTime, sal.TotalAbsenceTime });
        var confirm = V_wkConfirmWorkResult.Get((Guid)keys[typeof(V_wkConfirmWorkResult)]);
        Assert.Equal(new object[] { s.Emp.CName, s.Post.PostName, s.Dept.DeptPath, 176m, 168m },
            new object[] { confirm.CName, confirm.PostName, confirm.DeptPath, confirm.PlanWkTimeHour, confirm.ActualWkTimeHour });
        Assert.Equal(s.Post.PostName, V_wkProjectWorkResult.Get((Guid)keys[typeof(V_wkProjectWorkResult)]).PostName);

        var week = V_wkEmpWeekWorkResult.Get(s.Emp.CName);
        // Tuesday and Wednesday both fall in week 19, from 5 May to 11 May, so one row sums the
        // two days: 1 late, 1 early, 1 absence and 2 ShiJiaTime.
        Assert.Equal(new object[] { "2031", 19, new DateTime(2031, 5, 5), new DateTime(2031, 5, 11), 1, 1, 1m, 2m },
            new object[] { week.YearName, week.WeekName, week.FrmDate, week.EndDate, week.LateTime, week.AdvancedTime, week.AbsenceTime, week.ShiJiaTime });
        var month = V_wkEmpMonthWorkResult.Get(s.Emp.CName);
        // The month row's ID equals MonthKey, the same key the salary month view is read by below.
        Assert.Equal(new object[] { "2031-05", MonthKey(s.Emp.ID, "2031-05"), s.Dept.DeptName, 1, 1, 1m, 2m },
            new object[] { month.YearMonth, month.ID, month.DeptName, month.LateTime, month.AdvancedTime, month.AbsenceTime, month.ShiJiaTime });
        var year = V_wkEmpYearWorkResult.Get(s.Emp.CName);
        Assert.Equal(new object[] { "2031", s.Emp.ID, 1, 1, 1m, 2m },
            new object[] { year.YearName, year.EmployeeID, year.LateTime, year.AdvancedTime, year.AbsenceTime, year.ShiJiaTime });
        var salMonth = V_wkWorkResultSalMonth.Get(month.ID);
        // LateAdvancedCount is 1 late plus 1 early. PlanWkTime and ActualWkTime come from the
        // confirmation, and ShiJiaTime 2 and BinJiaTime 4 from the two days.
        Assert.Equal(new object[] { "2031-05", 1, 1, 2, 1m, 22m, 21m, 2m, 4m },
            new object[] { salMonth.YearMonth, salMonth.LateCount, salMonth.AdvancedCount, salMonth.LateAdvancedCount, salMonth.TotalAbsenceTime, salMonth.PlanWkTime, salMonth.ActualWkTime, salMonth.ShiJiaTime, salMonth.BinJiaTime });
    }

    [Fact]
    public void EveryViewFindsARowSavedForIt()
    {
        var s = Hire();
        // ToDictionary throws on a repeated view type, so no two helpers may claim the same view;
        // the equality that follows shows the maps cover Views exactly.
        var keys = new[] { SaveWorkTimes(s), SaveCardData(s), SaveWorkBills(s), SaveOvertime(s), SaveYearVacation(s), SaveWorkResults(s) }
            .SelectMany(k => k).ToDictionary(k => k.Key, k => k.Value);
        Assert.Equal(Views.OrderBy(t => t.Name), keys.Keys.OrderBy(t => t.Name));

        foreach (var view in Views)
        {
            object read;
            try
            {
                // Each view exposes a public static Get taking its key; the keys may be Guids or
                // CName strings, boxed in the argument array.
                read = view.GetMethod("Get", BindingFlags.Public | BindingFlags.Static).Invoke(null, new[] { keys[view] });
            }
            catch (TargetInvocationException e)
            {
                // Unwraps the reflection wrapper, so a failure names the view and the underlying
                // message.
                throw new Exception(view.Name + ": " + e.InnerException.Message, e.InnerException);
            }
            // The TableAttribute's KeyName names the property that holds each view's key, so the
            // row read back must carry the key it was fetched by.
            var table = (BRARORIA.DBModule.TableAttribute)Attribute.GetCustomAttribute(view, typeof(BRARORIA.DBModule.TableAttribute));
            Assert.Equal(keys[view], view.GetProperty(table.KeyName).GetValue(read, null));
        }
    }
}
