/*
 * Builds the TCCRow list for a given IDT and invoking cell, optionally reporting through a
 * BackgroundWorker, and keeps it in Result.
 */
using System.ComponentModel;
using OBDETO.AllDevices.Base;

namespace OBDETO.UI.TCC
{
    internal class TCCRowLoader
    {
        private readonly IDT DT;
        private readonly vEditCell InvocationCell;

        public TCCRowLoader(IDT dt, vEditCell invocationCell)
        {
            DT = dt;
            InvocationCell = invocationCell;
        }

        /// <summary>
        /// Null until Load has run.
        /// </summary>
        public System.Collections.Generic.List<TCCRow> Result { get; private set; }

        public void Load(BackgroundWorker wrk = null)
        {
            Result = TCCRow.Create(DT, InvocationCell, wrk);
        }
    }
}
