// Stands in for the OBDETO.UI.Properties.Resources class that Visual Studio generates from Resources.resx,
// which did not come with the sources. Every image the code names is here as a plain placeholder drawn in
// code (16x16 unless the name says otherwise; checkboxes are drawn as such, since the settings grid paints
// its check cells with them), the window icons as plain icons.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;

namespace OBDETO.UI.Properties
{
    internal static class Resources
    {
        static readonly Dictionary<string, object> cache = new Dictionary<string, object>();

        static Bitmap Image(string name)
        {
            lock (cache)
            {
                object o;
                if (!cache.TryGetValue(name, out o))
                    cache[name] = o = Draw(name);
                return (Bitmap)o;
            }
        }

        static Size SizeOf(string name)
        {
            if (name.EndsWith("_12")) return new Size(12, 12);
            if (name.EndsWith("_8")) return new Size(8, 8);
            if (name.EndsWith("_24x16")) return new Size(24, 16);
            return new Size(16, 16);
        }

        static Bitmap Draw(string name)
        {
            var size = SizeOf(name);
            var bmp = new Bitmap(size.Width, size.Height);
            using (var g = Graphics.FromImage(bmp))
            {
                g.Clear(Color.Transparent);
                bool disabled = name.Contains("disabled");
                var color = disabled ? Color.Gray : Color.Black;
                var pen = new Pen(color, name.Contains("bold") ? 2f : 1f);
                if (name.StartsWith("checked") || name.StartsWith("unchecked"))
                {
                    g.FillRectangle(Brushes.White, 2, 2, 11, 11);
                    g.DrawRectangle(pen, 2, 2, 11, 11);
                    if (name.StartsWith("checked"))
                    {
                        g.SmoothingMode = SmoothingMode.AntiAlias;
                        g.DrawLines(pen, new[] { new Point(4, 8), new Point(7, 11), new Point(12, 4) });
                    }
                }
                else
                {
                    // a small framed square, tinted by the name so neighbouring images differ
                    var tint = Color.FromArgb(255, 64 + (name.GetHashCode() & 0x7F), 96, 160);
                    using (var b = new SolidBrush(tint))
                        g.FillRectangle(b, 2, 2, size.Width - 5, size.Height - 5);
                    g.DrawRectangle(pen, 2, 2, size.Width - 5, size.Height - 5);
                }
                pen.Dispose();
            }
            return bmp;
        }

