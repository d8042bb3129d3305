/*
 * Holds a circuit sample with a translated description and a circuit, both written to and read
 * from XML, together with a preview image and validation errors that exist only at run time.
 * ActualizePreview rebuilds the preview and errors from the circuit, and ClearPreview drops them.
 * Clone2 copies every part, including the runtime ones. AcceptChanges takes all values from the
 * sample held in EditValue and then ends the edit.
 */
using System;
using System.Drawing;
using System.Xml.Serialization;
using CYDENOR.Common;
using OBDETO.AllDevices.Base;
using OBDETO.Data;
using OBDETO.Data.UDDG;
using OBDETO.Diagram;
using OBDETO.Diagram.Advanced;
using MellaVan.Data;
using MellaVan.Data.DAL;

namespace OBDETO.AllDevices.UDDG
{
    /// <summary>
    /// Образец подключения цепи (таблица "Шаблоны" в окне "Подключение цепи").
    /// </summary>
    [Serializable]
    public sealed class UDDGSample : SamplesTreeNode
    {
        #region Construction

        public UDDGSample()
            : base()
        {
        }

        #endregion

        #region Properties

        [XmlElement("Description")]
        public Translation Description { get; set; }

        [XmlElement("Circuit")]
        public UDDGCircuit Circuit { get; set; }

        public override bool IsEmpty
        {
            // A sample counts as empty when it has no circuit, when the circuit reports itself
            // empty, or when the circuit has zero elements.
            get { return Circuit == null || Circuit.IsEmpty || Circuit.ElementCount == 0; }
        }

        #endregion

        #region RTI

        /// <summary>
        /// Возвращает изображение
        /// </summary>
        [XmlIgnore]
        internal Image Preview { get; private set; }

        /// <summary>
        /// Because these are not serialized, a sample loaded from XML has no preview or errors
        /// until ActualizePreview runs.
        /// </summary>
        [XmlIgnore]
        internal string[] ValidationErrors { get; private set; }

        public void ClearPreview()
        {
            Preview = null;
            ValidationErrors = null;
        }

        public void ActualizePreview(IReadOnlyShapeTypeCollection shapeTypes, CMminInfo cmInfo, Metabase meta, eLangs lang)
        {
            // Unlike IsEmpty, this check does not look at ElementCount, so a circuit with no
            // elements still reaches shape creation.
            if (Circuit == null || Circuit.IsEmpty)
            {
                Preview = null;
                ValidationErrors = null;
                return;
            }

            // DevSeries must hold a value here.
            var shapes = UDDGShapeFactory.CircuitToShapes(Circuit, shapeTypes, DevSeries.Value, meta, lang);
            // When no shapes are produced, the previous Preview and ValidationErrors are kept as
            // they were.
            if (shapes != null && shapes.Count > 0)
            {
                // This writes the sample's series into the caller's cmInfo before it is used for
                // validation.
                cmInfo.DevSeries = DevSeries.Value;
                UDDGShapeFactory.ValidateShapes(shapes, cmInfo, meta);
                ValidationErrors = UDDGShapeFactory.ValidateCircuitAndGetErrors(Circuit, cmInfo, meta, lang);
                Preview = UDDGShapeFactory.CreateImage(ImageFileFormat.Png, shapes);
            }
        }

        #endregion

        #region Clone

        public UDDGSample Clone2()
        {
            var result = new UDDGSample();
            // CopyTo fills the base-class fields, and the lines below copy this class's own
            // fields.
            CopyTo(result);

            if (Description != null)
                result.Description = Description.Clone();
            if (Circuit != null)
                result.Circuit = Circuit.Clone();
            // Copying the image and the array means the clone and the original do not share these
            // runtime objects.
            if (Preview != null)
                result.Preview = (Image)Preview.Clone();
            if (ValidationErrors != null)
                result.ValidationErrors = (string[])ValidationErrors.Clone();

            return result;
        }

        public override SamplesTreeNode Clone()
        {
            return Clone2();
        }

        #endregion

        #region AcceptChanges

        public override void AcceptChanges()
        {
            // The base class runs first; EditValue is then read as a UDDGSample and cleared once
            // its values are taken.
            base.AcceptChanges();

            var v = (UDDGSample)EditValue;
            Description = v.Description;
            DevSeries = v.DevSeries;
            Circuit = v.Circuit;
            Preview = v.Preview;
            ValidationErrors = v.ValidationErrors;
            EditValue = null;
        }

        #endregion
    }
}
