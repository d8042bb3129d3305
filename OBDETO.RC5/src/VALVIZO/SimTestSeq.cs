/*
 * Holds an ordered sequence of simulation tests together with run flags. SetTests replaces the
 * list with clones, links each clone to the one before it, numbers them from 1 and then
 * recalculates every test with the CountedIn flag. Changing CountedIn later does not recalculate
 * anything.
 */
namespace OBDETO.RC5.VALVIZO
{
    using System.Collections.Generic;

    public class SimTestSeq
    {
        public SimTestSeq()
        {
            _tests = new List<SimTest>();
        }

        readonly List<SimTest> _tests;

        public bool SimDrv { get; set; }

        public bool CountedIn { get; set; }
       
        public bool RealME { get; set; }

        public bool SimEvents { get; set; }

        public int RunTestN { get; set; }

        public IEnumerable<SimTest> Tests { get { return _tests; } }
        
        public void SetTests(IEnumerable<SimTest> items)
        {
            _tests.Clear();
            SimTest prev = null;
            foreach (var item in items)
            {
                var clone = item.Clone();
                clone.SetPrevious(prev);
                // Numbers start at 1 and follow input order; for example, the third item gets Num
                // 3.
                clone.Num = _tests.Count + 1;
                _tests.Add(clone);
                prev = clone;
            }

            // Runs only after every clone has been linked and numbered, so each Recalc sees the
            // whole chain up to that test.
            RecalcAll();
        }

        void RecalcAll()
        {
            foreach (var test in _tests)
            {
                test.Recalc(CountedIn);
            }
        }

        public SimTestSeq Clone()
        {
            // The flags are copied before SetTests, so the copied tests are recalculated with the
            // same CountedIn value, and SetTests clones the tests once more.
            var clone = new SimTestSeq() {SimDrv = SimDrv, RealME = RealME, CountedIn = CountedIn, SimEvents = SimEvents, RunTestN = RunTestN};
            clone.SetTests(_tests);
            return clone;
        }
    }
}
