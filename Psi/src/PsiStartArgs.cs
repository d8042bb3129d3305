using System;
using System.Xml.Serialization;
using CYDENOR.Common;

namespace Psi
{
    /// <summary>
    /// What one test run needs: the device series, the workplace, the product read from AISUiK and
    /// the operator. The first record of the XML step log carries it, so the emulator (frmTestPsi)
    /// can show the product of a replayed log; hence public and XML-serializable.
    /// </summary>
    [Serializable]
    public class PsiStartArgs
    {
        public PsiStartArgs()
        {
            Functionality = eCMFunctionality.OneSource;
        }

        internal PsiStartArgs(eDevSeries devSeries, int workplace, CswProductInfo product, CswUser user, string fwDefaultAssemblyVer)
            : this()
        {
            if (product == null) throw new ArgumentNullException("product");
            DevSeries = devSeries;
            Workplace = workplace;
            Product = product;
            Username = user == null ? null : user.ShortName;
            FwDefaultAssemblyVer = fwDefaultAssemblyVer;
        }

        [XmlAttribute("DevSeries")]
        public eDevSeries DevSeries { get; set; }

        [XmlAttribute("Workplace")]
        public int Workplace { get; set; }

        /// <summary>
        /// Operator's short name; written to AISUiK with the result (@IntMan).
        /// </summary>
        [XmlAttribute("Username")]
        public string Username { get; set; }

        /// <summary>
        /// Firmware assembly version used when the product's own version is empty or a default one.
        /// </summary>
        [XmlAttribute("FwDefaultAssemblyVer")]
        public string FwDefaultAssemblyVer { get; set; }

        /// <summary>
        /// Functionality the default settings are created for.
        /// </summary>
        [XmlAttribute("Functionality")]
        public eCMFunctionality Functionality { get; set; }

        public CswProductInfo Product { get; set; }

        /// <summary>
        /// Rated frequency (Hz) for the default settings; null (not set) takes the feeder's.
        /// </summary>
        [XmlIgnore]
        public int? RatedFreq { get; set; }

        /// <summary>
        /// Rated voltage (kV) for the default settings: the product's nominal voltage (VPart);
        /// null (feeder's) when AISUiK gives none.
        /// </summary>
        [XmlIgnore]
        public double? RatedVoltage
        {
            get { return Product == null || Product.VPart <= 0 ? (double?)null : Product.VPart; }
        }
    }
}
