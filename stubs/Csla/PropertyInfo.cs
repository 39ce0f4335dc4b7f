// Stand-in for CSLA .NET 3.x (Csla, Csla.Core): the managed-property descriptors and the
// criteria object that the entities hand to the data portal. Only the members they use.
using System;

namespace Csla.Core
{
    /// <summary>What every PropertyInfo&lt;T&gt; has in common: the property's name.</summary>
    public interface IPropertyInfo
    {
        string Name { get; }
    }
}

namespace Csla
{
    [Serializable]
    public class PropertyInfo<T> : Core.IPropertyInfo
    {
        public PropertyInfo(string name)
        {
            Name = name;
        }

        public string Name { get; private set; }
    }

    /// <summary>A criteria object that wraps one key value for DataPortal.Fetch.</summary>
    public interface ISingleCriteria
    {
        object Value { get; }
    }

    [Serializable]
    public class SingleLazyCriteria<T, K> : ISingleCriteria
    {
        public SingleLazyCriteria(K value) : this(value, false) { }

        public SingleLazyCriteria(K value, bool isLazy)
        {
            Value = value;
            IsLazy = isLazy;
        }

        public K Value { get; private set; }

        public bool IsLazy { get; private set; }

        object ISingleCriteria.Value { get { return Value; } }
    }
}
