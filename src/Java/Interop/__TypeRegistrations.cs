/*
 * Registers no packages with the type manager, and maps a Java type name to a .NET Type.
 */
using Android.Runtime;

namespace Java.Interop {
	internal class __TypeRegistrations {
		public static void RegisterPackages ()
		{
			TypeManager.RegisterPackages (new string[]{
			}, new System.Converter<string, System.Type>[]{
			});
		}

		static System.Type Lookup (string[] mappings, string javaType)
		{
			var rawType = TypeManager.LookupTypeMapping (mappings, javaType);
			// Returns null when no mapping is found.
			if (rawType == null)
				return null;
			return System.Type.GetType (rawType);
		}
	}
}
