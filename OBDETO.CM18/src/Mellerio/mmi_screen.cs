using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Xml;
using System.Xml.Serialization;
using CYDENOR.Common;

namespace OBDETO.CM18.Mellerio
{
    /// <summary>Класс для работы с XML-описаниями экранов MMI</summary>
    [XmlRoot("screen"), TypeConverter(typeof(ExpandableObjectConverter))]
    [Serializable]
    public class mmi_screen
    {
        #region XML Serialization classes

        [XmlAttribute("type")]
        public string type { get; set; }

        [XmlAttribute("id")]
        public string id { get; set; }

        [XmlAttribute("declare")]
        public string declare { get; set; }

        [XmlAttribute("resetSelection")]
        public string resetSelection { get; set; }

        [XmlAttribute("ver")]
        public string ver { get; set; }

        [XmlArray("bars"), XmlArrayItem("bar")]
        public bar[] bars { get; set; }

        #endregion Atrrs

        /// <summary>Путь к файлу</summary>
        [XmlIgnore]
        public string Path { get; set; }
        public mmi_screen() { }
        /// <summary>
        /// Leaves type, declare, resetSelection, ver and bars null; only id and Path are set.
        /// </summary>
        public mmi_screen(string screenId, string subFolder)
            : this()
        {
            id = screenId;
            // Path is relative: "{id}-screen.xml", or "{subFolder}\{id}-screen.xml" when a
            // subfolder is given; screen "main" in "mmi" gives "mmi\main-screen.xml".
            Path = ComposePath(screenId, subFolder);
        }

        static string ComposePath(string screenId, string subFolder = null)
        {
            // The file name is always the screen id followed by "-screen.xml", so a renamed id
            // changes the file that is looked up.
            string s = Helper.Fill("{0}-screen.xml", screenId);
            // An empty or null subfolder yields a bare file name with no backslash in front.
            if (!Helper.IsEmpty(subFolder))
                s = Helper.Fill("{0}\\{1}", subFolder, s);
            return s;
        }

        public bar TopBar
        {
            get
            {
                // Null also when bars is null, as it is for a screen made with the constructors
                // and never deserialized.
                if (bars != null && bars.Length >= 1)
                    return bars[0];
                else
                    return null;
            }
        }

        public bar MainBar
        {
            get
            {
                // The main bar is the last bar, and only when there are at least two; a screen
                // with one bar has a top bar and no main bar, not the same bar twice.
                if (bars != null && bars.Length >= 2)
                    return bars[bars.Length - 1];
                else
                    return null;
            }
        }

        /// <summary>
        /// Returns the first non-empty group in a fixed order: main-bar edit points, then view
        /// points, then the first dupl's edit points, then its view points; null when none has any.
        /// </summary>
        public pnt[] GetPoints()
        {
            if (MainBar != null && MainBar.Items != null)
            {
                if (!MainBar.Items.EditPnts.IsEmpty())
                    return MainBar.Items.EditPnts;
                else if (!MainBar.Items.ViewPnts.IsEmpty())
                    return MainBar.Items.ViewPnts;
                else if (!MainBar.Items.Dupls.IsEmpty())
                {
                    // Only the first dupl is consulted; points inside later dupls are never
                    // returned here.
                    var d = MainBar.Items.Dupls[0];
                    if (!d.EditPnts.IsEmpty())
                        return d.EditPnts;
                    else if (!d.ViewPnts.IsEmpty())
                        return d.ViewPnts;
                }
            }
            return null;
        }

        public override string ToString()
        {
            // Formats as "id.type"; either part may be empty when the attribute was missing.
            return Helper.Fill("{0}.{1}", id, type);

        }



        #region Sub-Serialization classes


        [TypeConverter(typeof(ExpandableObjectConverter)), Serializable]
        public class bar
        {
            [XmlAttribute("id")]
            public string id { get; set; }

            [XmlAttribute("x")]
            public string x { get; set; }

            [XmlAttribute("y")]
            public string y { get; set; }

            [XmlAttribute("w")]
            public string w { get; set; }

            [XmlAttribute("h")]
            public string h { get; set; }

            [XmlAttribute("template")]
            public string template { get; set; }

            [XmlAttribute("params")]
            public string @params { get; set; }

            [XmlAttribute("ref")]
            public string @ref { get; set; }

            [XmlAttribute("title")]
            public string title { get; set; }



            [XmlElement("modal-title-string")]
            public modal_junk_info ModalTitleString { get; set; }

            [XmlElement("modal-message-string")]
            public modal_junk_info ModalMessageString { get; set; }

