using OBDETO.Data.UDDG;

namespace OBDETO.CM18.Settings.UDDG
{
    internal sealed partial class CM18UddgDataConverter
    {
        private void AddSchema(UDDGSchema schema)
        {
            Result.Schemes.Add(schema);
        }
    }
}
