/*
 * Describes one node in a tree of MMI screens, linked to its parent through ParentId. Every value
 * is fixed by the constructor.
 */
using System.ComponentModel;

namespace OBDETO.CM18.Mellerio
{
    /// <summary>Узел описания экрана MMI</summary>
    public class CM18MmiScreenNode
    {
        public CM18MmiScreenNode(string id, string parentId, string name, mmi_screen screen)
        {
            this.Id = id;
            this.ParentId = parentId;
            this.Name = name;
            this.Screen = screen;
            // A null screen marks the node as missing, but the node still keeps its id, parent id
            // and name.
            this.IsMissing = screen == null;
        }

        /// <summary>Идентификатор</summary>
        public string Id { get; private set; }
        /// <summary>Идентификатор родительского узла</summary>
        public string ParentId { get; private set; }
        /// <summary>Имя</summary>
        public string Name { get; private set; }
        /// <summary>Экран</summary>
        [Browsable(false)]
        public mmi_screen Screen { get; private set; }

        /// <summary>Признак того, что экран не существует</summary>
        public bool IsMissing { get; private set; }
    }
}
