using System.Linq;
using lite;

/// <summary>Test data: gives every string column of an entity a short value, so its required rules hold.</summary>
static class Fill
{
    public static T Strings<T>(T entity, string value = "x")
    {
        foreach (var p in entity.GetType().GetProperties().Where(p => p.PropertyType == typeof(string) && p.CanWrite
            && p.IsDefined(typeof(ColumnAttribute), true)))
            p.SetValue(entity, value, null);
        return entity;
    }
}

static class Make
{
    /// <summary>A saved inside user bound to a new employee id.</summary>
    public static BRARORIA.EHR.Library.DatUser User(System.Guid? empID = null)
    {
        var u = Fill.Strings(BRARORIA.EHR.Library.DatUser.New());
        u.LoginName = "u" + System.Guid.NewGuid().ToString("N");
        u.Email = "u@example.com";
        u.EmpID = empID ?? System.Guid.NewGuid();
        u.Save();
        return u;
    }
}