            [XmlElement("modal-buttons")]
            public modal_junk_info ModalButtons { get; set; }

            [XmlElement("line")]
            public log_junk_info Line { get; set; }

            [XmlElement("event-date")]
            public log_junk_info EventDate { get; set; }

            [XmlElement("event-log-list")]
            public log_junk_info EventLogList { get; set; }

            /// <summary>
            /// Maps the "list" child element; may be null when the bar has none, which GetPoints
            /// checks.
            /// </summary>
            [XmlElement("list")]
            public BarItemCollection Items { get; set; }

            /// <summary>
            /// Parts are joined without separators except the space before id, so template and
            /// title run together.
            /// </summary>
            public override string ToString()
            {
                string s = "";
                if (!template.IsEmpty())
                    s += Helper.Fill("template=<{0}>", template);

                if (!title.IsEmpty())
                    s += Helper.Fill("title='{0}'", title);

                if (!id.IsEmpty())
                    s += Helper.Fill(" id={0}", id);

                return s;
            }
        }


        [TypeConverter(typeof(ExpandableObjectConverter)), Serializable]
        public class log_junk_info
        {
            [XmlAttribute("x")]
            public string x { get; set; }

            [XmlAttribute("y")]
            public string y { get; set; }

            [XmlAttribute("w")]
            public string w { get; set; }

            [XmlAttribute("h")]
            public string h { get; set; }
        }


        /// <summary>
        /// <p><b>Описывает вспямогательные контролы</b></p>
        /// Пример.
        /// <list type="bullet">
        /// <item>
        /// <term>Описание</term>
        /// <description>Должно быть заполнения по наблюдениям по виду и типу операции: 
        ///   <para>аппарат, параметр</para>
        ///   <para>4.1. Header confirm, 4.1. Header cancel, 3. Vert param, 2. Horz param</para>
        /// </description>
        /// </item>
        /// <item>
        /// <term>Пример описания</term>
        /// <description> 
        ///   <modal-title-string x="20%" y="2%" w="60%" h="10%" />
        ///   <modal-message-string x="15%" y="17%" w="70%" h="40%" />
        ///   <modal-buttons x="20%" y="60%" w="60%" h="30%" />
        /// </description>
        /// </item>
        /// </list>
        /// <para><b>Отношения:</b> содержвится в элементе <c>bars\bar</c>;</para>
        /// <example title="Пример фрагмента XML-описания."> 
        ///   <bar id="header" x="0%" y="0" w="100%" h="10%" template="templates/header.bar">
        ///     <params alarming="no" buttons="3" id="confirm" nav="13" next="6" prev="12" />
        ///   </bar>
        ///   <bar id="main" x="0%" y="10%" w="100%" h="100%" template="templates/modal_confirm_cancel.bar" title="Cancel MX?">
        ///     <modal-title-string x="20%" y="2%" w="60%" h="10%" />
        ///     <modal-message-string x="15%" y="17%" w="70%" h="40%" />
        ///     <modal-buttons x="20%" y="60%" w="60%" h="30%" />
        ///   </bar>
        /// </example>
        /// <para>(*) C:\Temp\CM18BoardReaderApp\undefined-screen.xml</para>
        /// <para>(**) Сегмент файла CM18BoardReaderApp\undefined-screen.xml</para>
        /// </summary>
        [TypeConverter(typeof(ExpandableObjectConverter)), Serializable]
        public class modal_junk_info
        {
            [XmlAttribute("x")]
            public string x { get; set; }

            [XmlAttribute("y")]
            public string y { get; set; }

            [XmlAttribute("w")]
            public string w { get; set; }

            [XmlAttribute("h")]
            public string h { get; set; }
        }


        /// <summary>
        /// <para>Коллекция описаний дискретных свойств-объектов для конкретного типа бара (item) на экране.</para>
        /// <para>XML-атрибут может содержаться только в единственном экземпляре.</para>
        /// <para>XML-элемент может содержаться (без ограничений) во множественном количестве экземпляров.</para>
        /// <para><b>Схема:</b> bars/bar/list/goto</para>
        /// <example title="Пример фрагмента XML-описания.">
        ///  <view point="RC0.DB0.AR1_Cnt" en="0" /> 
        /// <goto screen="main-groundEnable" en="0" />
        /// </example>
        /// </summary>
        [TypeConverter(typeof(ExpandableObjectConverter)), Serializable]
        public class BarItemCollection
        {
            #region XML Serialization 

            /// <summary>Обозначения не определены</summary>
            [XmlAttribute("font")]
            public string font { get; set; }

