using System.Drawing;
using System.Globalization;
using System.Reflection;
using System.Resources;
using System.Text.RegularExpressions;

namespace Psi.Properties
{
    /// <summary>
    /// Stands in for the part's Resources.resx, which it came without: an image key gives the plain
    /// icon shipped as Resources/&lt;key&gt;.png (the step states), any other a blank (transparent) bitmap,
    /// square, of the size its name ends with (barcode_reader_32 -> 32x32), or 16x16 when the name ends
    /// with no number (Psi_splash).
    /// </summary>
    internal class PlaceholderResourceManager : ResourceManager
    {
        public PlaceholderResourceManager(string baseName, Assembly assembly)
            : base(baseName, assembly)
        {
        }

        public override object GetObject(string name, CultureInfo culture)
        {
            var png = MainAssembly.GetManifestResourceStream("Psi.Resources." + name + ".png");
            if (png != null)
                return new Bitmap(png);
            Match m = Regex.Match(name ?? string.Empty, @"(\d+)$");
            int size = m.Success ? int.Parse(m.Groups[1].Value, CultureInfo.InvariantCulture) : 16;
            return new Bitmap(size, size);
        }

        public override object GetObject(string name)
        {
            return GetObject(name, null);
        }
    }
}
