/*
 * Declares a single Init method that takes an eCM15RecloserType.
 */
namespace OBDETO.CM15.Structs.Settings
{
    interface IInitializable
    {
        void Init(eCM15RecloserType rcType);
    }
}
