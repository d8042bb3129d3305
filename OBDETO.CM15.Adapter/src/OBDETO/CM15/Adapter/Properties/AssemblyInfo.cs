using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("OBDETO.CM15.Adapter.Tests")]
