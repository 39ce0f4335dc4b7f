/*
 * Checks that library entities survive a trip through the database by calling each type's static
 * New, Get and Delete through TestData's Call. Call rethrows the inner exception, so Assert.Throws
 * sees the entity's own exception type. Fill.Strings gives every string column a value before the
 * first Save so that required rules pass. Key finds the key property, and Strings gathers the
 * string column values so that a saved entity and its reloaded copy can be compared as arrays.
 */
using System;
using System.Linq;
using System.Reflection;
using BRARORIA.DBModule;
using BRARORIA.EHR.Library;
using Csla.Validation;
using lite;
using Xunit;
using static TestData;

public class PersistenceTests
{
    /// <summary>
    /// Reads the type's TableAttribute to learn which property holds the key. Every tested type
    /// must carry that attribute, or reading KeyName throws on a null.
    /// </summary>
    private static PropertyInfo Key(Type type)
    {
        var table = (BRARORIA.DBModule.TableAttribute)Attribute.GetCustomAttribute(type, typeof(BRARORIA.DBModule.TableAttribute));
        return type.GetProperty(table.KeyName);
    }

    /// <summary>
    /// Only string properties marked with the Column attribute are collected. Both arrays in a
    /// comparison come from one type, so their orders match.
    /// </summary>
    private static string[] Strings(object entity)
    {
        return entity.GetType().GetProperties().Where(p => p.PropertyType == typeof(string) && p.IsDefined(typeof(ColumnAttribute), true))
            .Select(p => (string)p.GetValue(entity, null)).ToArray();
    }

    [Theory]
    [InlineData(typeof(SysRole))]
    [InlineData(typeof(DatPost))]
    [InlineData(typeof(datSkill))]
    [InlineData(typeof(hrEmployeeEducations))]
    [InlineData(typeof(hrRecruitmentPlan))]
    [InlineData(typeof(wkWorkTime))]
    [InlineData(typeof(xzEmpInsurance))]
    [InlineData(typeof(ExaminationPlan))]
    public void EntityRoundTrips(Type type)
    {
        var entity = (BaseEntity)Fill.Strings(Call(type, "New"));
        entity.Save();
        object key = Key(type).GetValue(entity, null);
        // Save must leave a key that is not Guid.Empty in the key property.
        Assert.NotEqual(Guid.Empty, key);

        var read = (BaseEntity)Call(type, "Get", key);
        Assert.Equal(Strings(entity), Strings(read));
        // An entity freshly loaded by Get must be neither new nor dirty.
        Assert.False(read.IsNew || read.IsDirty);

        // Every string column is rewritten to "y" so that the second Save goes down the update
        // path rather than the insert path.
        Fill.Strings(read, "y");
        read.Save();
        Assert.Equal(Strings(read), Strings(Call(type, "Get", key)));

        Call(type, "Delete", key);
        // After Delete, Get throws ArgumentOutOfRangeException, which Call passes on unwrapped.
        Assert.Throws<ArgumentOutOfRangeException>(() => Call(type, "Get", key));
    }

    /// <summary>A value of the property's type; round 2 gives another one.</summary>
    private static object Sample(Type type, int round)
    {
        // Nullable columns are unwrapped first, so a DateTime? column still takes the DateTime
        // branch.
        type = Nullable.GetUnderlyingType(type) ?? type;
        if (type == typeof(Guid))
            return Guid.NewGuid();
        if (type == typeof(DateTime))
            return new DateTime(2030, 1, round, 8, 30, 0);
        if (type == typeof(string))
            return "v" + round;
        // A decimal column gets 1.25m in round 1 and 2.25m in round 2. Any other type gets the
        // round number converted, for example the int 2 in round 2.
        return type == typeof(decimal) ? round + 0.25m : Convert.ChangeType(round, type);
    }

