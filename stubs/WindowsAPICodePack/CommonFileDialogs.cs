// Stand-in for Microsoft.WindowsAPICodePack.Dialogs (CommonOpenFileDialog, CommonSaveFileDialog,
// CommonFileDialogFilter, CommonFileDialogResult): only the members VALVIZO's Utils calls.
using System.Collections.ObjectModel;
using System.Linq;

namespace Microsoft.WindowsAPICodePack.Dialogs
{
  public enum CommonFileDialogResult { None, Ok, Cancel }

  public class CommonFileDialogFilter
  {
    public CommonFileDialogFilter(string displayName, string extensionList)
    {
      DisplayName = displayName;
      ExtensionList = extensionList;
    }
    public string DisplayName { get; private set; }
    public string ExtensionList { get; private set; }
  }

  public abstract class CommonFileDialog
  {
    readonly Collection<CommonFileDialogFilter> _filters = new Collection<CommonFileDialogFilter>();

    public string Title { get; set; }
    public bool AddToMostRecentlyUsedList { get; set; }
    public bool EnsureFileExists { get; set; }
    public bool EnsurePathExists { get; set; }
    public bool EnsureReadOnly { get; set; }
    public bool EnsureValidNames { get; set; }
    public bool ShowPlacesList { get; set; }
    public string DefaultExtension { get; set; }
    public string FileName { get; private set; }
    public Collection<CommonFileDialogFilter> Filters { get { return _filters; } }

    protected abstract Microsoft.Win32.FileDialog CreateDialog();

    public CommonFileDialogResult ShowDialog()
    {
      Microsoft.Win32.FileDialog dlg = CreateDialog();
      dlg.Title = Title;
      dlg.AddExtension = !string.IsNullOrEmpty(DefaultExtension);
      dlg.DefaultExt = DefaultExtension;
      dlg.CheckPathExists = EnsurePathExists;
      dlg.ValidateNames = EnsureValidNames;
      dlg.Filter = string.Join("|", _filters.Select(f => (f.DisplayName ?? "").Split('|')[0] + "|" + f.ExtensionList));
      if (dlg.ShowDialog() != true)
        return CommonFileDialogResult.Cancel;
      FileName = dlg.FileName;
      return CommonFileDialogResult.Ok;
    }
  }

  public class CommonOpenFileDialog : CommonFileDialog
  {
    protected override Microsoft.Win32.FileDialog CreateDialog()
    {
      return new Microsoft.Win32.OpenFileDialog { CheckFileExists = EnsureFileExists };
    }
  }

  public class CommonSaveFileDialog : CommonFileDialog
  {
    protected override Microsoft.Win32.FileDialog CreateDialog()
    {
      // A save dialog asks for a name that may not exist yet, so EnsureFileExists is not applied.
      return new Microsoft.Win32.SaveFileDialog { OverwritePrompt = true };
    }
  }
}
