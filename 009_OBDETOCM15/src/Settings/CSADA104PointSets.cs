using CYDENOR.Common;
using Str = OBDETO.CM15.Localization.strsCM15;


namespace OBDETO.CM15.Settings
{
}
