/*
 * Builds a one-column list of links, one per command block given to Init, and shows or hides each
 * link by whether data for that block exists on the recloser nodes under the selected tree node.
 * Init makes the labels, keeps a cloned block in each label's Tag and picks its icon by the
 * block's kind and Wko. SetNode gathers recloser nodes and hands them to ActualizeLinks, which
 * sets each block's DataExists and each link's Enabled and Visible. A click raises
 * OnShowDataViewer with the block's Wko, and Changed tells the DevExpress layout to re-read
 * MinSize and MaxSize. Init must run before SetNode gets a node that yields reclosers, since
 * ActualizeLinks walks _links without a null check.
 */
using System;
using System.Collections.Generic;
using OBDETO.AllDevices;
using System.Windows.Forms;
using System.Linq;
using System.Drawing;
using OBDETO.Data.Nodes;
using CYDENOR.Common;
using System.Collections;
using System.IO;
using System.Data.OleDb;
using OBDETO.Data;
using OBDETO.Data.UDDG;
using System.Security;
using MellaVan.Data;
using OBDETO.UI.UDDG;
using System.Security.Permissions;
using OBDETO.RC5.Enums;


namespace OBDETO.UI.CMBoard
{
    public partial class ctrlLinkCmds : LocalizedUserControl, DevExpress.Utils.Controls.IXtraResizableControl
    {
        /// <summary>
        /// Height in pixels of one link row; MinHeight multiplies it by the link count, e.g. 4
        /// links give 92.
        /// </summary>
        private const int ROW_HEIGHT = 23;
        /// <summary>
        /// A Wko's position in this array is its image index in imgsSettingTypes, e.g.
        /// CMSettingsComm is at 2; a Wko not listed gives -1, so the link shows no image.
        /// </summary>
        private static eWellknownObjects[] IMG_ORDER_Settings = new eWellknownObjects[]
        {
            eWellknownObjects.CMSettingsProtect,
            eWellknownObjects.CMSettingsSYS,
            eWellknownObjects.CMSettingsComm,
            eWellknownObjects.CMSettingsUDDG,
            eWellknownObjects.CMResEnergySettings
        };
        /// <summary>
        /// Same mapping for log blocks, indexing imgsJournalType.
        /// </summary>
        private static eWellknownObjects[] IMG_ORDER_Journals = new eWellknownObjects[]
        {
            eWellknownObjects.CMLogSOE,
            eWellknownObjects.CMLogOsc,
            eWellknownObjects.CMLogProfile,
            eWellknownObjects.CMLogSettings,
            eWellknownObjects.CMLogMalfunction,
            eWellknownObjects.CMLogComm,
            eWellknownObjects.CMResSysStatus
        };

        public ctrlLinkCmds()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Links in the order Init created them; null until Init runs, and read by ResetData,
        /// ActualizeLinks, SetLang and MinHeight.
        /// </summary>
        private List<LinkLabel> _links;
        OBDETO.Data.Nodes.FeederNode _feeder;
        /// <summary>
        /// Выполняет инициализацию элемента управления
        /// </summary>
        /// <param name="data">Список данных для обработки</param>
        public void Init(OBDETO.AllDevices.DataCmdBlock[] data)
        {
            // The style at index RowCount-1, which is index 0 on a fresh control, is set to zero
            // absolute height; the inserts below push it past the data rows, so it becomes an
            // empty trailing row.
            this.tableLayoutPanel1.RowStyles[this.tableLayoutPanel1.RowCount - 1].SizeType
               = SizeType.Absolute; this.tableLayoutPanel1.RowStyles[this.tableLayoutPanel1.RowCount - 1].Height = 0;


            this._links = new List<LinkLabel>();
            // Layout stays suspended while rows and labels are added and resumes after the loop,
            // so the panel does not lay out once per link.
            this.tableLayoutPanel1.SuspendLayout();

            UiHelper.SetDoubleBuffered(this.tableLayoutPanel1);
            //Append rows to tableLayoutPanel or init new one
            this.tableLayoutPanel1.RowCount = data.Length + 1;
            // Default row styles are inserted ahead of the zero-height one; with 3 blocks, rows 0
            // to 2 hold links and row 3 is the empty trailing row.
            for(int i = 0; i < data.Length; i ++)
                this.tableLayoutPanel1.RowStyles.Insert(i, new RowStyle());
            int tabIndex = 0;
            for (int p = 0; p < data.Length; p++)
            {
                // The link keeps a clone of each block, with its firmware version set to null;
                // later Reset, DataExists and Lang calls go to that clone, not to data[p].
                DataCmdBlock block = (OBDETO.AllDevices.DataCmdBlock)((CmdBlockDto)data[p]).Clone();
                ((CmdBlockDto)block).SetFwVer(null);
                //Save control in list
                
                LinkLabel link = new LinkLabel();
                link.Name = Helper.Fill("hl{0}", block.Wko);
                link.ImageAlign = ContentAlignment.MiddleLeft;
                // The index is set before the image list; a block that is neither a settings nor a
                // log block gets -1 and no list.
                link.ImageIndex = GetImageIndex(block);
                if (block is OBDETO.AllDevices.SettingsCmdBlock)
                {
                    //Параметры срабатывания
                    link.ImageList = this.imgsSettingTypes;
                }
                else if (block is OBDETO.AllDevices.LogCmdBlock)
                {
                    link.ImageList = this.imgsJournalType;
                }
                link.LinkColor = MyColors.Link;
                link.Location = new System.Drawing.Point(3, 0);
                // The left padding leaves room for the image, which is aligned middle-left.
                link.Padding = new Padding(20, 0, 0, 0);
                link.Text = ((CmdDescrDto)block).Name;
                link.TextAlign = ContentAlignment.MiddleLeft;
                link.Dock = DockStyle.Fill;
                link.Size = new System.Drawing.Size(100, ROW_HEIGHT);
                link.TabStop = true;
                // Tab order follows the order of the data array.
                link.TabIndex = tabIndex++;
                link.LinkClicked += new LinkLabelLinkClickedEventHandler(link_LinkClicked);
                // The block in Tag is the one GetBlock reads back for clicks, resets, data checks
                // and language changes.
                link.Tag = block;
                this._links.Add(link);
                this.tableLayoutPanel1.Controls.Add(link, 0, p);
            }
            this.tableLayoutPanel1.ResumeLayout(false);
            // The link count has changed, so listeners must re-read MinSize and MaxSize.
            RaiseLayoutChanged();

            
        }


