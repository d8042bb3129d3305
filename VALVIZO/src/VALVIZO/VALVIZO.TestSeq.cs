/*
 * Holds a test sequence (an ordered list of tests plus run flags and per-value chart switches) and
 * presents it in a WPF tree whose node positions are encoded as SQL hierarchy ids. TestSeqData
 * carries the data and turns it into and out of a compact XML element. It also deep-copies itself
 * and computes range maxima over its tests. TestSeqTreeVM loads nodes from the IRCTSGVM database
 * object, moves and copies subtrees by rewriting hierarchy ids, and sends the changed ids back to
 * that database. Each TestSeqTreeItemVM wraps one sequence in a TestSeqVM, which keeps derived
 * sequence, neutral, power-factor and angle values in step whenever tests or phasors change.
 */
using System;
using System.Collections.Generic;
using System.Xml.Linq;
using System.Text;
using System.Collections.ObjectModel;
using System.Windows.Data;
using MvvmFoundation.Wpf;
using WpfSharedUI;
using Microsoft.SqlServer.Types;
using System.Data.Common;
using System.Linq;
using System.Windows.Controls;
using System.ComponentModel;
using System.Windows;

namespace VALVIZO
{
    /// <summary>
    /// Setters on the public properties always raise PropertyChanged and send
    /// "Msg_UserChangedData", even when the value is unchanged; code that writes the underscore
    /// fields directly (FromXml, Clone, Copy) sends no notifications.
    /// </summary>
    public class TestSeqData : ObservableObject
    {
        /// <summary>
        /// A bindable flag used for one chart switch; only a real change of En raises
        /// PropertyChanged and sends the mediator message with this instance as payload.
        /// </summary>
        public class Bool : ObservableObject
        {
            /// <summary>
            /// Written directly by ToXml, FromXml, Clone and Copy to bypass the notifying setter.
            /// </summary>
            public bool _bEn;
            public bool En { get { return _bEn; } set { if (_bEn != value) { _bEn = value; RaisePropertyChanged("En"); Cinch.Mediator.Instance.Send<Object>("Msg_UserChangedData", this); } } }
        }

        /// <summary>
        /// Starts at -1 for a sequence built in memory; InsertCopiedItem resets copies to this same
        /// value before saving them.
        /// </summary>
        public int _Id = -1;
        /// <summary>
        /// Position in the tree; InsertItem and InsertCopiedItem rewrite it with GetReparentedValue
        /// and GetDescendant.
        /// </summary>
        public SqlHierarchyId _Hid;
        public bool _IsFolder;
        public bool _HasChildren;
        string _sName, _sDesc;
        bool _bSimDrv, _bCountedIn, _bRealME, _bSimEvents;
        int _RunTestN;
        public ObservableCollection<TestData> _TestDatas;
        /// <summary>
        /// One switch per TestData.Val, keyed by the enum member name; the constructor fills every
        /// key, so Clone and Copy can index by key without checking.
        /// </summary>
        public Dictionary<string, Bool> _ChartEns = new Dictionary<string, Bool>();
        public TestSeqData()
        {
            // Walks the enum by value from Ia to PF3Ph, so it relies on those members being
            // declared in that order; it yields keys "Ia" … "PF3Ph".
            for (TestData.Val ph = TestData.Val.Ia; ph <= TestData.Val.PF3Ph; ++ph)
                ChartEns[ph.ToString()] = new Bool();
            _TestDatas = new ObservableCollection<TestData>();
        }

        public string Name { get { return _sName; } set { _sName = value; RaisePropertyChanged("Name"); Cinch.Mediator.Instance.Send<Object>("Msg_UserChangedData", null); } }
        public string Desc { get { return _sDesc; } set { _sDesc = value; RaisePropertyChanged("Desc"); Cinch.Mediator.Instance.Send<Object>("Msg_UserChangedData", null); } }
        public bool SimDrv { get { return _bSimDrv; } set { _bSimDrv = value; RaisePropertyChanged("SimDrv"); Cinch.Mediator.Instance.Send<Object>("Msg_UserChangedData", null); } }
        /// <summary>
        /// CountedIn and RealME send a "Name:0/1" string (for example "RealME:1") instead of null,
        /// so listeners can tell which flag changed.
        /// </summary>
        public bool CountedIn { get { return _bCountedIn; } set { _bCountedIn = value; RaisePropertyChanged("CountedIn"); Cinch.Mediator.Instance.Send<Object>("Msg_UserChangedData", "CountedIn:" + (_bCountedIn ? 1 : 0)); } }
        public bool RealME { get { return _bRealME; } set { _bRealME = value; RaisePropertyChanged("RealME"); Cinch.Mediator.Instance.Send<Object>("Msg_UserChangedData", "RealME:" + (_bRealME ? 1 : 0)); } }
        public bool SimEvents { get { return _bSimEvents; } set { _bSimEvents = value; RaisePropertyChanged("SimEvents"); Cinch.Mediator.Instance.Send<Object>("Msg_UserChangedData", null); } }
        public int RunTestN { get { return _RunTestN; } set { _RunTestN = value; RaisePropertyChanged("RunTestN"); Cinch.Mediator.Instance.Send<Object>("Msg_UserChangedData", null); } }
        public ObservableCollection<TestData> TestDatas { get { return _TestDatas; } }
        public Dictionary<string, Bool> ChartEns { get { return _ChartEns; } }

