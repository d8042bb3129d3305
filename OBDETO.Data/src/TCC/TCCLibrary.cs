using System;
using System.Text;
using System.Xml.Serialization;
using MellaVan.Data;
using CYDENOR.Common;
using OBDETO.Data.TCC_Calc;
using System.Data.Common;

namespace OBDETO.Data.TCC
{
    /// <summary>
    /// Базовый класс для хранилища параметров кривых, логики отображения, рассчётов и т.д. в наследниках
    /// </summary>
    [Serializable]
    [XmlInclude(typeof(TCCLibraryIEC))]
    [XmlInclude(typeof(TCCLibraryTabular))]
    [XmlInclude(typeof(TCCLibraryANSI))]
    [XmlInclude(typeof(TCCLibraryTELI))]
    public class TCCLibrary
    {
        #region Constants
        /// <summary>
        /// MMI names longer than this are cut after the prefix is added, so the prefix counts
        /// toward the limit.
        /// </summary>
        public const int MMINameMaxLen = 19;
        /// <summary>
        /// Fixed keys for the standard curves. They are compared with UniqueKey values, which are
        /// hashes of ParamsToString(true) with CRLF line ends, so changing ToStr precision or the parameter format
        /// breaks these matches.
        /// </summary>
        public const string KEY_ANSI_MI = "b8ffbd4edacf30e081705058b5861593";
        public const string KEY_ANSI_VI = "cc3c91022a0d1bd77e12ad6e4c96f364";
        public const string KEY_ANSI_EI = "49531193434c7210e20631a628513c07";
        public const string KEY_IEC_I = "58b6d6ef032b3711cb1a6ee67aa17cef";
        public const string KEY_IEC_VI = "600f3b8e9ed6f253e9ac97c196937a80";
        public const string KEY_IEC_EI = "21ceda4702edcad93a506dcce9097738";
        #endregion
        #region Fields
        /// <summary>Тип хранилища</summary>
        eTCCStorages fStorageType;
        /// <summary>Кэш параметров кривой в строке для сравнения при дубликации</summary>
        string fToString;
        #endregion
        #region ctor
        /// <summary>Для сериализации</summary>
        public TCCLibrary() { }
        /// <summary>"Конструктор" - фабрика</summary>
        protected TCCLibrary(string name, string description, string standart)
        {
            // Every library made through the factory gets a fresh lowercase GUID. The
            // parameterless constructor leaves Id empty for the serializer to fill.
            Id = GetNewId();
            Name = name;
            Description = description;
            Standard = standart;
        }
        #endregion
        #region ID
        public static string GetNewId()
        {
            return Guid.NewGuid().ToString().ToLower();
        }
        /// <summary>Идентификатор</summary>
        [XmlAttribute("Id")]
        public string Id { get; set; }
        #endregion
        #region Name, GetMMIName, MMIName
        /// <summary>Название</summary>
        [XmlAttribute("Name")]
        public string Name { get; set; }
        /// <summary>
        /// Получить установленное в МТЗ название кривой
        /// </summary>
        protected static string GetMMIName(string name, string prefix)
        {
            if (name != null)
            {
                // A null or empty prefix keeps the name as is; otherwise one space separates the
                // prefix from the name.
                string s = Helper.IsEmpty(prefix) ? name : prefix.TrimEnd() + " " + name;
                if (s.Length > MMINameMaxLen) s = s.Substring(0, MMINameMaxLen);
                return s;
            }
            else
                return null;
        }
        /// <summary>
        /// Получить установленное в МТЗ название кривой
        /// </summary>
        public static string GetMMIName(string name, eTCCTypes type)
        {
            string s = GetMMINamePrefix(type);
            return GetMMIName(name, s);
        }
        /// <summary>
        /// Получить установленное в МТЗ название кривой
        /// </summary>
        public string GetMMIName(string name)
        {
            string s = GetMMINamePrefix(Type);
            return GetMMIName(name, s);
        }
        /// <summary>
        /// Уже сформированное название кривой как свойство
        /// </summary>
        [XmlIgnore]
        public string MMIName
        {
            get { return GetMMIName(Name); }
        }
        #endregion
        /// <summary>
        /// Дата и время создания
        /// </summary>
        public DateTime CreationDate { get; set; }
        /// <summary>Служебный метод для работы в XmlSerializer</summary>
        public bool ShouldSerializeCreationDate()
        {
            return CreationDate > DateTime.MinValue;
        }
        /// <summary>
        /// Дата и время модификации параметров кривой
        /// </summary>
        public DateTime? ChangeDate { get; set; }
        /// <summary>Служебный метод для работы в XmlSerializer</summary>
        public bool ShouldSerializeChangeDate()
        {
            return ChangeDate != null;
        }
        /// <summary>
        /// Описание
        /// </summary>
        [XmlAttribute("Description")]
        public string Description { get; set; }
        /// <summary>Служебный метод для работы в XmlSerializer</summary>
        public bool ShouldSerializeDescription()
        {
            return !Helper.IsEmpty(Description);
        }
        /// <summary>
        /// Стандарт
        /// </summary>
        [XmlAttribute("Standard")]
        public string Standard { get; set; }
        /// <summary>Служебный метод для работы в XmlSerializer</summary>
        public bool ShouldSerializeStandard()
        {
            return !Helper.IsEmpty(Standard);
        }
        /// <summary>Тип</summary>
        [XmlIgnore]
        public virtual eTCCTypes Type { get { return eTCCTypes.Undefined; } }
        /// <summary>
        /// Можно ли редактировать предлагаемые настройки для TELApril
        /// </summary>
        [XmlIgnore]
        public bool Editable { get { return (StorageType == eTCCStorages.User); } }
        /// <summary>Тип хранилища</summary>
        [XmlIgnore]
        public eTCCStorages StorageType
        {
            get
            {
                return fStorageType;
            }
            set
            {
                fStorageType = value;
                // Deserialized entries without an Id get one only when they are placed in
                // Predefined or User storage.
                if (Helper.IsEmpty(Id) && Helper.In(value, eTCCStorages.Predefined, eTCCStorages.User))
                    Id = GetNewId();
            }
        }
        [XmlIgnore]
        public int RefCount { get; set; }
        #region ParamsToString
        /// <summary>Для ToString и прочих</summary>
        protected static string ToStr(double val, int digs = 4)
        {
            // Invariant culture keeps the decimal point the same on every machine, so UniqueKey
            // and CreateFromString agree across locales.
            string fmt = "F" + digs.ToString();
            return val.ToString(fmt, System.Globalization.CultureInfo.InvariantCulture);
        }
        /// <summary>Для ParamsToString</summary>
        protected void AddTypeString(StringBuilder sb)
        {
            sb.AppendLine("Type=" + GetTCCTypeName(Type));
        }
        /// <summary>Параметры кривой в текстовом формате для проверки уникальности кривой в библиотеке при её добавлении из редактора</summary>
        /// <param name="withType">Включать ли в результат тип кривой или сравнивать среди кривых только конкретного типа</param>
        public virtual string ParamsToString(bool withType)
        {
            StringBuilder sb = new StringBuilder();
            if (withType) AddTypeString(sb);
            return sb.ToString();
        }
        #endregion
        #region UniqueKey
        /// <summary>Хэш от параметров для быстрого поиска одинаковой кривой из библиотеки при добавлении из редактора</summary>
        public string UniqueKey { get { return Helper.MD5Hash(ParamsToString(true).Replace(Environment.NewLine, "\r\n"), null); } } // KEY_* are hashes of CRLF text; AppendLine writes "\n" under Mono
        #endregion
        #region Names
        /// <summary>
        /// Префикс для того, чтобы в МТЗ при нескольких типах кривых не было одинаковых названий, например
        /// IEC/ANSI/TEL I/Отсутсвует
        /// TEL-712L/TEL-750F
        /// Поэтому TELI-Custom нужно сделать TELI, иначе в МТЗ названия будут пересекаться.
        /// </summary>
        public static string GetMMINamePrefix(eTCCTypes type)
        {
            switch (type)
            {
                case eTCCTypes.ANSI: return "ANSI";
                case eTCCTypes.IEC: return "IEC";
                case eTCCTypes.TELI:
                case eTCCTypes.TELI_Custom: return "TEL I";
            }
            return "";
        }
        /// <summary>Текстовое название библиотеки по типу</summary>
        public static string GetTCCTypeName(eTCCTypes type)
        {
            switch (type)
            {
                case eTCCTypes.ANSI: return "ANSI";
                case eTCCTypes.IEC: return "IEC";
                case eTCCTypes.TELA: return "TEL A";
                case eTCCTypes.TELF: return "TEL F";
                case eTCCTypes.TELFR: return "TEL FR";
                case eTCCTypes.TELI: return "TEL I";
                case eTCCTypes.TELI_Custom: return "TEL I";
                case eTCCTypes.Offset: return "TEL TD";
                case eTCCTypes.Tabular: return "Tabular";
            }
            return "Unknown";
        }
        /// <summary>Отображаемое имя. Форматы выбираются по флагам.</summary>
        public string GetDisplayName(bool withTypename, bool withDescription, bool withStandart)
        {
            string tname = GetTCCTypeName(Type);
            string name = Name;
            if (!Helper.IsEmpty(name))
            {
                // Drops the type name repeated at the start or end of Name, so "IEC VI" does not
                // show as "IEC IEC VI".
                name = Helper.RemovePrefixI(name, tname);
                name = Helper.RemoveSuffixI(name, tname);
                name = name.Trim();
            }
            string result = withTypename ? Helper.Fill("{0} {1}", tname, name) : name;
            if (withDescription && !Helper.IsEmpty(Description)) result += Helper.Fill(" ({0})", Description);
            // The standard is shown as " - X" after a description, or in its own brackets when
            // there is none.
            if (withStandart && !Helper.IsEmpty(Standard)) result += Helper.Fill(withDescription ? " - {0}" : " ({0})", Standard);
            return result;
        }
        public override string ToString()
        {
            // Cached on the first call; later edits to Name, Description or Standard do not change
            // the result. MemberwiseClone copies the cache too.
            if (Helper.IsEmpty(fToString)) fToString = GetDisplayName(true, true, true);
            return fToString;
        }
        #endregion
        public virtual object Clone()
        {
            object result = MemberwiseClone();
            return result;
        }
    }

