/*
 * Command-block rows for a data grid. DataCmdBlock adds a well-known object kind and a
 * data-present flag, and LogCmdBlock builds on it for log reads, with an optional erase command,
 * record counts, fill level and storage size. Each property setter raises a change notification
 * only when the value really changes. Several setters then recompute derived state: BlockState,
 * Value, NewRecordsCount, FillingPercent, SizeKb and Lang each call the Refresh methods that read
 * them. Copies are made through Clone, whose copy constructor runs AssignFromBase for fixed
 * settings and then AssignChangebleProps for runtime values.
 */
using System;
using System.Drawing;
using CYDENOR.Common;
using OBDETO.AllDevices.Properties;
using OBDETO.Data;
using MellaVan.Data.DAL;

namespace OBDETO.AllDevices
{
    /// <summary>
    /// Base for grid command blocks tied to one well-known object kind. Wko comes from GetWko at
    /// construction or is copied by AssignFromBase.
    /// </summary>
    public class DataCmdBlock : GridRowCmdBlock, IDataCmdBlock
    {
        #region Ctor
        protected DataCmdBlock()
            : base()
        {
        }

        /// <summary>
        /// Copy constructor used by Clone. Fixed settings are copied first and the changeable
        /// runtime values second. Because AssignFromBase is virtual, a derived instance also runs
        /// its own override's copying.
        /// </summary>
        protected DataCmdBlock(DataCmdBlock block)
        {
            var baseBlock = block as CmdBlockDto;
            this.AssignFromBase(baseBlock);
            this.AssignChangebleProps(baseBlock);
        }

        protected DataCmdBlock(CmdBlock block, eCMTaskTypes taskType, eLangs lang)
            : base(block, taskType, lang)
        {
            // Wko is fixed here and can change later only through AssignFromBase, because its
            // setter is private.
            this.Wko = GetWko();
        }
        #endregion

        public eWellknownObjects Wko { get; private set; }

        #region DataExists
        private bool fDataExists = false;
        public bool DataExists
        {
            get
            {
                return this.fDataExists;
            }
            set
            {
                if (this.fDataExists != value)
                {
                    this.fDataExists = value;
                    this.RaisePropertyChanged("DataExists");
                }
            }
        }
        #endregion

        #region Info
        private string fInfo;

        public string Info
        {
            get { return this.fInfo; }
            set
            {
                if (this.fInfo != value)
                {
                    this.fInfo = value;
                    this.RaisePropertyChanged("Info");
                }
            }
        }
        #endregion Info

        /// <summary>
        /// When the source is not a DataCmdBlock, Wko falls back to the enum default and DataExists
        /// to false, rather than keeping this instance's earlier values.
        /// </summary>
        protected override void AssignFromBase(CmdBlockDto block)
        {
            base.AssignFromBase(block);
            var dataBlock = block as DataCmdBlock;
            this.Wko = dataBlock == null ? default(eWellknownObjects) : dataBlock.Wko;
            this.DataExists = dataBlock != null && dataBlock.DataExists;
        }

        public override CmdBlockDto Clone()
        {
            return new DataCmdBlock(this);
        }
    }

    /// <summary>
    /// Log-reading block. The read command comes from the base CmdBlock with the ReadLog task type,
    /// and an erase command is built from Cmd1 when it is present. ReadEnabled, EraseEnabled, Info
    /// and InfoImage are derived values, kept current by the setters that feed them.
    /// </summary>
    public class LogCmdBlock : DataCmdBlock, ILogCmdBlock
    {
        /// <summary>
        /// Copy constructor used by Clone. It relies on the implicit parameterless base
        /// constructor, and its virtual AssignFromBase and AssignChangebleProps calls reach this
        /// class's overrides.
        /// </summary>
        public LogCmdBlock(LogCmdBlock block)
        {
            var baseBlock = block as CmdBlockDto;
            this.AssignFromBase(baseBlock);
            this.AssignChangebleProps(baseBlock);
        }

        public LogCmdBlock(CmdBlock block, eLangs lang, EnumType sizeUnits)
            : base(block, eCMTaskTypes.ReadLog, lang)
        {
            SizeUnitsEnum = sizeUnits;
            // Without Cmd1, CmdErase stays null. That keeps EraseEnabled false and makes
            // CreateEraseArgs pass a null command.
            if (block.Cmd1 != null)
                CmdErase = new CmdDescrDto(block.Cmd1, eCMTaskTypes.EraseLog, lang);
        }
        
        public CmdDescrDto CmdErase { get; private set; }

        /// <summary>
        /// Enum whose values supply localized unit names. While it is null, RefreshSizeAndUnits
        /// updates Size but leaves SizeUnits untouched.
        /// </summary>
        protected EnumType SizeUnitsEnum { get; private set; }

        public override eCmdBlockState BlockState
        {
            get
            {
                return base.BlockState;
            }
            protected set
            {
                if (base.BlockState != value)
                {
                    // The base state is stored before the refreshes because each of them reads
                    // BlockState. All four refreshes run only on an actual state change.
                    base.BlockState = value;
                    RefreshReadEnabled();
                    RefreshEraseEnabled();
                    RefreshInfoText();
                    RefreshInfoImage();
                }
            }
        }