        /// <summary>
        /// Builds a "TS" element with short attribute names and one child per test from
        /// TestData.ToXml; a_bPutNameDesc false leaves out the name and description.
        /// </summary>
        public XElement ToXml(bool a_bPutNameDesc = true)
        {
            XElement xe = new XElement("TS");
            xe.SetAttributeValue("H", _Hid.ToString());
            if (a_bPutNameDesc)
            {
                xe.SetAttributeValue("N", _sName);
                xe.SetAttributeValue("D", _sDesc);
            }
            xe.SetAttributeValue("SD", _bSimDrv);
            xe.SetAttributeValue("ME", _bRealME);
            xe.SetAttributeValue("CI", _bCountedIn);
            xe.SetAttributeValue("SE", _bSimEvents);
            xe.SetAttributeValue("RN", _RunTestN);
            // Packs the chart switches as 0/1 digits separated by ';', for example true, false,
            // true gives "1;0;1;" before trimming.
            StringBuilder sb = new StringBuilder();
            foreach (var se in _ChartEns)
            {
                sb.Append(se.Value._bEn ? 1 : 0);
                sb.Append(';');
            }
            // Drops the trailing ';'; the constructor always adds at least one switch, so the
            // builder is never empty here.
            sb.Length -= 1;
            xe.SetAttributeValue("CE", sb.ToString());
            foreach (TestData td in TestDatas)
            {
                var xe2 = td.ToXml();
                xe.Add(xe2);
            }
            return xe;
        }
        /// <summary>
        /// Fills an existing instance from XML text; name, description and hierarchy id are not
        /// read, and tests are appended to whatever TestDatas already holds.
        /// </summary>
        public static void FromXml(TestSeqData a_itm, string a_sVal)
        {
            XElement xe = XElement.Parse(a_sVal);
            a_itm._bSimDrv = Utils.GetAttrVal<bool>(xe, "SD", false);
            a_itm._bCountedIn = Utils.GetAttrVal<bool>(xe, "CI", false);
            // SimEvents is never restored from XML and always comes back false, although ToXml
            // writes "SE".
            a_itm._bSimEvents = false;
            a_itm._RunTestN = Utils.GetAttrVal<int>(xe, "RN", 0);
            // A missing "ME" attribute defaults to true, unlike the other flags, which default to
            // false.
            a_itm._bRealME = Utils.GetAttrVal<bool>(xe, "ME", true);
            XAttribute xa = xe.Attribute("CE");
            if (xa != null)
            {
                // Digits are matched to switches by position, so this depends on _ChartEns
                // enumerating in the same order it had when ToXml ran; fewer digits than switches
                // throws IndexOutOfRangeException.
                string[] ssa = xa.Value.Split(new char[]{';'});
                int i = 0;
                foreach (var se in a_itm._ChartEns)
                    se.Value._bEn = int.Parse(ssa[i++]) > 0;
            }

            // Tests are renumbered from 1 in document order, ignoring any number stored in the
            // XML.
            int n = 1;
            foreach (var td in xe.Elements("T"))
            {
                TestData xtd = TestData.FromXml(td.ToString());
                xtd._Num = n++;
                a_itm.TestDatas.Add(xtd);
            }
            // Links each loaded test to the one before it, which TestData needs once the list is
            // complete.
            a_itm.SetPrvTD();
        }

        /// <summary>
        /// Makes a deep copy: chart switch values are copied into the new instance's own Bool
        /// objects, and each test is cloned and re-linked to its cloned predecessor.
        /// </summary>
        public TestSeqData Clone()
        {
            TestSeqData clTSD = new TestSeqData();
            clTSD._sName = _sName;
            clTSD._sDesc = _sDesc;
            clTSD._bSimDrv = _bSimDrv;
            clTSD._bRealME = _bRealME;
            clTSD._bCountedIn = _bCountedIn;
            clTSD._bSimEvents = _bSimEvents;
            clTSD._RunTestN = _RunTestN;
            foreach (var se in _ChartEns)
                clTSD._ChartEns[se.Key]._bEn = se.Value._bEn;

            // The prvTD chain is rebuilt on the clones so no clone points back into the source
            // list.
            TestData prvTD = null;
            foreach (TestData td in _TestDatas)
            {
                var ncTd = td.Clone();
                ncTd.SetPrvTD(prvTD);
                prvTD = ncTd;
                clTSD._TestDatas.Add(ncTd);
            }

            clTSD._Id = _Id;
            clTSD._Hid = _Hid;
            clTSD._IsFolder = _IsFolder;
            clTSD._HasChildren = _HasChildren;
            return clTSD;
        }
        /// <summary>
        /// Same copy as Clone but into this instance; the existing test list is cleared first and
        /// the ObservableCollection itself is kept, so views bound to it stay attached.
        /// </summary>
        public void Copy(TestSeqData src)
        {
            _sName = src._sName;
            _sDesc = src._sDesc;
            _bSimDrv = src._bSimDrv;
            _bRealME = src._bRealME;
            _bCountedIn = src._bCountedIn;
            _bSimEvents = src._bSimEvents;
            _RunTestN = src._RunTestN;
            foreach (var se in src._ChartEns)
                _ChartEns[se.Key]._bEn = se.Value._bEn;

            _TestDatas.Clear();
            TestData prvTD = null;
            foreach (TestData td in src._TestDatas)
            {
                var ncTd = td.Clone();
                ncTd.SetPrvTD(prvTD);
                prvTD = ncTd;
                _TestDatas.Add(ncTd);
            }

            _Id = src._Id;
            _Hid = src._Hid;
            _IsFolder = src._IsFolder;
            _HasChildren = src._HasChildren;
        }
        /// <summary>
        /// Links the tests as a chain: the first has no predecessor and every later one points at
        /// the test just before it.
        /// </summary>
        public void SetPrvTD()
        {
            if (TestDatas.Count == 0)
                return;
            TestDatas[0].SetPrvTD(null);
            for (int i = 1; i < TestDatas.Count; i++)
                TestDatas[i].SetPrvTD(TestDatas[i - 1]);
        }