        /// <summary>
        /// Looks up Wko in the array for the block's kind; e.g. a log block with CMLogProfile gives
        /// 2, and any other kind gives -1.
        /// </summary>
        private int GetImageIndex(DataCmdBlock block)
        {
            if (block is SettingsCmdBlock)
            {
                return Array.IndexOf(IMG_ORDER_Settings, block.Wko);
            }
            else if (block is LogCmdBlock)
            {
                return Array.IndexOf(IMG_ORDER_Journals, block.Wko);
            }
            return -1;
        }

        /// <summary>
        /// Возникает при отображении данных
        /// </summary>
        public event OnShowDataViewerHandler OnShowDataViewer;




        /// <summary>
        /// Resets every tagged block; Enabled and Visible on the links are left as they were.
        /// </summary>
        private void ResetData()
        {
            if (_links != null)
            {
                foreach (LinkLabel link in _links)
                {
                    DataCmdBlock block = GetBlock(link);
                    if (block != null) { block.Reset(); }
                }
            }
        }

        /// <summary>
        /// Обновляет данные справа слева
        /// </summary>
        /// <param name="reclosers">Устройства</param>
        private void ActualizeLinks(IEnumerable<OBDETO.Data.Nodes.RecloserNode> reclosers)
        {
            // For each link, the reclosers are tried in order until one has an existing archive
            // file for the block's Wko: the system-status path first, then a journal, then
            // settings. Each try overwrites DataExists, so with two reclosers where only the
            // second has a file the result is true; if none has one, the last try leaves false.
            foreach (LinkLabel link in _links)
            {
                DataCmdBlock block = GetBlock(link);
                if (block != null)
                {
                    if (reclosers.Any())
                    {
                        foreach (OBDETO.Data.Nodes.RecloserNode recloser in reclosers)
                        {
                            string archPath = null;
                            eWellknownObjects wko = block.Wko;
                            // получем путь к архиву данных для связанной вкладки
                            if (wko == eWellknownObjects.CMResSysStatus)
                                archPath = recloser.GetLastSysStatePath();
                            else if (recloser.GetJournalWKOs().Contains(wko))
                                archPath = recloser.GetLastJournalPath(wko);
                            else if(recloser.GetSettingsWKOs().Contains(wko))
                                archPath = recloser.GetSettingPath(wko, eCMSettingsKinds.Settings, false);
                            // устанавливаем признак наличия данных
                            block.DataExists = !Helper.IsEmpty(archPath) && File.Exists(archPath);
                            // если нашли есть хоть один файл, то прерываем цикл
                            if (block.DataExists)
                                break;
                        }
                    }
                    else
                        block.DataExists = false;
                    // устанавливаем связи
                    link.Enabled = CanShowEditor(block);
                    // Links without data are hidden, not just greyed out.
                    link.Visible = link.Enabled;
                }
            }
        }
        /// <summary>
        /// Устанавливает нужные ссылки
        /// </summary>
        /// <param name="node">Узел дерева</param>
        public void SetNode(OBDETO.Data.Nodes.BaseNode node)
        {
            // A null or unsupported node leaves this null, and the data is only reset; an empty
            // array, e.g. a feeder with no reclosers, goes through ActualizeLinks and hides every
            // link.
            OBDETO.Data.Nodes.RecloserNode[] reclosers = null;

            if (node != null)
            {
                // Folder and database nodes are searched through GetChilds(true), and the result
                // is filtered to recloser nodes.
                if (node is OBDETO.Data.Nodes.RecloserNode)
                    reclosers = new OBDETO.Data.Nodes.RecloserNode[] { node as OBDETO.Data.Nodes.RecloserNode };
                else if (node is OBDETO.Data.Nodes.FeederNode)
                    reclosers = (node as OBDETO.Data.Nodes.FeederNode).GetReclosers();
                else if (node is OBDETO.Data.Nodes.FolderNode || node is OBDETO.Data.Nodes.DatabaseNode)
                    reclosers = node.GetChilds(true).Where(o => o is OBDETO.Data.Nodes.RecloserNode).Select(o => o as OBDETO.Data.Nodes.RecloserNode).ToArray();
            }
            if (reclosers != null)
                ActualizeLinks(reclosers);
            else
                ResetData();

            RaiseLayoutChanged();
        }


