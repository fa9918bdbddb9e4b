// Stand-in for the Android runtime (Mono.Android): Java.Interop.TypeManager, which maps Java classes to the managed
// types that the packages registered at start-up name.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Android.Runtime;

namespace Java.Interop {

	public static class TypeManager {
		static readonly Dictionary<string, List<Converter<string, Type>>> packages = new Dictionary<string, List<Converter<string, Type>>> ();

		/// <summary>As Android's runtime does at start-up: each assembly's Java.Interop.__TypeRegistrations.RegisterPackages, now and when it loads.</summary>
		internal static void RegisterAssemblies ()
		{
			AppDomain.CurrentDomain.AssemblyLoad += (sender, e) => RegisterAssembly (e.LoadedAssembly);
			foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies ())
				RegisterAssembly (assembly);
		}

		static void RegisterAssembly (Assembly assembly)
		{
			assembly.GetType ("Java.Interop.__TypeRegistrations")?.GetMethod ("RegisterPackages", BindingFlags.Static | BindingFlags.Public)?.Invoke (null, null);
		}

		/// <summary>lookups [i] maps a JNI class name of package packages [i] to its managed type, or to null.</summary>
		public static void RegisterPackages (string[] packages, Converter<string, Type>[] lookups)
		{
			lock (TypeManager.packages) {
				for (int i = 0; i < packages.Length; i++) {
					if (!TypeManager.packages.TryGetValue (packages [i], out var list))
						TypeManager.packages [packages [i]] = list = new List<Converter<string, Type>> ();
					list.Add (lookups [i]);
				}
			}
		}

		/// <summary>The managed type of the entry "javaType:ManagedType" in mappings, or null.</summary>
		public static string LookupTypeMapping (string[] mappings, string javaType)
		{
			string prefix = javaType + ":";
			return mappings.FirstOrDefault (m => m.StartsWith (prefix, StringComparison.Ordinal))?.Substring (prefix.Length);
		}

		/// <summary>The type that a registered package maps the object's Java class to, or null.</summary>
		internal static Type GetJavaToManagedType (IntPtr handle)
		{
			lock (packages) {
				if (packages.Count == 0)
					return null;
			}
			string javaType = JNIEnv.GetClassNameFromInstance (handle);
			string package = javaType.Substring (0, Math.Max (0, javaType.LastIndexOf ('/')));
			Converter<string, Type>[] lookups;
			lock (packages)
				lookups = packages.TryGetValue (package, out var list) ? list.ToArray () : new Converter<string, Type> [0];
			return lookups.Select (lookup => lookup (javaType)).FirstOrDefault (type => type != null);
		}
	}
}
