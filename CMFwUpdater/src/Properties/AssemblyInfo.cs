using System.Reflection;
using System.Runtime.InteropServices;
using OBDETO;

[assembly: AssemblyTitle("CMFwUpdater")]
[assembly: AssemblyDescription("Recloser firmware updater")]
[assembly: AssemblyCompany("CYDENOR")]
[assembly: AssemblyProduct("OBDETOLib")]
[assembly: ComVisible(false)]
// SingleInstance names its mutex after this Guid.
[assembly: Guid("96d659c9-4827-4000-a4fe-cb318ce8b5f3")]
[assembly: AssemblyVersion(Constants2.VerString)]
[assembly: AssemblyFileVersion(Constants2.VerString)]
