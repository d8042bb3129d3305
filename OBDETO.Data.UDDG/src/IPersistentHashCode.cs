/*
 * Declares a single method for a hash code that, judging by its name, is meant to stay stable
 * between runs.
 */
namespace OBDETO.Data.UDDG
{
    internal interface IPersistentHashCode
    {
        int GetPersistentHashCode();
    }
}
