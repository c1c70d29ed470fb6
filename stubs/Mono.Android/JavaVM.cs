// Stand-in for the device's Java VM, holding the bound Java library's classes: a table from JNI
// class name to the class's members by encoded name. A Java method takes (self, argument) handles.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Android.Runtime {
	public static class JavaVM {
		internal static readonly Dictionary<string, Dictionary<string, object>> Classes = new Dictionary<string, Dictionary<string, object>> {
			["com/belvevo/libav/BuildConfig"] = new Dictionary<string, object> {
				["DEBUG.Z"] = false,
			},
			["com/belvevo/libav/JniTest"] = new Dictionary<string, object> {
				// test(String) writes its string to the log, which is standard output here.
				["test.(Ljava/lang/String;)V"] = (Action<IntPtr, IntPtr>) ((self, text) => Console.WriteLine (JNIEnv.GetString (text, JniHandleOwnership.DoNotTransfer))),
			},
		};

		// As the runtime does at start: each binding assembly registers its packages.
		static JavaVM ()
		{
			foreach (var assembly in AppDomain.CurrentDomain.GetAssemblies ()) {
				var registrations = assembly.GetType ("Java.Interop.__TypeRegistrations");
				if (registrations != null)
					registrations.GetMethod ("RegisterPackages").Invoke (null, null);
			}
		}
	}
}
