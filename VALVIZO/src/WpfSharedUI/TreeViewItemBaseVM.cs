using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Threading;
using MvvmFoundation.Wpf;

namespace WpfSharedUI
{
  /// <summary>
  /// One item of a lazily loaded tree. An item whose children are not loaded yet holds a single
  /// placeholder child; expanding it (IsExpanded, Expand, ExpandAll) removes the placeholder and
  /// calls LoadChildren.
  /// </summary>
  public class TreeViewItemBaseVM : ObservableObject
  {
    static readonly TreeViewItemBaseVM DummyChild = new TreeViewItemBaseVM();
    static int _nLastId;

    protected TreeViewBaseVM _TreeVm;
    protected bool _isFolder;
    /// <summary>Unique per item object, clones included.</summary>
    public int _nId;
    TreeViewItemBaseVM _Parent;
    ObservableCollection<TreeViewItemBaseVM> _Children = new ObservableCollection<TreeViewItemBaseVM>();
    string _sHeader;
    bool _bIsSelected;
    bool _bIsExpanded;

    TreeViewItemBaseVM()
    {
    }

    public TreeViewItemBaseVM(TreeViewBaseVM vm, string header, bool isFolder, TreeViewItemBaseVM parent)
    {
      _TreeVm = vm;
      _sHeader = header;
      _isFolder = isFolder;
      _Parent = parent;
      _nId = Interlocked.Increment(ref _nLastId);
    }

    public TreeViewBaseVM TreeVm { get { return _TreeVm; } }

    public TreeViewItemBaseVM Parent
    {
      get { return _Parent; }
      set { _Parent = value; RaisePropertyChanged("Parent"); }
    }

    public ObservableCollection<TreeViewItemBaseVM> Children { get { return _Children; } }

    public bool IsFolder { get { return _isFolder; } }

    public string Header
    {
      get { return _sHeader; }
      set { _sHeader = value; RaisePropertyChanged("Header"); }
    }

    public bool HasDummyChild { get { return _Children.Count == 1 && _Children[0] == DummyChild; } }

    public void AddDummyChild()
    {
      if (!HasDummyChild)
        _Children.Add(DummyChild);
    }

    public bool IsSelected
    {
      get { return _bIsSelected; }
      set
      {
        if (_bIsSelected == value)
          return;
        _bIsSelected = value;
        RaisePropertyChanged("IsSelected");
        if (_TreeVm != null && !_TreeVm._bSkipOnSelected)
          _TreeVm.SetSelectedItem(this);
      }
    }

    public bool IsExpanded
    {
      get { return _bIsExpanded; }
      set
      {
        if (_bIsExpanded != value)
        {
          _bIsExpanded = value;
          RaisePropertyChanged("IsExpanded");
        }
        // An expanded item shows its parent expanded too.
        if (_bIsExpanded && _Parent != null)
          _Parent.IsExpanded = true;
        if (_bIsExpanded)
          LoadIfDummy();
      }
    }

    /// <summary>Loads the children; a_bShow also opens the item in the tree.</summary>
    public void Expand(bool a_bShow)
    {
      if (a_bShow)
        IsExpanded = true;
      else
        LoadIfDummy();
    }

    /// <summary>Loads the whole subtree; a_bShow also opens every item of it.</summary>
    public void ExpandAll(bool a_bShow)
    {
      Expand(a_bShow);
      foreach (TreeViewItemBaseVM ch in new List<TreeViewItemBaseVM>(_Children))
        ch.ExpandAll(a_bShow);
    }

    void LoadIfDummy()
    {
      if (HasDummyChild)
      {
        _Children.Remove(DummyChild);
        LoadChildren();
      }
    }

    /// <summary>Fills Children; called once, when the placeholder is removed.</summary>
    protected virtual void LoadChildren()
    {
    }

    /// <summary>Index of this item among its parent's children; -1 for a root item.</summary>
    public int GetPosition()
    {
      return _Parent == null ? -1 : _Parent.Children.IndexOf(this);
    }

    /// <summary>
    /// Adds this item and then its loaded descendants, parents before children, to a_Lst;
    /// a_bLoad loads unloaded children first.
    /// </summary>
    public void GetAllItems(List<TreeViewItemBaseVM> a_Lst, bool a_bLoad)
    {
      a_Lst.Add(this);
      if (a_bLoad)
        LoadIfDummy();
      foreach (TreeViewItemBaseVM ch in _Children)
      {
        if (ch != DummyChild)
          ch.GetAllItems(a_Lst, a_bLoad);
      }
    }

    /// <summary>
    /// A copy of the item and of its loaded subtree; the copy is neither selected nor expanded, has
    /// its own id and no parent. Derived classes copy their own data after calling this.
    /// </summary>
    public virtual TreeViewItemBaseVM Clone()
    {
      TreeViewItemBaseVM cl = (TreeViewItemBaseVM)MemberwiseClone();
      cl._nId = Interlocked.Increment(ref _nLastId);
      cl._Parent = null;
      cl._bIsSelected = false;
      cl._bIsExpanded = false;
      cl._Children = new ObservableCollection<TreeViewItemBaseVM>();
      foreach (TreeViewItemBaseVM ch in _Children)
      {
        if (ch == DummyChild)
        {
          cl._Children.Add(DummyChild);
          continue;
        }
        TreeViewItemBaseVM chc = ch.Clone();
        chc._Parent = cl;
        cl._Children.Add(chc);
      }
      return cl;
    }
  }
}