        /// <summary>
        /// Largest voltage phasor magnitude over all tests; with no tests it returns
        /// double.MinValue.
        /// </summary>
        public double GetMaxU()
        {
            return GetPhasorMagMax(uTypes);
        }
        public double GetMaxI()
        {
            return GetPhasorMagMax(iTypes);
        }
        /// <summary>
        /// Falls back to 50.0 when the largest frequency is 1.0 or less, which includes the
        /// empty-list case (double.MinValue).
        /// </summary>
        public double GetMaxFreq()
        {
            double dMax = GetValMax(fTypes);
            return dMax > 1.0 ? dMax : 50.0;
        }
        /// <summary>
        /// With no tests this and GetMaxPF return double.MinValue, not a default.
        /// </summary>
        public double GetMaxAngle()
        {
            double dMax = GetValMax(aTypes);
            return dMax;
        }
        public double GetMaxPF()
        {
            double dMax = GetValMax(phfTypes);
            return dMax;
        }
        /// <summary>
        /// Value groups scanned by the max and min helpers; every member in uTypes and iTypes must
        /// index to a Phasor, and every member in the other groups must index to a boxed double.
        /// </summary>
        public static TestData.Val[] uTypes =
        {
            TestData.Val.Uap, TestData.Val.Ubp, TestData.Val.Ucp,
            TestData.Val.Uam, TestData.Val.Ubm, TestData.Val.Ucm,
            TestData.Val.U1p, TestData.Val.U2p, TestData.Val.U1m, TestData.Val.U2m,
            TestData.Val.Unp, TestData.Val.Unm
        };
        public static TestData.Val[] iTypes =
        {
            TestData.Val.Ia, TestData.Val.Ib, TestData.Val.Ic, TestData.Val.I1, TestData.Val.I2, TestData.Val.In
        };
        public static TestData.Val[] fTypes =
        {
            TestData.Val.Freq
        };
        public static TestData.Val[] aTypes =
        {
            TestData.Val.An, TestData.Val.AU1
        };
        public static TestData.Val[] phfTypes =
        {
            TestData.Val.PFa, TestData.Val.PFb, TestData.Val.PFc, TestData.Val.PF3Ph
        };
        /// <summary>
        /// Scans every group member of every test; the `as Phasor` cast means an entry that is not
        /// a Phasor ends in a NullReferenceException.
        /// </summary>
        private double GetPhasorMagMax(TestData.Val[] a_Types)
        {
            double dMax = double.MinValue;
            foreach (TestData td in TestDatas)
            {
                foreach (TestData.Val ty in a_Types)
                {
                    Phasor ph = td[ty] as Phasor;
                    if (ph._mag > dMax)
                        dMax = ph._mag;
                }
            }
            return dMax;
        }
        /// <summary>
        /// The explicit (double) unboxing requires the indexer to return a boxed double for these
        /// members, or it throws InvalidCastException.
        /// </summary>
        private double GetValMax(TestData.Val[] a_Types)
        {
            double dMax = double.MinValue;
            foreach (TestData td in TestDatas)
            {
                foreach (TestData.Val ty in a_Types)
                {
                    double di = (double)td[ty];
                    if (di > dMax)
                        dMax = di;
                }
            }
            return dMax;
        }
        /// <summary>
        /// Mirror of GetPhasorMagMax; with no tests it returns double.MaxValue.
        /// </summary>
        private double GetPhasorMagMin(TestData.Val[] a_Types)
        {
            double dMin = double.MaxValue;
            foreach (TestData td in TestDatas)
            {
                foreach (TestData.Val ty in a_Types)
                {
                    Phasor ph = td[ty] as Phasor;
                    if (ph._mag < dMin)
                        dMin = ph._mag;
                }
            }
            return dMin;
        }
        /// <summary>
        /// Mirror of GetValMax; with no tests it returns double.MaxValue.
        /// </summary>
        private double GetValMin(TestData.Val[] a_Types)
        {
            double dMin = double.MaxValue;
            foreach (TestData td in TestDatas)
            {
                foreach (TestData.Val ty in a_Types)
                {
                    double di = (double)td[ty];
                    if (di < dMin)
                        dMin = di;
                }
            }
            return dMin;
        }
    } // class TestSeqData

