namespace VALVIZO.Properties {
    /// <summary>
    ///   Класс ресурса со строгой типизацией для поиска локализованных строк и пр.
    /// </summary>
    // Данный класс создан автоматически классом StronglyTypedResourceBuilder
    // класс создан с помощью такого средства, как ResGen или Visual Studio.
    // Чтобы добавить или удалить член, измените файл .ResX и снова запустите ResGen
    // с параметром /str или перестройте свой VS-проект.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        /// <summary>
        ///   Возврат кэшированного экземпляра ResourceManager, используемого этим классом.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("VALVIZO.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Переопределяет свойство CurrentUICulture текущего потока для всех
        ///   обращений к ресурсу с помощью этого класса ресурса со строгой типизацией.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Применить к &quot;Удалить все&quot;?.
        /// </summary>
        internal static string Msg_ApplyToDeleteAllTests {
            get {
                return ResourceManager.GetString("Msg_ApplyToDeleteAllTests", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Удалить &quot;{0}&quot;?.
        /// </summary>
        internal static string Msg_ApplyToDeleteItem {
            get {
                return ResourceManager.GetString("Msg_ApplyToDeleteItem", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Применить к &quot;Удалить&quot;?.
        /// </summary>
        internal static string Msg_ApplyToDeleteTest {
            get {
                return ResourceManager.GetString("Msg_ApplyToDeleteTest", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Подключение к Радиоканал потеряно..
        /// </summary>
        internal static string Msg_ConnectionFaultErr {
            get {
                return ResourceManager.GetString("Msg_ConnectionFaultErr", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Не удачное открытие Базы Данных..
        /// </summary>
        internal static string Msg_DbInitErr {
            get {
                return ResourceManager.GetString("Msg_DbInitErr", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на При экспорте данных произошла следующая ошибка: .
        /// </summary>
        internal static string Msg_ExportError {
            get {
                return ResourceManager.GetString("Msg_ExportError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Данные успешно экспортированы..
        /// </summary>
        internal static string Msg_ExportSuccessful {
            get {
                return ResourceManager.GetString("Msg_ExportSuccessful", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Изменена очередность тестов в группе &quot;{0}&quot;. &lt;br&gt;Сохранить новый порядок тестов для этой группы?.
        /// </summary>
        internal static string Msg_GroupTestSeqWasChanged_Save {
            get {
                return ResourceManager.GetString("Msg_GroupTestSeqWasChanged_Save", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на При импорте данных произошла следующая ошибка: .
        /// </summary>
        internal static string Msg_ImportError {
            get {
                return ResourceManager.GetString("Msg_ImportError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Неправильный файл сертификата или
        ///пустой пароль.
        ///.
        /// </summary>
        internal static string Msg_InvalidCert {
            get {
                return ResourceManager.GetString("Msg_InvalidCert", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Подключение к Радиоканал отсутствует..
        /// </summary>
        internal static string Msg_NotSetConnectionErr {
            get {
                return ResourceManager.GetString("Msg_NotSetConnectionErr", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Удаленная сторона отключена..
        /// </summary>
        internal static string Msg_RemoteErr {
            get {
                return ResourceManager.GetString("Msg_RemoteErr", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Выполнение запроса приостановлено, не достаточно данных в ответе.
        ///Ошибка в ответе: .
        /// </summary>
        internal static string Msg_ReqExecErr {
            get {
                return ResourceManager.GetString("Msg_ReqExecErr", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Телекоммуникации: Отсутствует канал Радиоконтроллера.
        ///.
        /// </summary>
        internal static string Msg_TelCommsNoRCConn {
            get {
                return ResourceManager.GetString("Msg_TelCommsNoRCConn", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Телекоммуникации: Закрыт канал Радиоконтроллера.
        ///.
        /// </summary>
        internal static string Msg_TelCommsRCConnClosed {
            get {
                return ResourceManager.GetString("Msg_TelCommsRCConnClosed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Необходимо запустить Терминальный симулятор с заданными источниками данных.
        ///(Терминал 1-SmartMeterSim; Терминал 2-IHD.IHDSim).
        /// </summary>
        internal static string Msg_TermSimReq {
            get {
                return ResourceManager.GetString("Msg_TermSimReq", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на В настоящее время &quot;{0}&quot; в процессе. 
        ///Невозможно запустить новое тестирование..
        /// </summary>
        internal static string Msg_TestIsInProcess {
            get {
                return ResourceManager.GetString("Msg_TestIsInProcess", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на В настоящее время &quot;{0}&quot; в процессе. 
        ///Прервать и запустить новое тестирование.
        ///(вес и качество результатов по прерванному тесту может не оцениваться)?.
        /// </summary>
        internal static string Msg_TestIsInProcess_Break {
            get {
                return ResourceManager.GetString("Msg_TestIsInProcess_Break", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Изменена очередность тестов в &quot;{0}&quot;. 
        ///Сохранить новый порядок тестов?.
        /// </summary>
        internal static string Msg_TestSeqWasChanged_Save {
            get {
                return ResourceManager.GetString("Msg_TestSeqWasChanged_Save", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Приложение запущено.
        /// </summary>
        internal static string MsgAppLaunched {
            get {
                return ResourceManager.GetString("MsgAppLaunched", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Ошибка базы данных.
        /// </summary>
        internal static string MsgHdr_DBError {
            get {
                return ResourceManager.GetString("MsgHdr_DBError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Ошибка.
        /// </summary>
        internal static string MsgHdr_Error {
            get {
                return ResourceManager.GetString("MsgHdr_Error", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Информация.
        /// </summary>
        internal static string MsgHdr_Information {
            get {
                return ResourceManager.GetString("MsgHdr_Information", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Успешно.
        /// </summary>
        internal static string MsgHdr_Successful {
            get {
                return ResourceManager.GetString("MsgHdr_Successful", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Предупреждение.
        /// </summary>
        internal static string MsgHdr_Warning {
            get {
                return ResourceManager.GetString("MsgHdr_Warning", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на All Files (*.*)|*.*.
        /// </summary>
        internal static string txt_AllFilesFilter {
            get {
                return ResourceManager.GetString("txt_AllFilesFilter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на File {0} - choosing....
        /// </summary>
        internal static string txt_FileChoosing {
            get {
                return ResourceManager.GetString("txt_FileChoosing", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на File {0} already exists!.
        /// </summary>
        internal static string txt_FileExists {
            get {
                return ResourceManager.GetString("txt_FileExists", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Нет.
        /// </summary>
        internal static string txt_No {
            get {
                return ResourceManager.GetString("txt_No", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Файлы сертификатов (*.p12)|*.p12.
        /// </summary>
        internal static string txt_PemFileFilter {
            get {
                return ResourceManager.GetString("txt_PemFileFilter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Certificate files (*.p12)|*.p12.
        /// </summary>
        internal static string txt_PemFileFilter2 {
            get {
                return ResourceManager.GetString("txt_PemFileFilter2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Все данные|*.xml|Данные тестов|*.tdata|Настройки подключений|*.scon|Элементы UI тестовой логики|*.tsusi|Элементы UI тестирования в авторежиме|*.asusi|Базы данных|db*|Все файлы|*.*.
        /// </summary>
        internal static string txt_XmlFileFilter {
            get {
                return ResourceManager.GetString("txt_XmlFileFilter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на XML files (*.xml)|*.xml|All files (*.*)|*.*.
        /// </summary>
        internal static string txt_XmlFileFilter2 {
            get {
                return ResourceManager.GetString("txt_XmlFileFilter2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Все данные|*.xml|Данные тестов|*.tdata|Настройки подключений|*.scon|Элементы UI тестовой логики|*.tsusi|Элементы UI тестирования в авторежиме|*.asusi|Базы данных|db*|.
        /// </summary>
        internal static string txt_XmlFileFilters {
            get {
                return ResourceManager.GetString("txt_XmlFileFilters", resourceCulture);
            }
        }
    }
}
