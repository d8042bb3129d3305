/*
 * Loads every XML file under a directory into lookup tables when constructed, then builds a flat
 * list of screen nodes from them. Parse walks the tree recursively and routes each file by its
 * name or path: the GUI and rules files become single objects, string files are keyed by file
 * name, and screens are keyed by id. GetString reads localized text from the loaded string files.
 * CreateTree starts at the GUI's top-level screen and follows the screen links in each screen's
 * bars depth-first, so it needs a "mmi-gui.xml" file to have been found.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Xml.Serialization;
using CYDENOR.Common;

namespace OBDETO.CM18.Mellerio {
  public class mmi_parser {
    private mmi_gui _gui;
    private mmi_rules _rules;

    /// <summary>
    /// Screens from "\screens\" folders, keyed by their own id; Parse throws on a repeated id.
    /// </summary>
    public readonly Dictionary<String, mmi_screen> _id_x_Screen = new Dictionary<string, mmi_screen>();
    public readonly Dictionary<String, mmi_screen> _id_x_ScreenDubles = new Dictionary<string, mmi_screen>();
    /// <summary>
    /// Keyed by file name rather than screen id, so two special screens with the same file name in
    /// different folders make Dictionary.Add throw.
    /// </summary>
    private readonly Dictionary<String, mmi_screen> _id_x_SpecialScreen = new Dictionary<string, mmi_screen>();
    private readonly Dictionary<String, mmi_string_collection> _id_x_Strings = new Dictionary<string, mmi_string_collection>();

    public mmi_parser(String inputDir) {
      Parse(inputDir);
    }

    /// <summary>
    /// Returns null when the file was not loaded, holds no strings, lacks the id, or has no text in
    /// the requested language; with duplicate ids or languages the first match wins.
    /// </summary>
    public string GetString(String id, mmi_string.lang lang, String filename = "strings-screens.xml") {
      mmi_string_collection sc = null;
      if (_id_x_Strings.TryGetValue(filename, out sc) && !Helper.IsEmpty(sc.Strings)) {
        var s = sc.Strings.FirstOrDefault(o => o.Id == id);
        if (s != null && !Helper.IsEmpty(s.Values)) {
          var v = s.Values.FirstOrDefault(o => o.Lang == lang);
          if (v != null)
            return v.Text;
        }
      }

      return null;
    }

    private void Parse(String inputDir) {
      _id_x_Screen.Clear();
      _id_x_SpecialScreen.Clear();
      _id_x_Strings.Clear();

      // Name checks run before path checks, so a "strings-" file inside a screens folder is loaded
      // as strings. The path tests use backslashes and only match Windows-style separators.
      foreach (var file in Directory.GetFiles(inputDir, "*.xml", SearchOption.AllDirectories)) {
        var filename = Path.GetFileName(file);
        if (Helper.StrCmpI(filename, "mmi-gui.xml")) {
          _gui = Helper.DeserializeFromFile<mmi_gui>(file);
        } else if (Helper.StrCmpI(filename, "rules.xml")) {
          _rules = Helper.DeserializeFromFile<mmi_rules>(file);
        } else if (Helper.StrCmpI(filename, "modals.xml") || Helper.StrCmpI(filename, "bar-templates.xml") || file.Contains(@"prot\me-protection.xml")) {
          // ignored
        } else if (Helper.StartsWithI(filename, "strings-")) {
          var parsed = Helper.DeserializeFromFile<mmi_string_collection>(file);
          // Keyed by bare file name, so same-named string files in two subfolders throw on the
          // second Add.
          _id_x_Strings.Add(filename, parsed);
        } else if (file.Contains(@"\screens\")) {
          var parsed = Helper.DeserializeFromFile<mmi_screen>(file);
          // Keeps the source path so a duplicate-id error can name both files.
          parsed.Path = file;
          if (!_id_x_Screen.ContainsKey(parsed.id))
            _id_x_Screen.Add(parsed.id, parsed);
          else
            throw new Exception(Helper.Fill("ScreenId='{0}' defined multiple times [{1}], [{2}]", parsed.id, file, _id_x_Screen[parsed.id].Path));
        } else if (file.Contains(@"\special-screens\")) {
          var parsed = Helper.DeserializeFromFile<mmi_screen>(file);
          _id_x_SpecialScreen.Add(filename, parsed);
        }
      }
    }

    private mmi_screen GetScreen(String id, bool throwEx = true) {
      mmi_screen screen = null;
      if (_id_x_Screen.TryGetValue(id, out screen)) {
        return screen;
      } else if (throwEx)
        throw new Exception(Helper.Fill("MMI screen with id='{0}' not found", id));
      else
        return null;
    }

    /// <summary>
    /// Appends nodes in depth-first preorder, each carrying its parent's id. An id already in the
    /// list gets a leaf "id.LOOP.n" node instead of a recursion, which stops cycles: with 5 nodes
    /// listed and a link back to "A", node "A.LOOP.5" is added. Ids with no screen become leaves
    /// with a null screen.
    /// </summary>
    private void CreateTree(String id, String parentId, String name, List<CM18MmiScreenNode> result, String path) {
      if (result.Exists(o => o.Id == id)) {
        CM18MmiScreenNode tmp = new CM18MmiScreenNode(Helper.Fill("{0}.LOOP.{1}", id, result.Count), parentId, name + "-LOOP", null);
        result.Add(tmp);
        return;
      }

      var s = GetScreen(id, false);
      if (s == null) {
        CM18MmiScreenNode tmp = new CM18MmiScreenNode(id, parentId, name, null);
        result.Add(tmp);
        return;
      }

      var node = new CM18MmiScreenNode(s.id, parentId, name, s);
      result.Add(node);

      if (node.Screen.bars != null) {
        foreach (var bar in node.Screen.bars) {
          if (bar.Items != null && bar.Items.ScreenLinks != null) {
            foreach (var link in bar.Items.ScreenLinks) {
              if (!Helper.IsEmpty(link.screen))
                CreateTree(link.screen, node.Id, link.en, result, (path ?? "") + "." + id);
            }
          }
        }
      }
    }

    /// <summary>
    /// Root node has a null parent and the name "Main"; throws if no GUI file was loaded.
    /// </summary>
    public CM18MmiScreenNode[] CreateTree() {
      var list = new List<CM18MmiScreenNode>();
      CreateTree(_gui.TopLevelScreen.Id, null, "Main", list, null);
      return list.ToArray();
    }
  }
}
