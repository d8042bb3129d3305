using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using OBDETO;

[assembly: AssemblyTitle("Psi")]
[assembly: AssemblyDescription("Recloser acceptance tests")]
[assembly: AssemblyCompany("CYDENOR")]
[assembly: AssemblyProduct("OBDETOLib")]
[assembly: ComVisible(false)]
[assembly: InternalsVisibleTo("Psi.Tests")]
[assembly: AssemblyVersion(Constants2.VerString)]
[assembly: AssemblyFileVersion(Constants2.VerString)]
