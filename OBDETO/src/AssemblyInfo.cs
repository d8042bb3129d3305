using System.Reflection;
using System.Resources;
using System.Runtime.CompilerServices;
using System.Security.Permissions;

#region Assembly Attributes

[assembly: AssemblyCompany("Belmetro Technologies")]
[assembly: AssemblyCopyright("Copyright © Belmetro Technologies 2012-2016")]
[assembly: AssemblyTrademark("")]
#if CYDETIA
[assembly: AssemblyProduct("OBDETO 3.8 CYDETIA Edition")]
[assembly: NeutralResourcesLanguage("en-GB")]
#else
[assembly: AssemblyProduct("OBDETO 3.8")]
[assembly: NeutralResourcesLanguage("en")]
#endif
[assembly: AssemblyCulture("")]

#endregion

#region Typical Assembly Attributes

// The assembly version has the format "{Major}.{Minor}.{Build}.{Revision}".
// The form "{Major}.{Minor}.*" will automatically update the build and revision,
// and "{Major}.{Minor}.{Build}.*" will update just the revision.

[assembly: AssemblyVersion(OBDETO.Constants2.VerString)]

#endregion
