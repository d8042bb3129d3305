using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using OBDETO;

[assembly: AssemblyTitle("OBDETO.RC5.Wcf")]
[assembly: AssemblyDescription("CYDENOR RC5 WCF service")]
[assembly: AssemblyConfiguration("")]
[assembly: AssemblyCompany("CYDENOR")]
[assembly: AssemblyProduct("OBDETOLib")]
[assembly: AssemblyCopyright("Copyright © CYDENOR 2015")]
[assembly: AssemblyTrademark("")]
[assembly: AssemblyCulture("")]
[assembly: ComVisible(false)]
[assembly: AssemblyVersion(Constants2.VerString)]
[assembly: AssemblyFileVersion(Constants2.VerString)]
