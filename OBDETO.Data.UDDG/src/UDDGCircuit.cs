/*
 * Models a logic circuit of elements joined by port-to-port links, with XML serialization, a hash
 * and a structural equivalence test. Create gives empty lists. FromXml, ToXml, Assign and
 * CreateDefaultOld all end by calling ComputeHash, which first sorts elements by ID and links by
 * their end IDs and ports. As a result, the hash and the XML order do not depend on the order
 * items were added. Far-side queries follow chains of self-links using the private Connections
 * list of visited link indexes. IsEquivalent normalizes clones of both circuits, then compares
 * them level by level outward from the out signal.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;

using CYDENOR.Common;

namespace OBDETO.Data.UDDG
{
	[Serializable]
	public sealed class UDDGCircuit : IPersistentHashCode
	{
		private const int VER = 1;

		/// <summary>
		/// XmlSerializer needs this public parameterless constructor; it leaves Version 0 and the
		/// lists null, while Create stamps VER and makes empty lists.
		/// </summary>
		public UDDGCircuit() { }

		public static UDDGCircuit Create()
		{
			return new UDDGCircuit()
			{
				Version = UDDGCircuit.VER,
				Elements = new List<UDDGElement>(),
				Links = new List<UDDGLink>(),
				Connections = new List<ushort>()
			};
		}

		[XmlAttribute("Version")]
		public int Version { get; set; }

		[XmlArray("Elements")]
		public List<UDDGElement> Elements { get; set; }

		/// <summary>
		/// XmlSerializer finds ShouldSerializeElements by naming convention; a null or empty list
		/// writes no Elements array at all.
		/// </summary>
		public bool ShouldSerializeElements()
		{
			return this.ElementCount > 0;
		}

		[XmlIgnore]
		public int ElementCount
		{
			get { return this.Elements != null ? this.Elements.Count : 0; }
		}

		public bool IsEmpty
		{
			get
			{
				return (this.ElementCount == 0 && this.LinkCount == 0);
			}
		}

		private bool HasOnlyOutSignal
		{
			get
			{
				return (this.ElementCount == 1 && this.Elements[0] is UDDGOutSignal);
			}
		}

		/// <summary>
		/// Unlike IsEmpty, links are ignored here, and a circuit holding just one out signal still
		/// counts as empty.
		/// </summary>
		public bool IsRealEmpty
		{
			get
			{
				return this.ElementCount == 0 || this.HasOnlyOutSignal;
			}
		}

		[XmlArrayItem("l")]
		[XmlArray("Links")]
		public List<UDDGLink> Links { get; set; }

		public bool ShouldSerializeLinks()
		{
			return this.LinkCount > 0;
		}
		
		[XmlIgnore]
		public int LinkCount
		{
			get { return this.Links == null ? 0 : this.Links.Count; }
		}

		/// <summary>
		/// Visited link indexes for the bus-link search; it is XML-ignored so never written out,
		/// but Clone and Assign copy it.
		/// </summary>
		[XmlIgnore]
		private List<ushort> Connections { get; set; }

		/// <summary>
		/// Set only by ComputeHash, so it goes stale after any edit until ComputeHash runs again.
		/// </summary>
		[XmlIgnore]
		public string Hash { get; private set; }

		#region Public Routines

		/// <summary>
		/// Links are ordered by BeginID, EndID, BeginPortNum, then EndPortNum, and each link then
		/// sorts its own values. Changing these keys changes the XML order and the indexes into
		/// Links.
		/// </summary>
		internal void SortValues()
		{
			if (ElementCount > 0) { this.Elements = this.Elements.OrderBy(o => o.ID).ToList(); }
			if (LinkCount > 0)
			{
				this.Links = this.Links.OrderBy(o => o.BeginID).ThenBy(o => o.EndID).ThenBy(o => o.BeginPortNum).ThenBy(o => o.EndPortNum).ToList();
				this.Links.ForEach(o => o.SortValues());
			}
		}

		/// <summary>
		/// Returns the first link in list order that has this element on this port at either end,
		/// or null; other links on the same port are not seen here.
		/// </summary>
		public UDDGLink GetLink(byte portNum, uint elemID)
		{
			if (this.Links != null)
			{
				foreach (UDDGLink lnk in this.Links)
				{
					if (lnk.BeginID == elemID && lnk.BeginPortNum == portNum ||
						lnk.EndID == elemID && lnk.EndPortNum == portNum)
					{
						return lnk;
					}
				}
			}
			return null;
		}

		/// <summary>
		/// Linear scan; returns -1 when no element has this ID.
		/// </summary>
		private int GetElemIdx(uint elemID)
		{
			for (int i = 0; i < this.ElementCount; i++)
			{
				if (this.Elements[i].ID == elemID) { return i; }
			}
			return -1;
		}

		/// <summary>
		/// Follows bus links: links on this port whose far end is this same element. Indexes
		/// already visited are kept in Connections across the recursive calls of one search, so a
		/// link is never followed twice and the recursion ends.
		/// </summary>
		private int GetElemIdxFromBusLink(byte portNum, uint elemID)
		{
			List<ushort> busLinksIdxs = new List<ushort>();

			for (ushort i = 0; i < this.LinkCount; i++)
			{
				UDDGLink lnk = this.Links[i];
				if (lnk.BeginID == elemID && lnk.BeginPortNum == portNum ||
					lnk.EndID == elemID && lnk.EndPortNum == portNum)
				{
					if (Connections == null) { Connections = new List<ushort>(); }
					// Connections is never cleared here; GetLinkedElemIdx starts each search
					// with an empty list.
					if (!this.Connections.Exists(o => o == i))
					{
						this.Connections.Add(i);
						busLinksIdxs.Add(i);
					}
				}
			}
			// No new links on this port: either none exist or all were already visited in this
			// search.
			if (busLinksIdxs.Count == 0) { return -1; }

			// Only the first new link is examined, since every path through the loop body returns.
			for (int i = 0; i < busLinksIdxs.Count; i++)
			{
				UDDGLink currLnk = this.Links[busLinksIdxs[i]];
				if (currLnk.BeginID == elemID && currLnk.EndID != elemID) { return this.GetElemIdx(currLnk.EndID); }
				if (currLnk.EndID == elemID && currLnk.BeginID != elemID) { return this.GetElemIdx(currLnk.BeginID); }

				// Here both ends are this element, so the search moves to the link's other port.
				// Example: a self-link from port 1 to port 2 of element 5, then a link from port 2
				// of 5 to element 7. Starting at port 1, the self-link is marked visited and
				// lastPortNum becomes 2. The recursive call then finds the link to 7 and returns
				// 7's index.
				byte lastPortNum = 0;
				if (portNum == currLnk.BeginPortNum) { lastPortNum = currLnk.EndPortNum; }
				else if (portNum == currLnk.EndPortNum) { lastPortNum = currLnk.BeginPortNum; }

				return this.GetElemIdxFromBusLink(lastPortNum, elemID);
			}
			return 0;
		}

		/// <summary>
		/// Returns the index of the element at the far end of the first link on this port, or -1
		/// when the port has no link.
		/// </summary>
		public int GetLinkedElemIdx(byte portNum, uint elemID)
		{
			int otherElemIdx = -1;
			UDDGLink lnk = this.GetLink(portNum, elemID);
			if (lnk != null)
			{
				if (lnk.BeginID == elemID && lnk.BeginPortNum == portNum) { otherElemIdx = this.GetElemIdx(lnk.EndID); }
				// When both ends match this element and port, this second test wins and picks this
				// element itself, which leads into the bus search below.
				if (lnk.EndID == elemID && lnk.EndPortNum == portNum) { otherElemIdx = this.GetElemIdx(lnk.BeginID); }
				// The far end is this same element, so the visited list is reset and the search
				// continues through bus links from this port.
				if (this.Elements[otherElemIdx].ID == elemID) { this.Connections = new List<ushort>(); otherElemIdx = this.GetElemIdxFromBusLink(portNum, elemID); }
			}
			return otherElemIdx;
		}

		public UDDGElement GetLinkedElem(byte portNum, uint elemID)
		{
			int elemIdx = this.GetLinkedElemIdx(portNum, elemID);
			return (elemIdx >= 0) ? this.Elements[elemIdx] : null;
		}

		/// <summary>
		/// Recognizes the default layout: four elements and three links, an out signal, and exactly
		/// two in signals with SignalId 0. It also needs a two-input OR gate with direct inputs and
		/// a direct output, fed by a link from each in signal. The third link is not checked.
		/// </summary>
		public bool IsDefaultEmpty
		{
			get
			{
				if (this.ElementCount == 4 && this.LinkCount == 3)
				{
					UDDGOutSignal outElem = this.Elements.FirstOrDefault(o => o is UDDGOutSignal) as UDDGOutSignal;
					if (outElem != null)
					{
						UDDGInSignal[] in_elems = this.Elements.Where(o => o is UDDGInSignal).Select(o => (UDDGInSignal)o).ToArray();
						if (in_elems.Length == 2 && in_elems[0].SignalId == 0 && in_elems[1].SignalId == 0)
						{
							// Only the first OR gate in the list is tested.
							UDDGLogicGate or_elem = this.Elements.FirstOrDefault(o => o is UDDGLogicGate && ((UDDGLogicGate)o).Type == eUDDGGates.OR) as UDDGLogicGate;
							if (or_elem != null && or_elem.InputCount == 2 && or_elem.Output == eContactTypes.Direct && or_elem.Inputs[0].Type == eContactTypes.Direct && or_elem.Inputs[1].Type == eContactTypes.Direct)
							{
								if (this.Links.Exists(o => o.BeginID == in_elems[0].ID && o.EndID == or_elem.ID))
								{
									if (this.Links.Exists(o => o.BeginID == in_elems[1].ID && o.EndID == or_elem.ID))
									{
										return true;
									}
								}
							}
						}
					}
				}
				return false;
			}
		}

		/// <summary>
		/// For any series other than B15R2 the circuit stays empty and only its hash is computed.
		/// </summary>
		public static UDDGCircuit CreateDefaultOld(eDevSeries series)
		{
			UDDGCircuit circuit = UDDGCircuit.Create();
			if (series == eDevSeries.B15R2)
			{
				circuit.Elements.Add(new UDDGOutSignal(1, 492, 60));
				circuit.Elements.Add(new UDDGInSignal(0, 2, 0, 24));
				circuit.Elements.Add(new UDDGInSignal(0, 3, 0, 72));
				circuit.Elements.Add(new UDDGLogicGate(eUDDGGates.OR, 2, 4, 360, 48));

				// Link arguments are begin ID, end ID, begin port, end port and bend points.
				// Elements 2 and 3 feed ports 0 and 1 of element 4, and port 2 of element 4 feeds
				// port 0 of element 1.
				circuit.Links.Add(new UDDGLink(2, 4, 0, 0,
					new UDDGLinkPoint[] { new UDDGLinkPoint(276, 48), new UDDGLinkPoint(360, 60) }));
				circuit.Links.Add(new UDDGLink(3, 4, 0, 1,
					new UDDGLinkPoint[] { new UDDGLinkPoint(276, 96), new UDDGLinkPoint(360, 96) }));
				circuit.Links.Add(new UDDGLink(4, 1, 2, 0,
					new UDDGLinkPoint[] { new UDDGLinkPoint(480, 72), new UDDGLinkPoint(492, 72) }));
			}

			circuit.ComputeHash();
			return circuit;
		}

		public UDDGCircuit Clone()
		{
			// MemberwiseClone copies Version and Hash. The lists are then rebuilt from each item's
			// Clone, so edits to the copy do not reach this circuit's items.
			UDDGCircuit newObj = (UDDGCircuit)this.MemberwiseClone();
			if (this.Elements != null) { newObj.Elements = this.Elements.Select(o => (UDDGElement)o.Clone()).ToList(); }
			if (this.Links != null) { newObj.Links = this.Links.Select(o => (UDDGLink)o.Clone()).ToList(); }
			if (this.Connections != null) { newObj.Connections = this.Connections.ToList(); }
			return newObj;
		}

		/// <summary>
		/// Takes obj's lists but keeps this circuit's Version; the hash is then recomputed, which
		/// also sorts the copied lists.
		/// </summary>
		public void Assign(UDDGCircuit obj)
		{
			this.Elements = obj.Elements == null ? null : obj.Elements.Select(o => (UDDGElement)o.Clone()).ToList();
			this.Links = obj.Links == null ? null : obj.Links.Select(o => o.Clone()).ToList();
			this.Connections = obj.Connections == null ? null : obj.Connections.ToList();
			this.ComputeHash();
		}

		public static UDDGCircuit FromXml(string xml)
		{
			if (String.IsNullOrEmpty(xml)) { return null; }
			UDDGCircuit rez = Helper.DeserializeFromString<UDDGCircuit>(xml);
			// Hash is XML-ignored, so it is rebuilt after reading; this also sorts elements and
			// links.
			rez.ComputeHash();
			return rez;
		}

		public string ToXml()
		{
			// Runs before serializing so elements and links are written in sorted order.
			ComputeHash();
			string xml = Helper.SerializeToString<UDDGCircuit>(this, true, false, true);
			return xml;
		}

		public void NormalizeIDs()
		{
		}

		/// <summary>
		/// Returns 0 when there are no elements; AddGateForTriggerInpGroup adds one to this to get
		/// a fresh ID.
		/// </summary>
		public uint GetMaxID()
		{
			if (this.Elements != null && this.Elements.Count > 0)
			{
				return this.Elements.Max(o => o.ID);
			}
			return 0;
		}

		public int GetPersistentHashCode()
		{
			// Each list gets an orderless hash and the two are combined, so list order does not
			// change the result.
			int elemHash = UDDGHelper.GetHashCodeP_Orderless_Safe(this.Elements);
			int linksHash = UDDGHelper.GetHashCodeP_Orderless_Safe(this.Links);
			int x = HashCodeUtility.CombineHashCodes(elemHash, linksHash);

			return x;
		}

		public void ComputeHash()
		{
			this.SortValues();
			// Lowercase hexadecimal; a negative hash prints in two's complement, so -1 gives
			// "ffffffff".
			this.Hash = String.Format("{0:x}", GetPersistentHashCode());
		}

		/// <summary>
		/// Unlike GetLinkedElem, this returns every distinct element linked on this port, skips
		/// self-links and does not follow bus links. Results come in Elements order.
		/// </summary>
		public UDDGElement[] GetLinkedElements(uint elemID, byte portNo)
		{
			// IsEmpty is true only when both lists are empty, so a missing Links list is checked
			// as well.
			if (this.IsEmpty || this.Links == null) { return new UDDGElement[] { }; }

			List<uint> ids = this.Links.Where(o => o.BeginID == elemID && o.BeginPortNum == portNo && o.EndID != elemID).Select(o => o.EndID).ToList();
			uint[] arr2 = this.Links.Where(o => o.EndID == elemID && o.EndPortNum == portNo && o.BeginID != elemID).Select(o => o.BeginID).ToArray();
			ids.AddRange(arr2);
			ids = ids.Distinct().ToList();

			return this.Elements.Where(o => ids.Contains(o.ID)).ToArray();
		}

		/// <summary>
		/// Builds levels breadth first from the out signal. Level 0 holds only the out signal. Each
		/// next level holds the not yet seen elements linked to input ports 0 to InputCount-1 of
		/// the operators in the previous level. Returns null when there are no elements or no out
		/// signal.
		/// </summary>
		private List<List<UDDGElement>> GetElementTree()
		{
			if (this.ElementCount == 0) { return null; }

			var outSig = this.Elements.FirstOrDefault(o => o is UDDGOutSignal) as UDDGOutSignal;
			if (outSig == null) { return null; }

			List<List<UDDGElement>> rez = new List<List<UDDGElement>>();
			rez.Add(new List<UDDGElement>());
			rez[0].Add(outSig);

			List<UDDGElement> usedElements = new List<UDDGElement>();
			usedElements.Add(outSig);

			// The search runs at most 100 steps, so there are at most 101 levels, and it stops
			// early as soon as a step adds nothing.
			int maxStepsCnt = 100;
			for (int i = 0; i < maxStepsCnt; i++)
			{
				List<UDDGElement> newElems = new List<UDDGElement>();
				foreach (UDDGElement elem in rez.Last())
				{
					if (elem is UDDGOperator)
					{
						for (byte j = 0; j < (elem as UDDGOperator).InputCount; j++)
						{
							UDDGElement inp = this.GetLinkedElem(j, elem.ID);
							if (inp != null && !usedElements.Contains(inp))
							{
								newElems.Add(inp);
								usedElements.Add(inp);
							}
						}
					}
				}
				if (newElems.Count <= 0) { break; }
				rez.Add(newElems);
			}

			return rez;
		}

		/// <summary>
		/// Adds one "from -&gt; to" entry of compact type names for every link touching each
		/// element, in element order then Links order, so an element with two links gives two
		/// entries.
		/// </summary>
		private string[] GetLinkCompactNames(IEnumerable<UDDGElement> elements)
		{
			var rez = new List<string>();

			foreach (UDDGElement elemFrom in elements)
			{
				foreach (UDDGLink link in this.Links.Where(o => o.BeginID == elemFrom.ID || o.EndID == elemFrom.ID))
				{
					uint elemToId = link.GetOppositeSideElementId(elemFrom.ID);
					UDDGElement elemTo = this.Elements.FirstOrDefault(o => o.ID == elemToId);
					string s = String.Format("{0} -> {1}", elemFrom.GetCompactTypeName(), elemTo.GetCompactTypeName());
					rez.Add(s);
				}
			}

			return rez.ToArray();
		}

		/// <summary>
		/// Groups in-signals by SignalId and keeps the first of each group. Each duplicate's port 0
		/// link is moved onto the kept element and the duplicate is removed. Only the first link
		/// found on port 0 is moved.
		/// </summary>
		private void RemoveIncomingSignalDublicates()
		{
			foreach (var grp in this.Elements.Where(o => o is UDDGInSignal).Select(o => o as UDDGInSignal).GroupBy(o => o.SignalId))
			{
				var dublicates = grp.ToArray();

				if (dublicates.Length > 1)
				{
					var first = dublicates[0];
					for (int i = 1; i < dublicates.Length; i++)
					{
						var elem = dublicates[i];
						UDDGLink lnk = this.GetLink(0, elem.ID);
						if (lnk != null && lnk.BeginID == elem.ID) { lnk.BeginID = first.ID; } else if (lnk != null) { lnk.EndID = first.ID; }
						this.Elements.Remove(elem);
					}
				}
			}
		}

		/// <summary>
		/// Replaces all inputs of one contact type in a trigger group with a single input fed by a
		/// new gate, which gets ID GetMaxID()+1 at position 100,100. Example: three direct R inputs
		/// become an OR gate whose ports 0, 1 and 2 take over their links. Gate port 3 then links
		/// to one new direct R input.
		/// </summary>
		private void AddGateForTriggerInpGroup(UDDGTrigger trigger, TrigInpGrp grp, eUDDGGates type, int inputCount, eContactTypes triggerInpType)
		{
			UDDGLogicGate gate = new UDDGLogicGate(type, inputCount, this.GetMaxID() + 1, 100, 100);
			this.Elements.Add(gate);
			var inps = new List<UDDGInput>(inputCount);

			byte idx = 0;
			foreach (var inp in grp.Inputs)
			{
				if (inp.Type == triggerInpType)
				{
					byte triggerPort = (byte)trigger.GetInputPortNo(grp.Type, (byte)inp.Index);
					UDDGLink lnk = this.GetLink(triggerPort, trigger.ID);
					if (lnk != null && lnk.BeginID == trigger.ID) { lnk.BeginID = gate.ID; lnk.BeginPortNum = idx; }
					else if (lnk != null) { lnk.EndID = gate.ID; lnk.EndPortNum = idx; }
					// Old bend points are dropped because they were drawn to the trigger, not the
					// gate.
					if (lnk != null && lnk.Points != null) { lnk.Points.Clear(); }
					idx++;
					inps.Add(inp);
				}
			}

			// Each removed input frees a trigger port, so trigger links at or above it move down
			// one. The freed port's own link already went to the gate. Ports are read before
			// Remove, and inputs are removed from the highest Index down.
			foreach (var inp in inps.OrderByDescending(o => o.Index))
			{
				int removingIdx = trigger.GetInputPortNo(grp.Type, (byte)inp.Index);
				grp.Inputs.Remove(inp);
				foreach (var lnk in this.Links.Where(o => (o.BeginID == trigger.ID || o.EndID == trigger.ID)))
				{
					if (lnk.BeginID == trigger.ID && lnk.BeginPortNum >= removingIdx) { lnk.BeginPortNum--; }
					if (lnk.EndID == trigger.ID && lnk.EndPortNum >= removingIdx) { lnk.EndPortNum--; }
				}
			}

			// Trigger links at or above the new input's port move up one to free that port for the
			// gate's output link.
			var newInp = grp.AddInput(triggerInpType);
			var newTrigInpPort = trigger.GetInputPortNo(grp.Type, (byte)newInp.Index);
			
			foreach (var lnk in this.Links.Where(o => (o.BeginID == trigger.ID || o.EndID == trigger.ID)))
			{
				if (lnk.BeginID == trigger.ID && lnk.BeginPortNum >= newTrigInpPort) { lnk.BeginPortNum++; }
				if (lnk.EndID == trigger.ID && lnk.EndPortNum >= newTrigInpPort) { lnk.EndPortNum++; }
			}

			this.Links.Add(new UDDGLink(gate.ID, trigger.ID, (byte)gate.InputCount, (byte)newTrigInpPort, null));
		}

		/// <summary>
		/// Works on each trigger's R and S groups. More than one inverse input becomes one inverse
		/// input fed by an AND gate. More than one direct input becomes one direct input fed by an
		/// OR gate. Elements and Links change in place and Hash is not recomputed.
		/// </summary>
		public void SimplifyTriggers()
		{
			UDDGElement[] triggers = this.Elements.Where(o => o is UDDGTrigger).ToArray();
			foreach (var e in triggers)
			{
				var trig = (UDDGTrigger)e;
				eInputGroups[] grpTypes = new eInputGroups[] { eInputGroups.R, eInputGroups.S };
				foreach (eInputGroups t in grpTypes)
				{
					TrigInpGrp grp = trig.GetGroup(t);
					if (grp != null && grp.Count > 0)
					{
						UDDGInputCounts cnts = new UDDGInputCounts(grp);

						if (cnts.Inverse > 1) { this.AddGateForTriggerInpGroup(trig, grp, eUDDGGates.AND, cnts.Inverse, eContactTypes.Inverse); }
						if (cnts.Direct > 1) { this.AddGateForTriggerInpGroup(trig, grp, eUDDGGates.OR, cnts.Direct, eContactTypes.Direct); }
					}
				}
			}
		}

		/// <summary>
		/// Both circuits are cloned, so neither is changed. Returns false when other is null, when
		/// either tree is null or when the level counts differ.
		/// </summary>
		private static bool IsEquivalent(UDDGCircuit me, UDDGCircuit other)
		{
			if (other != null)
			{
				UDDGCircuit c1 = me.Clone();
				UDDGCircuit c2 = other.Clone();
				c1.RemoveIncomingSignalDublicates();
				c2.RemoveIncomingSignalDublicates();
				c1.SimplifyTriggers();
				c2.SimplifyTriggers();

				var elementTree1 = c1.GetElementTree();
				var elementTree2 = c2.GetElementTree();

				if (elementTree1 != null && elementTree2 != null && elementTree1.Count == elementTree2.Count)
				{
					for (int i = 0; i < elementTree1.Count; i++)
					{
						var elems1 = elementTree1[i];
						var elems2 = elementTree2[i];
						// Levels of equal size are compared by compact type names in tree order;
						// levels of different size fall back to comparing the link descriptions of
						// their elements.
						if (elems1.Count == elems2.Count)
						{
							var shorts1 = elems1.Select(o => o.GetCompactTypeName()).ToArray();
							var shorts2 = elems2.Select(o => o.GetCompactTypeName()).ToArray();
							if (!UDDGHelper.SameSequenceSafe(shorts1, shorts2))
							{
								return false;
							}
						}
						else
						{
							var sh1 = c1.GetLinkCompactNames(elems1);
							var sh2 = c2.GetLinkCompactNames(elems2);
							if (!UDDGHelper.SameSequenceSafe(sh1, sh2))
							{
								return false;
							}
						}
					}
					return true;
				}
			}
			return false;
		}

		public bool IsEquivalent(UDDGCircuit other)
		{
			return IsEquivalent(this, other);
		}

		#endregion Public Routines
	}
}
