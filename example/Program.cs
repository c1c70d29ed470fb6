/*
 * Prints the bound library's build configuration, passes each command-line argument to the Java
 * test(String) method, then calls that method from the Java side on a Loud instance.
 */
using System;
using Android.Runtime;
using Com.Belvevo.Libav;
using Java.Interop;

Console.WriteLine ($"{BuildConfig.LibraryPackageName} {BuildConfig.VersionName} ({BuildConfig.VersionCode}), build type: {BuildConfig.BuildType}, debug: {BuildConfig.Debug}");
foreach (var arg in args)
	new JniTest ().Test (arg);
// Java code calling test(String) on a C# subclass reaches its override.
JavaVM.CallVoidMethod (new Loud ().Handle, "test.(Ljava/lang/String;)V", new JniArgumentValue (JNIEnv.NewString ("from java")));

class Loud : JniTest {
	public override void Test (string? p0)
	{
		Console.WriteLine ("override got " + p0);
		// A null argument stays null through ?. on its way to Java.
		base.Test (p0?.ToUpperInvariant ());
	}
}