    [Theory]
    [InlineData(typeof(DatDutyInfo), "PostRank")]
    [InlineData(typeof(DatPost), "EffectDate,ExpireDate")]
    [InlineData(typeof(DatUser), "AddUser,AddTime")]
    [InlineData(typeof(hrCandidate), "PostID,ResumeFileName")]
    [InlineData(typeof(hrEmployee), "DocNo")]
    [InlineData(typeof(SysFunction), "IsMenu")]
    [InlineData(typeof(SysOperation), "Caption,Sort")]
    [InlineData(typeof(SysRoleFunction), "OperateRangeType,BarItems,Depts,Condition")]
    [InlineData(typeof(SysUserFunction), "OperateRangeType,BarItems,Depts,Condition")]
    [InlineData(typeof(wkConfirmWorkResult), "PlanWkTimeHour,ActualWkTimeHour")]
    [InlineData(typeof(wkEmployeeYearVacation), "PastVacationLength,IsClear,PassYearVacation,OprYearVacation")]
    [InlineData(typeof(wkWorkResult), "ValidateDate,IsImport,ImportDate")]
    public void GetReadsAndSaveWritesEachColumn(Type type, string names)
    {
        // A DatUser comes from Make.NewUser, which sets a fresh LoginName, an email and an EmpID.
        // Other types only get their string columns filled.
        var entity = type == typeof(DatUser) ? Make.NewUser() : (BaseEntity)Fill.Strings(Call(type, "New"));
        // The duty name is the prefix plus eight hex digits of a new Guid, so each run saves a
        // different name.
        if (entity is DatDutyInfo duty)
            duty.Name = Unique("Duty");
        // Column names are comma-separated, and a misspelled name resolves to null and fails at
        // SetValue.
        var columns = names.Split(',').Select(type.GetProperty).ToArray();
        foreach (var column in columns)
            column.SetValue(entity, Sample(column.PropertyType, 1), null);
        entity.Save();
        object key = Key(type).GetValue(entity, null);
        Assert.Equal(columns.Select(c => c.GetValue(entity, null)), columns.Select(c => c.GetValue(Call(type, "Get", key), null)));

        // Each column is changed alone in its own load, save and reload cycle. A column that Save
        // does not write would then come back with its round-1 value.
        foreach (var column in columns)
        {
            var read = (BaseEntity)Call(type, "Get", key);
            var value = Sample(column.PropertyType, 2);
            column.SetValue(read, value, null);
            read.Save();
            Assert.Equal(value, column.GetValue(Call(type, "Get", key), null));
        }
    }

    [Fact]
    public void DeleteThenSaveRemovesTheRow()
    {
        var post = Fill.Strings(DatPost.New());
        post.Save();
        // Delete only marks the entity, and the following Save removes the row, after which the
        // entity reports itself as new again.
        post.Delete();
        post.Save();
        Assert.True(post.IsNew);
        Assert.Throws<ArgumentOutOfRangeException>(() => DatPost.Get(post.PostID));
    }

    [Fact]
    public void StringIntAndPlainKeysRoundTrip()
    {
        var func = DatJobFunc.New();
        // The code is "J" plus eight hex digits, nine characters in all.
        func.JFCode = "J" + Guid.NewGuid().ToString("N").Substring(0, 8);
        func.FuncName = "Payroll";
        func.Save();
        Assert.Equal("Payroll", DatJobFunc.Get(func.JFCode).FuncName);
        DatJobFunc.Delete(func.JFCode);
        Assert.Throws<ArgumentOutOfRangeException>(() => DatJobFunc.Get(func.JFCode));

        var dept = DeptInfo.New();
        dept.Id = new Random().Next(1, int.MaxValue);
        dept.Bmname = "Sales";
        dept.Save();
        // The int key is passed to Get and Delete in its string form.
        Assert.Equal("Sales", DeptInfo.Get(dept.Id.ToString()).Bmname);
        DeptInfo.Delete(dept.Id.ToString());
        Assert.Throws<ArgumentOutOfRangeException>(() => DeptInfo.Get(dept.Id.ToString()));

        // The tax rate is built with an initializer instead of New and is read back straight
        // through the database helper.
        var rate = new salTaxRate { ID = Guid.NewGuid(), MinValue = 5000m, MaxValue = 8000m, TaxRate = 0.03m, EffectDate = new DateTime(2026, 1, 1) };
        rate.Save();
        using (var db = OpenExpressApp.DB.Utils.DBHelper.CreateDb("ConnString"))
        {
            var read = db.Select<salTaxRate>(db.Query().Constrain("ID").Equal(rate.ID))[0];
            Assert.Equal(new object[] { 5000m, 8000m, 0.03m, rate.EffectDate }, new object[] { read.MinValue, read.MaxValue, read.TaxRate, read.EffectDate });
        }
    }

    [Fact]
    public void SaveIsRefusedByCheckDataAndByBrokenRules()
    {
        var company = Fill.Strings(DatCompanyInfo.New());
        company.Email = "info@acme.com";
        // An address of blanks is rejected with the expected message, and the entity stays new.
        company.Address = "  ";
        Assert.Equal("公司地址不能为空", Assert.Throws<ValidationException>(() => company.Save()).Message);
        Assert.True(company.IsNew);

        var post = Fill.Strings(DatPost.New());
        post.PostName = "";
        // An empty PostName breaks a rule, and the exception message names it.
        Assert.Contains("PostName required", Assert.Throws<ValidationException>(() => post.Save()).Message);
    }

    [Fact]
    public void RoleListsTheUsersLinkedToIt()
    {
        var role = Fill.Strings(SysRole.New());
        role.Save();
        var member = Make.User();
        // A second, unlinked user shows that Users lists only the linked users.
        Make.User();
        var link = Fill.Strings(SysUserRole.New());
        link.RoleID = role.RoleID;
        link.UserID = member.UserID;
        link.Save();

        var users = SysRole.Get(role.RoleID).Users;

        Assert.Equal(member.LoginName, Assert.Single(users).LoginName);
    }
}
