using System.ComponentModel;
using CYDENOR.Common;
using OBDETO.Data;
using OBDETO.Data.Nodes;
using MellaVan.Data.DAL;

namespace OBDETO.AllDevices.Loaders
{
    /// <remarks>
    /// Вытаскивает данные необходимые для отображения таблиц настроек
    /// из сервера и клиентской базы.
    /// </remarks>
    public abstract class LoaderBase
    {
        public abstract void Load(BackgroundWorker worker);
        /// <summary>
        /// Progress is always reported as 1 percent. Only the "operation - msg" text carries
        /// information, and nothing is sent without a worker that reports progress.
        /// </summary>
        protected void ReportProgress(BackgroundWorker worker, string operation, string msg)
        {
            if (worker == null) return;
            if (!worker.WorkerReportsProgress) return;
            string fullMsg = Helper.Fill("{0} - {1}", operation, msg);
            worker.ReportProgress(1, fullMsg);
        }
    }
}
