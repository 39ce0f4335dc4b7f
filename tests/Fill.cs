using System.Linq;
using lite;

/// <summary>Test data: gives every string column of an entity a short value, so its required rules hold.</summary>
static class Fill
{
    public static T Strings<T>(T entity, string value = "x")
    {
        foreach (var p in typeof(T).GetProperties().Where(p => p.PropertyType == typeof(string) && p.CanWrite
            && p.IsDefined(typeof(ColumnAttribute), true)))
            p.SetValue(entity, value, null);
        return entity;
    }
}