            /// <summary>Процентная или целочисленная величина в точках фиксированных (CM18BoardReaderApp\undefined-screen.xml)</summary>
            [XmlAttribute("x")]
            public string x { get; set; }

            /// <summary>Процентная или целочисленная величина в точках фиксированных (CM18BoardReaderApp\undefined-screen.xml)</summary>
            [XmlAttribute("y")]
            public string y { get; set; }

            /// <summary>Процентная или целочисленная величина в точках фиксированных (CM18BoardReaderApp\undefined-screen.xml)</summary>
            [XmlAttribute("w")]
            public string w { get; set; }

            /// <summary>Процентная или целочисленная величина в точках фиксированных (CM18BoardReaderApp\undefined-screen.xml)</summary>
            [XmlAttribute("h")]
            public string h { get; set; }

            /// <summary>Процентная или целочисленная величина в точках фиксированных (CM18BoardReaderApp\undefined-screen.xml)</summary>
            [XmlAttribute("cols")]
            public string cols { get; set; }




            /// <summary>Параметры для редактирования (можно устанавливать).</summary>
            [XmlElement("edit")]
            public pnt[] EditPnts { get; set; }
            /// <summary>Параметры для просмотра (можно только наблюдать).</summary>
            [XmlElement("view")]
            public pnt[] ViewPnts { get; set; }

            /// <summary>Составные (интегрированные) объекты</summary>
            [XmlElement("dupl")]
            public dupl[] Dupls { get; set; }

            /// <summary>Расположение ссылок. В данном случае функционирует на подобии кнопки.</summary>
            [XmlElement("goto")]
            public goto_link[] ScreenLinks { get; set; }

            /// <summary>Кнопки.</summary>
            [XmlElement("control")]
            public control[] OpCommands { get; set; }

            #endregion XML Serialization 

        }


        /// <example title="Пример">
        ///  <control action="confirm-cancel" en="0"></control>
        /// </example>
        [TypeConverter(typeof(ExpandableObjectConverter)), Serializable]
        public class control
        {
            /// <summary>
            /// Parameterless constructor needed by XmlSerializer.
            /// </summary>
            public control() { }
            public control(string action, string en)
                : this()
            {
                this.action = action;
                this.en = en;
            }

            /// <summary>Обозначения не определены</summary>
            [XmlAttribute("action")]
            public string action { get; set; }

            /// <summary>Включатель из отрицательного положения. (<c>0</c> - неактивный связанный атрибут).</summary>
            [XmlAttribute("en")]
            public string en { get; set; }
        }


        /// <summary>
        /// <para>Привязка к дискретному свойсвтом контрола-представления/редактирования.</para>
        /// <para><b>Указатели на: </b> список/представление (параметр/свойство) программируемой схемы класса K1..10E.</para>
        /// <para><b>Ошибки в схеме:</b> Отсутствуют контролы для отображения и описания одних объектов и обязательные параметры для других.</para>
        /// <para><b>Отношения:</b> содержвится в элементе <c>bars/bar/list</c>; </para>
        ///  <example title="Пример">
        ///  <view point="RC0.DB0.AR1_Cnt" en="0" /> 
        ///  <edit point="RC0.DB0.AR4_String_10.String1" en="" /> 
        /// </example>
        /// <para><b>Схема:</b> элемент <c>bars/bar/list/edit или /view</c>; </para>
        /// </summary>
        [TypeConverter(typeof(ExpandableObjectConverter)), Serializable]
        public class pnt : IXmlSerializable
        {
            /// <summary><para>Путь к свойству дискретному.</para></summary>
            /// <example title="Пример">RC0.DB0.AR1_Cnt</example>
            [XmlAttribute("point")]
            public string point { get; set; }

            /// <summary>
            ///  <para>Имя дискретного свойства (KP80X?).</para>
            /// </summary>
            /// <example title="Пример">AR1_PullIn</example>
            [XmlAttribute("en")]
            public string en { get; set; }

            /// <summary>
            /// Parameterless constructor needed by XmlSerializer and by dupl.ReadXml.
            /// </summary>
            public pnt() { }

            public pnt(string cmPnt, string en)
                : this()
            {
                this.point = cmPnt;
                this.en = en;
            }

            public System.Xml.Schema.XmlSchema GetSchema()
            {
                // No schema is supplied, so XmlSerializer relies on ReadXml and WriteXml alone.
                return null;
            }

