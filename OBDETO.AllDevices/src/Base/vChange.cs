using System;
using CYDENOR.Common;
using OBDETO.Data;
using MellaVan.Data.Dto;

namespace OBDETO.AllDevices.Base
{
    /// <summary>
    /// Строка дерева несохранённых изменений (диалог сохранения настроек): заголовок устройства
    /// (без узла), узел-предок (без ячейки) или само изменение значения (ячейка и ValChange).
    /// </summary>
    public class vChange
    {
        public vChange(vCMInfo cm, StructTreeNode node, vEditCell cell, ICMValChange valChange, eLangs lang, int minLevel, IDT dt)
        {
            CM = cm;
            CMInfoId = cm.Id;
            Node = node;
            Cell = cell;
            ValChange = valChange;
            // The controller header sits at level 0; nodes are indented from minLevel on.
            Level = node == null ? 0 : Math.Max(1, node.Level - minLevel + 1);
            if (node == null)
                Name = cm.Recloser == null ? null : cm.Recloser.ToString();
            else
                Name = node.Name == null ? node.Alias : node.Name.GetByLang(lang);
            if (cell != null)
            {
                OldValue = cell.BeforeEditValue == null ? null : cell.GetDisplayText(lang, dt, cell.BeforeEditValue);
                NewValue = cell.GetDisplayText(lang, dt);
            }
        }

        public vCMInfo CM { get; private set; }
        public int CMInfoId { get; private set; }
        public StructTreeNode Node { get; private set; }
        public vEditCell Cell { get; private set; }
        public ICMValChange ValChange { get; private set; }
        /// <summary>Уровень вложенности строки в дереве изменений</summary>
        public int Level { get; private set; }
        public string Name { get; private set; }
        /// <summary>Значение до изменения (отображаемый текст)</summary>
        public string OldValue { get; private set; }
        /// <summary>Новое значение (отображаемый текст)</summary>
        public string NewValue { get; private set; }

        public override string ToString()
        {
            return Cell == null ? Name : Helper.Fill("{0}: {1} -> {2}", Name, OldValue, NewValue);
        }
    }
}
