using System;
using CYDENOR.Common;
using MellaVan.Data.DAL;

namespace OBDETO.Data
{
  /// <summary>
  /// Кешованное представление строки из CmdBlock таблицы
  /// для привязки к UI.
  /// Cодержит подробное описание команды с состояниями, выполняемыми
  /// CMTask_MARM
  /// </summary>
  public class CmdBlockDto : CmdDescrDto, ICmdBlock
  {
    // запрет ctor() - для предотвращения инициализации полей по умолчанию.
    // конструирование только из строки БД.
    // это нужно для безопасного клонирования, сериализации, т.п.
    protected CmdBlockDto() { }

    /// <summary>
    /// Конструктор из строки БД(CmdBlockDTO)
    /// </summary>
    public CmdBlockDto(CmdBlock block, eCMTaskTypes taskType, eLangs lang)
      : base(block.MainCmd, taskType, lang)
    {
      // Id is kept as text, so the UI binds and compares it as a string whatever the key type of
      // the row is.
      Id        = block.Id.ToString();
      BlockType = block.BlockTypeId;
    }

    /// <summary>
    /// Determines which wko is from CmdType:
    /// (read cmd or write cmd)
    /// </summary>
    protected eWellknownObjects GetWko()
    {
      try
      {
        // CmdAlias must match an eWellknownObjects member name exactly, since Enum.Parse here is
        // case-sensitive; null, empty or unknown aliases all end up in the catch.
        return (eWellknownObjects)Enum.Parse(typeof(eWellknownObjects), CmdAlias);
      }
      catch (Exception)
      {
        // A failed parse gives the enum's zero value, so callers can't tell an unknown alias from
        // a real member equal to zero.
        return default(eWellknownObjects);
      }
    }

    #region Read-only props

    public string            Id        { get; private set; }
    public eCmdBlockTypes    BlockType { get; private set; }

    #endregion

    ////////////////////////////////////////////////////////
    //               for UI binding
    ////////////////////////////////////////////////////////

    #region ChangebleProps for UI binding, provide fw version calc & checks

    private object           fValue;
    private eCmdBlockState   fRowState;
    /// <summary>
    /// The Supported* flags and Enabled start true so that ComplexEnabled and ComplexVisible are
    /// decided only by the flags a caller actually sets.
    /// </summary>
    private bool             fSupportedByHardware = true;
    private bool             fSupportedByBuild = true;
    private bool             fSupportedByAppMode = true;
    private bool             fEnabled = true;
    /// <summary>
    /// Kept nullable so the first assignment always goes through the setter, even when the value is
    /// false.
    /// </summary>
    private bool?            fSupportedByFw;
    private DateTime?        fLastTaskEndTime;
    private string           fErrorText;

    /// <summary>
    /// Value для редактирования в UI
    /// </summary>
    public virtual object Value
    {
      get { return fValue; }
      set
      {
        // Compared by reference on object, so a boxed value equal to the old one still counts as a
        // change and raises the event.
        if(fValue != value)
        {
          fValue = value;
          RefreshEnable();
          RaisePropertyChanged("Value");
        }
      }
    }

    /// <summary>
    /// Состояние строки блока команд
    /// </summary>
    public virtual eCmdBlockState BlockState
    {
      get { return fRowState;}
      protected set
      {
        if (fRowState != value)
        {
          fRowState = value;
          // Leaving the Error state clears the tooltip text; SetError therefore sets ErrorText
          // after BlockState, or this line would wipe it.
          if(value != eCmdBlockState.Error) ErrorText = null;
          RefreshEnable();
          RaisePropertyChanged("BlockState");
        }
      }
    }

    /// <summary>
    /// При реализации этого метода c конкретным типом строки блока команд
    /// определяется какая команда чтения/записи/кнопка (ICmdBlock) будет
    /// доступна при текущей версии прошивки.
    /// А также определяется отображение элементов UI, что бы они соответствовали
    /// этой информации о версии прошивки
    /// Ничегонеделание - для wko - ни чтения ни записи
    /// </summary>
    protected virtual void RefreshSupportedByFw() { }

    /// <summary>
    /// supportedByFw, бит для включения/выключения блока команд в UI (совместно с другими)
    /// его установка вызывает RefreshEnable() и RefreshSupportedByFw()
    /// данный класс содержит отработку изменения значения этого поля,
    /// наследники – этот метод, вызывая base.RefreshSupportedByFw()
    /// </summary>
    public bool SupportedByFw
    {
      // Until SetFwVer runs, the block counts as unsupported, which keeps ComplexEnabled false.
      get { return fSupportedByFw ?? false; }
      private set
      {
        // The null check forces the first assignment to run RefreshEnable and RefreshSupportedByFw
        // even when false matches the getter's default.
        if(fSupportedByFw != value || fSupportedByFw == null)
        {
          fSupportedByFw = value;
          RefreshEnable();
          RefreshSupportedByFw();
          RaisePropertyChanged("SupportedByFw");
        }
      }
    }

