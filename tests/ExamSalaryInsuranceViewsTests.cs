/*
 * Saves examination, salary solution, housing fund and insurance rows and reads them back through
 * the matching views. It checks joined names, filters, weighted scores and per-group totals. Post
 * and Employee build the department, post and staff rows the tests attach to. Least and
 * SolutionEmpID rebuild the IDs that total and computed views give their rows, so a test can Get a
 * row it never saved directly. The last test saves one minimal row per view and checks that each
 * view returns it under its key property.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using BRARORIA.DBModule;
using BRARORIA.EHR.Library;
using Xunit;
using static TestData;

public class ExamSalaryInsuranceViewsTests
{
    /// <summary>A saved post named so, in a saved department named "name office".</summary>
    private static DatPost Post(string name)
    {
        var dept = Fill.Strings(DatDepartment.New());
        dept.DeptName = name + " office";
        // DeptPath is "/" plus the name, and the views report it back as DeptPath.
        dept.DeptPath = "/" + name;
        dept.Save();
        var post = Fill.Strings(DatPost.New());
        post.PostName = name;
        post.DeptID = dept.DeptID;
        return Saved(post);
    }

    private static hrEmployee Employee(string name, DatPost post, byte status = 0)
    {
        var e = Fill.Strings(hrEmployee.New());
        e.CName = name;
        e.EmployeeCode = "E" + Guid.NewGuid().ToString("N").Substring(0, 8);
        // A null post leaves department and post as Guid.Empty, as for the scorers and for the
        // employees outside any department.
        e.DepartmentID = post == null ? Guid.Empty : post.DeptID;
        e.PostID = post == null ? Guid.Empty : post.PostID;
        // Status defaults to 0; 2 is passed for the employee that the insurance dimension view is
        // expected to list.
        e.EmployeeStatus = status;
        return Saved(e);
    }

    /// <summary>The ID a total view gives its group: the least of the group's row IDs.</summary>
    private static Guid Least(params Guid[] ids)
    {
        // Compares the default hyphenated text ordinally, so digits sort before lowercase letters
        // and an ID beginning with "0" precedes one beginning with "a".
        return ids.OrderBy(id => id.ToString(), StringComparer.Ordinal).First();
    }

    /// <summary>The ID V_salDeptSolutionEmp gives a department solution and an employee: md5 of both keys.</summary>
    private static Guid SolutionEmpID(Guid deptSolutionID, Guid empID)
    {
        // Hashes the department solution ID's text followed directly by the employee ID's text,
        // then parses the 32 hex digits as a Guid.
        using (var md5 = MD5.Create())
            return new Guid(string.Concat(md5.ComputeHash(Encoding.UTF8.GetBytes(deptSolutionID.ToString() + empID)).Select(b => b.ToString("x2"))));
    }

    [Fact]
    public void ExaminationPlansItemsAndRolesNameTheirSolutionsCategoriesPeopleAndPosts()
    {
        var user = Make.User();
        user.UName = "Planner";
        user.Save();
        // The category phrase's text and value are reported by the item view; the InsuranceType
        // phrase is there to be rejected by V_ExaminationItemType.
        Guid category = Phrase("ExaminationItemType", "Sales skills", "S");
        Guid otherPhrase = Phrase("InsuranceType", "Not an item type");
        var solution = Fill.Strings(ExaminationSolution.New());
        solution.SolutionName = "Yearly";
        solution.Notes = "For all staff";
        solution.AddUser = user.UserID;
        solution.Save();
        var item = Fill.Strings(ExaminationItem.New());
        item.ItemName = "Closing";
        item.CateoryID = category;
        item.AddUser = user.UserID;
        item.Save();
        var solutionItem = ExaminationSolutionItem.New();
        solutionItem.SolutionID = solution.ID;
        solutionItem.ItemID = item.ID;
        solutionItem.ItemCateoryID = category;
        solutionItem.Seq = 3;
        solutionItem.AddUser = user.UserID;
        solutionItem.Save();
        var standard = Fill.Strings(ExaminationStandard.New());
        standard.SolutionID = solution.ID;
        // The standard stores the category as the Guid's text, yet its view still resolves the
        // category name.
        standard.CateoryID = category.ToString();
        standard.Save();
        var plan = Fill.Strings(ExaminationPlan.New());
        plan.Caption = "Plan 2026";
        plan.SolutionID = solution.ID;
        plan.AddUser = user.UserID;
        plan.Save();
        // The scorer Wang sits in Lead and the examined Zhao in Clerk, so the role view's columns
        // show which side each one comes from.
        DatPost lead = Post("Lead"), clerk = Post("Clerk");
        hrEmployee scorer = Employee("Wang", lead), examined = Employee("Zhao", clerk);
        var target = ExaminationObject.New();
        target.EmployeeID = examined.ID;
        target.PostID = clerk.PostID;
        target.PlanID = plan.ID;
        target.Save();
        var role = Fill.Strings(ExaminationRole.New());
        role.EmployeeID = scorer.ID;
        role.PostID = lead.PostID;
        role.ObjectID = target.ID;
        role.AddUser = user.UserID;
        role.Save();

        Assert.Equal("Sales skills", V_ExaminationItemType.Get(category).PhraseText);
        Assert.Throws<ArgumentOutOfRangeException>(() => V_ExaminationItemType.Get(otherPhrase));
        var i = V_ExaminationItem.Get(item.ID);
        // AddUser comes back as the user's name, not the ID.
        Assert.Equal(new object[] { "Closing", "Sales skills", "S", "Planner" }, new object[] { i.itemname, i.cateoryname, i.cateoryvalue, i.AddUser });
        Assert.Equal("Planner", V_ExaminationSolution.Get(solution.ID).AddUser);
        var si = V_ExaminationSolutionItem.Get(solutionItem.ID);
        Assert.Equal(new object[] { "Yearly", "Closing", "Sales skills", 3, "Planner" }, new object[] { si.SolutionName, si.Itemname, si.ItemCateoryName, si.ItemSeq, si.AddUser });
        var st = V_ExaminationStandard.Get(standard.ID);
        Assert.Equal(new object[] { "Yearly", "Sales skills" }, new object[] { st.SolutionName, st.CateoryName });
        var p = V_ExaminationPlan.Get(plan.ID);
        Assert.Equal(new object[] { "Yearly", "For all staff", "Planner" }, new object[] { p.SolutionName, p.SolutionRemark, p.AddUser });
        var o = V_ExaminationObject.Get(target.ID);
        Assert.Equal(new object[] { "Zhao", examined.EmployeeCode, clerk.DeptID, "Clerk office", "/Clerk", "Clerk", "Plan 2026", "Yearly" },
            new object[] { o.EmpName, o.EmployeeCode, o.DeptID, o.DeptName, o.DeptPath, o.PostName, o.PlanName, o.SolutionName });
        var r = V_ExaminationRole.Get(role.ID);
        // DeptID and DeptName belong to the scorer's side and the Object columns to the examined
        // employee; CreatUser is the adding user's name.
        Assert.Equal(new object[] { "Wang", lead.DeptID, "Lead office", "Lead", "Zhao", examined.EmployeeCode, "Clerk office", clerk.PostID, "Clerk", plan.ID, "Plan 2026", "Yearly", "Planner" },
            new object[] { r.RoleEmpName, r.DeptID, r.DeptName, r.RolePostName, r.ObjectEmpName, r.ObjectEmployeeCode, r.ObjectDeptName, r.ObjectPostID, r.ObjectPostName, r.PlanID, r.PlanName, r.SolutionName, r.CreatUser });
    }

    [Fact]
    public void ExaminationResultsWeighTheScoresAndTotalThemPerItemAndPerPlan()
    {
        Guid category = Phrase("ExaminationItemType", "Service");
        var solution = Fill.Strings(ExaminationSolution.New());
        solution.SolutionName = "Quarterly";
        solution.Save();
        var plan = Fill.Strings(ExaminationPlan.New());
        plan.Caption = "Q2";
        plan.SolutionID = solution.ID;
        plan.Save();
        var items = new[] { "Speed", "Care" }.Select(name =>
        {
            var item = Fill.Strings(ExaminationItem.New());
            item.ItemName = name;
            item.CateoryID = category;
            return Saved(item);
        }).ToArray();
        var solutionItem = ExaminationSolutionItem.New();
        solutionItem.SolutionID = solution.ID;
        solutionItem.ItemID = items[0].ID;
        // Only Speed belongs to the solution, with Seq 2, which the result views report as
        // ItemSeq.
        solutionItem.Seq = 2;
        solutionItem.Save();
        DatPost desk = Post("Desk");
        hrEmployee examined = Employee("Liu", desk), first = Employee("Chen", null), second = Employee("Sun", null);
        var target = ExaminationObject.New();
        target.EmployeeID = examined.ID;
        target.PostID = desk.PostID;
        target.PlanID = plan.ID;
        target.Save();
        Func<hrEmployee, decimal, ExaminationRole> role = (scorer, weight) =>
        {
            var r = Fill.Strings(ExaminationRole.New());
            r.EmployeeID = scorer.ID;
            r.ObjectID = target.ID;
            r.Weight = weight;
            return Saved(r);
        };
        // The two scorers, who have no post, weigh 0.6 and 0.4.
        ExaminationRole firstRole = role(first, 0.6m), secondRole = role(second, 0.4m);
        Func<ExaminationRole, ExaminationItem, decimal, Guid> score = (r, item, socre) =>
        {
            var result = ExaminationResult.New();
            result.EmployeeID = examined.ID;
            result.PlanID = plan.ID;
            result.SolutionID = solution.ID;
            result.ItemID = item.ID;
            result.RoleID = r.ID;
            result.Examinationor = r.EmployeeID;
            result.Socre = socre;
            return Saved(result).ID;
        };
        // Speed gets 90 from Chen and 80 from Sun, and Care gets 70 from Chen.
        Guid speedByFirst = score(firstRole, items[0], 90m), speedBySecond = score(secondRole, items[0], 80m), careByFirst = score(firstRole, items[1], 70m);

        var v = V_ExaminationResult.Get(speedByFirst);
        // ConvertSorce is the score times the role's weight: 90 × 0.6 = 54.
        Assert.Equal(new object[] { "Liu", "Desk office", desk.PostID, "Desk", "Q2", "Quarterly", "Service", 2, "Speed", "Chen", 0.6m, 54m },
            new object[] { v.EmpName, v.DeptName, v.PostID, v.PostName, v.PlanName, v.SolutionName, v.ItemCateoryName, v.ItemSeq, v.Itemname, v.ExaminationorName, v.Weight, v.ConvertSorce });
        // The item total adds weighted scores per item: Speed is 54 + 80 × 0.4 = 54 + 32 = 86,
        // keyed by the lesser of its two result IDs; Care alone is 70 × 0.6 = 42.
        var speed = V_ExaminationResultItemTotal.Get(Least(speedByFirst, speedBySecond));
        Assert.Equal(new object[] { "Liu", "Speed", 2, 86m }, new object[] { speed.EmpName, speed.Itemname, speed.ItemSeq, speed.ConvertSorce });
        Assert.Equal(42m, V_ExaminationResultItemTotal.Get(careByFirst).ConvertSorce);
        // The plan total adds the items, 86 + 42 = 128, keyed by the least of all three result
        // IDs.
        var total = V_ExaminationResultTotal.Get(Least(speedByFirst, speedBySecond, careByFirst));
        Assert.Equal(new object[] { "Liu", "Desk", "Q2", 128m }, new object[] { total.EmpName, total.PostName, total.PlanName, total.ConvertSorce });
    }

    [Fact]
    public void DepartmentSalarySolutionListsTheEmployeesOfItsDepartment()
    {
        // Fresh department and solution IDs keep other tests' rows out of the listing.
        Guid dept = Guid.NewGuid(), solutionID = Guid.NewGuid();
        var employees = new[] { dept, dept, Guid.NewGuid() }.Select(deptID =>
        {
            var e = Fill.Strings(hrEmployee.New());
            e.DepartmentID = deptID;
            e.PostID = Guid.NewGuid();
            return Saved(e);
        }).ToArray();
        // Two employees share dept and the third does not, so only the first two belong to the
        // solution.
        var deptSolution = Saved(new salDeptSolution { DeptID = dept, SolutionID = solutionID });

        var row = V_salDeptSolutionEmp.Get(SolutionEmpID(deptSolution.ID, employees[0].ID));
        Assert.Equal(new object[] { solutionID, employees[0].ID, dept, employees[0].PostID }, new object[] { row.SolutionID, row.EmpID, row.DeptID, row.PostID });
        // Queries the view directly by SolutionID; both sides are ordered by ID because the
        // listing's order is not asserted.
        using (var db = OpenExpressApp.DB.Utils.DBHelper.CreateDb("ConnString"))
        {
            var listed = db.Select<V_salDeptSolutionEmp>(db.Query().Constrain("SolutionID").Equal(solutionID)).Select(r => r.EmpID).OrderBy(id => id);
            Assert.Equal(employees.Take(2).Select(e => e.ID).OrderBy(id => id), listed);
        }
    }

    [Fact]
    public void InsuranceAndHousingFundRowsNameTheEmployeeAndTotalPerMonthAndDepartment()
    {
        // A month string with a random suffix, so the monthly and department totals count only
        // this test's rows.
        string month = "2026-05 " + Guid.NewGuid().ToString("N").Substring(0, 8);
        var rank = Fill.Strings(HrRank.New());
        rank.RankName = "Senior";
        rank.Save();
        DatPost cashier = Post("Cashier");
        cashier.PostLevel = 4;
        cashier.PostRank = rank.RankID;
        cashier.Save();
        Guid fullTime = Phrase("EmployeeType", "Full time");
        // gone has status 2. fresh is made full time, with birth and join dates one day past 30
        // and 5 years, which the new-employee view reports as Age 30 and CompanyAge 5.
        hrEmployee a = Employee("Ma", cashier), b = Employee("Hu", cashier), gone = Employee("Lin", cashier, 2), fresh = Employee("Xu", cashier);
        a.IDCardNO = "110101199001011234";
        a.HouseCardNO = "H-1";
        a.SocialInsuranceNO = "S-1";
        a.Save();
        gone.EmployeeType = fullTime;
        gone.Save();
        fresh.EmployeeType = fullTime;
        fresh.BirthDate = DateTime.Today.AddYears(-30).AddDays(-1);
        fresh.JoinDate = DateTime.Today.AddYears(-5).AddDays(-1);
        fresh.TopDegree = "Master";
        fresh.Save();
        // Two affairs for a; the fund and insurance views report the later one, 2026-03-01.
        foreach (var date in new[] { new DateTime(2025, 1, 1), new DateTime(2026, 3, 1) })
        {
            var affair = Fill.Strings(hrEmployeeAffairs.New());
            affair.EmployeeID = a.ID;
            affair.EffectiveDate = date;
            affair.Save();
        }
        var contract = Fill.Strings(hrEmployeeContracts.New());
        contract.EmployeeID = fresh.ID;
        contract.EndDate = new DateTime(2028, 6, 30);
        contract.Save();
        Func<hrEmployee, decimal, Guid> fund = (e, payMoney) =>
        {
            var g = xzEmpGJJ.New();
            g.EmployeeID = e.ID;
            g.YearMonth = month;
            g.PayMoney = payMoney;
            return Saved(g).ID;
        };
        // Fund payments of 500 and 300 give department and month totals of 800 over 2 employees.
        Guid fundA = fund(a, 500m), fundB = fund(b, 300m);
        Func<hrEmployee, decimal, Guid> insure = (e, receivable) =>
        {
            var i = Fill.Strings(xzEmpInsurance.New());
            i.EmployeeID = e.ID;
            i.YearMonth = month;
            i.AccountReceivable = receivable;
            return Saved(i).ID;
        };
        // Insurance of 1000 + 600 + 400 = 2000 over 3 employees; gone's row counts despite status
        // 2.
        Guid insuranceA = insure(a, 1000m), insuranceB = insure(b, 600m), insuranceGone = insure(gone, 400m);
        var empConfig = Fill.Strings(xzEmpInsuranceConfig.New());
        empConfig.EmployeeID = a.ID;
        empConfig.InsuranceType = "Pension";
        empConfig.Save();
        string pension = "Pension " + month;
        // The phrase's value "3" is what V_xzInsuranceConfig returns as its TypeCode.
        Phrase("InsuranceType", pension, "3");
        var config = Fill.Strings(xzInsuranceConfig.New());
        config.InsuranceType = pension;
        config.Save();

        var g1 = V_xzEmpGJJ.Get(fundA);
        Assert.Equal(new object[] { "Ma", "110101199001011234", "Cashier", cashier.DeptID, "Cashier office", "H-1", "0", new DateTime(2026, 3, 1), month, 500m },
            new object[] { g1.CName, g1.IDCardNO, g1.PostName, g1.DeptID, g1.DeptName, g1.HouseCardNO, g1.EmployeeStatus, g1.EffectiveDate, g1.YearMonth, g1.PayMoney });
        var fundDept = V_xzEmpGJJDeptTotal.Get(Least(fundA, fundB));
        Assert.Equal(new object[] { month, cashier.DeptID, "Cashier office", 800m, 2, "Detail" },
            new object[] { fundDept.YearMonth, fundDept.DeptID, fundDept.DeptName, fundDept.PayMoney, fundDept.TotalEmp, fundDept.Link1 });
        var fundMonth = V_xzEmpGJJTotal.Get(Least(fundA, fundB));
        Assert.Equal(new object[] { month, 800m, 2 }, new object[] { fundMonth.YearMonth, fundMonth.PayMoney, fundMonth.TotalEmp });

        var i1 = V_xzEmpInsurance.Get(insuranceA);
        // EffectiveDate is a DateTime in the fund view and yyyy-MM-dd text here; EmployeeStatus is
        // the text "0" in both.
        Assert.Equal(new object[] { "Ma", "Cashier", "Cashier office", "S-1", "0", "2026-03-01", 1000m },
            new object[] { i1.CName, i1.PostName, i1.DeptName, i1.SocialInsuranceNO, i1.EmployeeStatus, i1.EffectiveDate, i1.AccountReceivable });
        var insuranceDept = V_xzEmpInsuranceDeptTotal.Get(Least(insuranceA, insuranceB, insuranceGone));
        Assert.Equal(new object[] { "Cashier office", 2000m, 3 }, new object[] { insuranceDept.DeptName, insuranceDept.AccountReceivable, insuranceDept.TotalEmp });
        // The month total is read by the month string itself, not by a row ID.
        var insuranceMonth = V_xzEmpInsuranceTotal.Get(month);
        Assert.Equal(new object[] { 2000m, 3 }, new object[] { insuranceMonth.AccountReceivable, insuranceMonth.TotalEmp });
        var c = V_xzEmpInsuranceConfig.Get(empConfig.ID);
        Assert.Equal(new object[] { "Ma", a.EmployeeCode, "Cashier", "Pension" }, new object[] { c.CName, c.EmployeeCode, c.PostName, c.InsuranceType });
        Assert.Equal((TypeCode)3, V_xzInsuranceConfig.Get(config.ID).TypeCode);

        // The dimension view holds gone, with status 2, and not a, whose status is 0.
        var dim = V_xzEmpInsuranceDim.Get(gone.ID);
        Assert.Equal(new object[] { "Lin", (byte)2, "Full time", "Cashier office", "Cashier" }, new object[] { dim.CName, dim.EmployeeStatus, dim.EmployeeType, dim.DeptName, dim.PostName });
        Assert.Throws<ArgumentOutOfRangeException>(() => V_xzEmpInsuranceDim.Get(a.ID));
        // PostLevel and ContractEndDate come back as text, the latter from the contract row.
        var n = V_xzEmpInsuranceNew.Get(fresh.ID);
        Assert.Equal(new object[] { "Xu", 30, 5, "Full time", "4", "Senior", "Master", "2028-06-30" },
            new object[] { n.CName, n.Age, n.CompanyAge, n.EmployeeType, n.PostLevel, n.PostRank, n.TopDegree, n.ContractEndDate });
        // a and gone are both absent from this view.
        Assert.Throws<ArgumentOutOfRangeException>(() => V_xzEmpInsuranceNew.Get(a.ID));
        Assert.Throws<ArgumentOutOfRangeException>(() => V_xzEmpInsuranceNew.Get(gone.ID));
    }

    [Fact]
    public void EveryViewFindsARowSavedForIt()
    {
        // A random month string keeps the month total keyed by it limited to these rows.
        string month = Guid.NewGuid().ToString("N");
        var result = ExaminationResult.New();
        result.EmployeeID = Guid.NewGuid();
        Guid resultID = Saved(result).ID;
        var employee = Fill.Strings(hrEmployee.New());
        employee.DepartmentID = Guid.NewGuid();
        employee.Save();
        var deptSolution = Saved(new salDeptSolution { DeptID = employee.DepartmentID, SolutionID = Guid.NewGuid() });
        var fund = Fill.Strings(xzEmpGJJ.New());
        fund.YearMonth = month;
        Guid fundID = Saved(fund).ID;
        // An employee of status 2, whose ID keys V_xzEmpInsuranceDim and who owns the insurance
        // row.
        var gone = Employee("Gone", null, 2);
        var insurance = Fill.Strings(xzEmpInsurance.New());
        insurance.EmployeeID = gone.ID;
        insurance.YearMonth = month;
        Guid insuranceID = Saved(insurance).ID;

        // Single-row groups make each total view's key the lone row's own ID.
        // V_xzEmpInsuranceTotal is keyed by the month string, and V_ExaminationItemType by the
        // phrase ID.
        var keys = new Dictionary<Type, object>
        {
            { typeof(V_ExaminationItem), Saved(Fill.Strings(ExaminationItem.New())).ID },
            { typeof(V_ExaminationItemType), Phrase("ExaminationItemType", "Any") },
            { typeof(V_ExaminationObject), Saved(ExaminationObject.New()).ID },
            { typeof(V_ExaminationPlan), Saved(Fill.Strings(ExaminationPlan.New())).ID },
            { typeof(V_ExaminationResult), resultID },
            { typeof(V_ExaminationResultItemTotal), resultID },
            { typeof(V_ExaminationResultTotal), resultID },
            { typeof(V_ExaminationRole), Saved(Fill.Strings(ExaminationRole.New())).ID },
            { typeof(V_ExaminationSolution), Saved(Fill.Strings(ExaminationSolution.New())).ID },
            { typeof(V_ExaminationSolutionItem), Saved(ExaminationSolutionItem.New()).ID },
            { typeof(V_ExaminationStandard), Saved(Fill.Strings(ExaminationStandard.New())).ID },
            { typeof(V_salDeptSolutionEmp), SolutionEmpID(deptSolution.ID, employee.ID) },
            { typeof(V_xzEmpGJJ), fundID },
            { typeof(V_xzEmpGJJDeptTotal), fundID },
            { typeof(V_xzEmpGJJTotal), fundID },
            { typeof(V_xzEmpInsurance), insuranceID },
            { typeof(V_xzEmpInsuranceConfig), Saved(Fill.Strings(xzEmpInsuranceConfig.New())).ID },
            { typeof(V_xzEmpInsuranceDeptTotal), insuranceID },
            { typeof(V_xzEmpInsuranceDim), gone.ID },
            { typeof(V_xzEmpInsuranceNew), Employee("New", null).ID },
            { typeof(V_xzEmpInsuranceTotal), month },
            { typeof(V_xzInsuranceConfig), Saved(Fill.Strings(xzInsuranceConfig.New())).ID },
        };

        // The dictionary initialiser throws on a repeated type, so 22 entries means 22 distinct
        // views.
        Assert.Equal(22, keys.Count);
        foreach (var key in keys)
        {
            var table = (BRARORIA.DBModule.TableAttribute)Attribute.GetCustomAttribute(key.Key, typeof(BRARORIA.DBModule.TableAttribute));
            // KeyName gives the property that must equal the key each view was read by.
            Assert.Equal(key.Value, key.Key.GetProperty(table.KeyName).GetValue(Call(key.Key, "Get", key.Value), null));
        }
    }
}
