/*
 * Applies one language's text to the main window: grid column captions, menu and toolbar items,
 * tab pages, the USB connection link, the search box, the navigator pane, the window title and the
 * help file path. The localization method works in three passes over the bar items. First it
 * clears every hint that merely copies its caption. Then it assigns captions and the explicit
 * translated hints. Last it gives each item that still has no hint its new caption as hint, so
 * explicit hints are kept while derived ones follow the caption. The file also declares a
 * two-value move-direction enum and a holder for three loaders.
 */
using System;
using System.Windows.Forms;
using OBDETO.Data;
using OBDETO.UI;
using OBDETO.Localization;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTab;
using DevExpress.XtraCharts;
using OBDETO.RC5;
using OBDETO.RC5.Enums;
using DevExpress.XtraEditors;
using CYDENOR.Common;


namespace VeltaRio.Forms
{
    public partial class frmMain : OBDETO.UI.LocalizedForm
    {
        /// <summary>
        /// Each text comes from an entry of the localization table read with Get(lang). Because
        /// derived hints are reset first, the method can run again for another language without
        /// leaving old-language hints behind.
        /// </summary>
        protected override void LocalizeControls(CYDENOR.Common.eLangs lang)
        {
            // Without this pass, a hint filled from an earlier caption would keep the earlier
            // language, since the final loop only fills empty hints. For example, if Delete has
            // hint "Delete", the hint is cleared here, the caption is set anew below, and the
            // closing loop copies the new caption into the hint.
            foreach (DevExpress.XtraBars.BarItem item in barManager1.Items)
                if (item.Hint == item.Caption)
                    item.Hint = null;

            ////--------------------------------
            //// Column captions
            colName.Caption = OBDETO.Localization.T.S295.Get(lang);
            colMDate.Caption = OBDETO.Localization.T.ChangeDate.Get(lang);
            colCDate.Caption = OBDETO.Localization.T.CreationDate.Get(lang);
            colDeviceID.Caption = OBDETO.Localization.T.S227.Get(lang);
            colFunctionality.Caption = OBDETO.Localization.T.Functionality.Get(lang);
            colDevSeries.Caption = OBDETO.Localization.T.S563.Get(lang);
            
            ////--------------------------------
            //// Main menu
            barMainMenu.BarName = OBDETO.Localization.T.S426.Get(lang);
            barMainMenu.Text = OBDETO.Localization.T.S426.Get(lang);
            subFile.Caption = OBDETO.Localization.T.S428.Get(lang);
            barSubItem4.Caption = OBDETO.Localization.T.S429.Get(lang);
            bbiNewDatabase.Caption = OBDETO.Localization.T.S52.Get(lang);
            // Each item in this submenu also has its text passed, with the submenu's persisted
            // links, to SetLinkUserCaption. This keeps the link's text in step with the item
            // caption, so both calls must change together.
            this.SetLinkUserCaption(barSubItem4.LinksPersistInfo, bbiNewDatabase, OBDETO.Localization.T.S52.Get(lang));
            bbiAddExistingDatabase.Caption = OBDETO.Localization.T.S435.Get(lang);
            this.SetLinkUserCaption(barSubItem4.LinksPersistInfo, bbiAddExistingDatabase, OBDETO.Localization.T.S435.Get(lang));
            bbiNewFeeder.Caption = OBDETO.Localization.T.S51.Get(lang);
            this.SetLinkUserCaption(barSubItem4.LinksPersistInfo, bbiNewFeeder, OBDETO.Localization.T.S51.Get(lang));
            bbiNewRecloser.Caption = OBDETO.Localization.T.S50.Get(lang);
            this.SetLinkUserCaption(barSubItem4.LinksPersistInfo, bbiNewRecloser, OBDETO.Localization.T.S50.Get(lang));
            bbiNewFolder.Caption = OBDETO.Localization.T.Folder.Get(lang);
            this.SetLinkUserCaption(barSubItem4.LinksPersistInfo, bbiNewFolder, OBDETO.Localization.T.Folder.Get(lang));
            bbiNewDocument.Caption = OBDETO.Localization.T.S433.Get(lang);
            this.SetLinkUserCaption(barSubItem4.LinksPersistInfo, bbiNewDocument, OBDETO.Localization.T.S433.Get(lang));

            // The tree context menu is localized here with the same language, in the middle of the
            // File menu items.
            this.LocalizeTreeContextMenu(lang);

            bbiAddExistingDocument.Caption = OBDETO.Localization.T.S440.Get(lang);
            bbiOpenFile.Caption = OBDETO.Localization.T.S441.Get(lang);
            bbiExit.Caption = OBDETO.Localization.T.S442.Get(lang);
            subEdit.Caption = OBDETO.Localization.T.Edit.Get(lang);
            bbiCut.Caption = OBDETO.Localization.T.Cut.Get(lang);
            bbiCopy.Caption = OBDETO.Localization.T.Copy.Get(lang);
            bbiPaste.Caption = OBDETO.Localization.T.Paste.Get(lang);
            bbiDelete.Caption = OBDETO.Localization.T.Delete.Get(lang);
            bbiRename.Caption = OBDETO.Localization.T.S448.Get(lang);
            
            subView.Caption = OBDETO.Localization.T.S449.Get(lang);
            subTools.Caption = OBDETO.Localization.T.Tools.Get(lang);

            blciTools.Caption = OBDETO.Localization.T.Tools.Get(lang);
            blciHelp.Caption = OBDETO.Localization.T.Help.Get(lang);

            // The chained assignment gives caption and hint the same text. On a later run the
            // first loop clears that hint, and this line sets it again.
            bbiTCCLibraryEditor.Caption = bbiTCCLibraryEditor.Hint = OBDETO.Localization.T.TCC_libraries_editor.Get(lang);
            bbiUDDGLibraryEditor.Caption = bbiUDDGLibraryEditor.Hint = OBDETO.Localization.T.UDDG_samples_library_WndHdr.Get(lang);
            bbiSysStatePresetLibrary.Caption = bbiSysStatePresetLibrary.Hint = OBDETO.Localization.T.SysState_presets_library_WndHdr.Get(lang);
            bbiTestSequenceGenerator.Caption = bbiTestSequenceGenerator.Hint = OBDETO.Localization.T.Test_sequences_generator.Get(lang);
            bbiRC5LinuxUpdater.Caption = bbiRC5LinuxUpdater.Hint = OBDETO.Localization.T.RC5_Comms_firmware_update.Get(lang);
            // Caption and hint share one entry here as well, so the hint is likewise cleared and
            // restored on each run.
            bbiOptions.Caption = OBDETO.Localization.T.S451.Get(lang);
            bbiOptions.Hint = OBDETO.Localization.T.S451.Get(lang);

            subHelp.Caption = OBDETO.Localization.T.Help.Get(lang);
            this.bbiOfflineHelp.Caption = OBDETO.Localization.T.OfflineHelp.Get(lang);
            this.bbiOnlineHelp.Caption = OBDETO.Localization.T.S454.Get(lang);
            this.bbiUpdateCheck.Caption = OBDETO.Localization.T.S455.Get(lang);
            this.bbiAbout.Caption = OBDETO.Localization.T.S456.Get(lang);

            this.bbiSupportedFirmwares.Caption = OBDETO.Localization.T.SupportedFirmwares.Get(lang);
            ////--------------------------------
            //// Progress bars (status bar)
            beiMarqueeProgress.Caption = OBDETO.Localization.T.S459.Get(lang);
            // The status bar's progress captions are set like the menu items, so the closing loop
            // also fills their hints when they are empty.
            bsiProgressMessage.Caption = OBDETO.Localization.T.S460.Get(lang);
            bsiProgressTime.Caption = OBDETO.Localization.T.S461.Get(lang);

            barStandart.BarName = OBDETO.Localization.T.S462.Get(lang);
            barStandart.Text = OBDETO.Localization.T.S462.Get(lang);

            blciNew.Caption = OBDETO.Localization.T.S464.Get(lang);
            bbiImport.Caption = OBDETO.Localization.T.S77.Get(lang);
            bbiExport.Caption = OBDETO.Localization.T.S57.Get(lang);
            bbiRefresh.Caption = OBDETO.Localization.T.S467.Get(lang);
            // These submenus reuse the recloser and feeder entries that the File > New items use,
            // so both places show the same word.
            subRecloser.Caption = OBDETO.Localization.T.S50.Get(lang);
            subFeeder.Caption = OBDETO.Localization.T.S51.Get(lang);
            subSettings.Caption = OBDETO.Localization.T.S266.Get(lang);
            // This hint sets no caption. The separate pane button gets the same text as a tooltip,
            // so the two controls stay worded alike.
            this.bbiShowLeftPane.Hint = OBDETO.Localization.T.ShowDatabaseNavigator_hint.Get(lang);
            this.bShowPaneLeft.ToolTip = OBDETO.Localization.T.ShowDatabaseNavigator_hint.Get(lang);
            bbiProperties.Caption = OBDETO.Localization.T.S471.Get(lang);
            bbiAddToCompare.Caption = OBDETO.Localization.T.Add_to_compare.Get(lang);
            bbiAddToCompare.Hint = OBDETO.Localization.T.Add_to_compare_hint.Get(lang);
            bbiRemoveFromCompare.Caption = OBDETO.Localization.T.Remove_from_comparision.Get(lang);
            bbiRemoveFromCompare.Hint = OBDETO.Localization.T.Remove_from_comparision_hint.Get(lang);
            bbiCompare.Caption = OBDETO.Localization.T.Compare.Get(lang);
            bbiCompare.Hint = OBDETO.Localization.T.Compare_hint.Get(lang);
            this.bbiAttachDatabase.Caption = OBDETO.Localization.T.AttachDatabase.Get(lang);
            this.bbiDeattachDatabase.Caption = OBDETO.Localization.T.DeattachDatabase.Get(lang);
            this.bbiMoveUp.Caption = OBDETO.Localization.T.MoveNodeUp.Get(lang);
            this.bbiMoveUp.Hint = OBDETO.Localization.T.MoveNodeUp_hint.Get(lang);
            this.bbiMoveDown.Caption = OBDETO.Localization.T.MoveNodeDown.Get(lang);
            this.bbiMoveDown.Hint = OBDETO.Localization.T.MoveNodeDown_hint.Get(lang);
            ////--------------------------------
            //// Tab pages
            this.pageEmpty.Text = OBDETO.Localization.T.S476.Get(lang);
            // Tab pages reuse the new-database, feeder and recloser entries, so each page title
            // matches its command wording.
            this.pageDatabase.Text = OBDETO.Localization.T.S52.Get(lang);
            this.pageFeeder.Text = OBDETO.Localization.T.S51.Get(lang);
            this.pageRC5Recloser.Text = OBDETO.Localization.T.S50.Get(lang);
            this.pageFile.Text = OBDETO.Localization.T.S428.Get(lang);

            // The link's button caption and its displayed value both take the same string, so the
            // visible text and the button agree.
            this.hlUSBConnectRC5.Properties.Buttons[1].Caption = OBDETO.Localization.T.S481.Get(lang);
            this.hlUSBConnectRC5.EditValue = OBDETO.Localization.T.S481.Get(lang);
            this.lciUSBConnectionRC5.Text = OBDETO.Localization.T.S482.Get(lang);
            this.pageNotFoundDatabase.Text = OBDETO.Localization.T.S483.Get(lang);
            this.beSearch.Properties.NullText = OBDETO.Localization.T.DbTreeSearchText.Get(lang);
            this.beSearch.ToolTipTitle = OBDETO.Localization.T.Quick_search.Get(lang);
            // Setting DefaultBoolean.False makes the translated tooltip show as plain text rather
            // than being read as DevExpress HTML markup.
            this.beSearch.AllowHtmlTextInToolTip = DevExpress.Utils.DefaultBoolean.False;
            this.beSearch.ToolTip = OBDETO.Localization.T.DbTreeSearchText_hint.Get(lang);

            dpanelLeftNav.Text = OBDETO.Localization.T.Databases.Get(lang);

            this.Text = this.GetFormHeader(lang);
            // Closing pass: an item whose hint is still empty but whose caption is not gets the
            // caption as hint. For example, Rename was cleared in the first pass and now shows its
            // new caption, while Add to compare keeps its own translated hint.
            foreach (DevExpress.XtraBars.BarItem item in barManager1.Items)
                if (CYDENOR.Common.Helper.IsEmpty(item.Hint) && !CYDENOR.Common.Helper.IsEmpty(item.Caption))
                    item.Hint = item.Caption;
            // The help file location depends on the language, so help opened from this form
            // follows the chosen language.
            this.helpProvider1.HelpNamespace = OBDETO.Data.PathService.GetObdetoHelpPath(lang, true);
        }

        /// <summary>
        /// Nested and private, so only frmMain can use these two values, Up and Down.
        /// </summary>
        private enum eMoveDirections
        {
            Up,
            Down
        }

        /// <summary>
        /// Groups one instance of each of the three loader types into a single object that can be
        /// passed as one argument. All three properties can be set after construction.
        /// </summary>
        private class LoadArgs
        {
            public VeltaRio.Loaders.MetabaseLoader LoadMeta { get; set; }
            public VeltaRio.Loaders.FeederTreeLoader LoadFeederTree { get; set; }
            public VeltaRio.Loaders.DisconnectAllLoader LoadDisconnectAll { get; set; }
        }
    }
}
