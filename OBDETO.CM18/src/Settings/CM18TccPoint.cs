using System;
using System.Globalization;
using System.Xml.Serialization;
using OBDETO.Data;
using CYDENOR.Common;


namespace OBDETO.CM18.Settings
{
    /// <summary>Класс точки кривой TCC</summary>
    [Serializable]
    public sealed class CM18TccPoint : ITccPoint

    {
        /// <summary>Создает экземпляр</summary>
        public CM18TccPoint() { }

        /// <summary>Создает экземпляр</summary>
        /// <param name="i">Ток</param>
        /// <param name="t">Время</param>
        public CM18TccPoint(double i, double t)
        {
            this.I = i;
            this.T = t;
        }

        // сокращенные атрибуты чтобы уменьшить занимаемое место
        /// <summary>Значение тока</summary>
        [XmlAttribute("I")]
        public double I { get; set; }

        /// <summary>Значение времени</summary>
        [XmlAttribute("T")]
        public double T { get; set; }






        #region Interface

        /// <summary>Создает копию экземпляра</summary>
        public CM18TccPoint Clone()
        {
            // A memberwise copy is complete here because the point holds only two doubles.
            CM18TccPoint pos = (CM18TccPoint)MemberwiseClone();
            return pos;
        }

        /// <summary>Преобразует экземпляр в строку</summary>
        public override string ToString()
        {
            // Invariant culture keeps "." as the decimal separator, e.g. "1.5, 0.2" regardless of
            // the system locale.
            return String.Format("{0}, {1}",
                this.I.ToString(CultureInfo.InvariantCulture), this.T.ToString(CultureInfo.InvariantCulture));
        }
        #endregion


    }
}
