using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Linq;
using System.Runtime.CompilerServices;
using Csla;
using Csla.Core;
using Csla.Data;
using lite;
using OpenExpressApp.ORM;

namespace BRARORIA.DBModule
{
    /// <summary>
    /// The base of every entity: it checks the data before a save and inserts, updates and deletes
    /// the row in the table of its Table attribute, by that attribute's key column.
    /// </summary>
    [Serializable]
    public abstract class BaseEntity : BusinessBase
    {
        /// <summary>Records the property as one of the calling class's managed properties.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected static PropertyInfo<P> RegisterProperty<P>(PropertyInfo<P> info)
        {
            return RegisterProperty(new StackFrame(1, false).GetMethod().DeclaringType, info);
        }

        /// <summary>"" when the validation rules hold, else the broken rules' descriptions, one a line.</summary>
        public virtual string CheckData()
        {
            ValidationRules.CheckRules();
            return string.Join(Environment.NewLine, BrokenRulesCollection.Select(r => r.Description));
        }

        private TableAttribute Table
        {
            get { return (TableAttribute)Attribute.GetCustomAttribute(GetType(), typeof(TableAttribute)); }
        }

        private System.Reflection.PropertyInfo KeyProperty
        {
            get { return GetType().GetProperties().First(p => string.Equals(p.Name, Table.KeyName, StringComparison.OrdinalIgnoreCase)); }
        }

        private void Write(Action<IDb> action)
        {
            string message = CheckData();
            if (message != "")
                throw new Csla.Validation.ValidationException(message);
            using (var cm = ConnectionManager<SqlConnection>.GetManager("ConnString"))
            {
                action(DbFactory.Instance.GetDb(cm.Connection));
            }
        }

        protected virtual void DataPortal_Insert()
        {
            Write(db =>
            {
                if (Guid.Empty.Equals(KeyProperty.GetValue(this, null)))
                    KeyProperty.SetValue(this, Guid.NewGuid(), null);
                db.Insert(Table.TableName, this);
            });
        }

        protected virtual void DataPortal_Update()
        {
            Write(db => db.Update(this, db.Query(Table.TableName).Constrain(Table.KeyName).Equal(KeyProperty.GetValue(this, null))));
        }

        protected virtual void DataPortal_DeleteSelf()
        {
            DataPortal_Delete(KeyProperty.GetValue(this, null));
        }

        /// <summary>Deletes by a key value, or, given a PropertyInfo, by that property's current value.</summary>
        protected void DataPortal_Delete(object criteria)
        {
            var property = criteria as IPropertyInfo;
            object key = property != null ? ReadProperty(property) : criteria;
            using (var cm = ConnectionManager<SqlConnection>.GetManager("ConnString"))
            {
                var db = DbFactory.Instance.GetDb(cm.Connection);
                db.Delete(GetType(), db.Query(Table.TableName).Constrain(Table.KeyName).Equal(key));
            }
        }

        /// <summary>The rows of that table that match the SQL condition.</summary>
        protected IList<T> GetChilds<T>(string tableName, string whereClause) where T : new()
        {
            using (var cm = ConnectionManager<SqlConnection>.GetManager("ConnString"))
            {
                var db = DbFactory.Instance.GetDb(cm.Connection);
                return db.Select<T>(db.Query(tableName).Where(whereClause));
            }
        }
    }
}
