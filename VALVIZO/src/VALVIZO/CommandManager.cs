namespace VALVIZO
{
  /// <summary>
  /// A step's command to the recloser and the condition that ends the step. The values are what a
  /// step stores (TestData.Command, TestData.EndCond) and the indices of the editor lists
  /// (--, Trip, Close[, time]); 0 is none.
  /// </summary>
  public static class CommandManager
  {
    public enum CommandType
    {
      None = 0,
      Trip = 1,
      Close = 2,
    }

    /// <summary>Trip and Close end the step on that recloser event (SensorSimStngs sends
    /// EV_RELAY1_START_TRIP / EV_RELAY1_STOP_TRIP); Time ends it after the step's time.</summary>
    public enum EndConditionType
    {
      None = 0,
      Trip = 1,
      Close = 2,
      Time = 3,
    }
  }
}
