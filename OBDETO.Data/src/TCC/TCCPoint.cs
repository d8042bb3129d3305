using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace OBDETO.Data.TCC
{
    /// <summary>
    /// Точка время-токовой характеристики: ток I и время T.
    /// Контрольные точки (уставки кривой) отмечаются для отображения на графике.
    /// </summary>
    [Serializable]
    public class TCCPoint
    {
        /// <summary>Для сериализации</summary>
        public TCCPoint() { }

        public TCCPoint(double i, double t, bool isControlPoint = false, string labelText = null)
        {
            I = i;
            T = t;
            IsControlPoint = isControlPoint;
            LabelText = labelText;
        }

        /// <summary>Ток</summary>
        [XmlAttribute("I")]
        public double I { get; set; }
        /// <summary>Время</summary>
        [XmlAttribute("T")]
        public double T { get; set; }
        /// <summary>Контрольная точка кривой (уставка), выделяется на графике</summary>
        [XmlIgnore]
        [Browsable(false)]
        public bool IsControlPoint { get; set; }
        /// <summary>Подпись контрольной точки, например "Ip,Tmax"</summary>
        [XmlIgnore]
        [Browsable(false)]
        public string LabelText { get; set; }

        public TCCPoint Clone()
        {
            return (TCCPoint)MemberwiseClone();
        }
    }
}
