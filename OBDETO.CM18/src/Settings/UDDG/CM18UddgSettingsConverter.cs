/*
 * Wraps one CM18UddgSettings instance in a converter built on UDDGConverterBase.
 */
using OBDETO.Data.UDDG;

namespace OBDETO.CM18.Settings.UDDG
{
    sealed partial class CM18UddgSettingsConverter : UDDGConverterBase
    {
        private readonly CM18UddgSettings _stngs;

        /// <summary>
        /// Being private, this constructor can only be called from within the class itself.
        /// </summary>
        private CM18UddgSettingsConverter(CM18UddgSettings stngs)
        {
            _stngs = stngs;
        }
    }
}
