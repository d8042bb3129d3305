using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("OBDETO.CM15.Tests")]
