// Stand-in for openssl-net: assembly attributes. The 8 openssl-net files that came with 010
// (OpenSSL/Core, Crypto/EC, X509) compile inside OBDETO.CM15.Adapter and derive from the
// internal members of these base classes, as they did inside the original library.
using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("OBDETO.CM15.Adapter")]
