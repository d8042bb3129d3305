/*
 * Adds no members to UisEditorForm; serves only as a distinct serializable type.
 */
using System;

namespace OBDETO.UI.UIS
{
  [Serializable]
  public class UisEnergyMeterEditor : UisEditorForm
  {
  }
}
