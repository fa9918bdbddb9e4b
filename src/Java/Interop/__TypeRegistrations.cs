/*
 * Resolves Java type names to managed types through mapping arrays. RegisterPackages passes empty
 * arrays, so no packages are registered.
 */
using System;
using Android.Runtime;

namespace Java.Interop {
	internal partial class __TypeRegistrations {

		static Type Lookup (string[] mappings, string javaType)
		{
			string type = TypeManager.LookupTypeMapping (mappings, javaType);
			// A null from the mapping lookup means the Java name is unmapped, and null is
			// returned.
			if (type == null)
				return null;
			return Type.GetType (type);
		}

		public static void RegisterPackages ()
		{
			TypeManager.RegisterPackages (new string[] { }, new Converter<string, Type> [] { });
		}
	}
}
