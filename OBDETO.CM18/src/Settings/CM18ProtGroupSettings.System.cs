namespace OBDETO.CM18.Settings
{
    using System.Xml.Serialization;

    using CYDENOR.Common;
    using MellaVan.Data.DAL;
    using MellaVan.Data;
    using MellaVan.Data.Dto;
    using OBDETO.Data;
}
