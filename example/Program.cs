using System;
using System.Linq;
using BRARORIA.DBModule;
using BRARORIA.EHR.Library;

/// <summary>
/// Saves a company, a department, an employee and a user for that employee as a caller of the
/// library does, then reads the user back with its default form values and prints the calendar
/// window of this month. Usage: Example company department employee login
/// </summary>
static class Program
{
    static int Main(string[] args)
    {
        if (args.Length != 4)
        {
            Console.WriteLine("usage: Example <company> <department> <employee> <login>");
            return 2;
        }

        var company = DatCompanyInfo.New();
        company.CompanyName = args[0];
        company.Email = "info@example.com";
        var dept = DatDepartment.New();
        dept.DeptName = args[1];
        var employee = hrEmployee.New();
        employee.CName = args[2];
        employee.JoinDate = DateTime.Today;
        var user = DatUser.New();
        user.LoginName = args[3];
        user.UName = args[2];
        user.Email = "user@example.com";

        if (!Save(company)) return 1;
        dept.CompanyID = company.CompanyID;
        if (!Save(dept)) return 1;
        employee.DepartmentID = dept.DeptID;
        if (!Save(employee)) return 1;
        user.EmpID = employee.ID;
        user.EffectDate = DateTime.Today;
        user.ExpireDate = DateTime.Today.AddYears(1);
        if (!Save(user)) return 1;

        var saved = V_User.Get(user.UserID);
        Console.WriteLine("user {0}: {1}, {2}, {3}, expired: {4}", saved.UserID, saved.LoginName, saved.UName, saved.Email, saved.IsExpire);
        var values = new DatUser.EmpDefault_Value(user.UserID);
        Console.WriteLine("form defaults: proposer {0}, department {1}, company {2}, joined {3}",
            values.Proposer, values.DeptName, values.Filiale, values.JoinDate);
        var month = new ScheduleViewFormat(CalendarViewType.month, DateTime.Today, DayOfWeek.Monday);
        Console.WriteLine("this month's calendar: {0:yyyy-MM-dd HH:mm:ss} to {1:yyyy-MM-dd HH:mm:ss}", month.StartDate, month.EndDate);
        return 0;
    }

    /// <summary>Saves the entity, or prints why its check refuses it.</summary>
    static bool Save(BaseEntity entity)
    {
        Unasked(entity);
        string message = entity.CheckData();
        if (message != "")
        {
            Console.WriteLine("{0} not saved: {1}", entity.GetType().Name, message);
            return false;
        }
        entity.Save();
        return true;
    }

    /// <summary>Gives the text fields that this example doesn't ask for the value "-".</summary>
    static void Unasked(BaseEntity entity)
    {
        foreach (var p in entity.GetType().GetProperties().Where(p => p.PropertyType == typeof(string) && p.CanWrite
            && p.IsDefined(typeof(lite.ColumnAttribute), true) && p.GetValue(entity, null) == null))
            p.SetValue(entity, "-", null);
    }
}
