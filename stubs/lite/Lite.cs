// Stand-in for the lite ORM (namespace lite): table and column attributes, queries by column and
// an IDb that runs its SQL on PostgreSQL through Npgsql. Names stay unquoted, so PostgreSQL folds
// them; columns map to [Column] properties ignoring case, NULL to the property type's default.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Npgsql;

namespace lite
{
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class TableAttribute : Attribute
    {
        public string Name { get; set; }
    }

    [AttributeUsage(AttributeTargets.Property)]
    public sealed class ColumnAttribute : Attribute { }

    [AttributeUsage(AttributeTargets.Property)]
    public sealed class PKAttribute : Attribute { }

    public interface IDb : IDisposable
    {
        /// <summary>A query on the table of the entity selected, or on the table named.</summary>
        IQuery Query(string table = null);
        EntityList<T> Select<T>(IQuery query) where T : new();
        int Insert(string table, object item);
        /// <summary>Writes the item's columns to the rows that the query matches.</summary>
        int Update(object item, IQuery query);
        /// <summary>Deletes the rows that the query matches; its values compare as entityType's columns.</summary>
        int Delete(Type entityType, IQuery query);
        /// <summary>Runs a stored procedure (a function in PostgreSQL) with these values.</summary>
        IResultSet Exec(string procName, params object[] parameters);
    }

    public interface IQuery
    {
        IConstraint Constrain(string column);
        /// <summary>Adds an SQL condition as it is written.</summary>
        IQuery Where(string condition);
    }

    public interface IConstraint
    {
        IQuery Equal(object value);
    }

    public interface IResultSet
    {
        int Rows { get; }
        object[] GetRow(int index);
    }

    /// <summary>The rows that Select gives; it also converts to an array.</summary>
    public class EntityList<T> : List<T>
    {
        public EntityList(IEnumerable<T> items) : base(items) { }

        public static implicit operator T[](EntityList<T> list)
        {
            return list.ToArray();
        }
    }

    internal class Query : IQuery, IConstraint
    {
        internal readonly string Table;
        internal readonly List<KeyValuePair<string, object>> Equalities = new List<KeyValuePair<string, object>>();
        internal readonly List<string> Conditions = new List<string>();
        private string _column;

        internal Query(string table)
        {
            Table = table;
        }

        public IConstraint Constrain(string column)
        {
            _column = column;
            return this;
        }

        public IQuery Equal(object value)
        {
            Equalities.Add(new KeyValuePair<string, object>(_column, value));
            return this;
        }

        public IQuery Where(string condition)
        {
            Conditions.Add(condition);
            return this;
        }
    }

    internal class ResultSet : IResultSet
    {
        private readonly List<object[]> _rows;

        internal ResultSet(List<object[]> rows)
        {
            _rows = rows;
        }

        public int Rows
        {
            get { return _rows.Count; }
        }

        public object[] GetRow(int index)
        {
            return _rows[index];
        }
    }

    /// <summary>An IDb on one PostgreSQL connection, opened with the connection string given.</summary>
    public class PgDb : IDb
    {
        private readonly NpgsqlConnection _connection;

        public PgDb(string connectionString)
        {
            _connection = new NpgsqlConnection(connectionString);
        }

        public IQuery Query(string table = null)
        {
            return new Query(table);
        }

        public static string TableOf(Type type)
        {
            var table = (TableAttribute)Attribute.GetCustomAttribute(type, typeof(TableAttribute));
            return table == null ? type.Name : table.Name;
        }

        private static IEnumerable<PropertyInfo> Columns(Type type)
        {
            return type.GetProperties().Where(p => p.IsDefined(typeof(ColumnAttribute), true));
        }