        private void RefreshInfoImage()
        {
            // Fail takes priority. The new-records image needs both a known NewRecordsCount and
            // the Execution state, and every other case clears the image.
            Image image = null;
            if (BlockState == eCmdBlockState.Fail)
                image = Resources.cancel_16;
            else if (NewRecordsCount != null && BlockState == eCmdBlockState.Execution)
                image = Resources.new_2_16;
            InfoImage = image;
        }

        #region InfoImage
        private Image fInfoImage;
        public Image InfoImage
        {
            get
            {
                return this.fInfoImage;
            }
            set
            {
                if (this.fInfoImage != value)
                {
                    this.fInfoImage = value;
                    this.RaisePropertyChanged("InfoImage");
                }
            }
        }
        #endregion InfoImage

        #region ReadCount
        private int? fReadCount;
        public int? ReadCount
        {
            get
            {
                return this.fReadCount;
            }
            set
            {
                if (this.fReadCount != value)
                {
                    this.fReadCount = value;
                    this.RaisePropertyChanged("ReadCount");
                }
            }
        }
        #endregion ReadCount

        #region NewRecordsCount
        private int? fNewRecordsCount;
        public int? NewRecordsCount
        {
            get
            {
                return fNewRecordsCount;
            }
            set
            {
                if (this.fNewRecordsCount != value)
                {
                    this.fNewRecordsCount = value;
                    this.RaisePropertyChanged("NewRecordsCount");
                    RefreshInfoText();
                    RefreshInfoImage();
                }
            }
        }
        #endregion NewRecordsCount

        /// <summary>
        /// ReadEnabled is decided in priority order: Loading forces false, the three configuration
        /// object kinds force true whatever Value holds, and all other objects follow
        /// HasUnreadRecs.
        /// </summary>
        public void RefreshReadEnabled()
        {
            // While loading, reading is kept off.
            if (Loading)
            {
                ReadEnabled = false;
                return;
            }
            if (Helper.In(Wko, eWellknownObjects.RemEnConfig, eWellknownObjects.LocalEnConfig, eWellknownObjects.ConfigJournal))
            {
                ReadEnabled = true;
                return;
            }
            // Convert.ToBoolean on a null HasUnreadRecs gives false, so an unknown unread state
            // disables reading.
            ReadEnabled = Convert.ToBoolean(HasUnreadRecs);
        }

        #region ReadEnabled
        private bool fReadEnabled;
        public bool ReadEnabled
        {
            get { return this.fReadEnabled; }
            set
            {
                if (this.fReadEnabled != value)
                {
                    this.fReadEnabled = value;
                    this.RaisePropertyChanged("ReadEnabled");
                }
            }
        }
        #endregion ReadEnabled

        private void RefreshEraseEnabled()
        {
            // Erasing needs all three conditions: not loading, an erase command, and a known
            // FillingPercent. A FillingPercent of 0 still counts as known.
            EraseEnabled = !Loading && CmdErase != null && FillingPercent != null;
        }

        #region EraseEnabled
        private bool fEraseEnabled;
        public bool EraseEnabled
        {
            get { return this.fEraseEnabled; }
            set
            {
                if (this.fEraseEnabled != value)
                {
                    this.fEraseEnabled = value;
                    this.RaisePropertyChanged("EraseEnabled");
                }
            }
        }
        #endregion EraseEnabled

        public override object Value 
        { 
            get
            {
                return base.Value;
            }
            set
            {
                // Only a changed value recomputes ReadEnabled, because HasUnreadRecs is derived
                // from Value.
                if (base.Value != value)
                {
                    base.Value = value;
                    RefreshReadEnabled();
                }
            }
        }

        /// <summary>
        /// View of Value as a nullable flag. The setter writes through Value so that ReadEnabled is
        /// refreshed, and the getter converts any non-null Value with Convert.ToBoolean.
        /// </summary>
        public bool? HasUnreadRecs 
        {
            get
            {
                return Value == null ? null : (bool?)Convert.ToBoolean(Value);
            }
            set
            {
                this.Value = value;
            }

        }

        #region FillingPercent
        private uint? fFillingPercent;
        public uint? FillingPercent
        {
            get
            {
                return fFillingPercent;
            }
            set
            {
                if (this.fFillingPercent != value)
                {
                    this.fFillingPercent = value;
                    this.RaisePropertyChanged("FillingPercent");
                    // Erase availability depends on FillingPercent being known, so it is
                    // recomputed on each change.
                    RefreshEraseEnabled();
                }
            }
        }
        #endregion FillingPercent

        #region SizeKb
        private int fSizeKb;
        public int SizeKb
        {
            get
            {
                return this.fSizeKb;
            }
            set
            {
                if (this.fSizeKb != value)
                {
                    this.fSizeKb = value;
                    this.RaisePropertyChanged("SizeKb");
                    // Size and SizeUnits are derived from SizeKb, so every change refreshes them.
                    RefreshSizeAndUnits();
                }
            }
        }
        #endregion SizeKb

