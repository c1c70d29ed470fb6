using System;
using Com.Belvevo.Libav;

Console.WriteLine ($"{BuildConfig.LibraryPackageName} {BuildConfig.VersionName} ({BuildConfig.VersionCode}), build type: {BuildConfig.BuildType}, debug: {BuildConfig.Debug}");
foreach (var arg in args)
	new JniTest ().Test (arg);
