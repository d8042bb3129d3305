using CYDENOR.Common;


namespace OBDETO.CM15.Settings
{
}
