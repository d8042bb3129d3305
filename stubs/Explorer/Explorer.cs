// Stand-in for Windows Explorer (explorer.exe): shows one folder's files in a window, as Psi's
// "Logs" commands open it: `explorer.exe DIR` or `explorer.exe /select,"FILE"` (FILE selected).
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace Explorer
{
    static class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            string arg = string.Join(" ", args).Trim();
            string select = null;
            if (arg.StartsWith("/select,", StringComparison.OrdinalIgnoreCase))
            {
                select = Path.GetFullPath(arg.Substring("/select,".Length).Trim().Trim('"'));
                arg = Path.GetDirectoryName(select);
            }
            string dir = Path.GetFullPath(arg.Trim('"').Length == 0 ? "." : arg.Trim('"'));

            Application.EnableVisualStyles();
            var list = new ListView { Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true, HideSelection = false };
            list.Columns.Add("Name", 360);
            list.Columns.Add("Size", 90, HorizontalAlignment.Right);
            list.Columns.Add("Modified", 150);
            if (Directory.Exists(dir))
            {
                foreach (var d in new DirectoryInfo(dir).GetDirectories().OrderBy(o => o.Name))
                    list.Items.Add(new ListViewItem(new[] { d.Name, "", d.LastWriteTime.ToString("g") }));
                foreach (var f in new DirectoryInfo(dir).GetFiles().OrderBy(o => o.Name))
                {
                    var item = new ListViewItem(new[] { f.Name, f.Length.ToString(), f.LastWriteTime.ToString("g") });
                    item.Selected = select != null && f.FullName == select;
                    list.Items.Add(item);
                }
            }
            var form = new Form { Text = dir, Width = 640, Height = 400 };
            form.Controls.Add(list);
            form.Shown += (s, e) => { if (list.SelectedItems.Count > 0) list.SelectedItems[0].EnsureVisible(); };
            Application.Run(form);
        }
    }
}
