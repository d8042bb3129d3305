/*
 * Presents one recloser as a row of display values. Name and Description are read from the
 * recloser on each access. FeederName and DbName are captured once, in the constructor, from the
 * recloser's feeder and from the first DatabaseNode in its database's node list.
 */
using System.Linq;
using System.ComponentModel;
using OBDETO.Data.Nodes;

namespace OBDETO.Data
{
    public class CMComparisonRow
    {
        public CMComparisonRow(RecloserNode recloser)
        {
            this.Recloser = recloser;
            // When the recloser has no database or node list, or no feeder or DatabaseNode is
            // found, the matching name stays null.
            if (recloser.Db != null && recloser.Db.Nodes != null)
            {
                var feeder = Recloser.GetFeeder();
                if (feeder != null)
                    this.FeederName = feeder.Name;
                var db = recloser.Db.Nodes.FirstOrDefault(o => o is DatabaseNode) as DatabaseNode;
                if (db != null)
                    this.DbName = db.Name;
            }
        }

        /// <summary>
        /// Hidden from property grids and bound columns, so only the text values show.
        /// </summary>
        [Browsable(false)]
        public RecloserNode Recloser { get; private set; }

        public string Name
        {
            get { return Recloser.Name; }
        }

        public string Description
        {
            get { return Recloser.Description; }
        }

        public string DbName
        {
            get;
            private set;
        }

        public string FeederName
        {
            get;
            private set;
        }
    }
}
