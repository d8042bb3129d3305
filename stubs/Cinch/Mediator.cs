// Stand-in for Cinch.Mediator: a keyed message bus. Send is what VALVIZO's models call;
// RegisterHandler is what its view model uses to receive.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Cinch
{
  public class Mediator
  {
    static readonly Mediator _instance = new Mediator();
    readonly Dictionary<string, List<Delegate>> _handlers = new Dictionary<string, List<Delegate>>();
    readonly object _lock = new object();

    public static Mediator Instance { get { return _instance; } }

    public void RegisterHandler<T>(string key, Action<T> handler)
    {
      lock (_lock)
      {
        List<Delegate> lst;
        if (!_handlers.TryGetValue(key, out lst))
          _handlers[key] = lst = new List<Delegate>();
        lst.Add(handler);
      }
    }

    /// <summary>
    /// Calls every handler registered under key whose parameter type accepts the message; returns
    /// true when at least one was called.
    /// </summary>
    public bool Send<T>(string key, T message)
    {
      Delegate[] lst;
      lock (_lock)
      {
        List<Delegate> l;
        if (!_handlers.TryGetValue(key, out l))
          return false;
        lst = l.ToArray();
      }
      bool sent = false;
      foreach (Delegate d in lst)
      {
        Type prm = d.Method.GetParameters().Last().ParameterType;
        if (message == null ? !prm.IsValueType : prm.IsInstanceOfType(message))
        {
          d.DynamicInvoke(message);
          sent = true;
        }
      }
      return sent;
    }
  }
}
