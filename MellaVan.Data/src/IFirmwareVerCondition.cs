using System;
using MellaVan.Data.Dto;

namespace MellaVan.Data
{
    /// <summary>
    /// Условие на версию встроенного ПО: либо список диапазонов FWs, либо пара FWMin/FWMax
    /// </summary>
    public interface IFirmwareVerCondition
    {
        Version FWMin { get; }
        Version FWMax { get; }
        FwRanges FWs { get; }
    }
}
