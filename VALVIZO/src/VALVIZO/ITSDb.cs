/*
 * Storage contract for test sequences addressed by SQL Server hierarchyid values. Every member
 * hands a failure back through an out Exception parameter, next to its result: a bool, one
 * sequence or a list of sequences. Moves take a list of hierarchy updates.
 */
using System;
using System.Windows;
using Microsoft.SqlServer.Types;
using System.Data.SqlClient;

using System.Windows.Threading;

namespace VALVIZO
{
  public interface ITSDb
  {
    bool SaveTS(TestSeqData a_TSData, out Exception a_Ex);
    bool GetTS(TestSeqData a_TSData, out Exception a_Ex);
    System.Collections.Generic.List<TestSeqData> GetTSHdrs(SqlHierarchyId a_Hid, out Exception a_Ex);
    System.Collections.Generic.List<TestSeqData> GetTSs(SqlHierarchyId a_Hid, out Exception a_Ex);
    TestSeqData GetTSRoot(out Exception a_Ex);

    bool DelTSHier(SqlHierarchyId a_Hid, out Exception a_Ex);
    bool MoveTSHier(System.Collections.Generic.List<UpdTSHier> a_Lst, out Exception a_Ex);
  }
}
