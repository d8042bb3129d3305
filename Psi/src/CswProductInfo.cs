namespace Psi
{
    using System;

    /// <summary>
    /// Serializable so the record can be saved and restored. Renaming or retyping a property may
    /// stop previously saved data from loading. Unset fields keep their defaults: strings stay
    /// null, and int and double values stay zero.
    /// </summary>
    [Serializable]
    public class CswProductInfo
    {
        /// <summary>
        /// The public parameterless constructor lets serializers that need one create an empty
        /// instance before filling in the properties.
        /// </summary>
        public CswProductInfo()
        {
        }

        //сериный номер ВА
        public string SerialNum { get; set; }

        //Заказной номер
        public string OrdNum { get; set; }
 
        //Номер партии
        public int Part { get; set; }

        //Номинальный ток
        public int NPart { get; set; }

        //Номинальное напряжение
        public int VPart { get; set; }

        //Серийный номер ЩПУ/РЗА
        public string SerialNumRC { get; set; }

        //Серийный номер ОСМ
        public string SerialNumSM { get; set; }

        //производитель
        public string ManufID { get; set; }
        
        //Тип выключателя
        public string Code { get; set; }

        //OSM_ID
        public string OSM_ID { get; set; }

        //OSM_Designcode
        public string OSM_Designcode { get; set; }

        //RC_ID
        public string RC_ID { get; set; }

        //RC_Designcode
        public string RC_Designcode { get; set; }

        //директория для сохранения логов
        public string LogsDir { get; set; }

        //версия прошивки
        public string FwVer { get; set; }

        //директория с прошивками
        public string FwDir { get; set; }

        //Номинальные токи для отключения для ЭСМ. Знак ткущей плавки.
        public double IX1 { get; set; }

        //Номинальные токи для отключения для ЭСМ. 1-ый вспышкогаситель.
        public double IX2 { get; set; }

        //Номинальные токи для отключения для ЭСМ. 2-ой вспышкогаситель.
        public double IX3 { get; set; }

        //Номинальные токи для ЭСМ
        public double IXn { get; set; }

        //Номинальные уставки напряжения срабатывания расцепителя минимального напряжения
        public double UX1 { get; set; }

        //Номинальные уставки напряжения срабатывания расцепителя минимального напряжения
        public double UX2 { get; set; }

        //Номинальные уставки напряжения срабатывания расцепителя минимального напряжения
        public double UX3 { get; set; }

        //Номинальные уставки напряжения срабатывания расцепителя минимального напряжения
        public double UX4 { get; set; }

        //Номинальные уставки напряжения срабатывания расцепителя минимального напряжения
        public double UX5 { get; set; }

        //Номинальные уставки напряжения срабатывания расцепителя минимального напряжения
        public double UX6 { get; set; }

        //Номинальное напряжение ЭСМ
        public int UmbL { get; set; }
    }
}
