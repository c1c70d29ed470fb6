/*
 * Wraps a Java class as a managed peer with one virtual method that takes a string. Calls from
 * .NET turn the string into a JNI local reference and invoke the Java method virtually. Calls from
 * Java reach managed code through a cached native delegate, which unwraps the peer and the string
 * and then calls Test. The no-argument constructor creates the backing Java object unless a handle
 * already exists.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Belvevo.Libav
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.belvevo.libav']/class[@name='JniTest']"
	[global::Android.Runtime.Register ("com/belvevo/libav/JniTest", DoNotGenerateAcw=true)]
	public partial class JniTest : global::Java.Lang.Object {
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}
		
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/belvevo/libav/JniTest", typeof (JniTest));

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
		protected JniTest (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}


		[Register (".ctor", "()V", "")]
		public unsafe JniTest () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		/// <summary>
		/// The handler getter named in Test's Register attribute supplies this delegate.
		/// </summary>
		static Delegate cb_test_Ljava_lang_String_;
		#pragma warning disable 0169
		static Delegate GetTest_Ljava_lang_String_Handler ()
		{
			// The delegate is created on the first request and reused afterwards.
			if (cb_test_Ljava_lang_String_ == null)
				cb_test_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_Test_Ljava_lang_String_);
			return cb_test_Ljava_lang_String_;
		}

		static void n_Test_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			// DoNotTransfer leaves ownership of both incoming references with the JNI caller, so
			// they are not released here.
			global::Com.Belvevo.Libav.JniTest __this = global::Java.Lang.Object.GetObject<global::Com.Belvevo.Libav.JniTest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = global::Android.Runtime.JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			// Dispatches virtually, so an override in a managed subclass receives the call.
			__this.Test (p0);
		}
		#pragma warning restore 0169

		[Register ("test", "(Ljava/lang/String;)V", "GetTest_Ljava_lang_String_Handler")]
		public unsafe virtual void Test (string? p0)
		{
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				// A one-slot stack array matches the single String parameter in the method
				// signature.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("test.(Ljava/lang/String;)V", this, __args);
			} finally {
				// Deleting the local reference in finally releases it even if the Java call
				// throws.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}
	}
}
