using System.Collections.Generic;
using CYDENOR.Common;

namespace OBDETO.Data
{
  /// <summary>
  /// Коллектор простых файлов
  /// </summary>
  public interface ISimpleFileCollector
  {
    /// <summary>
    /// Соответствие типов файлов и информации о них
    /// </summary>
    Dictionary<eExpDataTypes, List<SimpleFileInfo>> Files { get; }
  }  
}
