/*
 * Carries a password-setting request with its command, target connection and new password;
 * ToString prints the password as a masked placeholder instead of the text.
 */
namespace OBDETO.CM15.Adapter.Conn.Args
{
    internal class SetPswdArgs : RequestArgs
    {
        public readonly string Password;


        public SetPswdArgs(eCmd cmd, string password, uint connectionId)
            : base(cmd, connectionId)
        {
            this.Password = password;
        }

        public override string ToString() => $"Set password: {Command}, connId={ConnectionId}, password=[***]";
    }
}
