using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("OBDETO.CM18.Tests")]
