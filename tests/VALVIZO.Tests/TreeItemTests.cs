using System.Collections.Generic;
using System.Linq;
using WpfSharedUI;
using Xunit;

namespace VALVIZO.Tests
{
  /// <summary>Job: the sequence tree's items (lazy loading, walking and copying a branch).</summary>
  public class TreeItemTests
  {
    class Item : TreeViewItemBaseVM
    {
      public int Loads;
      readonly int _nKids;
      public Item(string a_sHeader, TreeViewItemBaseVM a_Parent, int a_nKids) : base(null, a_sHeader, a_nKids > 0, a_Parent)
      {
        _nKids = a_nKids;
        if (a_nKids > 0)
          AddDummyChild();
      }
      protected override void LoadChildren()
      {
        Loads++;
        for (int i = 1; i <= _nKids; i++)
          Children.Add(new Item(Header + "." + i, this, Header.Length < 3 ? 1 : 0));
      }
    }

    [Fact]
    public void LazyBranch_LoadsOnce_ListsParentsFirst_AndClonesDeep()
    {
      var root = new Item("R", null, 2);
      Assert.True(root.HasDummyChild);
      var lst = new List<TreeViewItemBaseVM>();
      root.GetAllItems(lst, false);
      Assert.Single(lst);                        // nothing loaded yet

      root.ExpandAll(false);
      Assert.False(root.IsExpanded);             // loaded, not opened
      root.Expand(true);
      Assert.True(root.IsExpanded);
      Assert.Equal(1, root.Loads);

      lst.Clear();
      root.GetAllItems(lst, false);
      Assert.Equal(new[] { "R", "R.1", "R.1.1", "R.2", "R.2.1" }, lst.Select(i => i.Header));
      Assert.Equal(1, lst[3].GetPosition());

      var cl = root.Clone();
      var clLst = new List<TreeViewItemBaseVM>();
      cl.GetAllItems(clLst, false);
      Assert.Equal(lst.Select(i => i.Header), clLst.Select(i => i.Header));
      Assert.Empty(clLst.Select(i => i._nId).Intersect(lst.Select(i => i._nId)));
      Assert.Same(cl, clLst[1].Parent);
      Assert.Null(cl.Parent);
      Assert.False(cl.IsExpanded);
    }
  }
}
