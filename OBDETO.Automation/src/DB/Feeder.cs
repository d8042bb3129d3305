/*
 * Wraps a FeederNode. Rated frequency and voltage are read from the node, with 0 or
 * Double.MinValue returned once it has been collected. Listing and creating reclosers is forwarded
 * to the owning ObdetoDB, passing this feeder's Id or node.
 */
using System;
using System.Linq;
using CYDENOR.Common;
using OBDETO.AllDevices;
using OBDETO.Data.Nodes;
using MellaVan.Data.DAL;

namespace OBDETO.Automation.DB
{
  public sealed class Feeder : DbObjBase
  {
    #region Constructor

    internal Feeder(ObdetoDB db, FeederNode obj) : base(db, obj) { }

    #endregion Constructor

    #region Private

    /// <summary>
    /// Hides the base Obj with a cast, but the base getter still throws WeakRefTargetException if
    /// the node has been collected.
    /// </summary>
    private FeederNode Obj { get { return base.Obj as FeederNode; } }

    #endregion Private

    #region Specific properties

    // Номинальная частота
    public uint   RatedFrequency { get { return IsAlive ? (uint)Obj.RatedFrequency : 0; } }

    // Номинальное напряжение
    public double RatedVoltage { get { return IsAlive ? Obj.RatedVoltage : Double.MinValue; } }

    #endregion Specific properties

    #region Public

    // Вернуть список Reclosers
    public Recloser[] GetReclosers()
    {
      // The DB accessor throws WeakRefTargetException if the database has been collected; if only
      // the node is gone, Id yields 0 and that is what gets passed on.
      return DB.GetWrappedReclosers(Id);
    }

    public Recloser CreateRecloser(eDevSeries  devSeries, string name,
                                   string      deviceId      = null,
                                   eCMFunctionality functionality = eCMFunctionality.Any, string model = null, string subFunctionality = null)
    {
      return DB.CreateRecloser(Obj, devSeries, name, deviceId, functionality, model, subFunctionality);
    }

    #endregion Public
  }
}
