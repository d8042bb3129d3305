using MellaVan.Data;

namespace OBDETO.Data.Nodes
{
    /// <summary>
    /// Узел базы данных, который не найден
    /// </summary>
    public sealed class NotFoundDatabaseNode : BaseNode
    {
        public NotFoundDatabaseNode() { }
        /// <summary>
        /// The second base argument is passed as null.
        /// </summary>
        public NotFoundDatabaseNode(int id, string name) : base(id, null, name) { }

    }
}
