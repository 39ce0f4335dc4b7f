// Stand-in for CSLA .NET 3.x (Csla.Core.BusinessBase): managed property values, validation rules,
// the new/dirty/deleted state and Save. Only what the entities and their callers use.
using System;
using System.Collections.Generic;
using System.Linq;
using Csla.Validation;

namespace Csla.Core
{
    [Serializable]
    public abstract class BusinessBase
    {
        private static readonly Dictionary<Type, List<IPropertyInfo>> _registered = new Dictionary<Type, List<IPropertyInfo>>();
        private readonly Dictionary<IPropertyInfo, object> _values = new Dictionary<IPropertyInfo, object>();
        private readonly ValidationRules _validationRules;

        protected BusinessBase()
        {
            IsNew = true;
            IsDirty = true;
            _validationRules = new ValidationRules(this);
            AddBusinessRules();
        }

        /// <summary>Records the property as one of objectType's managed properties.</summary>
        protected static PropertyInfo<P> RegisterProperty<P>(Type objectType, PropertyInfo<P> info)
        {
            lock (_registered)
            {
                List<IPropertyInfo> list;
                if (!_registered.TryGetValue(objectType, out list))
                    _registered[objectType] = list = new List<IPropertyInfo>();
                list.Add(info);
            }
            return info;
        }

        protected P GetProperty<P>(PropertyInfo<P> propertyInfo)
        {
            return ReadProperty(propertyInfo);
        }

        protected P ReadProperty<P>(PropertyInfo<P> propertyInfo)
        {
            object value;
            return _values.TryGetValue(propertyInfo, out value) ? (P)value : default(P);
        }

        /// <summary>The current value of a managed property, whatever its type.</summary>
        protected object ReadProperty(IPropertyInfo propertyInfo)
        {
            object value;
            return _values.TryGetValue(propertyInfo, out value) ? value : null;
        }

        protected void SetProperty<P>(PropertyInfo<P> propertyInfo, P newValue)
        {
            _values[propertyInfo] = newValue;
            IsDirty = true;
            _validationRules.CheckRules(propertyInfo.Name);
        }

        protected void LoadProperty<P>(PropertyInfo<P> propertyInfo, P newValue)
        {
            _values[propertyInfo] = newValue;
        }

        protected ValidationRules ValidationRules
        {
            get { return _validationRules; }
        }

        protected virtual void AddBusinessRules() { }

        public bool IsValid
        {
            get { return _validationRules.IsValid; }
        }

        public IList<BrokenRule> BrokenRulesCollection
        {
            get { return _validationRules.BrokenRules; }
        }

        public bool IsNew { get; private set; }
        public bool IsDirty { get; private set; }
        public bool IsDeleted { get; private set; }

        protected internal void MarkNew()
        {
            IsNew = true;
            IsDirty = true;
            IsDeleted = false;
        }

        protected internal void MarkOld()
        {
            IsNew = false;
            IsDirty = false;
        }

        /// <summary>Marks the object for deletion by the next Save.</summary>
        public void Delete()
        {
            IsDeleted = true;
            IsDirty = true;
        }

        /// <summary>
        /// Inserts a new object, updates a changed one and deletes one marked by Delete(), through
        /// the data portal; an invalid object that isn't being deleted is refused.
        /// </summary>
        public object Save()
        {
            if (!IsDeleted && !IsValid)
                throw new ValidationException("Object is not valid and can not be saved: "
                    + string.Join("; ", BrokenRulesCollection.Select(r => r.Description)));
            DataPortal.Update(this);
            return this;
        }

        [RunLocal]
        protected virtual void DataPortal_Create()
        {
            _validationRules.CheckRules();
        }
    }
}
