/*
 * Describes a digital channel by its index and name, plus a normal state that can only be 0 or 1.
 */
using System;

namespace OBDETO.Data.Comtrade
{
  public class DigitalChannelInfo : ChannelInfo
  {
    public DigitalChannelInfo(uint index, string name, byte normalState = 0)
      : base(index, name)
    {
      this.NormalState = normalState;
    }

    private byte fNormalState;
    /// <summary>
    /// Нормальное состояние дискретного сигнала
    /// </summary>
    public byte NormalState
    {
      get { return fNormalState; }
      private set
      {
        // Any other byte, such as 2, throws, so the constructor fails on a bad argument.
        if (value != 0 && value != 1)
        {
          throw new Exception("Only 1/0 values allowed");
        }
        fNormalState = value;
      }
    }
  }
}
