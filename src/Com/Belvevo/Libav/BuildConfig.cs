/*
 * Exposes the build constants of a Java class to .NET as a managed peer. The string and integer
 * values are compiled in as C# constants, while the debug flag is read from the Java static field
 * through JNI on each access. One shared static member table binds this managed type to its JNI
 * class name. The class reference, the threshold properties, field reads and instance creation all
 * go through that table.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Belvevo.Libav
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.belvevo.libav']/class[@name='BuildConfig']"
	[global::Android.Runtime.Register ("com/belvevo/libav/BuildConfig", DoNotGenerateAcw=true)]
	public sealed partial class BuildConfig : global::Java.Lang.Object {
		internal static IntPtr class_ref {
			get {
				// Resolves the JNI class handle through the shared member table rather than
				// holding its own reference.
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.belvevo.libav']/class[@name='BuildConfig']/field[@name='BUILD_TYPE']"
		[Register ("BUILD_TYPE")]
		public const string BuildType = (string) "release";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.belvevo.libav']/class[@name='BuildConfig']/field[@name='DEBUG']"
		[Register ("DEBUG")]
		public static bool Debug {
			get {
				// The JNI field key is the field name followed by the type code Z, which marks a
				// boolean.
				const string __id = "DEBUG.Z";
			return _members.StaticFields.GetBooleanValue (__id);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.belvevo.libav']/class[@name='BuildConfig']/field[@name='LIBRARY_PACKAGE_NAME']"
		[Register ("LIBRARY_PACKAGE_NAME")]
		public const string LibraryPackageName = (string) "com.belvevo.libav";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.belvevo.libav']/class[@name='BuildConfig']/field[@name='VERSION_CODE']"
		[Register ("VERSION_CODE")]
		public const int VersionCode = (int) 1;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.belvevo.libav']/class[@name='BuildConfig']/field[@name='VERSION_NAME']"
		[Register ("VERSION_NAME")]
		public const string VersionName = (string) "1.0";
		
		/// <summary>
		/// Every JNI lookup in this class depends on this static initializer, which pairs the Java
		/// class path with this managed type.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/belvevo/libav/BuildConfig", typeof (BuildConfig));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		// This constructor is not exposed by java.
		internal BuildConfig (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[Register (".ctor", "()V", "")]
		public unsafe BuildConfig () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// If a handle is already present, no second Java object is created.
			if (Handle != IntPtr.Zero)
				return;

			// Creates the Java object through its no-argument constructor. The handle must be set
			// before FinishCreateInstance runs, since that call receives this instance.
			var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			// TransferLocalRef lets the peer take over the local reference returned by the create
			// call.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}
	}
}
