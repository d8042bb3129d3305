namespace OBDETO.CM15.Settings.TCI
{
    // Point tables of the controller's SCADA point maps, one enum per protocol pointset, like
    // dnp3StringTypes and iec101SetPntCmdTypes beside this file. A member's value is its slot in the
    // map: each point takes MAX_DEVICE_COUNT (32) consecutive slots, device 0 first, named
    // <prefix><point>00 and <prefix>..<nn> for device nn (PointsConverter relies on that suffix).
    // The point lists themselves (the firmware's point names and their order) are not in this code
    // base, so these tables are still empty: PointsConverter finds no member until they are filled
    // in together with the matching TCI slot aliases of the Metabase.

    #region MODBUS.XSD TYPES

    internal enum modbusDscrInpTypes
    {
    }

    internal enum modbusCoilsTypes
    {
    }

    internal enum modbusInpRegTypes
    {
    }

    internal enum modbusHoldRegTypes
    {
    }

    #endregion

    #region DNP3.XSD TYPES

    internal enum dnp3BinInpTypes
    {
    }

    internal enum dnp3BinOutTypes
    {
    }

    internal enum dnp3BinCtTypes
    {
    }

    internal enum dnp3AnlgInpTypes
    {
    }

    #endregion

    #region IEC104.XSD TYPES

    internal enum iec10xBinSingleStatusTypes
    {
    }

    internal enum iec10xBinDoubleStatusTypes
    {
    }

    internal enum iec10xBinSingleControlTypes
    {
    }

    internal enum iec10xBinDoubleControlTypes
    {
    }

    internal enum iec10xMeasurandTypes
    {
    }

    internal enum iec10xIntegratedTotalTypes
    {
    }

    #endregion

    #region IEC101.XSD TYPES

    internal enum iec101BinSingleStatusTypes
    {
    }

    internal enum iec101BinDoubleStatusTypes
    {
    }

    internal enum iec101BinSingleControlTypes
    {
    }

    internal enum iec101BinDoubleControlTypes
    {
    }

    internal enum iec101MeasurandTypes
    {
    }

    internal enum iec101IntegratedTotalTypes
    {
    }

    internal enum iec101ParameterCmdTypes
    {
    }

    #endregion
}