            /// <summary>
            /// Accepts only the point and en attributes; any other attribute throws, so a new
            /// attribute in the files must be added to this switch first.
            /// </summary>
            public void ReadXml(System.Xml.XmlReader reader)
            {
                reader.MoveToContent();

                if (reader.MoveToFirstAttribute())
                    do
                    {
                        switch (reader.Name)
                        {
                            case "point":
                                this.point = reader.Value;
                                break;
                            case "en":
                                this.en = reader.Value;
                                break;
                            default:
                                throw new Exception(String.Format("Unexpected attribute '{0}'", reader.Name));
                        }
                    } while (reader.MoveToNextAttribute());

                // Moves past the element so the caller's reader continues after it; child content
                // of an edit or view element is not read.
                reader.Read();
            }


            /// <summary>
            /// Empty or null values are omitted, so an en="" attribute read in is not written back
            /// and does not survive a round trip.
            /// </summary>
            public void WriteXml(System.Xml.XmlWriter writer)
            {
                if (!point.IsEmpty())
                    writer.WriteAttributeString("point", this.point);
                if (!en.IsEmpty())
                    writer.WriteAttributeString("en", this.en);
            }


            public override string ToString()
            {
                // Shows en only, which may be null or empty for points with no en attribute.
                return en;
            }
        }


        /// <summary>
        /// <para><b>Ссылка на переменный параметр или свойство (элемент интерфейса) которые заполняются из ОМП


        /// (<em>Схема:</em> list/dupl)
        /// <example title="Пример">
        ///  <dupl name="switchGearProtection" repeat="no"> 
        ///   <edit point="RC0.DB0.L838_gnd_inst_Status" en="Off" /> 
        ///  </dupl> 
        /// </example>
        /// <para><b>Ошибки в схеме:</b> в каждой ссылке на АПВ, И, У только один входной узел и только один выходной. Прыжок в никуда ошибочен.</para>
        /// <para><b>Отношения:</b> содержвится в элементе <c>bars/bar/list</c>; </para>
        /// </para>
        /// </summary>
        [TypeConverter(typeof(ExpandableObjectConverter)), Serializable]
        public class dupl : IXmlSerializable
        {
            /// <summary>Ссылка на переменный параметр (CM18BoardReaderApp\undefined-screen.xml)</summary>
            [XmlAttribute("name")]
            public string name { get; set; }

            /// <summary>Ссылка на переменный параметр (CM18BoardReaderApp\undefined-screen.xml)</summary>
            [XmlAttribute("repeat")]
            public string repeat { get; set; }

            /// <summary>Параметры для редактирования (можно устанавливать).</summary>
            [XmlElement("edit")]
            public pnt[] EditPnts { get; set; }
            /// <summary>Параметры для просмотра (можно только наблюдать).</summary>
            [XmlElement("view")]
            public pnt[] ViewPnts { get; set; }

            /// <summary>
            /// Holds every attribute other than name and repeat so they are written back unchanged;
            /// stays null when there are none.
            /// </summary>
            public Dictionary<string, string> Params { get; private set; } // Отдельного знака не имеет
            public dupl() { }
            /// <summary>
            /// With isRepeate the name goes into repeat instead of name, so exactly one of the two
            /// is set.
            /// </summary>
            public dupl(string name, bool isRepeate, string paramName, string paramValue) : this()
            {
                if (isRepeate)
                    repeat = name;
                else
                    this.name = name;
                Params = new Dictionary<string, string>();
                Params.Add(paramName, paramValue);
            }


            public System.Xml.Schema.XmlSchema GetSchema()
            {
                return null;
            }

            public void ReadXml(System.Xml.XmlReader reader)
            {
                // Unlike pnt, unknown attributes are kept in Params, not rejected; a duplicate
                // attribute name would throw from Dictionary.Add.
                reader.MoveToContent();

                // атрибуты без забот
                var dic = new Dictionary<string, string>();
                if (reader.MoveToFirstAttribute())
                {
                    do
                    {
                        switch (reader.Name)
                        {
                            case "name":
                                this.name = reader.Value;
                                break;
                            case "repeat":
                                this.repeat = reader.Value;
                                break;
                            default:
                                dic.Add(reader.Name, reader.Value);
                                break;
                        }
                    } while (reader.MoveToNextAttribute());

                    // Params stays null rather than empty when only name and repeat were present,
                    // which WriteXml checks.
                    if (dic.Count > 0)
                        this.Params = dic;
                }


                // оставшиеся страшные элементы
                reader.MoveToContent();
                // Checked after returning to the element from its attributes; an empty dupl has no
                // end tag to consume, so it is skipped with a single Read.
                if (!reader.IsEmptyElement)
                {
                    var es = new List<pnt>();
                    var vs = new List<pnt>();

                    // Loops while the next content node is an element; the end tag of the dupl
                    // stops it.
                    while (reader.MoveToContent() == XmlNodeType.Element)
                    {
                        // Children other than edit and view are skipped by the Read below without
                        // being stored.
                        if (reader.LocalName == "edit")
                        {
                            var _pnt = new pnt();
                            // ReadSubtree confines pnt.ReadXml to this child; the Read that
                            // follows moves the outer reader past it.
                            _pnt.ReadXml(reader.ReadSubtree());
                            es.Add(_pnt);

                        }
                        else if (reader.LocalName == "view")
                        {
                            var _pnt = new pnt();
                            _pnt.ReadXml(reader.ReadSubtree());
                            vs.Add(_pnt);
                        }
                        reader.Read();
                    }

                    // Arrays stay null when no child of that kind was found, matching the
                    // XmlSerializer behaviour for absent elements.
                    if (es.Count > 0)
                        this.EditPnts = es.ToArray();
                    if (vs.Count > 0)
                        this.ViewPnts = vs.ToArray();

                    // Consumes the dupl end tag so the next sibling is read correctly.
                    reader.ReadEndElement();
                }
                else
                    reader.Read();
            }


