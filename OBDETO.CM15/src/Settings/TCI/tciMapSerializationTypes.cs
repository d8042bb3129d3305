namespace OBDETO.CM15.Settings.TCI
{
    /// <summary>
    /// Chooses how a conversion table is stored; Static is zero, the default value.
    /// </summary>
    internal enum tciMapSerializationTypes
    {
        Static,

        Dynamic,

        /// <summary>
        /// The name the map writer uses for Static: every slot written.
        /// </summary>
        Hub = Static,
    }
}
