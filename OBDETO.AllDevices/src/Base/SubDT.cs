using System;
using CYDENOR.Common;
using OBDETO.Data;
using MellaVan.Data;

namespace OBDETO.AllDevices.Base
{
    /// <summary>
    /// Дочерний диагностический блок (в настоящее) используется лишь для инкапсуляции информации о ведомом блоке, вложенном в ведомство (блок)
    /// </summary>
    internal class SubDT: DTBase
    {
        /// <summary>
        /// Конструктор.
        /// </summary>
        /// <param name="parentDT">Родительский диагностический блок, к которому привязывается данный буфер.</param>
        /// <param name="block">Блок, представленный данным буфером.</param>
        public SubDT(IDT parentDT, vBlock block, Metabase meta, bool devMode, eBuildTypes buildType, eStngsEditMode editMode)
            : base(parentDT.CMs, meta, devMode, buildType, editMode)
        {
            // The block does not own a list of its own connections; it reuses the parent's CMs
            // passed to the base.
            ParentDT = parentDT;
            Block = block;
        }

        /// <summary>
        /// Родительский диагностический блок, к которому привязывается данный буфер
        /// </summary>
        public IDT ParentDT { get; private set; }

        /// <summary>
        /// Блок, представленный данным буфером
        /// </summary>
        public vBlock Block { get; private set; }

        /// <summary>
        /// Тип КС уставок дочернего Диагностического блока (не поддерживается для SubDT).
        /// </summary>
        public override eSysStructs RootStructType
        {
            // Asking a sub block for its settings structure type always throws.
            get { throw new NotSupportedException(); }
        }

        /// <summary>
        /// Ид. дочернего Диагностического блока.
        /// </summary>
        public override CYDENOR.Common.eWellknownObjects Wko
        {
            // A sub block reports the parent's object id, so both resolve to the same object.
            get { return ParentDT.Wko; }
        }

        /// <summary>
        /// Тип устройства дочернего ДТ (не поддерживается для SubDT)
        /// </summary>
        public override eDevSeries DevSeries
        {
            // The device series is not known to a sub block, so asking for it throws.
            get { throw new NotSupportedException(); }
        }

        /// <summary>
        /// Получить счетчик конфликтов ReadFiltered (данный метод не поддерживается для SubDT)
        /// </summary>
        /// <returns></returns>
        public virtual int CalcConflicts()
        {
            // A sub block always reports zero conflicts.
            return 0;
        }
    }
}