    /// <summary>
    /// Tree view model whose nodes are test sequences; every structural change rewrites hierarchy
    /// ids in memory and then passes the changed ids to _ITSDb.MoveTSHier.
    /// </summary>
    public class TestSeqTreeVM : TreeViewBaseVM
    {
        IRCTSGVM _IRCTSGVM;
        /// <summary>
        /// Loads only the root header, wraps it as a folder node with no parent and expands it; any
        /// error from GetTSRoot is not checked.
        /// </summary>
        public TestSeqTreeVM(IRCTSGVM a_rctsgvm) 
        {
            _IRCTSGVM = a_rctsgvm;
            Exception e;
            TestSeqData branch = _IRCTSGVM._ITSDb.GetTSRoot(out e);
            TestSeqTreeItemVM rootTSTreeItem = new TestSeqTreeItemVM(this, true, null, branch);

            Items.Add(rootTSTreeItem);
            rootTSTreeItem.IsExpanded = true;
        }
        /// <summary>
        /// On selection the chosen sequence is handed to LoadTestSeqData; on deselection the
        /// current sequence is saved with SaveCurTestSeq instead.
        /// </summary>
        public override void SetSelectedItem(TreeViewItemBaseVM item)
        {
            if (item.IsSelected)
            {
                base.SetSelectedItem(item);
                TestSeqTreeItemVM tsTreeIVM = item as TestSeqTreeItemVM;
                _IRCTSGVM.LoadTestSeqData(tsTreeIVM);
            }
            else
                _IRCTSGVM.SaveCurTestSeq();
            
        }
         /// <summary>
         /// Adds one child node per header under a_Hid whose full data GetTS loads; headers that
         /// fail to load are skipped but still appear in the returned list, and a header query
         /// error returns null with nothing added.
         /// </summary>
         public List<TestSeqData> LoadChildren(TestSeqTreeItemVM a_item, SqlHierarchyId a_Hid)
        {
            Exception e;
            var children = _IRCTSGVM._ITSDb.GetTSHdrs(a_Hid, out e);
            if (e != null)
                return null;

            foreach (TestSeqData cld in children)
            {
                if (_IRCTSGVM._ITSDb.GetTS(cld, out e))
                {
                    TestSeqTreeItemVM tSTreeItem = new TestSeqTreeItemVM(this, cld._IsFolder, a_item, cld);
                    a_item.Children.Add(tSTreeItem);
                }
            }
            return children;
        }