        /// <summary>A one-image 16x16 32-bit icon of the placeholder image.</summary>
        static Icon Icon(string name)
        {
            lock (cache)
            {
                object o;
                if (cache.TryGetValue("ico:" + name, out o))
                    return (Icon)o;
                var bmp = Draw(name);
                var ms = new MemoryStream();
                var w = new BinaryWriter(ms);
                int size = 16, xorLen = size * size * 4, andLen = size * 4;
                w.Write((short)0); w.Write((short)1); w.Write((short)1);            // ICONDIR
                w.Write((byte)size); w.Write((byte)size); w.Write((byte)0); w.Write((byte)0);
                w.Write((short)1); w.Write((short)32); w.Write(40 + xorLen + andLen); w.Write(22);
                w.Write(40); w.Write(size); w.Write(size * 2); w.Write((short)1); w.Write((short)32); // BITMAPINFOHEADER
                w.Write(0); w.Write(xorLen + andLen); w.Write(0); w.Write(0); w.Write(0); w.Write(0);
                for (int y = size - 1; y >= 0; y--)
                    for (int x = 0; x < size; x++)
                    {
                        var c = bmp.GetPixel(x, y);
                        w.Write(c.B); w.Write(c.G); w.Write(c.R); w.Write(c.A);
                    }
                w.Write(new byte[andLen]);
                w.Flush();
                ms.Position = 0;
                var ico = new Icon(ms);
                cache["ico:" + name] = ico;
                return ico;
            }
        }
        internal static Bitmap add_16 { get { return Image("add_16"); } }
        internal static Bitmap add_file_16 { get { return Image("add_file_16"); } }
        internal static Bitmap add_folder_16 { get { return Image("add_folder_16"); } }
        internal static Bitmap add_to_uddg_library { get { return Image("add_to_uddg_library"); } }
        internal static Bitmap autoscroll_16 { get { return Image("autoscroll_16"); } }
        internal static Bitmap binary_signal_16 { get { return Image("binary_signal_16"); } }
        internal static Bitmap box_important_16_lite { get { return Image("box_important_16_lite"); } }
        internal static Bitmap calendar_16 { get { return Image("calendar_16"); } }
        internal static Bitmap cancel_16 { get { return Image("cancel_16"); } }
        internal static Icon changelog { get { return Icon("changelog"); } }
        internal static Bitmap chart_24x16 { get { return Image("chart_24x16"); } }
        internal static Bitmap check_all_16 { get { return Image("check_all_16"); } }
        internal static Bitmap checked_16 { get { return Image("checked_16"); } }
        internal static Bitmap checked_16_disabled { get { return Image("checked_16_disabled"); } }
        internal static Bitmap checked_bold_16 { get { return Image("checked_bold_16"); } }
        internal static Bitmap checked_bold_16_disabled { get { return Image("checked_bold_16_disabled"); } }
        internal static Bitmap checked_simple_thin_16 { get { return Image("checked_simple_thin_16"); } }
        internal static Bitmap checked_white_16 { get { return Image("checked_white_16"); } }
        internal static Bitmap clear_sorting_16 { get { return Image("clear_sorting_16"); } }
        internal static Icon commslog { get { return Icon("commslog"); } }
        internal static Bitmap copy { get { return Image("copy"); } }
        internal static Bitmap copy_16 { get { return Image("copy_16"); } }
        internal static Bitmap cut { get { return Image("cut"); } }
        internal static Bitmap delete_16 { get { return Image("delete_16"); } }
        internal static Bitmap delete_16_2 { get { return Image("delete_16_2"); } }
        internal static Bitmap differences { get { return Image("differences"); } }
        internal static Bitmap doc_excel_csv { get { return Image("doc_excel_csv"); } }
        internal static Bitmap edit_16 { get { return Image("edit_16"); } }
        internal static Bitmap edit_lock_16 { get { return Image("edit_lock_16"); } }
        internal static Bitmap error_16 { get { return Image("error_16"); } }
        internal static Icon eventlog { get { return Icon("eventlog"); } }
        internal static Bitmap export_16 { get { return Image("export_16"); } }
        internal static Bitmap eye_161 { get { return Image("eye_161"); } }
        internal static Icon faultprofile { get { return Icon("faultprofile"); } }
        internal static Bitmap fit_to_width_16 { get { return Image("fit_to_width_16"); } }
        internal static Bitmap fix_errors_16 { get { return Image("fix_errors_16"); } }
        internal static Bitmap gifloader_x16 { get { return Image("gifloader_x16"); } }
        internal static Bitmap group_by_fault_16 { get { return Image("group_by_fault_16"); } }
        internal static Bitmap help_16 { get { return Image("help_16"); } }
        internal static Bitmap hide_16 { get { return Image("hide_16"); } }
        internal static Bitmap high_16 { get { return Image("high_16"); } }
        internal static Bitmap history_16 { get { return Image("history_16"); } }
        internal static Bitmap import_16 { get { return Image("import_16"); } }
        internal static Bitmap insert_above_16 { get { return Image("insert_above_16"); } }
        internal static Bitmap key_16 { get { return Image("key_16"); } }
        internal static Bitmap lang_BR_16 { get { return Image("lang_BR_16"); } }
        internal static Bitmap lang_ES_16 { get { return Image("lang_ES_16"); } }
        internal static Bitmap lang_PL_16 { get { return Image("lang_PL_16"); } }
        internal static Bitmap lang_PT_16 { get { return Image("lang_PT_16"); } }
        internal static Bitmap lang_RU_16 { get { return Image("lang_RU_16"); } }
        internal static Bitmap lang_UK_16 { get { return Image("lang_UK_16"); } }
        internal static Bitmap legend_16 { get { return Image("legend_16"); } }
        internal static Icon loadprofile { get { return Icon("loadprofile"); } }
        internal static Bitmap low_16 { get { return Image("low_16"); } }
        internal static Bitmap magic_wand_16 { get { return Image("magic_wand_16"); } }
        internal static Icon malfunctionlog { get { return Icon("malfunctionlog"); } }
        internal static Bitmap minus_12 { get { return Image("minus_12"); } }
        internal static Bitmap move_node_up_16 { get { return Image("move_node_up_16"); } }
        internal static Bitmap node_down_16 { get { return Image("node_down_16"); } }
        internal static Bitmap open_file_16 { get { return Image("open_file_16"); } }
        internal static Bitmap paste_16 { get { return Image("paste_16"); } }
        internal static Bitmap pin_16 { get { return Image("pin_16"); } }
        internal static Bitmap plus_12 { get { return Image("plus_12"); } }
        internal static Bitmap recloser_filter { get { return Image("recloser_filter"); } }
        internal static Bitmap refresh2 { get { return Image("refresh2"); } }
        internal static Bitmap refresh_12 { get { return Image("refresh_12"); } }
        internal static Bitmap refresh_16 { get { return Image("refresh_16"); } }
        internal static Bitmap rename_16 { get { return Image("rename_16"); } }
        internal static Bitmap restore_default_16 { get { return Image("restore_default_16"); } }
        internal static Bitmap running_16 { get { return Image("running_16"); } }
        internal static Bitmap save_16 { get { return Image("save_16"); } }
        internal static Bitmap search_16 { get { return Image("search_16"); } }
        internal static Bitmap show_breaks { get { return Image("show_breaks"); } }
        internal static Bitmap show_left_arrow_8 { get { return Image("show_left_arrow_8"); } }
        internal static Bitmap show_password_16 { get { return Image("show_password_16"); } }
        internal static Bitmap sine_16 { get { return Image("sine_16"); } }
        internal static Bitmap snap_to_grid_16 { get { return Image("snap_to_grid_16"); } }
        internal static Bitmap sort_acs_16 { get { return Image("sort_acs_16"); } }
        internal static Bitmap sort_desc_16 { get { return Image("sort_desc_16"); } }
        internal static Icon sysstate_library { get { return Icon("sysstate_library"); } }
        internal static Bitmap tooltip { get { return Image("tooltip"); } }
        internal static Bitmap tune_16 { get { return Image("tune_16"); } }
        internal static Icon uddg_library { get { return Icon("uddg_library"); } }
        internal static Bitmap uncheck_all_16 { get { return Image("uncheck_all_16"); } }
        internal static Bitmap unchecked_16 { get { return Image("unchecked_16"); } }
        internal static Bitmap unchecked_16_disabled { get { return Image("unchecked_16_disabled"); } }
        internal static Bitmap unchecked_bold_16 { get { return Image("unchecked_bold_16"); } }
        internal static Bitmap unchecked_bold_16_disabled { get { return Image("unchecked_bold_16_disabled"); } }
        internal static Bitmap unchecked_white_16 { get { return Image("unchecked_white_16"); } }
        internal static Bitmap undo_16 { get { return Image("undo_16"); } }
        internal static Bitmap upload_16 { get { return Image("upload_16"); } }
        internal static Bitmap vertical_visir_16 { get { return Image("vertical_visir_16"); } }
        internal static Bitmap write_to_rc5 { get { return Image("write_to_rc5"); } }
        internal static Bitmap y_hottrack { get { return Image("y_hottrack"); } }
        internal static Bitmap zoom_in_16 { get { return Image("zoom_in_16"); } }
        internal static Bitmap zoom_out_16 { get { return Image("zoom_out_16"); } }
    }
}
