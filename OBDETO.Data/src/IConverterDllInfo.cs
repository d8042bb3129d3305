using System;

namespace OBDETO.Data
{
  /// <summary>
  /// Информация о Parser.dll
  /// </summary>
  public interface IConverterDllInfo
  {
    /// <summary>
    /// версия формата и версия firmware converter dll [min_fw_ver, max_fw_ver] - 
    /// criteria when it can be used with RS232
    /// rev. 10 s. 3
    /// </summary>
    Version Ver { get; }
    /// <summary>
    /// Путь к файлу библиотеки
    /// </summary>
    string Path { get; }
    /// <summary>
    /// Имя библиотеки
    /// </summary>
    string Name { get; }
  }
}
