/*
 * Holds a version string constant visible only within this assembly.
 */
namespace OBDETO
{
  static class Constants2
  {   
    internal const string VerString = "3.8.0.0";  
  }
}
