/*
 * Lays out a UDDG circuit diagram and then routes its links. Starting from the circuit's output
 * signal, it walks backwards through operator inputs level by level, placing each source element
 * to the left of the input it feeds and centring it on that input's contact. Incoming signals are
 * then lined up in one column, and any that overlap another element without being level with their
 * linked contact are moved below everything else. Last, each link's end points are recomputed from
 * the final positions, with an elbow where the ends differ in height.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace OBDETO.Data.UDDG
{
    public class UddgCircuitRouter  {
        /// <summary>
        /// Half a contact step; element X values (and the out signal's Y) are rounded up to
        /// multiples of this.
        /// </summary>
        private const int GRID_STEP = 12;
        /// <summary>
        /// Height of the name band at an element's top; with several ports of one kind, the first
        /// contact sits half of this, 12, below the element's top.
        /// </summary>
        private const int NAME_HEIGHT = 24;

        /// <summary>
        /// Length of a contact stub; it is added to a source element's width when placing it left
        /// of its target, leaving that gap between them.
        /// </summary>
        public const int CONT_LEN = 24;
        /// <summary>
        /// Vertical spacing between neighbouring contacts, also used as the extra gap below a gate,
        /// delay, relay or trigger within one level.
        /// </summary>
        public const int CONT_STEP = 24;
        public const int BONE_WIDTH = 23;
        public const int MIN_HEIGHT_Delay = 3 * 24;          // минимальная высота элемента 3 клетки
        public const int NAME_WIDTH_IncomingSignal = 315; // ширина графического имени элемента
        public const int MIN_HEIGHT_IncomingSignal = 24; // минимальная высота элемента 1 клетка
        public const int NAME_WIDTH_CircuitOut = 80; // ширина графического имени элемента
        public const int MIN_HEIGHT_CircuitOut = 24; // минимальная высота элемента 1 клетка
        public const int MIN_HEIGHT_Relay = 3 * 24; // минимальная высота элемента 3 клетки
        public const int MIN_WIDTH_Relay = 96; // минимальная ширина элемента 4 клетки

        /// <summary>
        /// Integer rectangle used only to test element bounds for overlap.
        /// </summary>
        private struct myRectangle
        {
            private int x;
            private int y;
            private int width; 
            private int height;
            public myRectangle(int x, int y, int width, int height)
            {
                this.x = x;
                this.y = y;
                this.width = width;
                this.height = height;
            }
            public int X { get { return x; } set { x = value; } }
            public int Y { get { return y; } set { y = value; } }
            public int Width { get { return width; } set { width = value; } }
            public int Height { get { return height; } set { height = value; } }
            /// <summary>
            /// Comparisons are strict, so rectangles that only touch, one ending at X=100 and the
            /// next starting at 100, do not intersect.
            /// </summary>
            public bool IntersectsWith(myRectangle rect)
            {
                var isIntersected =
                    rect.X < (X + Width) &&
                    X < (rect.X + rect.Width) &&
                    rect.Y < (Y + Height) &&
                    Y < (rect.Y + rect.Height);
                return isIntersected;
            }
            public static readonly myRectangle Empty;
        }

        /// <summary>
        /// Without an out signal nothing is moved and no link is rerouted. The steps run in this
        /// order because the overlap check needs final element positions and the link points need
        /// every move done.
        /// </summary>
        public static void Process(UDDGCircuit circuit)
        {
            UDDGOutSignal srcElement =
                circuit.Elements.FirstOrDefault(o => o is UDDGOutSignal) as UDDGOutSignal;
            if (srcElement == null) return;

            AlignElementsByLevels(circuit, srcElement);
            AlignIncomingSignalsByX(circuit);
            MoveOverlappedIncomingSignalsBottom(circuit);

            foreach (var link in circuit.Links)
            {
                var linkPoints = CalcLinkPoints(circuit, link);
                var p1 = linkPoints[0];
                var p2 = linkPoints[1];
                // A link whose ends share a Y stays a straight two-point segment; so does one
                // running right to left.
                if (p1.Y != p2.Y)
                {
                    if (p1.X < p2.X)
                    {
                        // Two corners one grid step right of the start form an elbow, e.g.
                        // (120,36)→(240,60) becomes (120,36),(132,36),(132,60),(240,60).
                        linkPoints.Insert(1, new UDDGLinkPoint(p1.X + GRID_STEP,
                                                               p1.Y));
                        linkPoints.Insert(2, new UDDGLinkPoint(p1.X + GRID_STEP,
                                                               p2.Y));
                    }
                }
                link.Points = linkPoints;
            }
        }

        /// <summary>
        /// Breadth-first placement from the out signal: each level holds elements first reached
        /// from the previous level's operator inputs.
        /// </summary>
        static void AlignElementsByLevels(UDDGCircuit circuit, UDDGOutSignal elout)
        {
            var levels = new List<List<UDDGElement>>();
            levels.Add(new List<UDDGElement>());
            levels[0].Add(elout);
            elout.X = AlignCoordToGrid(elout.X);
            elout.Y = AlignCoordToGrid(elout.Y);

            var alignedElements = new List<UDDGElement>();
            alignedElements.Add(elout);
            // At most 100 levels are built; the loop also ends as soon as a level finds no new
            // element.
            for (int level = 0; level < 100; level++)
            {
                var nextLevel = new List<UDDGElement>();
                foreach (var elem in levels.Last())
                {
                    // Only operators are expanded through their inputs; any other element ends its
                    // branch.
                    if (elem is UDDGOperator)
                    {
                        for (byte portNo = 0;
                             portNo < (elem as UDDGOperator).InputCount;
                             portNo++)
                        {
                            var nextElem = circuit.GetLinkedElem(portNo, elem.ID);
                            // если элемент не выравнялся еще
                            if ((nextElem != null) && (!alignedElements.Contains(nextElem)))
                            {
                                nextLevel.Add(nextElem);
                                // For a 120-wide source and elem.X=480, deltaWidth is 144 and the
                                // source goes to X=336. If elem.X were below 144, every placed
                                // element, elem included, first shifts right by 144 so the result
                                // stays non-negative.
                                var deltaWidth = (int)GetElementWidth(nextElem) + CONT_LEN;
                                if ((int)elem.X - deltaWidth < 0)
                                    OffsetElementsX(alignedElements, deltaWidth);
                                nextElem.X = AlignCoordToGrid(
                                    Convert.ToUInt32(elem.X - deltaWidth));
                                // Y is not snapped to the grid. If subtracting half the height from
                                // the contact Y would go negative, placed elements move down first.
                                var deltaHeight = (int)GetElementHeight(nextElem) / 2;
                                // The downward shift also moves elem, so its contact rises by
                                // deltaHeight and the subtraction below can no longer go negative.
                                if ((int)GetContactY(elem, portNo) - deltaHeight < 0)
                                    foreach (var placed in alignedElements) placed.Y += (uint)deltaHeight;
                                nextElem.Y = Convert.ToUInt32(
                                        GetContactY(elem, portNo) -
                                        deltaHeight);
                                alignedElements.Add(nextElem);
                            }
                        }
                    }
                }
                if (nextLevel.Count == 0) break;

                // Neighbours in order of discovery are pushed down only, never up, so each starts
                // at or below the bottom of the one before it.
                if (nextLevel.Count >= 2)
                {
                    for (int i = 1; i < nextLevel.Count; i++)
                    {
                        var e1 = nextLevel[i - 1];
                        var e2 = nextLevel[i];
                        var maxY = e1.Y + GetElementHeight(e1);
                        if ((e2 is UDDGLogicGate) ||
                            (e2 is UDDGDelay) ||
                            (e2 is UDDGRelay) ||
                            (e2 is UDDGTrigger))
                            maxY += CONT_STEP;
                        if (e2.Y < maxY)
                            e2.Y = maxY;
                    }
                }
                levels.Add(nextLevel);
            }
        }

        /// <summary>
        /// Each shifted X is snapped to the grid again, so an offset that is not a multiple of 12
        /// still lands on the grid.
        /// </summary>
        static void OffsetElementsX(IEnumerable<UDDGElement> elements, int deltaX)
        {
            foreach(var elem in elements)
            {
                elem.X = AlignCoordToGrid(Convert.ToUInt32(elem.X + deltaX));
            }
        }

        /// <summary>
        /// With fewer than two incoming signals nothing changes; otherwise all share the smallest
        /// X, giving one left-aligned column.
        /// </summary>
        static void AlignIncomingSignalsByX(UDDGCircuit circuit)
        {
            var signals = circuit.Elements.Where(o => (o is UDDGInSignal)).ToArray();
            if (signals.Length < 2) return;
            var signals_minX = signals.Select(o => o.X).Min();
            foreach (var elem in signals) elem.X = signals_minX;
        }

        /// <summary>
        /// An incoming signal is moved only if it overlaps another element and its contact is not
        /// level with the contact it links to.
        /// </summary>
        static void MoveOverlappedIncomingSignalsBottom(UDDGCircuit circuit)
        {
            var signals = circuit.Elements.Where(o => (o is UDDGInSignal)).ToArray();
            var overlapped = new List<UDDGElement>();
            foreach(var signal in signals)
            {
                var signalRect = new myRectangle((int)signal.X, (int)signal.Y,
                                               (int)GetElementWidth(signal),
                                               (int)GetElementHeight(signal));
                foreach(var elem in circuit.Elements)
                {
                    if(elem != signal)
                    {
                        var elemRec = new myRectangle((int)elem.X, (int)elem.Y,
                                                   (int)GetElementWidth(elem),
                                                   (int)GetElementHeight(elem));
                        if (elemRec.IntersectsWith(signalRect))
                        {
                            if (overlapped.Contains(signal)) break;
                            // A signal without a link on port 0 stays where it is even when
                            // overlapped.
                            var linkedElem = circuit.GetLinkedElem(0, signal.ID);
                            if (linkedElem == null) break;

                            var y1 = GetContactY(signal, 0);
                            var link = circuit.GetLink(0, signal.ID);
                            // The signal may be either end of its link, so the far element's port
                            // comes from whichever end it is not.
                            var portNo = (link.BeginID == signal.ID) ? link.EndPortNum : link.BeginPortNum;
                            var y2 = GetContactY(linkedElem, portNo);
                            if (y1 == y2) break;
                            overlapped.Add(signal);
                            break;
                        }
                    }
                }
            }
            // перемещаем пересечения входных сигналов
            if (overlapped.Count > 0)
            {
                // Start below the lowest bottom edge of the elements that stay put.
                var y = 0u;
                foreach (var elem in circuit.Elements)
                {
                    if (!overlapped.Contains(elem))
                        y = Math.Max(y, elem.Y + GetElementHeight(elem));
                }
                // Stacked in reverse order of discovery: with a bottom of 300 and two 24-high
                // signals, the last found gets Y=300 and the first 324.
                for (int i = overlapped.Count - 1; i >= 0; i--)
                {
                    var elem = overlapped[i];
                    elem.Y = y;
                    y += GetElementHeight(elem);
                }
            }
        }

        /// <summary>
        /// Port numbers run inputs first, then outputs, so an output's index among outputs is its
        /// number minus the input count. With one port of that kind the contact is at mid height.
        /// With several, e.g. input 2 of three on an element at Y=48, it is 48+12+2·24=108.
        /// </summary>
        static uint GetContactY(UDDGElement element, int portNo)
        {
            var ptype = element.GetPortType(portNo);
            var relNo = 0;
            var portsTotalCount = 0;
            if (ptype == ePortTypes.Input)
            {
                relNo = portNo;
                portsTotalCount = GetInputCount(element);
            }
            else if (ptype == ePortTypes.Output)
            {
                relNo = portNo - GetInputCount(element);
                portsTotalCount = GetOutputCount(element);
            }
            else
            {
                // Any port number the element reports as neither input nor output stops the whole
                // layout with an exception.
                throw new Exception("Unknown port type");
            }
            if (portsTotalCount > 1)
                return Convert.ToUInt32(
                    element.Y +
                    NAME_HEIGHT / 2 +
                    (relNo * CONT_STEP));
            else
                return Convert.ToUInt32(element.Y + GetElementHeight(element) / 2);
        }

        /// <summary>
        /// Выравнивает координату value по сетке
        /// </summary>
        /// <param name="value"> Координата, которую следует выровнить по сетке </param>
        /// <returns> Значение, выровненное по сетке </returns>
        static uint AlignCoordToGrid(uint value)
        {
            // For example, 25 gives ceil(25/12)·12 = 36, while 24 is already on the grid and is
            // kept.
            if ((value % GRID_STEP) > 0)
                return Convert.ToUInt32(GRID_STEP * Math.Ceiling((double)value / GRID_STEP));

            return value;
        }

        /// <summary>
        /// Non-operators count no inputs, so their port numbers are used directly as output
        /// indexes.
        /// </summary>
        static int GetInputCount(UDDGElement element)
        {
            return (element is UDDGOperator) ? (element as UDDGOperator).InputCount : 0;
        }

        /// <summary>
        /// A trigger has as many outputs as its Outputs array, zero when it is null; any element
        /// type not listed throws.
        /// </summary>
        static int GetOutputCount(UDDGElement element)
        {
            if (element is UDDGInSignal) return 1;
            if (element is UDDGOutSignal) return 0;
            if (element is UDDGDelay) return 1;
            if (element is UDDGRelay) return 1;
            if (element is UDDGLogicGate) return 1;
            if (element is UDDGTrigger)
            {
                var trig = element as UDDGTrigger;
                return (trig.Outputs == null) ? 0 : trig.Outputs.Length;
            }
            throw new Exception(
                $"Unsupported element type {element}");
        }

        /// <summary>
        /// Remaining elements are one contact step per input, e.g. 72 for three inputs.
        /// </summary>
        static uint GetElementHeight(UDDGElement element)
        {
            if (element is UDDGInSignal) return MIN_HEIGHT_IncomingSignal;
            if (element is UDDGOutSignal) return MIN_HEIGHT_CircuitOut;
            if (element is UDDGDelay) return MIN_HEIGHT_Delay;
            if (element is UDDGRelay) return MIN_HEIGHT_Relay;
            return Convert.ToUInt32((element as UDDGOperator).InputCount * CONT_STEP);
        }

        /// <summary>
        /// In-signal widths are 315+23+24=362, out-signal 127, relay 144, everything else 120.
        /// </summary>
        static uint GetElementWidth(UDDGElement element)
        {
            if (element is UDDGInSignal) return NAME_WIDTH_IncomingSignal + BONE_WIDTH + CONT_LEN;
            if (element is UDDGOutSignal) return NAME_WIDTH_CircuitOut + BONE_WIDTH + CONT_LEN;
            if (element is UDDGRelay) return MIN_WIDTH_Relay + 2 * CONT_LEN;
            return Convert.ToUInt32(2 * CONT_LEN + 3 * CONT_STEP);
        }

        /// <summary>
        /// Input contacts sit on the element's left edge and output contacts on its right edge; Y
        /// comes from the contact position.
        /// </summary>
        static UDDGLinkPoint CalcPoint(UDDGElement element, byte portNo)
        {
            UDDGLinkPoint result = new UDDGLinkPoint();
            var portType = element.GetPortType(portNo);
            if (portType == ePortTypes.Input)
            {
                result.X = (int)element.X;
            }
            else if (portType == ePortTypes.Output)
            {
                result.X = (int)(element.X + GetElementWidth(element));
            }
            else
            {
                throw new Exception(
                    $"Unknown port type, element={element}, portNo={portNo}");
            }
            result.Y = (int)GetContactY(element, portNo);
            return result;
        }

        /// <summary>
        /// Returns exactly two points, begin then end, which Process may widen with elbow corners.
        /// </summary>
        static List<UDDGLinkPoint> CalcLinkPoints(UDDGCircuit circuit, UDDGLink link)
        {
            var result = new List<UDDGLinkPoint>();
            var bEl = circuit.Elements.Find(o => o.ID == link.BeginID);
            var eEl = circuit.Elements.Find(o => o.ID == link.EndID);
            result.Add(CalcPoint(bEl, link.BeginPortNum));
            result.Add(CalcPoint(eEl, link.EndPortNum));
            return result;
        }

    }
}