         /// <summary>
         /// Swaps the selected node with its neighbour. Moving up at n=3 removes the node itself
         /// and reinserts it at 2; moving down at n=3 removes the next sibling from 4 and reinserts
         /// it at 3, leaving the selected node at 4. The selected node must have a parent, and for
         /// an up move n must be at least 1, for a down move n+1 must be a valid index.
         /// </summary>
         public void MoveItem(bool a_moveup)
         {
             var items = _SelectedItem.Parent.Children;
             int n = _SelectedItem.GetPosition();
             int nNewInsPos = a_moveup ? n - 1 : n;
             TreeViewItemBaseVM insItem = (TreeViewItemBaseVM)items[a_moveup ? n : n + 1];
             TreeViewItemBaseVM prvParent =  _SelectedItem.Parent;
             items.RemoveAt(a_moveup? n : n + 1);
             InsertItem(insItem, prvParent, nNewInsPos);
             // Toggling IsSelected off and on forces a fresh selection change on the originally
             // selected node; when moving down that node now sits at n+1.
             if(a_moveup)
             {
                 insItem.IsSelected = false;
                 insItem.IsSelected = true;
             }
             else
             {
                 items[n + 1].IsSelected = false;
                 items[n + 1].IsSelected = true;
             }
        }
        /// <summary>
        /// Places a_CurItem (not currently among the target's children) at a_nPos under
        /// a_NewRootItem and renumbers its subtree and the following siblings. Only the moved node
        /// and shifted siblings go into the update list for MoveTSHier.
        /// </summary>
        public void InsertItem(TreeViewItemBaseVM a_CurItem, TreeViewItemBaseVM a_NewRootItem, int a_nPos)
        {
            List<UpdTSHier> lsUpd = new List<UpdTSHier>();

            a_CurItem.Parent = a_NewRootItem;
            TestSeqTreeItemVM insTreeVM = a_CurItem as TestSeqTreeItemVM;
            TestSeqTreeItemVM parentTreeVM = a_NewRootItem as TestSeqTreeItemVM;
            // The new parent is expanded first so its Children holds the real nodes whose ids the
            // slot calculation reads.
            parentTreeVM.Expand(true);
            List<TreeViewItemBaseVM> itemsMov = new List<TreeViewItemBaseVM>();
            List<TreeViewItemBaseVM> itemsPrt = new List<TreeViewItemBaseVM>();
            insTreeVM.GetAllItems(itemsMov, false);
            a_NewRootItem.GetAllItems(itemsPrt, false);
            // The moved node's old id is kept as the base that its descendants are reparented
            // from.
            SqlHierarchyId insbranch = insTreeVM.TSData._Hid;
            SqlHierarchyId newParent = parentTreeVM.TSData._Hid;
            SqlHierarchyId newBranch;

            // The new id takes over the slot of the child now at a_nPos; past the end it is the
            // next id after the last child, and with no children it is the parent's first
            // descendant. Example: under /1/ with children /1/1/ and /1/2/, position 1 gives /1/2/
            // and position 2 gives /1/3/.
            if(parentTreeVM.Children.Count > 0)
            {
                if (a_nPos < parentTreeVM.Children.Count)
                    newBranch = ((TestSeqTreeItemVM)parentTreeVM.Children[a_nPos]).TSData._Hid;
                else
                    newBranch = newParent.GetDescendant(((TestSeqTreeItemVM)parentTreeVM.Children[parentTreeVM.Children.Count - 1]).TSData._Hid, SqlHierarchyId.Null);
            }
            else
                newBranch = newParent.GetDescendant(SqlHierarchyId.Null, SqlHierarchyId.Null);


            // An update is recorded only when the id really changes, so reinserting a node at its
            // own slot sends nothing for it.
            if (!insTreeVM.TSData._Hid.Equals(newBranch))
                lsUpd.Add(new UpdTSHier() { _Id = insTreeVM.TSData._Id, _prvHid = insTreeVM.TSData._Hid, _newHid = newBranch });
            // The list from GetAllItems includes the node itself, so the root and every descendant
            // swap the old prefix for the new one, for example /2/1/5/ becomes /1/2/5/.
            foreach (TestSeqTreeItemVM tv in itemsMov)
                tv.TSData._Hid = tv.TSData._Hid.GetReparentedValue(insbranch, newBranch);

            // Each following sibling is pushed to the id just after the previous one. Inserting at
            // 1 under /1/ moves /1/2/ to /1/3/ and /1/3/ to /1/4/.
            SqlHierarchyId newParAsc = newBranch;
            for(int i = a_nPos; i < a_NewRootItem.Children.Count; i++)
            {
                TestSeqTreeItemVM cldi = (TestSeqTreeItemVM)a_NewRootItem.Children[i];
                if (cldi != insTreeVM)
                {
                    SqlHierarchyId prvHid = cldi.TSData._Hid;
                    newParAsc = newParAsc.GetAncestor(1).GetDescendant(newParAsc, SqlHierarchyId.Null);
                    if (!prvHid.Equals(newParAsc))
                    {
                        cldi.TSData._Hid = newParAsc;
                        UpdTSHier upd = new UpdTSHier() { _Id = cldi.TSData._Id, _prvHid = prvHid, _newHid = cldi.TSData._Hid };
                        lsUpd.Add(upd);
                        List<TreeViewItemBaseVM> itmsCld = new List<TreeViewItemBaseVM>();
                        cldi.GetAllItems(itmsCld, false);
                        // Skip(1) leaves out the sibling itself, already renumbered. Each
                        // descendant takes its parent's new id as prefix, so parents must come
                        // before their children in the GetAllItems list.
                        foreach (TestSeqTreeItemVM tv in itmsCld.Skip(1))
                        {
                            TestSeqTreeItemVM prnt = tv.Parent as TestSeqTreeItemVM;
                            tv.TSData._Hid = tv.TSData._Hid.GetReparentedValue(tv.TSData._Hid.GetAncestor(1), prnt.TSData._Hid);
                        }
                    }
                }
            }

            // The node is added to Children only after the ids are computed, so the loop above
            // sees the old sibling order.
            if (a_nPos < a_NewRootItem.Children.Count)
                a_NewRootItem.Children.Insert(a_nPos, a_CurItem);
            else
                a_NewRootItem.Children.Add(a_CurItem);
 
            SetSelectedItem(a_CurItem);

            Exception e;
            // The database is updated last, after the in-memory ids and selection; its error
            // result is not checked.
            _IRCTSGVM._ITSDb.MoveTSHier(lsUpd, out e);
        }
        /// <summary>
        /// Pastes a copy of a_CurItem's subtree under a_NewRootItem: every copied sequence is saved
        /// as a new record with ids under the target, and then InsertItem places the copy at
        /// a_nPos.
        /// </summary>
        public void InsertCopiedItem(TreeViewItemBaseVM a_CurItem, TreeViewItemBaseVM a_NewRootItem, int a_nPos)
        {
            TreeViewItemBaseVM prnt = a_NewRootItem;
            // _bSkipOnSelected is raised only while the target expands and lowered again right
            // after.
            prnt.TreeVm._bSkipOnSelected = true;
            prnt.IsExpanded = true;
            prnt.TreeVm._bSkipOnSelected = false;
            // A provisional branch after the target's last child. With target /3/ and last child
            // /3/4/ this gives /3/5/, so copied /2/1/7/ becomes /3/5/7/.
            SqlHierarchyId lstBranch = prnt.Children.Count > 0 ? ((TestSeqTreeItemVM)prnt.Children[prnt.Children.Count - 1]).TSData._Hid : SqlHierarchyId.Null;
            SqlHierarchyId prntBranch = ((TestSeqTreeItemVM)prnt).TSData._Hid.GetDescendant(lstBranch, SqlHierarchyId.Null);

            List<TreeViewItemBaseVM> copItems = new List<TreeViewItemBaseVM>();
            a_CurItem.TreeVm._bSkipOnSelected = true;
            // The whole copied subtree is expanded, with the same flag raised, so GetAllItems
            // returns every descendant and not just loaded levels.
            a_CurItem.ExpandAll(false);
            a_CurItem.TreeVm._bSkipOnSelected = false;
            a_CurItem.GetAllItems(copItems, false);
            // The first collected item is the subtree root; its old id is the prefix every copied
            // id is rewritten from.
            SqlHierarchyId oldCurBranch = ((TestSeqTreeItemVM)copItems[0]).TSData._Hid;

            for (int i = 0; i < copItems.Count; i++ )
            {
                // Later items are attached to the last earlier item whose new id equals this
                // item's old parent id after the same rewrite; this works because earlier items
                // are already rewritten in place, and it needs parents listed before children.
                TreeViewItemBaseVM childItm = copItems[i];
                if (i == 0)
                    childItm.Parent = prnt;
                else
                    childItm.Parent = copItems.Take(i).Last(p => ((TestSeqTreeItemVM)p).TSData._Hid.Equals(((TestSeqTreeItemVM)childItm).TSData._Hid.GetAncestor(1).GetReparentedValue(oldCurBranch, prntBranch)));
                TestSeqData tsw = ((TestSeqTreeItemVM)childItm).TSData;
                // Clearing the id to -1 and rewriting the hierarchy id before SaveTS stores each
                // item under its new position.
                tsw._Id = -1;
                tsw._Hid = tsw._Hid.GetReparentedValue(oldCurBranch, prntBranch);

                Exception e;
                _IRCTSGVM._ITSDb.SaveTS(tsw, out e);
            }
            // InsertItem may move the copy from the provisional branch to the slot at a_nPos and
            // renumber the following siblings.
            InsertItem(a_CurItem, a_NewRootItem, a_nPos);
        }
    } // class TestSeqTreeVM

