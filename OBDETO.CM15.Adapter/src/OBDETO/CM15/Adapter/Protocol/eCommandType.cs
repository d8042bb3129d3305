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
        /// <summary>
        /// The client's answer to the device's auth step is sent as Auth.
        /// </summary>
        Login = Auth,
        Session = 4,

        Query = 5,
        /// <summary>
        /// A client request goes out as a Query whose fragment has AskingNo 0xFFFF; a Query from
        /// the device names the fragment it wants again.
        /// </summary>
        Request = Query,
        Response = 6,
        Noop = 7,
        Quit = 8,
        List = 9,
        Subscribe = 10,
        Unsubscribe = 11
    };
}
