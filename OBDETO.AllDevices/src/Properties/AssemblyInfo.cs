using System.Runtime.CompilerServices;

// The settings editors of OBDETO.UI derive from and use the internal settings tables (DTBase and
// its kinds).
[assembly: InternalsVisibleTo("OBDETO.UI")]
