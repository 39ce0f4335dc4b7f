// Stand-in for CSLA .NET 3.x (Csla.DataPortal): a local data portal that creates the object and
// calls its DataPortal_XYZ methods by reflection, in a TransactionScope where they ask for one.
using System;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Transactions;
using Csla.Core;

namespace Csla
{
    /// <summary>
    /// Only the TransactionScope kind exists in this stub, while CSLA also defines Manual and
    /// EnterpriseServices.
    /// </summary>
    public enum TransactionalTypes
    {
        TransactionScope
    }

    [AttributeUsage(AttributeTargets.Method)]
    public sealed class RunLocalAttribute : Attribute { }

    [AttributeUsage(AttributeTargets.Method)]
    public sealed class TransactionalAttribute : Attribute
    {
        public TransactionalAttribute(TransactionalTypes transactionType)
        {
            TransactionType = transactionType;
        }

        public TransactionalTypes TransactionType { get; private set; }
    }

    public static class DataPortal
    {
        public static T Create<T>() where T : BusinessBase, new()
        {
            var obj = new T();
            obj.MarkNew();
            Call(obj, "DataPortal_Create");
            return obj;
        }

        /// <summary>
        /// Calls T's DataPortal_Fetch whose parameter takes the criteria, or the value that a
        /// SingleLazyCriteria wraps.
        /// </summary>
        public static T Fetch<T>(object criteria) where T : BusinessBase, new()
        {
            var obj = new T();
            var single = criteria as ISingleCriteria;
            object value = single != null ? single.Value : criteria;
            var fetches = typeof(T).GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                .Where(m => m.Name == "DataPortal_Fetch" && m.GetParameters().Length == 1).ToList();
            foreach (var argument in new[] { criteria, value })
            {
                var fetch = fetches.FirstOrDefault(m => m.GetParameters()[0].ParameterType.IsInstanceOfType(argument));
                if (fetch != null)
                {
                    Invoke(obj, fetch, argument);
                    obj.MarkOld();
                    return obj;
                }
            }
            throw new MissingMethodException(typeof(T).Name, "DataPortal_Fetch(" + value.GetType().Name + ")");
        }

        /// <summary>Deletes the T that the criteria names, through T's DataPortal_Delete.</summary>
        public static void Delete<T>(object criteria) where T : BusinessBase, new()
        {
            Call(new T(), "DataPortal_Delete", criteria);
        }

        /// <summary>Writes the object: delete, insert or update, as its state says.</summary>
        public static void Update(BusinessBase obj)
        {
            // This stub writes the object in place and returns nothing, whereas CSLA's
            // DataPortal.Update returns the updated object as its result.
            if (obj.IsDeleted)
            {
                if (!obj.IsNew)
                    Call(obj, "DataPortal_DeleteSelf");
                obj.MarkNew();
                return;
            }
            if (obj.IsNew)
                Call(obj, "DataPortal_Insert");
            else if (obj.IsDirty)
                Call(obj, "DataPortal_Update");
            obj.MarkOld();
        }

        private static void Call(object obj, string name, params object[] args)
        {
            Invoke(obj, obj.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic), args);
        }

        private static void Invoke(object obj, MethodInfo method, params object[] args)
        {
            try
            {
                if (method.IsDefined(typeof(TransactionalAttribute), true))
                {
                    using (var scope = new TransactionScope())
                    {
                        method.Invoke(obj, args);
                        scope.Complete();
                    }
                }
                else
                {
                    method.Invoke(obj, args);
                }
            }
            catch (TargetInvocationException ex)
            {
                // The method's own exception is rethrown with its original stack trace, unlike
                // CSLA, which wraps an exception from a data portal method in a
                // DataPortalException.
                ExceptionDispatchInfo.Capture(ex.InnerException).Throw();
            }
        }
    }
}
