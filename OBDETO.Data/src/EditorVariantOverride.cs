/*
 * Holds editor-setting overrides for one condition variant of a data point, matched by condition
 * group name. Position is copied from the variant only for ordering and is never serialized. The
 * "[Default]" condition marks settings that DataPointOverride.Finalize folds into the parent
 * override.
 */
using System;
using System.Xml.Serialization;

using CYDENOR.Common;
using MellaVan.Data.DAL;

namespace OBDETO.Data
{
    [Serializable]
    public class EditorVariantOverride : EditorOverride
    {
        #region ======================================== Constructors ========================================

        public EditorVariantOverride()
        {
        }

        public EditorVariantOverride(EditorVariant edvar)
            : base(edvar.EditorConfig)
        {
            Position = edvar.Position;
            Condition = edvar.ConditionGroup.Name;
        }

        #endregion

        [XmlAttribute("Condition")]
        public string Condition { get; set; }

        [XmlIgnore]
        public int Position { get; private set; }

        public bool IsMatch(EditorVariant edvar)
        {
            return edvar != null && edvar.ConditionGroup != null && Condition == edvar.ConditionGroup.Name;
        }

        public bool IsDefault
        {
            get { return Condition == "[Default]"; }
        }

        public EditorVariantOverride Clone()
        {
            return (EditorVariantOverride)this.MemberwiseClone();
        }
    }
}
