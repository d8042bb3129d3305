using OBDETO.Data.Nodes;
namespace VeltaRio.Controls
{
    //! @addtogroup Controls
    //! @{

    //! @cond
    
    public delegate void OnDbDeatachHandler(OnDbDeatachEventArgs e);

    /// <summary>
    /// Carries the database node and whether it is to be detached (true) or attached (false).
    /// </summary>
    public class OnDbDeatachEventArgs : System.EventArgs
    {
        public OnDbDeatachEventArgs(DatabaseNode dbNode, bool deatached)
        {
            DbNode = dbNode;
            Deatached = deatached;
        }

        public DatabaseNode DbNode { get; private set; }

        public bool Deatached { get; private set; }
    }
}
//! @}
