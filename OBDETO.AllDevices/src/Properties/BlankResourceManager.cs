using System.Drawing;
using System.Globalization;
using System.Reflection;
using System.Resources;

namespace OBDETO.AllDevices.Properties
{
    /// <summary>
    /// The images Resources names (cancel_16, gifloader_x12, new_2_16) came in a .resx that is not
    /// in the tree, so each is a blank, transparent placeholder of the size its name gives.
    /// </summary>
    internal sealed class BlankResourceManager : ResourceManager
    {
        public BlankResourceManager(string baseName, Assembly assembly)
            : base(baseName, assembly)
        {
        }

        public override object GetObject(string name, CultureInfo culture)
        {
            int size = name != null && name.EndsWith("_x12") ? 12 : 16;
            return new Bitmap(size, size);
        }
    }
}
