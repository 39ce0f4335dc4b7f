using System;

namespace BRARORIA.DBModule
{
    /// <summary>The table or view an entity maps to, and its key column.</summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class TableAttribute : Attribute
    {
        public TableAttribute(string tableName, string keyName)
        {
            TableName = tableName;
            KeyName = keyName;
        }

        public string TableName { get; private set; }
        public string KeyName { get; private set; }
        public bool HasChild { get; set; }
        /// <summary>The names of the child properties.</summary>
        public string ChildProtypes { get; set; }
    }

    /// <summary>Marks a property that holds child entities.</summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class ChildAttribute : Attribute
    {
        public bool ReadOnly { get; set; }
    }
}

namespace BRARORIA.DBModule.Utility { internal class NamespaceMarker { } }
namespace BRARORIA.DBModule.RequestModel { internal class NamespaceMarker { } }
namespace BRARORIA.DBModule.JsonRequestModel { internal class NamespaceMarker { } }
namespace BRARORIA.DBModule.Enums { internal class NamespaceMarker { } }
namespace BRARORIA.DBModule.DB.ProviderFactory { internal class NamespaceMarker { } }