    /// <summary>
    /// При вызове этой функции приводится в соотвествие с
    /// влияющими на его видимость полями:
    /// SupportedByHardware, SupportedByBuild,
    /// SupportedByAppMode
    /// (компонента ComplexVisible)
    /// </summary>
    protected virtual void RefreshVisibility() { }

    /// <summary>
    /// Keeps the checked value - relay-specific(XML board cfg file)
    /// </summary>
    public bool SupportedByHardware
    {
      get { return fSupportedByHardware; }
      set
      {
        if(fSupportedByHardware != value)
        {
          fSupportedByHardware = value;
          RefreshEnable();
          RefreshVisibility();
          RaisePropertyChanged("SupportedByHardware");
        }
      }
    }

    /// <summary>
    /// Keeps the checked value - hardware-specific(TelegaDEV/TELEGA, external/internal)
    /// </summary>
    public bool SupportedByBuild
    {
      get { return fSupportedByBuild; }
      private set
      {
        if (fSupportedByBuild != value)
        {
          fSupportedByBuild = value;
          RefreshEnable();
          RefreshVisibility();
          RaisePropertyChanged("SupportedByBuild");
        }
      }
    }

    /// <summary>
    /// Keeps the checked value - dev mode-specific
    /// Set only for hidden commands
    /// </summary>
    public bool SupportedByAppMode
    {
      get { return fSupportedByAppMode; }
      private set
      {
        if (fSupportedByAppMode != value)
        {
          fSupportedByAppMode = value;
          RefreshEnable();
          RefreshVisibility();
          RaisePropertyChanged("SupportedByAppMode");
        }
      }
    }

    /// <summary>
    /// Краткосрочное локальное отключение кнопки, до первого же события DBManager-а
    /// когда будет пересчитано значение Enabled и присвоено этому полю
    /// </summary>
    public bool Enabled
    {
      get { return fEnabled; }
      private set
      {
        if(fEnabled != value)
        {
          fEnabled = value;
          RefreshEnable();
          RaisePropertyChanged("Enabled");
        }
      }
    }

    /// <summary>
    /// При вызове этой функции приводится в соотвествие с
    /// влияющими на его видимость полями:
    /// Enabled, Loading, SupportedByFw, SupportedByHardware, SupportedByBuild, SupportedByAppMode
    /// (компонента ComplexEnabled)
    /// </summary>
    protected virtual void RefreshEnable() { }

    /// <summary>
    /// Enabled=CmdBlockDto.Enabled
    ///      && !Loading
    ///      && SupportedByFw
    ///      && SupportedByHardware
    ///      && SupportedByBuild
    ///      && SupportedByAppMode
    /// </summary>
    public bool ComplexEnabled
    {
      // Every flag must be true; any one of them being false disables the block, including a
      // running task, since Loading is part of the test.
      get { return Enabled && !Loading && SupportedByFw && SupportedByHardware && SupportedByBuild && SupportedByAppMode; }
    }

    /// <summary>
    /// ComplexVisible=SupportedByHardware
    ///      && SupportedByBuild
    ///      && SupportedByAppMode
    /// </summary>
    public bool ComplexVisible
    {
      get { return SupportedByHardware && SupportedByBuild && SupportedByAppMode; }
    }

    /// <summary>
    /// Last task execution complete datetime
    /// null when task executing, on initialization
    /// </summary>
    public DateTime? LastTaskEndTime
    {
      get { return fLastTaskEndTime; }
      private set
      {
        if (fLastTaskEndTime != value)
        {
          fLastTaskEndTime = value;
          RaisePropertyChanged("LastTaskEndTime");
        }
      }
    }

    /// <summary>
    /// In-out text for tool-tip in case error; loading etc
    /// </summary>
    public virtual string ErrorText
    {
      get { return fErrorText; }
      set
      {
        if (fErrorText != value)
        {
          fErrorText = value;
          RaisePropertyChanged("ErrorText");
        }
      }
    }

    #endregion

    /// <summary>
    /// Связанный с ним TaskId, сбрасывается при завершении задачи
    /// </summary>
    public Guid? TaskId { get; private set; }
    /// <summary>
    /// Устанавливается при запуске задачи BlockState=Loading
    /// </summary>
    protected object ValueBeforeActivation { get; private set; }

    #region Set*** state functions

    public bool Loading
    {
      get { return BlockState == eCmdBlockState.Loading; }
    }

