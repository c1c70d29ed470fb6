// Stand-in for the .NET for Android runtime (Mono.Android, Java.Interop): only the members that the
// bindings call. A JNI handle is GCHandle.ToIntPtr of a managed object: a Java string is a string,
// a Java class is its member table in JavaVM, a Java object is its managed peer.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Android.Runtime {
	public sealed class RegisterAttribute : Attribute {
		public RegisterAttribute (string name)
		{
			Name = name;
		}

		public RegisterAttribute (string name, string signature, string connector) : this (name)
		{
			Signature = signature;
			Connector = connector;
		}

		public string Name { get; }
		public string Signature { get; }
		public string Connector { get; }
		public bool DoNotGenerateAcw { get; set; }
	}

	public enum JniHandleOwnership {
		DoNotTransfer,
		TransferLocalRef,
	}

	public static class JNIEnv {
		public static IntPtr NewString (string text)
		{
			return text == null ? IntPtr.Zero : GCHandle.ToIntPtr (GCHandle.Alloc (text));
		}

		/// <summary>
		/// The ownership argument is ignored in this stub, unlike Mono.Android, where
		/// TransferLocalRef deletes the local reference after the string is read.
		/// </summary>
		public static string GetString (IntPtr value, JniHandleOwnership transfer)
		{
			return value == IntPtr.Zero ? null : (string) GCHandle.FromIntPtr (value).Target;
		}

		public static void DeleteLocalRef (IntPtr handle)
		{
			if (handle != IntPtr.Zero)
				GCHandle.FromIntPtr (handle).Free ();
		}
	}

	public static class JNINativeWrapper {
		/// <summary>
		/// Returns the delegate unchanged in this stub, unlike Mono.Android, which wraps it so that
		/// managed exceptions are passed on to Java.
		/// </summary>
		public static Delegate CreateDelegate (Delegate dlg)
		{
			return dlg;
		}
	}

	public class XAPeerMembers : Java.Interop.JniPeerMembers {
		public XAPeerMembers (string jniPeerTypeName, Type managedPeerType) : base (jniPeerTypeName, managedPeerType) {}
	}

	public static class TypeManager {
		static readonly Dictionary<string, Converter<string, Type>> packages = new Dictionary<string, Converter<string, Type>> ();

		public static void RegisterPackages (string[] packageNames, Converter<string, Type>[] lookups)
		{
			for (int i = 0; i < packageNames.Length; i++)
				packages [packageNames [i]] = lookups [i];
		}

		// A mapping reads "java/type/Name:Managed.Type".
		public static string LookupTypeMapping (string[] mappings, string javaType)
		{
			foreach (var mapping in mappings)
				if (mapping.StartsWith (javaType + ":", StringComparison.Ordinal))
					return mapping.Substring (javaType.Length + 1);
			return null;
		}
	}
}

namespace Java.Interop {
	public struct JniObjectReference {
		public JniObjectReference (IntPtr handle)
		{
			Handle = handle;
		}

		public IntPtr Handle { get; }
	}

	public struct JniArgumentValue {
		public JniArgumentValue (IntPtr handle)
		{
			Handle = handle;
		}

		public IntPtr Handle { get; }
	}

	// Also stands in for JniType (JniPeerType), JniStaticFields and JniInstanceMethods.
	public unsafe class JniPeerMembers {
		readonly Dictionary<string, object> members;

		public JniPeerMembers (string jniPeerTypeName, Type managedPeerType)
		{
			members = Android.Runtime.JavaVM.Classes [jniPeerTypeName];
			PeerReference = new JniObjectReference (GCHandle.ToIntPtr (GCHandle.Alloc (members)));
			ManagedPeerType = managedPeerType;
		}

		public JniPeerMembers JniPeerType => this;
		public JniObjectReference PeerReference { get; }
		public Type ManagedPeerType { get; }
		public JniPeerMembers StaticFields => this;
		public JniPeerMembers InstanceMethods => this;

		public bool GetBooleanValue (string encodedMember)
		{
			return (bool) members [encodedMember];
		}

		/// <summary>
		/// Ignores the constructor signature and arguments and returns a handle with no target,
		/// unlike Java.Interop, which creates the Java instance here.
		/// </summary>
		public JniObjectReference StartCreateInstance (string constructorSignature, Type declaringType, JniArgumentValue* parameters)
		{
			return new JniObjectReference (GCHandle.ToIntPtr (GCHandle.Alloc (null)));
		}

		public void FinishCreateInstance (string constructorSignature, Java.Lang.Object self, JniArgumentValue* parameters)
		{
			var handle = GCHandle.FromIntPtr (self.Handle);
			handle.Target = self;
		}

		public void InvokeVirtualVoidMethod (string encodedMember, Java.Lang.Object self, JniArgumentValue* parameters)
		{
			((Action<IntPtr, IntPtr>) members [encodedMember]) (self.Handle, parameters [0].Handle);
		}
	}
}

namespace Java.Lang {
	public abstract class Object {
		protected Object (IntPtr handle, Android.Runtime.JniHandleOwnership transfer)
		{
			Handle = handle;
		}

		public IntPtr Handle { get; private set; }
		public abstract Java.Interop.JniPeerMembers JniPeerMembers { get; }
		protected abstract IntPtr ThresholdClass { get; }
		protected abstract Type ThresholdType { get; }

		protected void SetHandle (IntPtr value, Android.Runtime.JniHandleOwnership transfer)
		{
			Handle = value;
		}

		public static T GetObject<T> (IntPtr jnienv, IntPtr handle, Android.Runtime.JniHandleOwnership transfer) where T : Object
		{
			return (T) GCHandle.FromIntPtr (handle).Target;
		}
	}
}
