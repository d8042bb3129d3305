using System.Runtime.CompilerServices;

// The tests drive the exporters and editors that the forms use internally.
[assembly: InternalsVisibleTo("OBDETO.UI.Tests")]
