using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Reflection;
using System.Resources;
using System.Text;
using System.Windows.Forms;

namespace OBDETO.UI.Properties
{
    /// <summary>
    /// Stands in for the .resx files of the forms and controls, which did not come with the sources.
    /// The build embeds, per form, a small .resources whose header names this class as its reader and
    /// whose body lists the objects the designer code reads (see DesignerResources.txt in the project).
    /// ResourceManager hands the stream to this reader, which makes each object in code: an image list
    /// of blank placeholder pictures (as many as the designer code names), an empty DevExpress image
    /// collection, the window icon, or an empty list of strings.
    /// </summary>
    public sealed class DesignerResourceReader : IResourceReader
    {
        private readonly Hashtable fEntries = new Hashtable();

        public DesignerResourceReader(Stream stream)
        {
            var r = new BinaryReader(stream, Encoding.UTF8);
            r.ReadInt32();                  // magic number
            r.ReadInt32();                  // header version
            int skip = r.ReadInt32();       // reader and resource set type names
            r.ReadBytes(skip);
            var body = Encoding.UTF8.GetString(r.ReadBytes((int)(stream.Length - stream.Position)));
            foreach (var line in body.Split('\n'))
            {
                var parts = line.TrimEnd('\r').Split('\t');
                if (parts.Length < 3)
                    continue;
                int count = parts.Length > 2 ? int.Parse(parts[2]) : 0;
                fEntries[parts[0]] = Create(parts[1], count);
            }
        }

        private static object Create(string kind, int count)
        {
            switch (kind)
            {
                case "ImageListStreamer": return CreateImageListStreamer(count);
                case "ImageCollectionStreamer": return new DevExpress.Utils.ImageCollectionStreamer();
                case "Icon": return CreateBlankIcon();
                case "StringList": return new System.Collections.Generic.List<string>();
                default: return null;
            }
        }

        /// <summary>An image list stream of <paramref name="count"/> blank 16x16 pictures.</summary>
        public static ImageListStreamer CreateImageListStreamer(int count)
        {
            var list = new ImageList { ColorDepth = ColorDepth.Depth32Bit, ImageSize = new Size(16, 16) };
            var images = new Image[count];
            for (int i = 0; i < count; i++)
            {
                images[i] = new Bitmap(16, 16, PixelFormat.Format32bppArgb);
                list.Images.Add(images[i]);
            }
            var streamer = list.ImageStream;
            // Mono's streamer taken from a live list carries no pictures (it only restores those read
            // from designer data); hand it the pictures directly.
            var fImages = typeof(ImageListStreamer).GetField("images", BindingFlags.Instance | BindingFlags.NonPublic);
            if (streamer != null && fImages != null && fImages.FieldType == typeof(Image[]) && fImages.GetValue(streamer) == null)
            {
                fImages.SetValue(streamer, images);
                var fSize = typeof(ImageListStreamer).GetField("image_size", BindingFlags.Instance | BindingFlags.NonPublic);
                if (fSize != null)
                    fSize.SetValue(streamer, new Size(16, 16));
            }
            return streamer;
        }

        /// <summary>A transparent 16x16 32-bit icon, read from .ico data made here.</summary>
        public static Icon CreateBlankIcon()
        {
            const int size = 16, xorSize = size * size * 4, andSize = size * 4;
            var ms = new MemoryStream();
            var w = new BinaryWriter(ms);
            w.Write((short)0); w.Write((short)1); w.Write((short)1);
            w.Write((byte)size); w.Write((byte)size); w.Write((byte)0); w.Write((byte)0);
            w.Write((short)1); w.Write((short)32); w.Write(40 + xorSize + andSize); w.Write(22);
            w.Write(40); w.Write(size); w.Write(size * 2); w.Write((short)1); w.Write((short)32);
            w.Write(0); w.Write(xorSize + andSize); w.Write(0); w.Write(0); w.Write(0); w.Write(0);
            w.Write(new byte[xorSize]);
            var mask = new byte[andSize];
            for (int i = 0; i < mask.Length; i++) mask[i] = 0xFF;
            w.Write(mask);
            w.Flush();
            ms.Position = 0;
            return new Icon(ms);
        }

        public IDictionaryEnumerator GetEnumerator() { return fEntries.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
        public void Close() { }
        public void Dispose() { }
    }
}