        /// <summary>
        /// A link is shown only when its block exists, is ComplexEnabled and has data.
        /// </summary>
        private static bool CanShowEditor(DataCmdBlock block)
        {
            return (block != null && block.ComplexEnabled && block.DataExists);
        }
        private static DataCmdBlock GetBlock(LinkLabel link)
        {
            // Gives null for a null link or a Tag that is not a DataCmdBlock.
            return (link != null ? link.Tag as DataCmdBlock : null);
        }

        private void RaiseOnShowDataViewer(OnShowDataViewerEventArgs args)
        {
            if (OnShowDataViewer != null)
                OnShowDataViewer(args);
        }
        void link_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            DataCmdBlock block = GetBlock(sender as LinkLabel);
            if (block != null)
            {
                // The viewer gets only the block's Wko; the second argument is null.
                RaiseOnShowDataViewer(new OnShowDataViewerEventArgs(block.Wko, null));
            }
        }

        private System.Nullable<bool> _devMode;

        private System.Nullable<CYDENOR.Common.eBuildTypes> _buildType;

        /// <summary>
        /// Возникает при необходимости перерисовать контрол
        /// </summary>
        public event EventHandler Changed;
        private void RaiseLayoutChanged()
        {
            if (this.Changed != null)
                this.Changed((object)this, EventArgs.Empty);
        }

        #region IXtraResizableControl Members
        /// <summary>
        /// Получает признак, показывается ли заголовок контрола
        /// </summary>
        public bool IsCaptionVisible
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Before Init, one row is counted, so the height is 23; hidden links still count.
        /// </summary>
        private int MinHeight
        {
            get
            {
                int count = (_links == null ? 1 : _links.Count);
                int minheight = count * ROW_HEIGHT;
                return minheight;
            }
        }

        public System.Drawing.Size MaxSize
        {
            get
            {
                // Max and min heights are the same, so the layout item's height stays fixed at the
                // link rows.
                return new System.Drawing.Size(0, MinHeight);
            }
        }

        public System.Drawing.Size MinSize
        {
            get
            {
                // Sets the minimum width to 300 pixels.
                return new System.Drawing.Size(300, MinHeight);
            }
        }
        #endregion

        /// <summary>
        /// Each block gets the new language and the link text is read again from the block's Name,
        /// so the labels follow the language switch.
        /// </summary>
        public override void SetLang(CYDENOR.Common.eLangs lang)
        {
            base.SetLang(lang);

            if (_links != null)
            {
                foreach (LinkLabel link in _links)
                {
                    DataCmdBlock block = GetBlock(link);
                    if (block != null)
                    {
                        block.Lang = lang;
                        link.Text = block.Name;
                    }
                }
            }
        }

        public void SetDevMode(bool mode)
        {
            if (_devMode != mode)
            { 
                _devMode = mode;
            }
        }
        public void SetBuildType(CYDENOR.Common.eBuildTypes type)
        {
            if (!_buildType.HasValue || _buildType != type)
            { 
                _buildType = type;
            }
        }
    }
}
