/*
 * Tests the database views over users, departments, posts, duties, skills, employees and
 * recruitment. Each test saves linked rows through the small builder methods below, reads them
 * back through a view's Get and compares the joined names, codes and computed values. Several
 * checks expect Get to throw ArgumentOutOfRangeException, which is how a test shows that a view
 * leaves out rows of another state or step. The last test saves one suitable row for every view
 * and checks that each view's Get returns an instance of that view's type.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using BRARORIA.DBModule;
using BRARORIA.EHR.Library;
using lite;
using Xunit;
using static TestData;

/// <summary>The views of users, organisation, skills, employees and recruitment (db/views-5.sql).</summary>
public class UserOrgViewsTests
{
    // Codes that db/views-5.sql gives hrEmployee.EmployeeStatus.
    private const byte OnTheJob = 0, OnProbation = 1, Left = 2, Retired = 3, OffTheJob = 4, OtherState = 5;

    /// <summary>
    /// Mirrors the SysDataLog columns written by the raw db.Insert calls below; the tests use it to
    /// insert log rows that V_SysDataLog then joins to user names.
    /// </summary>
    private class DataLogRow
    {
        [Column] public Guid DataLogID { get; set; }
        [Column] public Guid UserID { get; set; }
        [Column] public string Action { get; set; }
        [Column] public string Data { get; set; }
        [Column] public string EntityName { get; set; }
        [Column] public DateTime LogTime { get; set; }
    }

    /// <summary>
    /// Saves a department with unique short name and path; its long name is the short name plus "
    /// long", so views that show LDeptName can be told apart from DeptName. With no parentID the
    /// department gets Guid.Empty as its parent.
    /// </summary>
    private static DatDepartment Department(Guid? parentID = null)
    {
        var d = Fill.Strings(DatDepartment.New());
        d.DeptName = Unique("D");
        d.LDeptName = d.DeptName + " long";
        d.DeptPath = Unique("/p/");
        d.ParentID = parentID ?? Guid.Empty;
        return Saved(d);
    }

    /// <summary>
    /// Saves a post under deptID with a unique name; a missing parentID becomes Guid.Empty, as for
    /// departments.
    /// </summary>
    private static DatPost Post(Guid deptID, Guid? parentID = null)
    {
        var p = Fill.Strings(DatPost.New());
        p.PostName = Unique("P");
        p.DeptID = deptID;
        p.ParentID = parentID ?? Guid.Empty;
        return Saved(p);
    }

    /// <summary>
    /// Saves an employee with the given status code and unique name and code; department and post
    /// default to Guid.Empty when not passed.
    /// </summary>
    private static hrEmployee Employee(byte status, Guid deptID = default(Guid), Guid postID = default(Guid))
    {
        var e = Fill.Strings(hrEmployee.New());
        e.CName = Unique("E");
        e.EmployeeCode = Unique("C");
        e.EmployeeStatus = status;
        e.DepartmentID = deptID;
        e.PostID = postID;
        return Saved(e);
    }

    /// <summary>A node of the core employee data, saved by a signed-in user as the web application does.</summary>
    private static hrCoreEmpDataBase CoreNode(Guid parentID, Guid dutyInfoID)
    {
        var node = Fill.Strings(hrCoreEmpDataBase.New());
        node.ClassName = Unique("N");
        node.ParentID = parentID;
        node.DutyInfoID = dutyInfoID;
        // The node is saved while a fresh user is signed in, and the finally block clears
        // HttpContext.Current even when the save throws, so the sign-in does not carry over into
        // later saves in the same test run.
        Web.SignIn(Make.User());
        try
        {
            return Saved(node);
        }
        finally
        {
            System.Web.HttpContext.Current = null;
        }
    }

    private static datSkill Skill(Guid categoryID)
    {
        var s = Fill.Strings(datSkill.New());
        s.Caption = Unique("S");
        s.CategoryID = categoryID;
        return Saved(s);
    }

    private static datSkillCategory Category(Guid parentID, string seq = "1")
    {
        var c = Fill.Strings(datSkillCategory.New());
        c.Category = Unique("K");
        c.ParentID = parentID;
        c.Seq = seq;
        return Saved(c);
    }

    /// <summary>A level of the skill, named by a 'SkillLevel' phrase whose value is its number.</summary>
    private static datSkillLevel Level(Guid skillID, string name)
    {
        var l = Fill.Strings(datSkillLevel.New());
        l.SkillID = skillID;
        // A random level of at least 1000 keeps this level number apart from levels saved by other
        // tests, because the 'SkillLevel' phrase created next is matched by its value, the level
        // number as text.
        l.Level = new Random().Next(1000, int.MaxValue);
        l.SkillRequire = Unique("R");
        Phrase("SkillLevel", name, l.Level.ToString());
        return Saved(l);
    }

    /// <summary>
    /// Saves one selection step of the given type for a candidate; StepWay 3 and StepResult 1 are
    /// the values the recruitment test later reads back as the strings "3" and "1".
    /// </summary>
    private static hrCandidateSelection Step(Guid candidateID, byte stepType, Guid auditorID)
    {
        var s = Fill.Strings(hrCandidateSelection.New());
        s.CandidateID = candidateID;
        s.StepType = stepType;
        s.StepWay = 3;
        s.StepResult = 1;
        s.StepAuditMen = auditorID;
        return Saved(s);
    }

    [Fact]
    public void UserViewsShowTheEmployeeDepartmentPostAndNames()
    {
        var parent = Department();
        var dept = Department(parent.DeptID);
        var post = Post(dept.DeptID);
        var emp = Fill.Strings(DatEmployee.New());
        emp.DeptID = dept.DeptID;
        emp.PostID = post.PostID;
        emp.EmpCode = Unique("EC");
        emp.Sex = "F";
        Saved(emp);
        var user = Make.User(emp.EmpID);

        // The user is linked to an employee whose department has a parent, so V_DatUser must give
        // both department names along with post, code and sex.
        var v = V_DatUser.Get(user.UserID);
        Assert.Equal(new[] { dept.DeptName, parent.DeptName, post.PostName, emp.EmpCode, "F" }, new[] { v.DeptName, v.ParentName, v.PostName, v.EmpCode, v.Sex });
        // A second user is saved with AddUser and AddTime pointing at the first user, so V_User
        // can be checked for the adder's ID; the first user sets no AddUser, so its row gives null
        // there.
        var staff = Make.User(Employee(OnTheJob, dept.DeptID).ID);
        staff.AddUser = user.UserID;
        staff.AddTime = new DateTime(2026, 2, 3, 9, 15, 0);
        staff.Save();
        var u = V_User.Get(staff.UserID);
        Assert.Equal(new object[] { dept.LDeptName, dept.DeptPath, staff.LoginName, user.UserID, staff.AddTime },
            new object[] { u.LDeptName, u.DeptPath, u.LoginName, u.AddUser, u.AddTime });
        Assert.Null(V_User.Get(user.UserID).AddUser);

        // The log row is written straight into SysDataLog and only UserID links it to the user;
        // the view is expected to supply that user's UName.
        var log = new DataLogRow { DataLogID = Guid.NewGuid(), UserID = user.UserID, Action = "Save", Data = "1", EntityName = "DatPost", LogTime = DateTime.Now };
        using (var db = OpenExpressApp.DB.Utils.DBHelper.CreateDb("ConnString"))
            db.Insert("SysDataLog", log);
        Assert.Equal(user.UName, V_SysDataLog.Get(log.DataLogID).UName);

        var item = Fill.Strings(Set_DesktopItem.New());
        item.ItemName = Unique("I");
        item.Height = "120";
        Saved(item);
        var mine = Fill.Strings(Set_UserDesktopItem.New());
        mine.DesktopItemID = item.DesktopItemID;
        // The desktop view is looked up by Sort, so a random Sort is used as a key that other
        // saved rows are unlikely to share.
        mine.Sort = new Random().Next();
        mine.AddUser = user.UserID;
        Saved(mine);
        var desk = V_Set_UserDesktopItem.Get(mine.Sort);
        Assert.Equal(new[] { item.ItemName, "120" }, new[] { desk.ItemName, desk.Height });
    }

    [Fact]
    public void PostAndDutyViewsShowDepartmentManagerParentGradeAndRank()
    {
        var dutyType = Phrase("DutyType", "Management");
        var grade = Phrase("DutyGrade", "Senior");
        var level = Phrase("DutyLevel", "Upper");
        // Each duty view shows only phrases of its own kind: looking up the DutyGrade phrase in
        // V_DatDutyType is expected to throw.
        Assert.Equal("Senior", V_DatDutyGrade.Get(grade).PhraseText);
        Assert.Equal("Upper", V_DatDutyLevel.Get(level).PhraseText);
        Assert.Equal("Management", V_DatDutyType.Get(dutyType).PhraseText);
        Assert.Throws<ArgumentOutOfRangeException>(() => V_DatDutyType.Get(grade));

        var duty = Fill.Strings(DatDutyInfo.New());
        duty.Name = Unique("Duty");
        duty.DutyTypeId = dutyType;
        duty.PostRank = grade;
        Saved(duty);
        var d = V_DatDutyInfo.Get(duty.ID);
        Assert.Equal(new[] { "Management", "Senior" }, new[] { d.DutyTypeName, d.DutyGradeName });

        var dept = Fill.Strings(DatDepartment.New());
        // The department ID is set before either row is saved because the manager needs it and the
        // department needs the manager's EmpID; the manager is saved first, then the department
        // with Manager set.
        dept.DeptID = Guid.NewGuid();
        dept.DeptName = Unique("D");
        var manager = Fill.Strings(DatEmployee.New());
        manager.Name = Unique("M");
        manager.DeptID = dept.DeptID;
        Saved(manager);
        dept.Manager = manager.EmpID;
        Saved(dept);

        var rank = Saved(Fill.Strings(HrRank.New()));
        var parentPost = Post(dept.DeptID);
        var post = Post(dept.DeptID, parentPost.PostID);
        post.PostRank = rank.RankID;
        Saved(post);
        var link = DatPostDutygrade.New();
        link.PostID = post.PostID;
        link.DutyGradeId = grade;
        Saved(link);
        var p = V_DatPost.Get(post.PostID);
        // V_DatPost gives the rank's name as PostRank, the grade phrase's ID and text, and the ID
        // of the post-to-grade link as IDS.
        Assert.Equal(new object[] { dept.DeptName, manager.Name, manager.EmpID, parentPost.PostName, rank.RankName, grade, "Senior", link.ID },
            new object[] { p.DeptName, p.Name, p.Manager, p.ParentPositionName, p.PostRank, p.PhraseID, p.PhraseText, p.IDS });

        var type = Fill.Strings(HrPositionsType.New());
        type.PTypeName = Unique("T");
        Saved(type);
        var parentPosition = Fill.Strings(DatPositions.New());
        parentPosition.PositionName = Unique("Pos");
        Saved(parentPosition);
        var position = Fill.Strings(DatPositions.New());
        position.DeptID = dept.DeptID;
        position.PTypeID = type.PTypeID;
        position.ParentID = parentPosition.PositionID;
        Saved(position);
        var o = V_DatPositions.Get(position.PositionID);
        Assert.Equal(new[] { dept.DeptName, manager.Name, type.PTypeName, parentPosition.PositionName }, new[] { o.DeptName, o.Name, o.PhraseText, o.ParentPositionName });

        // Three nodes form a chain root, middle, leaf; only the leaf has a duty, and its view row
        // must give the middle node as parent, the root as grandparent and the duty's type name.
        var root = CoreNode(Guid.Empty, Guid.Empty);
        var middle = CoreNode(root.ID, Guid.Empty);
        var c = V_hrCoreEmpDataBase.Get(CoreNode(middle.ID, duty.ID).ID);
        Assert.Equal(new[] { middle.ClassName, root.ClassName, duty.Name, "Management" }, new[] { c.ParentName, c.ParentParentName, c.DutyInfoName, c.DutyTypeName });
    }

    [Fact]
    public void SkillViewsShowCategoryLevelPathAndNames()
    {
        var adder = Make.User();
        adder.UName = Unique("A");
        adder.Save();
        var editor = Make.User();
        editor.UName = Unique("W");
        editor.Save();
        var root = Category(Guid.Empty);
        var category = Fill.Strings(datSkillCategory.New());
        category.Category = Unique("K");
        category.ParentID = root.ID;
        // Seq is saved as the string "7" and V_datSkillCategory is expected to return it as the
        // number 7; AddUser and ModifyUser are set so the views can give both users' names.
        category.Seq = "7";
        category.AddUser = adder.UserID;
        category.ModifyUser = editor.UserID;
        Saved(category);
        var skill = Fill.Strings(datSkill.New());
        skill.Caption = Unique("S");
        skill.CategoryID = category.ID;
        skill.AddUser = adder.UserID;
        skill.ModifyUser = editor.UserID;
        Saved(skill);
        var level = Level(skill.ID, "Expert");

        var c = V_datSkillCategory.Get(category.ID);
        Assert.Equal(new object[] { 7, adder.UName, editor.UName }, new object[] { c.seq, c.AddUserName, c.EditWhoName });
        var s = V_datSkill.Get(skill.ID);
        Assert.Equal(new[] { category.Category, adder.UName, editor.UName }, new[] { s.Category, s.AddUserName, s.EditWhoName });
        // The skill tree path joins the root category, the category and the skill caption with
        // "/", for example "K1/K2/S3" for categories K1, K2 and skill S3, and the skill's ParentID
        // in the tree is its category.
        Assert.Equal(root.Category + "/" + category.Category + "/" + skill.Caption, V_DatSkillTree.Get(skill.ID).SkillPath);
        Assert.Equal(category.ID, V_DatSkillTree.Get(skill.ID).ParentID);
        // V_datSkillLevel is looked up by the skill's ID, not the level's, and gives the level
        // name from the 'SkillLevel' phrase saved by Level.
        var l = V_datSkillLevel.Get(skill.ID);
        Assert.Equal(new object[] { skill.Caption, category.Category, level.ID, "Expert", level.Level, level.SkillRequire },
            new object[] { l.SkillName, l.Category, l.SkillLevelID, l.SkillLevelName, l.SkillLevel, l.SkillRequire });

        // The post's department is a new random ID with no department row; the requirement view
        // only has to give the post name.
        var post = Post(Guid.NewGuid());
        var require = DatPostSkillRequire.New();
        require.PostID = post.PostID;
        require.SkillID = skill.ID;
        require.SkillLevelID = level.ID;
        Fill.Strings(require);
        Saved(require);
        var r = V_DatPostSkillRequire.Get(require.ID);
        Assert.Equal(new object[] { post.PostName, skill.Caption, category.Category, "Expert", level.Level },
            new object[] { r.PostName, r.SkillName, r.Category, r.SkillLevelName, r.SkillLevel });

        var emp = Employee(OnTheJob);
        var has = Fill.Strings(hrEmployeeSkills.New());
        has.EmployeeID = emp.ID;
        has.SkillID = skill.ID;
        has.SkillLevelID = level.ID;
        has.EndDate = new DateTime(2027, 6, 30);
        Saved(has);
        var h = V_hrEmployeeSkills.Get(has.ID);
        // The view gives EndDate as text in year-month-day form, so 30 June 2027 is expected as
        // "2027-06-30".
        Assert.Equal(new object[] { emp.CName, emp.EmployeeCode, skill.Caption, "Expert", level.SkillRequire, "2027-06-30" },
            new object[] { h.EmpName, h.EmployeeCode, h.SkillName, h.SkillLevelName, h.SkillRequire, h.EndDate });
    }

    [Fact]
    public void EmployeeListsShowAgesNamesAndOnlyTheirState()
    {
        var dept = Department();
        var post = Post(dept.DeptID);
        var level = Fill.Strings(HrLevel.New());
        level.LevelName = Unique("L");
        Saved(level);
        var rank = Fill.Strings(HrRank.New());
        rank.RankName = Unique("R");
        rank.LevelID = level.LevelID;
        Saved(rank);
        var e = Fill.Strings(hrEmployee.New());
        e.DepartmentID = dept.DeptID;
        e.PostID = post.PostID;
        e.PositionLevel = rank.RankID;
        e.EmployeeType = Phrase("EmployeeType", "Contract");
        // Born exactly 30 years ago gives Age 30; joined one day short of 5 years ago gives
        // CompanyAge 4, which checks that an unfinished year of service is not counted.
        e.BirthDate = DateTime.Today.AddYears(-30);
        e.JoinDate = DateTime.Today.AddYears(-5).AddDays(1);
        Saved(e);
        var contract = Fill.Strings(hrEmployeeContracts.New());
        contract.EmployeeID = e.ID;
        contract.EndDate = new DateTime(2028, 1, 31);
        Saved(contract);
        var grade = DatPostDutygrade.New();
        grade.PostID = post.PostID;
        // The grade is linked to the employee's post, not to the employee, and V_hrEmployee is
        // expected to give its phrase text as DutyName.
        grade.DutyGradeId = Phrase("DutyGrade", "Lead");
        Saved(grade);

        var v = V_hrEmployee.Get(e.ID);
        Assert.Equal(new object[] { 30, 4, "Contract", dept.DeptName, post.PostName, dept.DeptPath, level.LevelName, rank.RankName, "2028-01-31", e.DocNo, "Lead" },
            new object[] { v.Age, v.CompanyAge, v.EmployeeType, v.DeptName, v.PostName, v.DeptPath, v.PostLevel, v.PostRank, v.ContractEndDate, v.DocNo, v.DutyName });

        // Maps each state list view to the status it should show; Left appears twice because both
        // V_hrEmployeeLiZhi and V_hrEmployeeDeparture are expected to show departed employees.
        var lists = new Dictionary<Type, byte>
        {
            { typeof(V_hrEmployeeFeiZhengShi), OnProbation },
            { typeof(V_hrEmployeeLiZhi), Left },
            { typeof(V_hrEmployeeDeparture), Left },
            { typeof(V_hrEmployeeLiTuiXiu), Retired },
            { typeof(V_hrEmployeeBuZaiZhi), OffTheJob },
            { typeof(V_hrEmployeeOther), OtherState },
        };
        // This probation employee is the row that every list except the probation list must not
        // contain.
        var onProbation = Employee(OnProbation, dept.DeptID, post.PostID);
        foreach (var list in lists)
        {
            // Each pass saves an employee with the list's own status and reads DeptName back by
            // reflection from whatever Call returns for "Get".
            var id = Employee(list.Value, dept.DeptID, post.PostID).ID;
            Assert.Equal(dept.DeptName, list.Key.GetProperty("DeptName").GetValue(Call(list.Key, "Get", id), null));
            // For the probation list the excluded row is e, whose status this test never sets;
            // every other list must reject the probation employee.
            Assert.Throws<ArgumentOutOfRangeException>(() => Call(list.Key, "Get", list.Value == OnProbation ? e.ID : onProbation.ID));
        }

        var gone = Employee(Left);
        var affair = Fill.Strings(hrEmployeeAffairs.New());
        affair.EmployeeID = gone.ID;
        // An affair of type 2 with report and effective dates is expected to show in
        // V_hrEmployeeDeparture as ReportDate and EffectDate for that employee.
        affair.AffairsType = 2;
        affair.ReportDate = new DateTime(2026, 3, 1);
        affair.EffectiveDate = new DateTime(2026, 3, 31);
        Saved(affair);
        var departure = V_hrEmployeeDeparture.Get(gone.ID);
        Assert.Equal(new DateTime?[] { affair.ReportDate, affair.EffectiveDate }, new[] { departure.ReportDate, departure.EffectDate });

        var partTime = hrEmployeePositions.New();
        partTime.EmployeeID = e.ID;
        partTime.DeptID = dept.DeptID;
        partTime.PostID = post.PostID;
        // PostType 1 puts the position in the part-time view; the second position keeps the
        // default PostType and is expected to be missing from it.
        partTime.PostType = 1;
        Saved(partTime);
        var p = V_hrEmployeePositionsPartTime.Get(partTime.ID);
        Assert.Equal(new[] { e.CName, dept.DeptName, post.PostName }, new[] { p.CName, p.DeptName, p.PostName });
        var mainPost = hrEmployeePositions.New();
        mainPost.EmployeeID = e.ID;
        Saved(mainPost);
        Assert.Throws<ArgumentOutOfRangeException>(() => V_hrEmployeePositionsPartTime.Get(mainPost.ID));
    }

    [Fact]
    public void RecruitmentViewsShowPlanPostApplicantAndTheStepsOfTheirKind()
    {
        var dept = Department();
        var post = Post(dept.DeptID);
        var applicant = Employee(OnTheJob);
        var plan = Fill.Strings(hrRecruitmentPlan.New());
        plan.PlanName = Unique("Plan");
        Saved(plan);
        var request = Fill.Strings(hrRequirement.New());
        // ApplyPostID holds the post's ID as text, yet the view is still expected to join it to
        // the post name.
        request.ApplyPostID = post.PostID.ToString();
        request.ApplyEmployeeID = applicant.ID;
        request.RecruitmentPlanID = plan.ID;
        request.Status = 1;
        Saved(request);

        var r = V_hrRequirement.Get(request.ID);
        // Status 1 is expected twice: as the string "1" in status and as the byte 1 in
        // auditStatus.
        Assert.Equal(new object[] { dept.LDeptName, post.PostName, applicant.CName, "1", (byte)1 }, new object[] { r.LDeptName, r.PostName, r.CName, r.status, r.auditStatus });

        var candidate = Fill.Strings(hrCandidate.New());
        candidate.Name = Unique("N");
        candidate.RequirementID = request.ID;
        candidate.PostID = post.PostID;
        Saved(candidate);
        // A step of type 1 is saved with the applicant as auditor, so the primary selection view,
        // looked up by plan name, gives the applicant's name as AuditMan.
        Step(candidate.ID, 1, applicant.ID);
        var first = V_hrCandidatePrimariesSelection.Get(plan.PlanName);
        Assert.Equal(new object[] { candidate.Name, post.PostName, dept.DeptID, applicant.CName, "3", "1" },
            new object[] { first.Name, first.PostName, first.DeptID, first.AuditMan, first.StepWay, first.StepResult });
        // Until a step of type 2 exists, the filter selection view has no row for this plan; after
        // it is saved the view returns that step's ID.
        Assert.Throws<ArgumentOutOfRangeException>(() => V_hrCandidateFilterSelection.Get(plan.PlanName));
        var final = Step(candidate.ID, 2, applicant.ID);
        Assert.Equal(final.ID, V_hrCandidateFilterSelection.Get(plan.PlanName).ID);
    }

    [Fact]
    public void EveryViewFindsARowSavedForIt()
    {
        // Builds a plan, requirement, candidate and one step of the given type, and returns the
        // plan name, which is the key both selection views are read by.
        Func<byte, string> plan = stepType =>
        {
            var p = Fill.Strings(hrRecruitmentPlan.New());
            p.PlanName = Unique("Plan");
            Saved(p);
            var request = Fill.Strings(hrRequirement.New());
            request.RecruitmentPlanID = p.ID;
            Saved(request);
            var candidate = Fill.Strings(hrCandidate.New());
            candidate.RequirementID = request.ID;
            Saved(candidate);
            Step(candidate.ID, stepType, Guid.Empty);
            return p.PlanName;
        };
        // Each entry pairs a view type with a factory that saves a row that view should show and
        // returns the key its Get takes; factories run only inside the loop, one at a time.
        var rows = new Dictionary<Type, Func<object>>
        {
            { typeof(V_DatDutyGrade), () => Phrase("DutyGrade", "g") },
            { typeof(V_DatDutyInfo), () => { var d = Fill.Strings(DatDutyInfo.New()); d.Name = Unique("Duty"); return Saved(d).ID; } },
            { typeof(V_DatDutyLevel), () => Phrase("DutyLevel", "l") },
            { typeof(V_DatDutyType), () => Phrase("DutyType", "t") },
            { typeof(V_DatPositions), () => Saved(Fill.Strings(DatPositions.New())).PositionID },
            { typeof(V_DatPost), () => Post(Guid.Empty).PostID },
            { typeof(V_DatPostSkillRequire), () => Saved(Fill.Strings(DatPostSkillRequire.New())).ID },
            { typeof(V_DatSkillTree), () => Category(Guid.Empty).ID },
            { typeof(V_DatUser), () => Make.User().UserID },
            { typeof(V_Set_UserDesktopItem), () => { var i = Fill.Strings(Set_UserDesktopItem.New()); i.Sort = new Random().Next(); return Saved(i).Sort; } },
            { typeof(V_SysDataLog), () =>
                {
                    // Only the ID and time are set; the log has no user, so the view is expected
                    // to return the row even without a matching user.
                    var log = new DataLogRow { DataLogID = Guid.NewGuid(), LogTime = DateTime.Now };
                    using (var db = OpenExpressApp.DB.Utils.DBHelper.CreateDb("ConnString"))
                        db.Insert("SysDataLog", log);
                    return log.DataLogID;
                } },
            { typeof(V_User), () => Make.User().UserID },
            { typeof(V_datSkill), () => Skill(Guid.Empty).ID },
            { typeof(V_datSkillCategory), () => Category(Guid.Empty).ID },
            { typeof(V_datSkillLevel), () => Skill(Guid.Empty).ID },
            { typeof(V_hrCandidateFilterSelection), () => plan(2) },
            { typeof(V_hrCandidatePrimariesSelection), () => plan(1) },
            { typeof(V_hrCoreEmpDataBase), () => CoreNode(Guid.Empty, Guid.Empty).ID },
            { typeof(V_hrEmployee), () => Employee(OnTheJob).ID },
            { typeof(V_hrEmployeeBuZaiZhi), () => Employee(OffTheJob).ID },
            { typeof(V_hrEmployeeDeparture), () => Employee(Left).ID },
            { typeof(V_hrEmployeeFeiZhengShi), () => Employee(OnProbation).ID },
            { typeof(V_hrEmployeeLiTuiXiu), () => Employee(Retired).ID },
            { typeof(V_hrEmployeeLiZhi), () => Employee(Left).ID },
            { typeof(V_hrEmployeeOther), () => Employee(OtherState).ID },
            { typeof(V_hrEmployeePositionsPartTime), () => { var p = hrEmployeePositions.New(); p.PostType = 1; return Saved(p).ID; } },
            { typeof(V_hrEmployeeSkills), () => Saved(Fill.Strings(hrEmployeeSkills.New())).ID },
            { typeof(V_hrRequirement), () => Saved(Fill.Strings(hrRequirement.New())).ID },
        };
        // The count of 28 makes the test fail if an entry is removed; two entries with the same
        // view type would throw when the dictionary is built.
        Assert.Equal(28, rows.Count);

        // Every factory's key is passed to the view's Get through Call, and the result must be
        // exactly that view's type.
        foreach (var row in rows)
            Assert.IsType(row.Key, Call(row.Key, "Get", row.Value()));
    }
}
