using System.Reflection;

// Application.CommonAppDataPath, UserAppDataRegistry and AAppInfo.Version are built from these.
[assembly: AssemblyTitle("TorvaRia")]
[assembly: AssemblyCompany("TorvaRia")]
[assembly: AssemblyProduct("TorvaRia")]
[assembly: AssemblyVersion("1.0.0.0")]