    /// <summary>
    /// Tree node for one test sequence; selection state for the sequence's test grid lives here,
    /// while the data and derived values live in the wrapped TestSeqVM.
    /// </summary>
    public class TestSeqTreeItemVM : TreeViewItemBaseVM
    {
        TestSeqVM _TestSeq;
        /// <summary>
        /// Shares a_TSD (not a copy); a dummy child is added only when the header reports children,
        /// and LoadChildren adds the real ones.
        /// </summary>
        public TestSeqTreeItemVM(TreeViewBaseVM vm, bool isfolder, TreeViewItemBaseVM parent, TestSeqData a_TSD)
            : base(vm, a_TSD.Name, isfolder, parent)
        {
            _isFolder = isfolder;
            _TestSeq = new TestSeqVM(a_TSD);
            if (a_TSD._HasChildren)
                AddDummyChild();
        }
        /// <summary>
        /// Builds a node with no TestSeqVM, so TSData, TestDatasCV, UpdateVals and the other
        /// members that use _TestSeq must not be called on such a node.
        /// </summary>
        public TestSeqTreeItemVM(TreeViewBaseVM vm, string a_sHeader, bool a_isFolder, TreeViewItemBaseVM parent)
            : base(vm, a_sHeader, a_isFolder, parent)
        {
            _isFolder = a_isFolder;
        }
        public TestSeqData TSData { get { return _TestSeq.TSData; } }
        public ICollectionView TestDatasCV { get { return _TestSeq.TestDatasCV; } }
        /// <summary>
        /// Raises PropertyChanged only on a real change, while SelectedTestDataIdx raises on every
        /// assignment.
        /// </summary>
        TestData _SelectedTestDataItem = null;
        public TestData SelectedTestDataItem
        {
            get { return _SelectedTestDataItem; }
            set
            {
                if (_SelectedTestDataItem == value)
                    return;
                _SelectedTestDataItem = value;
                RaisePropertyChanged("SelectedTestDataItem");
            }
        }
        int _SelectedTestDataIdx;
        public int SelectedTestDataIdx
        {
            get { return _SelectedTestDataIdx; }
            set
            {
                _SelectedTestDataIdx = value;
                RaisePropertyChanged("SelectedTestDataIdx");
            }
        }
        /// <summary>
        /// The base clone is followed by a deep copy of the sequence, so the clone's tests are
        /// independent of this node's tests.
        /// </summary>
        public override TreeViewItemBaseVM Clone()
        {
            TestSeqTreeItemVM clTSI = (TestSeqTreeItemVM)base.Clone();
            clTSI._TestSeq = _TestSeq.Clone();
            return clTSI;
        }
        /// <summary>
        /// The base step runs first, then the tree view model, which must be a TestSeqTreeVM, adds
        /// children read under this node's hierarchy id.
        /// </summary>
        protected override void LoadChildren()
        {
            base.LoadChildren();
            (_TreeVm as TestSeqTreeVM).LoadChildren(this, _TestSeq.TSData._Hid);
        }
        public void UpdateVals(Phasor a_Phasor)
        {
            _TestSeq.UpdateVals(a_Phasor);
        }
        /// <summary>
        /// Passes null, so TestSeqVM.AddNewTest appends a freshly created TestData.
        /// </summary>
        public void AddNewTest(TestData a_TD)
        {
            _TestSeq.AddNewTest(null);
        }
        /// <summary>
        /// Walks up a_itm's parent chain and returns true when any ancestor has the same hierarchy
        /// id as this node; ids are compared by their string form, such as "/1/2/".
        /// </summary>
        public bool IsItParentOf(TestSeqTreeItemVM a_itm)
        {
            if(a_itm == null)
                return false;
            if (a_itm.Parent == null)
                return false;
            TestSeqTreeItemVM treeItm = a_itm.Parent as TestSeqTreeItemVM;
            if (treeItm.TSData._Hid.ToString() == TSData._Hid.ToString())
                return true;
            return IsItParentOf(treeItm);
        }
        /// <summary>
        /// When active with a valid index, that test is selected (-1 selects the first) and only it
        /// is flagged as executing. When inactive, every test is cleared; for example a_nTestN=2
        /// with 2 tests flags nothing.
        /// </summary>
        public void SetExecTest(int a_nTestN, bool a_bActive)
        {
            if(a_bActive && _TestSeq.TSData.TestDatas.Count > 0 && a_nTestN < _TestSeq.TSData.TestDatas.Count)
                SelectedTestDataIdx = a_nTestN != -1 ? a_nTestN : 0;
            if (!a_bActive)
                a_nTestN = -1;
            for (int i = 0; i < _TestSeq.TSData.TestDatas.Count; i++)
                _TestSeq.TSData.TestDatas[i].IsExecuting = i == a_nTestN;
        }
    } // class TestSeqTreeItemVM

