namespace OBDETO.CM15.Adapter.Protocol
{
    internal enum eCommandType : byte
    {
        Version = 0,

        Device = 1,
        User = 2,
        /// <summary>
        /// Repeat aliases User, so both share byte value 2.
        /// </summary>
        Repeat = User,
        Auth = 3,
        Session = 4,

        Query = 5,
        Response = 6,
        Noop = 7,
        Quit = 8,
        List = 9,
        Subscribe = 10,
        Unsubscribe = 11
    };
}