    public class TCCLibraryIEC : TCCLibrary
    {
        #region ctor
        /// <summary>Для сериализации</summary>
        public TCCLibraryIEC() { }
        /// <summary>"Конструктор" - фабрика</summary>
        public TCCLibraryIEC(string name, string description, string standart, double _A, double _n) : base(name, description, standart)
        {
            A = _A;
            n = _n;
        }
        #endregion
        #region Type
        /// <summary>Тип</summary>
        public override eTCCTypes Type { get { return eTCCTypes.IEC; } }
        #endregion
        #region Properties
        /// <summary>
        /// Квадрат.
        /// </summary>
        [XmlAttribute]
        public double A { get; set; }
        /// <summary>
        /// Показатель степени.
        /// </summary>
        [XmlAttribute]
        public double n { get; set; }
        #endregion
        #region ParamsToString
        /// <summary>Параметры кривой в текстовом формате для проверки уникальности кривой в библиотеке при её добавлении из редактора</summary>
        /// <param name="withType">Включать ли в результат тип кривой или сравнивать среди кривых только конкретного типа</param>
        public override string ParamsToString(bool withType)
        {
            StringBuilder sb = new StringBuilder();
            if (withType) AddTypeString(sb);
            sb.AppendLine("A=" + ToStr(A));
            sb.AppendLine("n=" + ToStr(n));
            return sb.ToString();
        }
        #endregion
        #region CreateFromString
        /// <summary>Создание библиотеки из строки с параметрами</summary>
        /// <param name="paramsString">Строка с параметрами в формате ParamsToString</param>
        /// <param name="libName">Название создаваемой библиотеки</param>
        public static TCCLibraryIEC CreateFromString(string paramsString, string libName)
        {
            double valA = -1;
            double valn = -1;
            // Reads the "key=value" lines written by ParamsToString. A line without exactly one
            // '=' rejects the whole string, so a "Type=..." line is accepted and ignored.
            string[] tmp1 = paramsString.Split(new string[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);
            foreach (string str in tmp1)
            {
                string[] tmp2 = str.Split('=');
                if (tmp2.Length == 2)
                {
                    string n = tmp2[0];
                    string val = tmp2[1];
                    if (n == "A")
                    {
                        // A parse failure rejects the whole string.
                        if (!double.TryParse(val, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out valA)) return null;
                    }
                    else if (n == "n")
                    {
                        if (!double.TryParse(val, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out valn)) return null;
                    }
                }
                else
                    return null;
            }
            // -1 marks a missing value; A and n must both appear and be non-negative.
            if (valA >= 0 && valn >= 0)
                return new TCCLibraryIEC(libName, null, null, valA, valn);
            else
                return null;
        }
        #endregion   
        #region GetTimeByI
        /// <summary>
        /// Метод расчета времени срабатывания защиты по текущему и параметрам
        /// несрабатывания и ускорения защиты
        /// </summary>
        /// <param name="I">Ток срабатывания защиты.</param>
        /// <param name="Ias">Ток несрабатывания защиты.</param>
        /// <param name="Tm">Выдержка времени (множитель).</param>
        /// <param name="Tmin">Минимальная выдержка времени защиты от к.з.</param>
        /// <param name="Tmax">Максимальная выдержка времени защиты от к.з.</param>
        /// <param name="Ip">Пусковой ток защиты от к.з.</param>
        /// <param name="Ta">Ток ускорения.</param>
        /// <param name="A">Квадрат.</param>
        /// <param name="n">Показатель степени.</param>
        /// <returns>Время.</returns>
        public static double GetTimeByI(double I, double Ias, double Tm, double Tmin, double Tmax, double Ip, double Ta, double A, double n)
        {
            // Currents over 6000 return -Infinity and those below Ip return +Infinity, so callers
            // can tell the two out-of-range cases apart.
            double time = double.NegativeInfinity;
            if (I > 6000) return time;
            time = double.PositiveInfinity;
            if (I < Ip) return time;

            if (I <= Ias)
                time = Tmax;
            else
            {
                // Inverse-time formula: for example Tm=1, A=0.14, n=0.02 and I/Ias=10 give about
                // 0.14/0.0471 ≈ 2.97 s plus Ta.
                time = (Tm * A) / (System.Math.Pow((I / Ias), n) - 1) + Ta;
                if (time > Tmax)
                    time = Tmax;
                if (time < Tmin)
                    time = Tmin;
                // Applied after the Tmin clamp, so 120 s is a hard upper limit even when Tmax is
                // larger.
                if (time > 120) time = 120;
            }

            return time;
        }
        #endregion
        #region Libraries
        /// <summary>
        /// Библиотечные кривые IEC
        /// </summary>
        public static TCCLibraryIEC[] Libraries = new TCCLibraryIEC[]
        {
            new TCCLibraryIEC("LTI","Long Time Inverse","Obsolete",120,1),
            new TCCLibraryIEC("I","Inverse","IEC 60255-151 Ed.1.0",0.14,0.02),
            new TCCLibraryIEC("VI","Very Inverse","IEC 60255-151 Ed.1.0",13.5,1),
            new TCCLibraryIEC("EI","Extremely Inverse","IEC 60255-151 Ed.1.0",80,2),
        };
        #endregion
    }
}
