namespace OBDETO.UI.CMBoard
{
    using System;
    using OBDETO.Data.Nodes;

    /// <summary>
    /// Событие, возникающее при необходимости показа файлового просмотрщика
    /// </summary>
    public class OnShowFileViewerEventArgs : EventArgs
    {
        /// <summary>
        /// Конструктор для класса OnShowFileViewerEventArgs
        /// </summary>
        /// <param name="node">Файловый видв источник</param>
        public OnShowFileViewerEventArgs(FileNode node)
        {
            // The node is stored unchecked and cannot be changed after construction.
            Node = node;
        }

        /// <summary>
        /// Файловый видв источник
        /// </summary>
        public FileNode Node { get; private set; }
    }
}
