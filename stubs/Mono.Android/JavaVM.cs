// Stand-in for the device's Java VM, holding the bound Java library's classes: a table from JNI
// class name to the class's members by encoded name. A Java method takes (self, argument) handles.
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.InteropServices;
using Java.Interop;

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

		// A call that Java code makes on the object self. Where the peer's class overrides the
		// registered method, it goes to the delegate that the Register attribute's connector returns.
		public static unsafe void CallVoidMethod (IntPtr self, string encodedMember, JniArgumentValue parameter)
		{
			var peer = (Java.Lang.Object) GCHandle.FromIntPtr (self).Target;
			foreach (var method in peer.GetType ().GetMethods ()) {
				var definition = method.GetBaseDefinition ();
				var register = definition.GetCustomAttribute<RegisterAttribute> ();
				if (method.DeclaringType != definition.DeclaringType && register != null && register.Name + "." + register.Signature == encodedMember) {
					var connector = definition.DeclaringType.GetMethod (register.Connector, BindingFlags.NonPublic | BindingFlags.Static);
					((Action<IntPtr, IntPtr, IntPtr>) connector.Invoke (null, null)) (IntPtr.Zero, self, parameter.Handle);
					return;
				}
			}
			peer.JniPeerMembers.InstanceMethods.InvokeVirtualVoidMethod (encodedMember, peer, &parameter);
		}
	}
}