    /// <summary>
    /// View model for one sequence; its constructor and AddNewTest run UpdateVals to refresh the
    /// derived values of every test.
    /// </summary>
    public class TestSeqVM : ObservableObject
    {
        private TestSeqData _TSData;
        System.ComponentModel.ICollectionView _TestDatasCV;
        /// <summary>
        /// Null creates an empty sequence, a_bCopy makes a deep copy via TestSeqData.Copy, and
        /// otherwise the given instance is shared, so edits reach the caller's object.
        /// </summary>
        public TestSeqVM(TestSeqData a_TestSeqData, bool a_bCopy = false)
        {
            if (a_TestSeqData == null)
                _TSData = new TestSeqData();
            else
                if(a_bCopy)
                {
                    if (_TSData == null)
                        _TSData = new TestSeqData();
                    _TSData.Copy(a_TestSeqData);
                }
                else
                    _TSData = a_TestSeqData;
            // The default view of TestDatas is kept so the grid binds to the same view that other
            // code reads.
            _TestDatasCV = CollectionViewSource.GetDefaultView(_TSData.TestDatas);
            UpdateVals(null);

        }
        public TestSeqData TSData { get { return _TSData; } }
        /// <summary>
        /// The TestSeqData setter raises its own notification and mediator message; this raises the
        /// view model's notification as well.
        /// </summary>
        public string Name { get { return _TSData.Name; } set { _TSData.Name = value; RaisePropertyChanged("Name"); } }
        public ICollectionView TestDatasCV { get { return _TestDatasCV; } }
        public TestSeqVM Clone()
        {
            return new TestSeqVM(_TSData, true);
        }
        /// <summary>
        /// Name is assigned through the notifying property first, then TestSeqData.Copy overwrites
        /// it again, together with all other data.
        /// </summary>
        public void Copy(TestSeqVM src)
        {
            Name = src.Name;
            _TSData.Copy(src._TSData);
        }

        /// <summary>
        /// With a phasor, current values are refreshed and the method returns without the frequency
        /// pass; without one, frequency and derived values are refreshed for every test. a_TD is
        /// not read.
        /// </summary>
        public void UpdateVals(Phasor a_Phasor, TestData a_TD = null)
        {
            if (TSData.TestDatas.Count == 0)
                return;
            if (a_Phasor != null)
            {
                // The phasor's type is found once, from the first test that reports a current type
                // between Ia and In in enum order; that test and every later test are refreshed
                // with it.
                TestData.Val ty = TestData.Val.Unknown;
                foreach (TestData td in TSData.TestDatas)
                {
                    if (ty == TestData.Val.Unknown)
                    {
                        ty = td.GetPhasorType(a_Phasor);
                        // Any type outside the current range, such as a voltage, is treated as
                        // unknown, so no test is refreshed and the method still returns.
                        if (ty < TestData.Val.Ia || ty > TestData.Val.In)
                            ty = TestData.Val.Unknown;
                    }
                    if (ty != TestData.Val.Unknown)
                    {
                        td.UpdatePhasorProp(ty);
                        UpdateCountedVals(td, a_Phasor, TSData.CountedIn);
                    }
                }
                {
                    return;
                }
            }
            foreach (TestData td in TSData.TestDatas)
            {
                td.UpdateOtherProp(TestData.Val.Freq.ToString());
                UpdateCountedVals(td, null, TSData.CountedIn);
            }
        }
        /// <summary>
        /// Appends a fresh test or a clone of a_TD, chained to the current last test; only the
        /// first test in an empty sequence gets default values.
        /// </summary>
        public void AddNewTest(TestData a_TD)
        {
            TestData td = a_TD == null ? new TestData() : a_TD.Clone();
            TestData prvTD = _TSData.TestDatas.Count > 0 ? _TSData.TestDatas[_TSData.TestDatas.Count - 1] : null;
            td.SetPrvTD(prvTD);
            if (_TSData.TestDatas.Count == 0)
                td.SetDfltVals();
            _TSData.TestDatas.Add(td);
            UpdateVals(null, td);
        }

