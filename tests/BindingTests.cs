/*
 * xUnit tests that run the bindings and use Log to capture standard output, then compare what the
 * Java test(String) method and the overrides wrote with the expected lines.
 */
using System;
using System.IO;
using Android.Runtime;
using Com.Belvevo.Libav;
using Java.Interop;
using Xunit;

// One class: the tests that read Console.Out must not run in parallel.
public class BindingTests {
	[Fact]
	public void BuildConfigReadsDebugFromJava ()
	{
		Assert.False (BuildConfig.Debug);
		Assert.NotEqual (IntPtr.Zero, new BuildConfig ().Handle);
	}

	[Fact]
	public void TestLogsItsStringThroughJava ()
	{
		// The null call still writes a line, because Console.WriteLine with a null string writes
		// only the newline.
		Assert.Equal ("hello\n\n", Log (() => {
			new JniTest ().Test ("hello");
			new JniTest ().Test (null);
		}));
	}

	class Loud : JniTest {
		public override void Test (string? p0)
		{
			Console.WriteLine ("override got " + p0);
			base.Test (p0?.ToUpperInvariant ());
		}
	}

	class Plain : JniTest {
	}

	[Fact]
	public void JavaCallOfTestReachesTheOverride ()
	{
		// Loud's override writes first and passes on the upper-cased text. Plain declares no
		// override, so its call goes straight to the Java method.
		Assert.Equal ("override got from java\nFROM JAVA\nnot overridden\n", Log (() => {
			JavaVM.CallVoidMethod (new Loud ().Handle, "test.(Ljava/lang/String;)V", new JniArgumentValue (JNIEnv.NewString ("from java")));
			JavaVM.CallVoidMethod (new Plain ().Handle, "test.(Ljava/lang/String;)V", new JniArgumentValue (JNIEnv.NewString ("not overridden")));
		}));
	}

	static string Log (Action action)
	{
		var output = Console.Out;
		var log = new StringWriter ();
		Console.SetOut (log);
		try {
			action ();
		} finally {
			Console.SetOut (output);
		}
		return log.ToString ();
	}
}
