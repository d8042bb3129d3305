using System.Runtime.CompilerServices;

// The curve types and tabulators of TCC_Calc are internal; the tests reach them directly.
[assembly: InternalsVisibleTo("OBDETO.Data.Tests")]