            /// <summary>
            /// Attribute order on write is name, repeat, then Params in dictionary order; all
            /// attributes must precede the child elements.
            /// </summary>
            public void WriteXml(System.Xml.XmlWriter writer)
            {
                if (!name.IsEmpty())
                    writer.WriteAttributeString("name", this.name);
                if (!repeat.IsEmpty())
                    writer.WriteAttributeString("repeat", this.repeat);

                if (Params != null)
                    foreach (var pair in this.Params)
                        writer.WriteAttributeString(pair.Key, pair.Value);

                // Edit points are always written before view points, so interleaved edit and view
                // children are regrouped on save.
                if (this.EditPnts != null)
                    foreach (var pnt in this.EditPnts)
                    {
                        writer.WriteStartElement("edit");
                        pnt.WriteXml(writer);
                        writer.WriteEndElement();
                    }
                if (this.ViewPnts != null)
                    foreach (var pnt in this.ViewPnts)
                    {
                        writer.WriteStartElement("view");
                        pnt.WriteXml(writer);
                        writer.WriteEndElement();
                    }
            }

        }


        /// <summary>Ссылка на псевдо-экран навигации по параметрам, варианты ссылкок вариантов ссылок на страницы.</summary>
        /// <example title="Пример">
        /// <goto screen="displayLineParamsFeed" en="1" /> 
        /// </example>
        [TypeConverter(typeof(ExpandableObjectConverter)), Serializable]
        public class goto_link : IXmlSerializable
        {
            public goto_link() { }
            public goto_link(string screenId, string en)
                : this()
            {
                this.screen = screenId;
                this.en = en;
            }

            /// <summary>Ссылка на псевдо-экран навигации по параметрам</summary>
            public string screen { get; set; }
            /// <summary>Имя атрибута программируемой схемы класса K1..10E</summary>
            public string en { get; set; }

            /// <summary>Дополнительный параметры</summary>
            [XmlIgnore]
            public Dictionary<string, string> Params { get; set; }

            public System.Xml.Schema.XmlSchema GetSchema()
            {
                return null;
            }

            /// <summary>
            /// Unknown attributes go to Params, like dupl; child content is not read.
            /// </summary>
            public void ReadXml(System.Xml.XmlReader reader)
            {
                reader.MoveToContent();

                // атрибуты без забот

                var dic = new Dictionary<string, string>();
                if (reader.MoveToFirstAttribute())
                {
                    do
                    {
                        switch (reader.Name)
                        {
                            case "screen":
                                this.screen = reader.Value;
                                break;
                            case "en":
                                this.en = reader.Value;
                                break;
                            default:
                                dic.Add(reader.Name, reader.Value);
                                break;
                        }
                    } while (reader.MoveToNextAttribute());

                    if (dic.Count > 0)
                        this.Params = dic;
                }

                // Single Read after the attributes; a goto element with children would leave them
                // for the caller to handle.
                reader.Read();
            }


            public void WriteXml(System.Xml.XmlWriter writer)
            {
                if (!screen.IsEmpty())
                    writer.WriteAttributeString("screen", this.screen);

                if (!en.IsEmpty())
                    writer.WriteAttributeString("en", this.en);

                if (Params != null)
                    foreach (var pair in this.Params)
                        writer.WriteAttributeString(pair.Key, pair.Value);
            }

            public override string ToString()
            {
                // Shows "'en' (screen)".
                return Helper.Fill("'{0}' ({1})", en, screen);
            }
        }

        #endregion
    }
}
