using System;
using System.Collections.Generic;
using OBDETO.Data.TCC;


namespace OBDETO.UI.TCC
{
    /// <summary>
    /// Независимая (ступенчатая) характеристика
    /// </summary>
    internal class vCurve_TD : vCurveBase
    {

        /// <summary>
        /// Конструктор
        /// </summary>
        /// <param name="row"></param>
        public vCurve_TD(TCCRow row)
        {
            // The prefix comes from the overridden BlockAlias, so the settings are read under
            // "TD".
            string prefix = BlockAlias;
            // элементы кривой Td
            Ip = Convert.ToDouble(row.GetValue(prefix, "Ip", true));
            Tt = Convert.ToDouble(row.GetValue(prefix, "Tt", true));
        }

        /// <summary>
        /// Возвращает префикс элементов кривой (для формирования имен штекеров в настроечных файлах)
        /// </summary>
        public override string BlockAlias
        {
            get { return "TD"; }
        }

        // параметры кривой

        /// <summary>
        /// Пусковой ток
        /// </summary>
        public double Ip { get; private set; }

        /// <summary>
        /// Временная задержка срабатывания
        /// </summary>
        public double Tt { get; private set; }

        /// <summary>
        /// Возвращает КЗ время по току
        /// </summary>
        /// <param name="I"></param>
        /// <returns></returns>
        public override double GetTimeByI(double I)
        {
            // At or below pickup the relay never trips, signalled by infinite time.
            double t = Double.PositiveInfinity;
            // Strict comparison: a current exactly equal to Ip does not trip.
            if (I > Ip)
            {
                t = Tt;
            }
            return t;
        }


        /// <summary>
        /// Возвращает список точек кривой
        /// </summary>
        /// <returns></returns>
        public override List<TCCPoint> GetPoints()
        {
            // Three plotted points form an L shape: a vertical line at Ip from 120 down to Tt,
            // then a horizontal line at Tt out to 12500. Only the corner point is marked and
            // labelled.
            List<TCCPoint> arr = new List<TCCPoint>() {
                new TCCPoint(Ip,120,false),
                new TCCPoint(Ip,Tt,true,"Ip,Tt"),
                new TCCPoint(12500,Tt,false)
            };
            return arr;
        }

    }

}