    public bool HasError
    {
      get { return BlockState == eCmdBlockState.Error; }
    }

    /// <summary>
    /// Вызывается из TaskMan-а при ошибках обнаруженных в
    /// процессе надор/выполнения той или иной задачи
    /// </summary>
    public virtual void SetError(string errText)
    {
      // BlockState is set first because its setter clears ErrorText; the error text is written
      // after it.
      BlockState          = eCmdBlockState.Error;
      ErrorText           = errText;
      TaskId              = null;
      LastTaskEndTime     = DateTime.Now;
      // Rolls back the value edited before the task started; Value goes to null if SetLoading was
      // never called.
      Value               = ValueBeforeActivation;
      ValueBeforeActivation = null;
    }

    /// <summary>
    /// Ставим факт отмены (прервана)
    /// </summary>
    public virtual void SetCanceled()
    {
      BlockState            = eCmdBlockState.Canceled;
      TaskId                = null;
      LastTaskEndTime       = DateTime.Now;
      // A cancel rolls back the edited value in the same way as an error does.
      Value                 = ValueBeforeActivation;
      ValueBeforeActivation = null;
    }

    /// <summary>
    /// Ставим как успешно выполненный
    /// </summary>
    public virtual void SetSuccess()
    {
      // On success the value set at activation is kept and only the saved copy is dropped.
      BlockState            = eCmdBlockState.Normal;
      ValueBeforeActivation = null;
      TaskId                = null;
      LastTaskEndTime       = DateTime.Now;
    }

    /// <summary>
    /// Установка задачи в фазу выполнения, задача поставлена в TaskMan
    /// newValue - передается Value, устанавливаемое вместо
    /// ValueBeforeActivation, если оно отлично от null
    /// </summary>
    public virtual void SetLoading(Guid taskId, eCMTaskTypes taskType, object newValue = null)
    {
      TaskId                = taskId;
      // The old value has to be saved before newValue overwrites it, so SetError and SetCanceled
      // can restore it.
      ValueBeforeActivation = Value;
      // The field is written directly, so no Value change event fires here; the UI picks it up
      // only through the BlockState notification below. A null newValue keeps the current value.
      if (newValue != null) fValue = newValue;
      BlockState            = eCmdBlockState.Loading;
      LastTaskEndTime       = null;
    }

    #endregion

    #region Одиночные функции установки определенных fields -


    protected virtual void AssignFromBase(CmdBlockDto block)
    {
      //======= с base классом CmdDescr
      Id              = block.Id;
      BlockType       = block.BlockType;
      //==========================
      base.AssignFromBase(block);
    }

    /// <summary>
    /// Полный сброс + дефолтные значения
    /// </summary>
    public void Reset()
    {
      AssignChangebleProps(null);
    }

    /// <summary>
    /// Изменяются все поля класса, которые обновляет DBManager
    /// block = null - полный сброс + дефолтные значения
    /// </summary>
    public virtual void AssignChangebleProps(CmdBlockDto block)
    {
      // A null block resets each property to its default, the same path Reset() uses.
      Value               = block == null ? (object)null : block.Value;
      BlockState          = block == null ? eCmdBlockState.Normal : block.BlockState;
      ErrorText           = block == null ? null : block.ErrorText;
      // With a null block, Enabled resets to true.
      Enabled             = block == null || block.Enabled;
      LastTaskEndTime     = block == null ? null : block.LastTaskEndTime;
      TaskId              = block == null ? null : block.TaskId;
      ValueBeforeActivation = block == null ? null : block.ValueBeforeActivation;
    }

    public void SetFwVer(Version fwVer)
    {
      // Runs the setter every time, so the RefreshEnable and RefreshSupportedByFw hooks fire even
      // when the result has not changed since the last call.
      SupportedByFw = IsSupported(fwVer);
    }

    public void SetUIBuildType(eBuildTypes buildType)
    {
      // A block with no BuildType stays supported under every build type.
      if(BuildType != null)
        SupportedByBuild = BuildType == buildType;
    }

    public void SetDevMode(bool mode)
    {
      // Only hidden commands depend on dev mode; all others keep SupportedByAppMode true.
      if (Hidden)
        SupportedByAppMode = mode;
    }

    #endregion

    #region clone

    /// <summary>
    /// Create clone elementary command dto, not complex - full props
    /// </summary>
    public virtual CmdBlockDto Clone()
    {
      // Uses the protected empty constructor and then copies both the base fields and the
      // changeable fields. A subclass that does not override Clone gets a plain CmdBlockDto back.
      CmdBlockDto clone = new CmdBlockDto();
      clone.AssignFromBase(this);
      clone.AssignChangebleProps(this);
      return clone;
    }

    #endregion
  }
}
