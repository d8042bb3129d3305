using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Resources;
using System.Text.RegularExpressions;

namespace VeltaRio.Properties
{
    /// <summary>
    /// Serves the images named in Resources as blank, transparent bitmaps made in code, because the
    /// program's picture files are not part of its sources. An image named with a trailing number
    /// ("database_40", "import_80") is that many pixels square (numbers under 8 name variants); any other is 16 by 16.
    /// </summary>
    internal sealed class BlankImageResourceManager : ResourceManager
    {
        private readonly Dictionary<string, Bitmap> images = new Dictionary<string, Bitmap>();

        public BlankImageResourceManager(string baseName, System.Reflection.Assembly assembly)
            : base(baseName, assembly)
        {
        }

        public override object GetObject(string name)
        {
            return GetObject(name, null);
        }

        public override object GetObject(string name, CultureInfo culture)
        {
            lock (images)
            {
                Bitmap bmp;
                if (!images.TryGetValue(name, out bmp))
                {
                    int size = 16;
                    var m = Regex.Match(name, @"_x?(\d+)$");
                    // A small trailing number is a variant ("cm15_2"), not a size.
                    if (m.Success && int.Parse(m.Groups[1].Value) >= 8)
                        size = int.Parse(m.Groups[1].Value);
                    bmp = new Bitmap(size, size);
                    images[name] = bmp;
                }
                return bmp;
            }
        }
    }
}
