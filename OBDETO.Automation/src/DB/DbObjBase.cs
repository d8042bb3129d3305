/*
 * Wraps a database node and its owning ObdetoDB in weak references, so a wrapper keeps neither of
 * them alive. The protected Obj and DB accessors throw WeakRefTargetException once their target is
 * gone. The public properties check IsAlive first and fall back to 0 or null instead of throwing.
 */
using System;
using OBDETO.Automation.Exceptions;
using OBDETO.Data.Nodes;

namespace OBDETO.Automation.DB
{
  public class DbObjBase
  {
    #region Members

    private readonly WeakReference _db;
    private readonly WeakReference _obj;

    #endregion Members

    #region Constructor

    protected DbObjBase(ObdetoDB db, BaseNode obj)
    {
      _db = new WeakReference(db);
      _obj = new WeakReference(obj);
    }

    #endregion Constructor

    #region Private

    protected BaseNode Obj
    {
      get
      {
        if (_obj.IsAlive)
          return _obj.Target as BaseNode;
        throw new WeakRefTargetException("BaseNode");
      }
    }

    protected ObdetoDB DB
    {
      get
      {
        if (_db.IsAlive)
          return _db.Target as ObdetoDB;
        throw new WeakRefTargetException("Database");
      }
    }

    protected bool IsAlive
    {
      get { return _obj.IsAlive && _db.IsAlive; }
    }

    #endregion Private

    #region Public

    /// <summary>
    /// Returns 0 rather than throwing when either the node or the database has been collected;
    /// IsAlive needs both to be alive.
    /// </summary>
    public int      Id          { get { return IsAlive ? Obj.Id : 0; } }

    public int?     ParentId    { get { return IsAlive ? Obj.ParentId : null; } }

    public string   Name        { get { return IsAlive ? Obj.Name : null; } }

    public string   Description { get { return IsAlive ? Obj.Description : null; } }

    public string   FileDir     { get { return IsAlive ? Obj.NodeDir : null; } }

    #endregion Public
  }
}
