/*
 * Test-sequence grid contract for column visibility, row sizing, scrolling, a read-only toggle and
 * an edit-state query.
 */
namespace VALVIZO
{
  public interface ITestSeqUC
  {
    void SetColumnsVisibility(AppStngs.ColumnsVisT a_colsv);
    void AutoSizeRows();
    void ScrollIntoView(int a_row);
    void SetColInReadOnly(bool a_bReadOnly);
    bool IsTestEditing();
  }
}
