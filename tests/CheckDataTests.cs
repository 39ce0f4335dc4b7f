/*
 * Pins the order and text of CheckData's messages, and the broken rules that required and
 * maximum-length checks give, on company, employee, post view and contract objects.
 */
using System;
using BRARORIA.EHR.Library;
using Xunit;

public class CheckDataTests
{
    [Fact]
    public void CompanyReportsItsFirstFailingFieldThenTheBaseCheck()
    {
        var c = DatCompanyInfo.New();
        // Fields are checked one at a time in order: name, address, phone, URL, email. Each
        // message appears until its field is set.
        Assert.Equal("公司名称不能为空", c.CheckData());
        c.CompanyName = "Acme";
        Assert.Equal("公司地址不能为空", c.CheckData());
        c.Address = "1 Road";
        Assert.Equal("公司电话不能为空", c.CheckData());
        c.Phone = "555";
        Assert.Equal("请输入正确有效的网站地址", c.CheckData());
        c.URL = "acme.example";
        // An empty Email and a malformed one give the same message.
        Assert.Equal("邮箱格式不合法!", c.CheckData());
        c.Email = "not an address";
        Assert.Equal("邮箱格式不合法!", c.CheckData());
        c.Email = "info@acme.com";
        // Once every listed field passes, the message comes from the base check and names
        // HelpCode.
        Assert.Contains("HelpCode required", c.CheckData());

        Fill.Strings(c);
        c.Email = "info@acme.com";
        Assert.Equal("", c.CheckData());
    }

    [Fact]
    public void EmployeeChecksNameDepartmentAndPartTimeDepartments()
    {
        var e = Fill.Strings(DatEmployee.New());
        e.Name = "";
        Assert.Equal("姓名不能为空!", e.CheckData());
        e.Name = "Li";
        Assert.Equal("主职部门不能为空!", e.CheckData());
        e.DeptID = Guid.NewGuid();
        // 80001 characters of part-time department IDs are rejected with their own message, while
        // a single one passes.
        e.DeptIds = new string('d', 80001);
        Assert.Equal("兼职部门太多，字符太长保存失败!", e.CheckData());
        e.DeptIds = "d";
        Assert.Equal("", e.CheckData());
    }

    [Fact]
    public void NewObjectBreaksRequiredAndMaxLengthRules()
    {
        var p = V_DatPost.New();
        Assert.False(p.IsValid);
        Assert.Contains(p.BrokenRulesCollection, r => r.Property == "DeptPath" && r.Description.Contains("DeptPath"));

        Fill.Strings(p);
        Assert.True(p.IsValid);
        // 51 characters break the DeptPath rule and 50 don't; CheckData returns the description of
        // the lone broken rule.
        p.DeptPath = new string('p', 51);
        var broken = Assert.Single(p.BrokenRulesCollection);
        Assert.Equal("DeptPath", broken.Property);
        Assert.Equal(broken.Description, p.CheckData());
        p.DeptPath = new string('p', 50);
        Assert.True(p.IsValid);
    }

    [Fact]
    public void AMaximumOfMinusOneSetsNoLimit()
    {
        var c = Fill.Strings(hrEmployeeContracts.New());
        // 100000 characters still pass, while empty Content breaks a rule.
        c.Content = new string('c', 100000);
        Assert.True(c.IsValid);
        c.Content = "";
        Assert.Contains(c.BrokenRulesCollection, r => r.Property == "Content");
    }
}
