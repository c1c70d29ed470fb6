using System;
using System.IO;
using Com.Belvevo.Libav;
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
		Assert.Equal ("hello\n\n", Log (() => {
			new JniTest ().Test ("hello");
			new JniTest ().Test (null);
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
