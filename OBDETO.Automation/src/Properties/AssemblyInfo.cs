using System.Reflection;
using System.Runtime.InteropServices;
using OBDETO;

[assembly: AssemblyTitle("OBDETO.Automation")]
[assembly: AssemblyDescription("CYDENOR scripting and test API")]
[assembly: AssemblyCompany("CYDENOR")]
[assembly: AssemblyProduct("OBDETOLib")]
[assembly: ComVisible(false)]
// Connector.GetVersion reports this version.
[assembly: AssemblyVersion(Constants2.VerString)]
[assembly: AssemblyFileVersion(Constants2.VerString)]
