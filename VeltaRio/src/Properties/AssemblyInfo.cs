using System.Reflection;
using System.Runtime.InteropServices;
using OBDETO;

// The window header and About show the program version (Application.ProductVersion), the suite's
// version as Constants2 holds it.
[assembly: AssemblyTitle("VeltaRio")]
[assembly: AssemblyProduct("OBDETO Lite")]
[assembly: AssemblyCompany("CYDENOR")]
[assembly: ComVisible(false)]
[assembly: AssemblyVersion(Constants2.VerString)]
[assembly: AssemblyFileVersion(Constants2.VerString)]
