// Stand-in for the Perigon.Reflection library, which no package registry serves.
// It finds the entry points that an application marks with EntryPointForAttribute, one kind per start mode.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace Perigon.Reflection
{
    public enum StartMode
    {
        Console, Gui, Service
    }

    /// <summary>
    /// Marks a static method taking string[] as the application's entry point for a start mode.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method)]
    public class EntryPointForAttribute : Attribute
    {
        public StartMode StartMode { get; private set; }

        public EntryPointForAttribute(StartMode _StartMode)
        {
            StartMode = _StartMode;
        }
    }

    public class EntryPoint
    {
        public MethodInfo Method { get; private set; }

        private EntryPoint(MethodInfo _Method)
        {
            Method = _Method;
        }

        public static List<EntryPoint> FindConsoleEntryPoints(List<Assembly> Assemblies)
        {
            return Find(Assemblies, StartMode.Console);
        }

        public static List<EntryPoint> FindGuiEntryPoints(List<Assembly> Assemblies)
        {
            return Find(Assemblies, StartMode.Gui);
        }

        public static List<EntryPoint> FindServiceEntryPoints(List<Assembly> Assemblies)
        {
            return Find(Assemblies, StartMode.Service);
        }

        private static List<EntryPoint> Find(List<Assembly> Assemblies, StartMode Mode)
        {
            return (from assembly in Assemblies
                    from type in LoadableTypes(assembly)
                    from method in type.GetMethods(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static)
                    where method.GetCustomAttributes(typeof(EntryPointForAttribute), false)
                        .Cast<EntryPointForAttribute>().Any(x => x.StartMode == Mode)
                    select new EntryPoint(method)).ToList();
        }

        private static IEnumerable<Type> LoadableTypes(Assembly assembly)
        {
            try
            {
                return assembly.GetTypes();
            }
            catch (ReflectionTypeLoadException ex)
            {
                return ex.Types.Where(x => x != null);
            }
        }

        public void Invoke(string[] args)
        {
            Method.Invoke(null, new object[] { args });
        }
    }
}
