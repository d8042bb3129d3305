using System;
using System.Linq;
using System.Resources;
using System.Xml.Serialization;

namespace OBDETO.Data.Nodes
{
    /// <summary>Фидер</summary>
    [Serializable]
    public sealed class FeederNode : BaseNode
    {
        /// <summary>
        /// Конструктор без параметров для XmlSerializer.
        /// </summary>
        public FeederNode()
        {
            // Default values 50 Hz and 10 kV are set in both constructors; the serializer then
            // overwrites them with stored values.
            RatedFrequency = 50;
            RatedVoltage = 10f;
        }
        /// <summary>
        /// Конструктор с параметрами.
        /// </summary>
        /// <param name="id">Идентификатор.</param>
        /// <param name="parentId">Идентификатор родителя.</param>
        /// <param name="name">Имя.</param>
        public FeederNode(int id, int? parentId, string name) : base(id, parentId, name)
        {
            RatedFrequency = 50;
            RatedVoltage = 10f;
        }
        #region Overrided properties
        /// <summary>
        /// Максимальная длина имени.
        /// </summary>
        public override int NameMaxLen => 35;
        #endregion
        #region Properties
        /// <summary>
        /// Номинальная частота (Гц).
        /// </summary>
        public uint RatedFrequency { get; set; }
        /// <summary>
        /// Номинальное напряжение (кВ).
        /// </summary>
        public double RatedVoltage { get; set; }
        /// <summary>Настройки юзера программы (интерфейс)</summary>
        [XmlIgnore]
        public object UISettings { get; set; }
        #endregion
        #region GetReclosers, GetFolder, GetUISettingsPath
        /// <summary>Получить объекты RecloserNode</summary>
        public RecloserNode[] GetReclosers()
        {
            // Returns null, not an empty array, when there is no database, so callers must check
            // for null.
            if (Db == null || Db.Nodes == null) return null;
            // Only direct children are counted; reclosers inside nested nodes are not included.
            RecloserNode[] result = Db.Nodes.Where(o => o.ParentId == Id && o.ParentId != null && o is RecloserNode).Select(o => (RecloserNode)o).ToArray();
            return result;
        }
        /// <summary>
        /// Получить папку, в которую вложен данный фидер или null.
        /// </summary>
        public FolderNode GetFolder()
        {
            // Walks up the parents and returns the nearest FolderNode ancestor, not only the
            // immediate parent.
            if (Db == null || Db.Nodes == null) return null;
            var t = GetParent();
            while (t != null)
            {
                if (t is FolderNode) return (FolderNode)t;
                t = t.GetParent();
            }
            return null;
        }
        /// <summary>Путь к файлу с дополнительными настройками интерфейса</summary>
        public string GetUISettingsPath() { return System.IO.Path.Combine(NodeDir, "feederui.xml"); }
        #endregion
        #region CalcErrorCount
        /// <summary>Пересчитать ошибки в реклоузерах</summary>
        public override void CalcErrorCount()
        {
            // Sums the reclosers' current ErrorCount values without recounting them, so they must
            // be up to date before this runs.
            var reclosers = GetReclosers();
            if (reclosers == null)
                ErrorCount = 0;
            else
                ErrorCount = reclosers.Select(o => o.ErrorCount).Sum();
        }
        #endregion
        #region Обязательная реализация интерфейса MellaVan.Data.INode
        /// <summary>
        /// Поверхностное клонирование.
        /// </summary>
        public FeederNode Clone()
        {
            FeederNode result = (FeederNode)this.MemberwiseClone();
            // UISettings belongs to one open view and is not shared with the copy; all other
            // references stay shared.
            result.UISettings = null;
            return result;
        }
        /// <summary>
        /// Копирование из заданного объекта.
        /// </summary>
        public override void Assign(BaseNode from)
        {
            // Only the rated values are copied from another FeederNode; UISettings is never taken
            // over.
            base.Assign(from);
            if (from is FeederNode)
            {
                FeederNode fn = (FeederNode)from;
                RatedFrequency = fn.RatedFrequency;
                RatedVoltage = fn.RatedVoltage;
            }
        }
        #endregion
    }
}
