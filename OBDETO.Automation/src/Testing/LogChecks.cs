/*
 * Holds expected log messages by id and timing rules between pairs of ids for checking
 * connection-log entries. Each Delta accepts a gap from Seconds up to Seconds plus Deviation
 * between a record and an earlier one.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CYDENOR.Common;

namespace OBDETO.Automation.Testing
{
  public sealed class LogChecks
  {
    #region Constructor

    public LogChecks()
    {
      _messages = new Dictionary<int, string>();
      _deltas   = new List<Delta>();
    }

    #endregion Constructors

    #region public Addition

    public void Add(int id, string message)
    {
      _messages.Add(id, message);
    }

    /// <summary>
    /// Links the new message to the last entry enumerated from the dictionary. For example, adding
    /// id 3 after ids 1 and 2 with 2.0 s and 0.5 s creates a Delta from 2 to 3 that accepts 2.0 to
    /// 2.5 s. Both the empty and duplicate checks run before anything is added.
    /// </summary>
    public void Add(int id, string message, double seconds, double deviation)
    {
      if (_messages.Count == 0)
        throw new Exception("Previous message does not exist");
      var prevId = _messages.Last().Key;
      if (_messages.ContainsKey(id))
        throw new Exception(Helper.Fill("Nonunique log check Id={0}", id));
      _messages.Add(id, message);
      _deltas.Add(new Delta(id, prevId, seconds, deviation));
    }

    /// <summary>
    /// Adds only a timing rule, without checking that either id has a message.
    /// </summary>
    public void Add(int id, int prevId, double seconds, double deviation)
    {
      _deltas.Add(new Delta(id, prevId, seconds, deviation));
    }

    #endregion Public Addition

    #region Public properties

    public Dictionary<int, string> Messages
    {
      get { return _messages; }
    }

    public IEnumerable<Delta> Deltas
    {
      get { return _deltas; }
    }

    #endregion Public properties

    #region Inner class Delta

    public class Delta
    {
      #region Constructor

      internal Delta(int id, int prevId, double seconds, double deviation)
      {
        _prevId = prevId;
        _id = id;
        _seconds = seconds;
        _deviation = deviation;
      }

      #endregion Constructor

      #region Public properties

      public int Id
      {
        get { return _id; }
      }

      public int PrevId
      {
        get { return _prevId; }
      }

      public double Seconds
      {
        get { return _seconds; }
      }

      public double Deviation
      {
        get { return _deviation; }
      }

      public TimeSpan Min
      {
        get { return TimeSpan.FromSeconds(_seconds); }
      }

      public TimeSpan Max
      {
        // The window is one-sided: 10 s with a deviation of 2 s accepts 10 to 12 s, and a negative
        // deviation leaves no accepted gap.
        get { return Min.Add(TimeSpan.FromSeconds(_deviation)); }
      }

      #endregion Public properties

      #region Public methods

      public bool Check(DateTime time, DateTime prevTime)
      {
        TimeSpan delta = time.Subtract(prevTime);
        // Both ends are inclusive; a time earlier than prevTime gives a negative gap, which fails
        // whenever Seconds is non-negative.
        return (delta >= Min && delta <= Max);
      }

      #endregion Public methods

      #region Private members

      readonly int _prevId;
      readonly int _id;
      readonly double _seconds;
      readonly double _deviation;

      #endregion
    }

    #endregion Inner class Delta

    #region Private members

    readonly Dictionary<int, string> _messages;
    readonly List<Delta> _deltas;

    #endregion
  }
}
