// Stand-in for Xamarin.Android's Java.Interop.TypeManager: the table from Java class names to
// managed types that each binding assembly fills through its __TypeRegistrations.RegisterPackages.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace Java.Interop
{
    public static class TypeManager
    {
        static readonly object sync = new object ();
        static readonly Dictionary<string, List<Converter<string, Type>>> packages = new Dictionary<string, List<Converter<string, Type>>> ();

        /// <summary>Entry i of lookups serves the package named by entry i of packages.</summary>
        public static void RegisterPackages (string[] packages, Converter<string, Type>[] lookups)
        {
            if (packages.Length != lookups.Length)
                throw new ArgumentException ("packages and lookups differ in length");
            lock (sync) {
                for (int i = 0; i < packages.Length; i++) {
                    List<Converter<string, Type>> list;
                    if (!TypeManager.packages.TryGetValue (packages [i], out list))
                        TypeManager.packages [packages [i]] = list = new List<Converter<string, Type>> ();
                    list.Add (lookups [i]);
                }
            }
        }

        /// <summary>The managed name mapped to javaType in "javaName:managedName" entries, or null.</summary>
        public static string LookupTypeMapping (string[] mappings, string javaType)
        {
            string prefix = javaType + ":";
            foreach (string m in mappings)
                if (m.StartsWith (prefix, StringComparison.Ordinal))
                    return m.Substring (prefix.Length);
            return null;
        }

        /// <summary>Calls the RegisterPackages of each binding assembly given, as the runtime does at start.</summary>
        public static void RegisterAssembly (Assembly assembly)
        {
            Type reg = assembly.GetType ("Java.Interop.__TypeRegistrations");
            reg?.GetMethod ("RegisterPackages", BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke (null, null);
        }
    }
}
