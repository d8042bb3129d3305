/*
 * Holds the primary and secondary paths, root node name, metabase and language needed to load a
 * samples tree, and exposes the loaded tree as Result. Subclasses override Load to build Result.
 * The base Load throws NotSupportedException.
 */
using System;
using System.ComponentModel;
using CYDENOR.Common;
using OBDETO.AllDevices.Base;
using MellaVan.Data;
using MellaVan.Data.DAL;

namespace OBDETO.UI.Base
{
    public class LoadSamplesTreeArgs
    {
        public readonly string PrimaryPath;
        /// <summary>
        /// Unlike PrimaryPath, this and the fields below are protected, so only subclasses read
        /// them.
        /// </summary>
        protected readonly string SecondaryPath;
        protected readonly Translation RootNodeName;
        protected readonly Metabase Meta;
        protected readonly eLangs Lang;

        public LoadSamplesTreeArgs(string primaryPath, string secondaryPath, Translation rootNodeName, Metabase meta, eLangs lang)
        {
            PrimaryPath = primaryPath;
            SecondaryPath = secondaryPath;
            RootNodeName = rootNodeName;
            Meta = meta;
            Lang = lang;
        }

        /// <summary>
        /// Stays null until a subclass's Load assigns it.
        /// </summary>
        public SamplesTree Result { get; protected set; }

        /// <summary>
        /// Simulates "not supported" exception and gives
        /// a concrete implementation for children classes to override.
        /// </summary>
        /// <param name="wrk"></param>
        public virtual void Load(System.ComponentModel.BackgroundWorker wrk)
        {
            throw new NotSupportedException();
        }
    }
}
