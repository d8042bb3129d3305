using System;
using System.Xml.Serialization;
using OBDETO.CM18.Mellerio;
using OBDETO.Data;

namespace OBDETO.CM18.Settings
{
    /// <summary>Тип записи, определяющей точку SCADA для КДУ САУ</summary>
    [Serializable]
    public enum eCM18ScadaPointSet
    {
        /// <summary>Неизвестный тип</summary>
        Unknown = -1,
        /// <summary>Запись, определяющая дискретный входной сигнал</summary>
        BinInput = 0,
        /// <summary>Запись, определяющая коммутируемый дискретный выход</summary>
        BinOutput = 1,
        /// <summary>Запись, определяющая дискретный счетчик (для учета электрической энергии)</summary>
        BinCounter = 2,
        /// <summary>Запись, определяющая аналоговый входной сигнал</summary>
        AnalogInput = 3,
        /// <summary>Запись, определяющая строковую величину</summary>
        String = 5,


        /// <summary>Запись, определяющая выход (эквивалент <c>BinOutput</c> при интерпретации в рамках протокола Modbus)</summary>
        Coil = BinOutput,
        /// <summary>Запись, определяющая вход (эквивалент <c>BinInput</c> при интерпретации в рамках протокола Modbus)</summary>
        DiscreteInput = BinInput,
        /// <summary>Запись, определяющая регистр, предназначенный для записи данных или чтения (протокол Modbus)</summary>
        HoldingReg = 4,
        /// <summary>Счетчик (эквивалент <c>AnalogInput</c> при интерпретации в рамках протокола Modbus)</summary>
        InputReg = AnalogInput,


        /// <summary>Входная точка, определяющая состояние коммутационного аппарата (КА) (эквивалент <c>BinInput</c> при интерпретации в рамках протокола IEC104)</summary>
        SingleBinStatus = BinInput,
        /// <summary>Входная точка, определяющая состояние коммутационного аппарата (КА) (эквивалент <c>String</c> при интерпретации в рамках протокола IEC104)</summary>
        DoubleBinStatus = String,
        /// <summary>Выходная точка, определяющая команду на коммутацию коммутационного аппарата (КА) (эквивалент <c>BinOutput</c> при интерпретации в рамках протокола IEC104)</summary>
        SingleBinCmd = BinOutput,
        /// <summary>Точка, определяющая команду на коммутацию коммутационного аппарата (КА) (протокол IEC104)</summary>
        DoubleBinCmd = 6,
        /// <summary>Запись, опрделяющая аналоговую входную точку (аналоговое представление, измерение) (эквивалент <c>AnalogInput</c> при интерпретации в рамках протокола IEC104)</summary>
        Measurement = AnalogInput,
        /// <summary>
        /// Same value as BinCounter under IEC104 naming; several names here are aliases, so
        /// converting a value to a name returns only one of them.
        /// </summary>
        IntegratedTotal = BinCounter,
    }


    /// <summary>Протокол SCADA</summary>
    [Serializable]
    public enum eCM18ScadaProtocol
    {
        /// <summary>Неизвестный протокол</summary>
        Unknown = 0,
        /// <summary>Протокол Modbus</summary>
        Modbus = 1,
        /// <summary>Протокол DNP3</summary>
        DNP3 = 2,
        /// <summary>Протокол IEC104</summary>
        IEC104 = 3,
        /// <summary>Протокол IEC61850</summary>
        IEC61850 = 4

    }

    
}