        #region SizeUnits
        private string fSizeUnits;
        public string SizeUnits
        {
            get
            {
                return this.fSizeUnits;
            }
            private set
            {
                if (this.fSizeUnits != value)
                {
                    this.fSizeUnits = value;
                    this.RaisePropertyChanged("SizeUnits");
                }
            }
        }
        #endregion SizeUnits

        #region Size
        private double fSize;
        public double Size
        {
            get
            {
                return this.fSize;
            }
            private set
            {
                if (this.fSize != value)
                {
                    this.fSize = value;
                    this.RaisePropertyChanged("Size");
                }
            }
        }
        #endregion Size
        public override eLangs Lang 
        { 
            get
            {
                return base.Lang;
            }
            set
            {
                // A language change re-localizes the unit name and the info text, and passes the
                // new language on to the erase command so its texts match.
                if (base.Lang != value)
                {
                    base.Lang = value;
                    RefreshSizeAndUnits();
                    RefreshInfoText();
                    if (CmdErase != null)
                        CmdErase.Lang = value;
                }
            }
        }

        /// <summary>
        /// Picks a scale from SizeKb and rounds to one decimal. For example, 1536 gives 1536 / 1024
        /// = 1.5 with KBytes, 3145728 gives 3 with Mbytes, and 800 stays 800 with Bytes.
        /// </summary>
        private void RefreshSizeAndUnits()
        {
            eDataSizeUnits sizeUnits;
            double size;
            if (SizeKb >= 1048576)
            {
                size = Math.Round((double)SizeKb / 1048576, 1);
                sizeUnits = eDataSizeUnits.Mbytes;
            }
            else if (SizeKb >= 1024 && SizeKb < 1048576)
            {
                size = Math.Round((double)SizeKb / 1024, 1);
                sizeUnits = eDataSizeUnits.KBytes;
            }
            else
            {
                size = SizeKb;
                sizeUnits = eDataSizeUnits.Bytes;
            }
            this.Size = size;
            if (SizeUnitsEnum != null)
            {
                // The unit enum member's integer value selects the entry of SizeUnitsEnum, and
                // that entry's name is read in the current Lang.
                var sizeUintsVal = SizeUnitsEnum.GetValue((int)sizeUnits);
                this.SizeUnits = sizeUintsVal.Name.GetByLang(this.Lang);
            }
        }

        /// <summary>
        /// With no new-record count, Info is cleared. During Execution it shows the count as text,
        /// so 5 gives 5. In any other state Info keeps its previous text.
        /// </summary>
        private void RefreshInfoText()
        {
            if (fNewRecordsCount == null)
            {
                Info = null;
                return;
            }
            if (BlockState == eCmdBlockState.Execution)
            {
                Info = Helper.Fill("{0}", fNewRecordsCount);
            }
        }

        /// <summary>
        /// Fixed settings copied from another log block. The unit enum is shared by reference,
        /// while the erase command is taken through its Clone. A source that is not a LogCmdBlock
        /// leaves both unchanged.
        /// </summary>
        protected override void AssignFromBase(CmdBlockDto block)
        {
            base.AssignFromBase(block);
            LogCmdBlock b = block as LogCmdBlock;
            if (b != null)
            {
                this.SizeUnitsEnum = b.SizeUnitsEnum;
                this.CmdErase = b.CmdErase == null ? null : (CmdDescrDto)b.CmdErase.Clone();
            }
        }

        /// <summary>
        /// Copies runtime values from another log block, or resets them to false, null and 0 when
        /// the source is not one. Each value goes through its setter, so whenever it differs the
        /// setter's refresh runs: NewRecordsCount refreshes Info and the image, FillingPercent
        /// refreshes erase state, and SizeKb refreshes Size and SizeUnits.
        /// </summary>
        public override void AssignChangebleProps(CmdBlockDto block)
        {
            base.AssignChangebleProps(block);
            LogCmdBlock b = block as LogCmdBlock;
            // ReadEnabled is copied as is, not recomputed from Loading and Value.
            this.ReadEnabled = b != null && b.ReadEnabled;
            this.Info = b == null ? null : b.Info;
            this.ReadCount = b == null ? null : b.ReadCount;
            this.NewRecordsCount = b == null ? null : b.NewRecordsCount;
            this.FillingPercent = b == null ? null : b.FillingPercent;
            this.SizeKb = b == null ? 0 : b.SizeKb;
        }

        /// <summary>
        /// Read request for this block's Wko. The ignoreDeltaRead flag is passed through unchanged.
        /// </summary>
        public OnCommandEventArgs CreateReadArgs(bool ignoreDeltaRead = false)
        {
            return new OnCommandEventArgs(this, Wko, this, ignoreDeltaRead, null);
        }

        /// <summary>
        /// Erase request built around CmdErase, with 0 in the position where CreateReadArgs passes
        /// Wko.
        /// </summary>
        public OnCommandEventArgs CreateEraseArgs()
        {
            var ret = new OnCommandEventArgs(this, 0, CmdErase, null, null);
            return ret;
        }

        public override CmdBlockDto Clone()
        {
            return new LogCmdBlock(this);
        }
    }
}
