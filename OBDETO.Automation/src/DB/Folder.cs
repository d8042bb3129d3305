/*
 * Wraps a folder node so callers can list and create child folders and feeders; each method hands
 * off to the DB object, passing this folder's id for lookups and its node for creation.
 */
using System;
using OBDETO.Data.Nodes;

namespace OBDETO.Automation.DB
{
    public sealed class Folder : DbObjBase
    {
        internal Folder(ObdetoDB db, FolderNode obj)
            : base(db, obj)
        {
        }

        /// <summary>
        /// The `as` cast yields null if the base node is not a FolderNode.
        /// </summary>
        private FolderNode Obj
        {
            get
            {
                return base.Obj as FolderNode;
            }
        }

        public Feeder[] GetFeeders()
        {
            return DB.GetWrappedFeeders(this.Id);
        }
        public Folder[] GetSubFolders()
        {
            return DB.GetWrappedFolders(this.Id);
        }
        public Folder CreateFolder(String name)
        {
            return DB.CreateFolder(name, Obj);
        }
        /// <summary>
        /// The defaults are passed unchanged to DB.CreateFeeder.
        /// </summary>
        public Feeder CreateFeeder(String name, uint ratedFrequency = 60, double ratedVoltage = 13.8)
        {
            return DB.CreateFeeder(name, Obj, ratedFrequency, ratedVoltage);
        }
    }
}
