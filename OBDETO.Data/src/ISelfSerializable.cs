/*
 * Declares a type that produces its own XML string through ToXml.
 */
namespace OBDETO.Data
{
  public interface ISelfSerializable
  {
    string ToXml();
  }
}
