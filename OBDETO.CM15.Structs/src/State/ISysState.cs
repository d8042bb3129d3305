/*
 * Exposes the log fill positions through one read-only ILogFilling property.
 */
namespace OBDETO.CM15.Structs.State
{
    interface ISysState
    {
        ILogFilling LogFilling { get; }
    }
}
