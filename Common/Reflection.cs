using System;
using System.Reflection;

namespace BRARORIA.Common
{
    public static class Reflection
    {
        /// <summary>Loads the assembly of that name and creates the type through its parameterless constructor.</summary>
        public static object CreateInstance(string typeName, string assemblyName)
        {
            return Activator.CreateInstance(Assembly.Load(assemblyName).GetType(typeName, true));
        }
    }
}
