/*
 * Report kinds counted upward from urArcTripReq at 1, each member one more than the member before
 * it.
 */
namespace OBDETO.CM15.Adapter.Protocol
{
    // ReSharper disable InconsistentNaming

    internal enum eURtype
    {
        // 1-based counter pour index
        urArcTripReq = 1,
        urProtOpenToLockout,
        urArcProtOpenToLockout,
        urSuccessfulReclosing,
        urClosedExternally,
        urOpenExternally,
        urEventLogUpdated,
        urMalfunctionLogUpdated,
        urLoadProfileUpdated,
        urFaultProfileUpdated,
        urChangeMessagesUpdated,
        urMalfunctionLogChanged,
        urAutomaticBackfeedRestoration,
        urCommsLogUpdated,
        urSMState,
        urReserved,

        /// <summary>
        /// Takes 17, right after urReserved at 16, so inserting any member above it shifts its
        /// value.
        /// </summary>
        urMetersLogUpdated,
    };
}