        /// <summary>
        /// Recomputes every derived value of one test from its actual phase phasors: sequence
        /// components, neutral/residual values, four power factors and two angle differences.
        /// </summary>
        void UpdateCountedVals(TestData a_TD, Phasor a_Phasor, bool a_bCountedIn)
        {
            TestData td = a_TD;
            // The counted-in flag is stored on the test before anything else.
            td._InCounted = a_bCountedIn;
            if (td == null)
                return;
            Phasor ia = td.GetActualPhasor(TestData.Val.Ia);
            Phasor ib = td.GetActualPhasor(TestData.Val.Ib);
            Phasor ic = td.GetActualPhasor(TestData.Val.Ic);
            // The first pass (flag true) fills I1 and the second (flag false) fills I2 from the
            // same three phase currents.
            for (int i = 0; i < 2; ++i)
            {
                Phasor phI1Max = Utils.CalcSeq(ia, ib, ic, i == 0 ? true : false);
                if (i == 0)
                {
                    td.I1Mag = phI1Max._mag;
                    td.I1Angle = phI1Max._angle;
                }
                else
                {
                    td.I2Mag = phI1Max._mag;
                    td.I2Angle = phI1Max._angle;
                }
            }
            // When counted-in is off, the neutral current is the test's own In phasor and
            // InMag/InAngle stay as entered. When on, it is three times the CalcZeroSeq result
            // from the phase currents and is written back to the test.
            Phasor In;
            if (!a_bCountedIn)
                In = td.GetActualPhasor(TestData.Val.In);
            else
            {
                Phasor phI0 = Utils.CalcZeroSeq(ia, ib, ic);
                phI0._mag *= 3.0;
                In = phI0;
                td.InMag = In._mag;
                td.InAngle = In.Angle;
            }
            Phasor ua = td.GetActualPhasor(TestData.Val.Uap);
            Phasor ub = td.GetActualPhasor(TestData.Val.Ubp);
            Phasor uc = td.GetActualPhasor(TestData.Val.Ucp);
            // Same two-pass pattern for the "p" voltage set, filling U1p and U2p.
            for (int i = 0; i < 2; ++i)
            {
                Phasor phU1Max = Utils.CalcSeq(ua, ub, uc, i == 0 ? true : false);
                if (i == 0)
                {
                    td.U1pMag = phU1Max._mag;
                    td.U1pAngle = phU1Max._angle;
                }
                else
                {
                    td.U2pMag = phU1Max._mag;
                    td.U2pAngle = phU1Max._angle;
                }
            }
            Phasor uam = td.GetActualPhasor(TestData.Val.Uam);
            Phasor ubm = td.GetActualPhasor(TestData.Val.Ubm);
            Phasor ucm = td.GetActualPhasor(TestData.Val.Ucm);
            // Same two-pass pattern for the "m" voltage set, filling U1m and U2m.
            for (int i = 0; i < 2; ++i)
            {
                Phasor phU1mMax = Utils.CalcSeq(uam, ubm, ucm, i == 0 ? true : false);
                if (i == 0)
                {
                    td.U1mMag = phU1mMax._mag;
                    td.U1mAngle = phU1mMax._angle;
                }
                else
                {
                    td.U2mMag = phU1mMax._mag;
                    td.U2mAngle = phU1mMax._angle;
                }
            }
            // Unp and Unm are always computed as three times the CalcZeroSeq result of their
            // voltage set; unlike In, they have no entered-value mode.
            Phasor Up;
            {
                Phasor phU0 = Utils.CalcZeroSeq(ua, ub, uc);
                phU0._mag *= 3.0;
                Up = phU0;
                td.UnpMag = Up._mag;
                td.UnpAngle = Up._angle;
            }

            Phasor _Un;
            {
                Phasor phU0 = Utils.CalcZeroSeq(uam, ubm, ucm);
                phU0._mag *= 3.0;
                _Un = phU0;
                td.UnmMag = _Un._mag;
                td.UnmAngle = _Un._angle;
            }
            // CalcPFs fills four results that are stored in enum order from PFa to PF3Ph, rounded
            // to two decimals; for example 0.8663 becomes 0.87.
            double[] PFs = new double[4];
            Utils.CalcPFs(ia, ib, ic, ua, ub, uc, PFs);
            int o = 0;
            for (TestData.Val vl = TestData.Val.PFa; vl <= TestData.Val.PF3Ph; ++vl)
                td[vl] = Math.Round(PFs[o++], 2);

            // Both angle differences are rounded to whole numbers. AU1 compares U1p with U1m, and
            // An compares Unp with the neutral current chosen above.
            double dAU1 = Math.Round(Utils.CalcAngleDiff(td._U1p, td._U1m), 0);
            double dAn = Math.Round(Utils.CalcAngleDiff(td._Unp, In), 0);
            td.AU1 = dAU1;
            td.An = dAn;
            return;


        }
    } // class TestSeqVM
} // namespace VALVIZO
