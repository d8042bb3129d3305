namespace MellaVan.Data.DAL
{
    // Перечисления-справочники метабазы (таблицы dbo.AtomType, dbo.EditorType, ... - см. SQLHelper.AppendScalarsSQL).
    // Одно и то же значение в разных частях программы записано по-разному; такие написания
    // даны здесь синонимами (член = другой член), так что все они читаются и сравниваются как одно.

    /// <summary>
    /// Тип блока команд
    /// </summary>
    public enum eCmdBlockTypes
    {
        Simple = 1,
        Connect = 2,
        Control = 3,
        Status = 4,
        Prot = 5,
        Protection = Prot,
        Sys = 6,
        UDSignal = 7,
        Lifetime = 8,
        Log = 9,
        Settings = 10,
    }

    /// <summary>
    /// Тип редактора значения члена структуры
    /// </summary>
    public enum eEditorTypes
    {
        None = 0,
        Default = None,

        Checkbox = 1,
        CheckBox = Checkbox,
        Check = Checkbox,
        Bool = Checkbox,
        Boolean = Checkbox,
        BOOLEAN = Checkbox,
        BooleanEditor = Checkbox,
        Edit_Check = Checkbox,
        MksCheck = Checkbox,
        ceCheckBox = Checkbox,
        BitNum = Checkbox, // CMVal's name: a bit shown as a checkbox (value AsBool)

        ComboBox = 2,
        Combo = ComboBox,
        Combobox = ComboBox,
        ComboEditor = ComboBox,
        Enum = ComboBox,
        ENUM = ComboBox,
        EnumEditor = ComboBox,
        MksTList = ComboBox,
        ceComboBox = ComboBox,
        eeComboBox = ComboBox,

        Percent = 3,
        Range_0_100 = Percent,

        DateTime = 4,
        Datetime = DateTime,
        DateAndTime = DateTime,
        DateTimeEditor = DateTime,
        Edit_DateTime = DateTime,
        MksDateTime = DateTime,
        ceDateTime = DateTime,

        TimeSpan = 5,
        Timespan = TimeSpan,
        TimeSpanEditor = TimeSpan,
        Edit_TimeSpan = TimeSpan,
        MksTimeSpan = TimeSpan,
        ceTimeSpanIntervals = TimeSpan,

        Hex = 6,
        HEX = Hex,
        HexCode = Hex,
        HexNum = Hex,
        HexNumber = Hex,
        Edit_Hex = Hex,
        MksHex16 = Hex,
        ceHex = Hex,

        IP = 7,
        Ip = IP,
        IpAddress = IP,
        IPAddress = IP,
        IPv4Editor = IP,
        MksIP = IP,

        Spin = 8,
        Spinedit = Spin,
        Numeric = Spin,
        NumericEditor = Spin,
        DecNum = Spin,
        IntEditor = Spin,
        INT = Spin,
        DoubleEditor = Spin,
        Edit_Double = Spin,
        MksDouble = Spin,
        ceNumeric = Spin,

        Text = 9,
        Txt = Text,
        Textbox = Text,
        TextBox = Text,
        Edit = Text,
        Edit_String = Text,
        MksText = Text,
        ceTextBox = Text,

        Toggler = 10,
        Password = 11,
        MksPassword = Password,
        Mask = 12,
        XMLArchiveCombo = 13,
        TextSpin = 14,
        String = 15,
        Date = 16,
        Datespan = 17,
        DateTimeOffset = 18,
        XmlId = 19,
        Byte = 20,
        UInt16 = 21,
        Boool = 22,
        AsgnMap = 23,
        Rb = 24,
        Mac = 26,
        IEC61850 = 27,
        Edit_Int = 28,
        Edit_SmartDouble = 29,
        ByteHexEditor = 30,
        GuidLinkEditor = 31,
        CheckBoxMask = 32,
        ChekboxEdit = 33,
        BoolRadio = 34,
        Selector = 35,
        PartOfComboEditor = 36,
        List = 37,
        DigitalList = 38,
        AnalogValue = 39,
        BitmaskRegister = 40,
        StructArrayBoolColumn = 41,
        TSEntErr = 42,
        MksButton = 43,
        MksTListCustom = 44,
        ButtonPushButton = 45,
        cePushButton = ButtonPushButton,
        ButtonButton = 46,
        ceButtonEdit = ButtonButton,
        Custom = 48,
        ceCustomEdit = Custom,
        eeCustomEdit = Custom,
        ceMemo = 49,
        eeLine = 50,
    }

    /// <summary>
    /// Тип значения (атома)
    /// </summary>
    public enum eAtomTypes
    {
        Undefined = 0,

        @int = 1,
        INT = @int,
        INTEGER = @int,
        INT32 = @int,
        atLong = @int,
        U32 = @int, // the integer atom by the name CMVal (013) reads it under

        @decimal = 2,
        Decimal = @decimal,
        FLOAT = @decimal,
        Float = @decimal,
        Number = @decimal,
        num = @decimal,
        atLfloat = @decimal,
        t_float = @decimal,

        @string = 3,
        String = @string,
        STRING = @string,
        Text = @string,
        NVARCHAR = @string,
        atString = @string,

        @bool = 4,
        Bool = @bool,
        BOOL = @bool,
        Boolean = @bool,
        BOOLEAN = @bool,
        atBool = @bool,

        datetime = 5,
        DateTime = datetime,
        Datetime = datetime,
        DATE = datetime,
        atDate = datetime,

        TimeSpan = 6,
        TIMESPAN = TimeSpan,
        atTimeSpan = TimeSpan,

        @enum = 7,
        Enum = @enum,
        ENUM = @enum,

        @struct = 8,
        Struct = @struct,

        Check = 9,
        Bits = 11,
        Uint8 = 12,
        EnumByte = 13,
        Enumset = 14,
        C = 15,
        Folder = 16,
        MENU = 17,
        atRelaystate = 18,
        t_Subtree_Head_Allowed = 19,
    }

    /// <summary>
    /// Тип программного обеспечения (файла ПО)
    /// </summary>
    public enum eSoftTypes
    {
        // 008 casts its FirmwareType to and from these (ObdetoDB.ToSoftType/ToFirmwareType), so the
        // kinds it names keep its numbers: Assembly 2, MPM 3, PSM 4, DRVM 5, Host 8, CPM 9, Menu 10,
        // Comms 12, IOM 14. One module under several names is one value.
        Package = 1,
        Documentation = 6,
        Assembly = 2,
        Firmware = Assembly,    // 008 asks a CM15 pack for Firmware, which answers for Assembly
        Hardware = MPM,         // the unit's MPM entry (009 CM15HwInfos), read as the DSP version

        MPM = 3,
        Mpm = MPM,
        PSM = 4,
        Psm = PSM,
        DRVM = 5,
        Drvm = DRVM,
        IOM = 14,
        Iom2 = 13,
        CPM = 9,
        CPP = 16,
        CPS = 17,
        DM = 18,
        DSP = MPM,              // the CM15 pack's MPM item; the loader gives object versions to MPM
        Host = 8,
        HostModule = Host,      // the pack's host module (006 lists the pack version as Host)
        Menu = 10,
        MENU = Menu,
        Comms = 12,
        Protection = PSM,       // the CM15 pack's PSM item ("sbm")
        CM10 = 25,
        MPBlock = MPM,
        PSBlock = PSM,
        PDDrivers = DRVM,
        MPMSoft = 29,

        FW_MPM = MPM,
        FW_PSM = PSM,
        FW_DRVM = DRVM,
        SW_ACS = 43,
        SP_MPM_CtrlSoft = 44,

        // Module versions a CM15 unit reports (009 CM15HwInfos.GetVersions)
        SoftCPM = CPM,
        SoftFW = Firmware,
        SoftHost = Host,
        SoftIOM = IOM,
        SoftLinux = 54,
        SoftMotDrv = DRVM,
        SoftSBM = PSM,

        // Kinds of the CM15 upload task (007): the pack itself, main code = host, DSP
        CM15_FirmwarePackage = Firmware,
        CM15_MainCodeFirmware = Host,
        CM15_BootCodeFirmware = 62,
        CM15_DSPFirmware = DSP,
        CM15_FirstDSPFirmware = 64,
        CM15_LocalUIFirmware = 65,
        RecBase_MNGFirmware = 66,
        RecBase_RPCFirmware = 67,
        RecBase_FPGAFirmware = 68,
    }

    /// <summary>
    /// Статус выпуска ПО
    /// </summary>
    public enum eSoftStatus
    {
        Alfa = 1,
        Release = 2,
    }

    /// <summary>
    /// Тип выражения: одно значение, варианты по условиям, логическое по группе условий
    /// </summary>
    public enum eExprTypes
    {
        SingleValue = 1,
        // The loader links a condition group to SingleValue expressions and StructTree asks
        // visibility and enable bindings to be BinByCondition: one kind under two names.
        BinByCondition = SingleValue,
        Variative = 2,
    }

    /// <summary>
    /// Тип аргумента функции. 0 - не аргумент (см. MetabaseXml.FuncArgsFromXml)
    /// </summary>
    public enum eFuncArgType
    {
        Const = 1,
        ConstVal = Const,
        Val = Const,
        Member = 2,
        RefMember = Member,
        Node = Member,
        StdFunc = 3,
        UserFunc = 4,
    }

    /// <summary>
    /// Стандартная функция. Имена членов - алиасы функций в XML метабазы
    /// </summary>
    public enum eStdFunc
    {
        sum = 1,
        Add = sum,
        subtract = 2,
        Sub = subtract,
        multiply = 3,
        Mul = multiply,
        divide = 4,
        Div = divide,
        Min = 5,
        Max = 6,
        Sqrt = 7,
        Cos = 8,
        Sin = 9,
        Tan = 10,
        Atan = 11,
        Pow = 12,
        Round = 13,
    }

    /// <summary>
    /// Оператор условия
    /// </summary>
    public enum eCondOperators
    {
        Equals = 1,
        Equal = Equals,
        EQ = Equals,
        NotEqual = 2,
        NE = NotEqual,
        IN = 3,
        NOT_IN = 4,
    }

    /// <summary>
    /// Тип группы условий
    /// </summary>
    public enum eCondGroupTypes
    {
        AND = 1,
        And = AND,
        OR = 2,
        Or = OR,
    }

    /// <summary>
    /// Важность сообщения
    /// </summary>
    public enum eMsgPriority
    {
        None = 0,
        Info = 1,
        Information = Info,
        Attention = 2,
        Emergency = 3,
    }
}
