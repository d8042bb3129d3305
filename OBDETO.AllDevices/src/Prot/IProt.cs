using System.Collections.Generic;
using OBDETO.AllDevices.Base;

namespace OBDETO.AllDevices.Prot
{
    /// <summary>
    /// Таблица настроек защит: счётчики по группам и сторонам, копирование стороны, тип ВТХ.
    /// </summary>
    public interface IProtDT
    {
        Dictionary<int, BlockCounts> GroupNo_x_Counts { get; }
        Dictionary<int, BlockCounts> SideNo_x_Counts { get; }
        bool ShowSideFilter { get; }
        int CopySide(vCMInfo cm, int srcSideNo, int dstSideNo);
        bool SetTCCType(vEditCell cell, int val, bool userInput, bool calcSlotRefs);
    }

    /// <summary>
    /// Ячейка защиты, принадлежащая группе уставок (GroupNo, -1 = все группы) и стороне (1 или 2).
    /// </summary>
    public interface IProtCell
    {
        int GroupNo { get; }
        bool IsSide2 { get; }
        int SideNo { get; }
    }

    /// <summary>
    /// Блок защит со счётчиками изменений/ошибок по группам и сторонам.
    /// </summary>
    public interface IProtBlock
    {
        Dictionary<int, BlockCounts> GroupNo_x_Counts { get; }
        Dictionary<int, BlockCounts> SideNo_x_Counts { get; }
    }
}
