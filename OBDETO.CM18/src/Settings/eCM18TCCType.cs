using System;
using System.Xml.Serialization;
using CYDENOR.Common;
using OBDETO.Data;

namespace OBDETO.CM18.Settings
{
    /// <summary>Тип кривой TCC</summary>
    [Serializable]
    public enum eCM18TCCType
    {
        /// <summary>Конфигурация TD</summary>
        TD = 0,

        /// <summary>Конфигурация кривой ANSI_MI</summary>
        ANSI_MI = 1,
        /// <summary>Конфигурация кривой ANSI_VI</summary>
        ANSI_VI = 2,
        /// <summary>Конфигурация кривой ANSI_EI</summary>
        ANSI_EI = 3,
        /// <summary>Особая кривая ANSI</summary>
        ANSI_Custom = 4,

        /// <summary>Конфигурация кривой IEC_I</summary>
        IEC_I = 5,
        /// <summary>Конфигурация кривой IEC_VI</summary>
        IEC_VI = 6,
        /// <summary>Конфигурация кривой IEC_EI</summary>
        IEC_EI = 7,
        /// <summary>Особая кривая IEC_I</summary>
        IEC_Custom = 8,
        /// <summary>Конфигурация кривой CYDENOR_I</summary>
        CYDENOR_I = 9,

        /// <summary>Конфигурация кривой Cooper_I</summary>
        Cooper = 10,

        /// <summary>Кривая, не сооветствующая конфигурациям ANSI, IEC, Cooper, CYDENOR. Только таблица I-T</summary>
        UD = 11
    }

    
}