        private static PropertyInfo Column(Type type, string name)
        {
            return Columns(type).FirstOrDefault(p => string.Equals(p.Name, name, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>Turns a value read from the database into the property's type.</summary>
        private static object FromDb(object value, Type type)
        {
            if (value == null || value is DBNull)
                return type.IsValueType && Nullable.GetUnderlyingType(type) == null ? Activator.CreateInstance(type) : null;
            type = Nullable.GetUnderlyingType(type) ?? type;
            if (type.IsInstanceOfType(value))
                return value;
            if (type.IsEnum)
                return Enum.ToObject(type, value);
            if (type == typeof(Guid))
                return Guid.Parse(value.ToString());
            return Convert.ChangeType(value, type);
        }

        /// <summary>Turns a value into the type of the property behind the column, for comparing.</summary>
        private static object AsColumn(Type entityType, string column, object value)
        {
            var property = entityType == null ? null : Column(entityType, column);
            return property == null || value == null ? value : FromDb(value, property.PropertyType);
        }

        private static object ToDb(object value)
        {
            if (value == null)
                return DBNull.Value;
            if (value is Enum)
                return Convert.ToInt32(value);
            if (value is byte)
                return (short)(byte)value;
            return value;
        }

        private NpgsqlCommand Command(string sql)
        {
            if (_connection.State != System.Data.ConnectionState.Open)
                _connection.Open();
            return new NpgsqlCommand(sql, _connection);
        }

        private static string Parameter(NpgsqlCommand command, object value)
        {
            string name = "@p" + command.Parameters.Count;
            command.Parameters.AddWithValue(name, ToDb(value));
            return name;
        }

        private static string WhereClause(NpgsqlCommand command, Query query, Type entityType)
        {
            var terms = query.Equalities
                .Select(e => e.Key + " = " + Parameter(command, AsColumn(entityType, e.Key, e.Value)))
                .Concat(query.Conditions.Select(c => "(" + c + ")")).ToList();
            return terms.Count == 0 ? "" : " WHERE " + string.Join(" AND ", terms);
        }

        public EntityList<T> Select<T>(IQuery query) where T : new()
        {
            var q = (Query)query;
            var items = new List<T>();
            using (var command = Command(""))
            {
                command.CommandText = "SELECT * FROM " + (q.Table ?? TableOf(typeof(T))) + WhereClause(command, q, typeof(T));
                using (var reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        var item = new T();
                        for (int i = 0; i < reader.FieldCount; i++)
                        {
                            var property = Column(typeof(T), reader.GetName(i));
                            if (property != null && property.CanWrite)
                                property.SetValue(item, FromDb(reader.GetValue(i), property.PropertyType), null);
                        }
                        items.Add(item);
                    }
                }
            }
            return new EntityList<T>(items);
        }

        public int Insert(string table, object item)
        {
            using (var command = Command(""))
            {
                var columns = Columns(item.GetType()).ToList();
                var values = columns.Select(c => Parameter(command, c.GetValue(item, null))).ToList();
                command.CommandText = "INSERT INTO " + table + " (" + string.Join(", ", columns.Select(c => c.Name))
                    + ") VALUES (" + string.Join(", ", values) + ")";
                return command.ExecuteNonQuery();
            }
        }

        public int Update(object item, IQuery query)
        {
            var q = (Query)query;
            using (var command = Command(""))
            {
                var sets = Columns(item.GetType())
                    .Select(c => c.Name + " = " + Parameter(command, c.GetValue(item, null))).ToList();
                command.CommandText = "UPDATE " + (q.Table ?? TableOf(item.GetType())) + " SET " + string.Join(", ", sets)
                    + WhereClause(command, q, item.GetType());
                return command.ExecuteNonQuery();
            }
        }

        public int Delete(Type entityType, IQuery query)
        {
            var q = (Query)query;
            using (var command = Command(""))
            {
                command.CommandText = "DELETE FROM " + (q.Table ?? TableOf(entityType)) + WhereClause(command, q, entityType);
                return command.ExecuteNonQuery();
            }
        }

        public IResultSet Exec(string procName, params object[] parameters)
        {
            var rows = new List<object[]>();
            using (var command = Command(""))
            {
                command.CommandText = "SELECT * FROM " + procName + "("
                    + string.Join(", ", parameters.Select(p => Parameter(command, p))) + ")";
                using (var reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        var row = new object[reader.FieldCount];
                        reader.GetValues(row);
                        rows.Add(row.Select(v => v is DBNull ? null : v).ToArray());
                    }
                }
            }
            return new ResultSet(rows);
        }

        public void Dispose()
        {
            _connection.Dispose();
        }
    }
}
