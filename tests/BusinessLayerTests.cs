/*
 * Checks the library's save rules against the database. These cover stamping a core employee node
 * with the session user, user validation, password storage and expiry, and duty name uniqueness.
 * They also check default form values taken from an employee's department, post and company.
 * Saving the core node reads the signed-in user from the HTTP session that Web.SignIn sets up.
 * Rows come from Fill and Make, which give every string column a value first.
 */
using System;
using System.Web;
using BRARORIA.EHR.Library;
using Xunit;

public class BusinessLayerTests
{
    [Fact]
    public void CoreNodeIsStampedWithTheSessionUser()
    {
        var user = Make.User();
        Web.SignIn(user);
        var node = Fill.Strings(hrCoreEmpDataBase.New());
        node.IsPost = "Y";
        // One second of slack below the save moment, so the stored modify time can still fall
        // inside the range checked below.
        DateTime before = DateTime.Now.AddSeconds(-1);
        node.Save();

        var read = hrCoreEmpDataBase.Get(node.ID);
        Assert.Equal(user.UserID, read.ModifyUser);
        Assert.InRange(read.ModifyTime, before, DateTime.Now);
        // Save writes "N" to IsPost although "Y" was set before saving.
        Assert.Equal("N", read.IsPost);

        // With no current request there is no session user, so the next save fails with
        // NullReferenceException. This shows the stamp comes from HttpContext.Current.
        HttpContext.Current = null;
        Assert.Throws<NullReferenceException>(() => Fill.Strings(hrCoreEmpDataBase.New()).Save());
    }

    /// <summary>
    /// Builds a user that passes every check: a unique login name and a fresh EmpID keep the
    /// uniqueness checks quiet.
    /// </summary>
    private static DatUser NewUser()
    {
        var u = Fill.Strings(DatUser.New());
        u.LoginName = "u" + Guid.NewGuid().ToString("N");
        u.Email = "u@example.com";
        u.EmpID = Guid.NewGuid();
        return u;
    }

    /// <summary>
    /// Save must throw a ValidationException, and its message is returned so each check can be
    /// matched by its text.
    /// </summary>
    private static string Refusal(DatUser u)
    {
        return Assert.Throws<Csla.Validation.ValidationException>(() => u.Save()).Message;
    }

    [Fact]
    public void UserSaveRunsTheBusinessLayersChecks()
    {
        var taken = Make.User();
        var u = NewUser();
        // Reusing an existing user's login name trips the duplicate-login check.
        u.LoginName = taken.LoginName;
        Assert.Equal("用户名已存在!", Refusal(u));

        u = NewUser();
        // An empty EmpID fails the missing-employee check, and reusing taken's EmpID then fails
        // the already-chosen check.
        u.EmpID = Guid.Empty;
        Assert.Equal("职员不能为空!", Refusal(u));
        u.EmpID = taken.EmpID;
        Assert.Equal("该职员已被选择,不能重复选择!", Refusal(u));

        u = NewUser();
        // An outside user needs a CustomerID. Once one is set, CheckData reports the empty UName
        // as a returned message, not an exception.
        u.IsOutsite = true;
        Assert.Equal("客户不能为空!", Refusal(u));
        u.CustomerID = Guid.NewGuid();
        u.UName = "";
        Assert.Equal("学员名称不能为空!", u.CheckData());
    }

    [Fact]
    public void UserSaveStoresTheHashedPasswordAndTheExpiry()
    {
        var u = NewUser();
        u.Password = "secret";
        u.EffectDate = DateTime.Now.AddDays(-1);
        u.ExpireDate = DateTime.Now.AddDays(1);
        DateTime before = DateTime.Now.AddSeconds(-1);
        u.Save();

        var read = DatUser.Get(u.UserID);
        // The stored password is a fixed 32-digit hex digest of "secret", not the plain text.
        Assert.Equal("5eb65d433a752f20d1da4eb86c784c8a", read.Password);
        Assert.False(read.IsExpire);
        Assert.InRange(read.CreateDate, before, DateTime.Now);

        // IsExpire follows ExpireDate: tomorrow read back false, and yesterday reads back true
        // after saving.
        read.ExpireDate = DateTime.Now.AddDays(-1);
        read.Save();
        Assert.True(DatUser.Get(u.UserID).IsExpire);
    }

    [Fact]
    public void NewDutyMayNotTakeAnExistingName()
    {
        string name = "d" + Guid.NewGuid().ToString("N");
        var duty = Fill.Strings(DatDutyInfo.New());
        duty.Name = name;
        duty.Save();

        var twin = Fill.Strings(DatDutyInfo.New());
        twin.Name = name;
        Assert.Equal("职务名称已存在!", Assert.Throws<Csla.Validation.ValidationException>(() => twin.Save()).Message);

        var other = Fill.Strings(DatDutyInfo.New());
        other.Name = "d" + Guid.NewGuid().ToString("N");
        other.Save();
        // Renaming a saved duty to the taken name is accepted, so the name check stops only new
        // duties.
        other.Name = name;
        other.Save();
        Assert.Equal(name, DatDutyInfo.Get(other.ID).Name);
    }

    [Fact]
    public void UsersDefaultFormValuesComeFromTheirEmployee()
    {
        var company = Fill.Strings(DatCompanyInfo.New());
        company.Email = "info@acme.com";
        company.Save();
        var dept = Fill.Strings(DatDepartment.New());
        dept.DeptName = "Sales";
        dept.CompanyID = company.CompanyID;
        dept.Save();
        var post = Fill.Strings(DatPost.New());
        post.PostName = "Clerk";
        post.Save();
        var emp = Fill.Strings(hrEmployee.New());
        emp.CName = "Li Lei";
        emp.DepartmentID = dept.DeptID;
        emp.PostID = post.PostID;
        emp.JoinDate = new DateTime(2024, 3, 1);
        emp.Save();
        var user = Make.User(emp.ID);

        var values = new DatUser.EmpDefault_Value(user.UserID);
        // Department, post and company ids come back as strings, the employee id as a Guid, and
        // the join date as a short date string.
        Assert.Equal(new object[] { user.UserID, "Li Lei", dept.DeptID.ToString(), "Sales", post.PostID.ToString(), "Clerk",
            company.CompanyID.ToString(), company.CompanyName, emp.ID, new DateTime(2024, 3, 1).ToShortDateString() },
            new object[] { values.UserID, values.Proposer, values.DeptID, values.DeptName, values.PostID, values.PostName,
            values.FilialeID, values.Filiale, values.EmployeeID, values.JoinDate });
        var viewValues = new V_User.EmpDefault_Value(user.UserID);
        Assert.Equal(new object[] { user.UserID, "Li Lei", "Sales", "Clerk", company.CompanyName },
            new object[] { viewValues.UserID, viewValues.Proposer, viewValues.DeptName, viewValues.PostName, viewValues.Filiale });

        // For an unknown user id, no exception is thrown and the fields stay null.
        var nobody = new DatUser.EmpDefault_Value(Guid.NewGuid());
        Assert.Null(nobody.UserID);
        Assert.Null(nobody.Proposer);
    }
}
