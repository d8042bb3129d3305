namespace OBDETO.Data.Comtrade
{
  /// <summary>
  /// Канал COMTRADE: номер и название
  /// </summary>
  public class ChannelInfo
  {
    public ChannelInfo(uint index, string name)
    {
      this.Index = index;
      this.Name = name;
    }

    /// <summary>
    /// Номер канала (с 1)
    /// </summary>
    public uint Index { get; private set; }
    /// <summary>
    /// Название канала
    /// </summary>
    public string Name { get; private set; }
  }
}
