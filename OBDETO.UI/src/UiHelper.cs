/*
 * Static helpers for a DevExpress WinForms interface: image thumbnails, a centred startup progress
 * bar, label and numeric-editor setup from metabase struct members, dock and grid layouts kept as
 * XML strings, and sort-order conversions. Per-node UI settings are read lazily into each node's
 * UISettings cache, and SaveUI writes back only what GetUI or other code has already put there.
 * Windows follow a find-then-create path. ShowDataViewer searches Application.OpenForms through
 * FindDataViewer and raises any match. Otherwise CreateDataViewer picks a single-recloser viewer,
 * a multi-recloser settings editor, a log form or a connection-history form. CloseAllForms uses
 * the same search to shut every window tied to a node.
 */
using DevExpress.Data;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraBars.ViewInfo;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraLayout;
using DevExpress.XtraTreeList;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CYDENOR.Common;
using OBDETO.AllDevices;
using OBDETO.AllDevices.Base;
using OBDETO.Data;
using OBDETO.Data.Nodes;
using OBDETO.Localization;
using OBDETO.UI.Base;
using OBDETO.UI.Comms;
using OBDETO.UI.EnergyMeter;
using OBDETO.UI.FuncConf;
using OBDETO.UI.Log;
using OBDETO.UI.Prot;
using OBDETO.UI.Properties;
using OBDETO.UI.Sys;
using OBDETO.UI.SysState;
using OBDETO.UI.UDDG;
using MellaVan.Data;
using MellaVan.Data.DAL;

namespace OBDETO.UI
{
    public static class UiHelper
    {
        /// <summary>
        /// Returns a scaled copy only when the image is too big, and null when it already fits, so
        /// callers must fall back to the original. Width is checked first. For example, 800x600
        /// with limits 400x400 gives coef 2 and a 400x300 thumbnail. If the width fits but the
        /// height does not, the height decides: 300x900 with limits 400x300 gives coef 3 and a
        /// 100x300 thumbnail.
        /// </summary>
        public static System.Drawing.Image GetThumbIfNeeded(System.Drawing.Image img, int max_width, int max_height)
        {
            if (img.Width > max_width)
            {
                System.Drawing.Image.GetThumbnailImageAbort callback = new System.Drawing.Image.GetThumbnailImageAbort(DummyThumbnailCallback);
                // The ratio of actual to allowed width. Dividing the height by it keeps the aspect
                // ratio.
                double coef = (double)img.Width / (double)max_width;
                // Convert.ToInt32 rounds the scaled height to the nearest integer rather than
                // truncating it.
                System.Drawing.Image thumb = img.GetThumbnailImage(max_width, Convert.ToInt32(img.Height / coef), callback, System.IntPtr.Zero);

                return thumb;
            }
            else if (img.Height > max_height)
            {
                System.Drawing.Image.GetThumbnailImageAbort callback = new System.Drawing.Image.GetThumbnailImageAbort(DummyThumbnailCallback);
                // The same scaling as the width branch, but driven by the height because only the
                // height is over its limit here.
                double coef = (double)img.Height / (double)max_height;
                System.Drawing.Image thumb = img.GetThumbnailImage(Convert.ToInt32(img.Width / coef), max_height, callback, System.IntPtr.Zero);

                return thumb;
            }

            return null;
        }

        /// <summary>
        /// The abort callback that GetThumbnailImage requires. Returning false never cancels the
        /// thumbnail.
        /// </summary>
        public static bool DummyThumbnailCallback()
        {
            return false;
        }

        /// <summary>
        /// Adds a fixed 120x20 progress bar to the given control, centred on the control's size at
        /// the time of the call, and paints the host in the empty-view colour. The caller owns the
        /// returned bar and must remove it later.
        /// </summary>
        public static ProgressBarControl CreateInitialProgressBar(Control me)
        {
            ProgressBarControl barControl = new ProgressBarControl();
            barControl.Anchor = AnchorStyles.None;
            barControl.Size = new System.Drawing.Size(120, 20);
            // Half the host size minus half the bar size centres it. A 400x300 host puts the bar
            // at (140, 140).
            barControl.Location = new System.Drawing.Point((me.Width / 2) - (barControl.Width / 2), (me.Height / 2) - (barControl.Height / 2));
            barControl.Name = "InitialProgressBar";
            // Keeps the bar from taking keyboard focus away from the host's real controls.
            barControl.Properties.AllowFocused = false;
            me.Controls.Add(barControl);
            me.BackColor = MyColors.ViewEmptyColor;

            return barControl;
        }

        /// <summary>
        /// Swaps the check box glyphs for white 16-pixel images so they stay visible on a dark
        /// background. Style16 is what makes the custom pictures apply.
        /// </summary>
        public static void MakeCheckBoxWhite(DevExpress.XtraEditors.CheckEdit edit)
        {
            edit.Properties.CheckStyle = CheckStyles.Style16;
            edit.Properties.PictureUnchecked = Resources.unchecked_white_16;
            edit.Properties.PictureChecked = Resources.checked_white_16;
        }

        /// <summary>
        /// Relabels each layout item from the metabase. For each struct the dictionary keys are
        /// member aliases and the values are the controls bound to them. MySpinEdit controls also
        /// take the member's designation, range, step, scale and units. Any alias missing from the
        /// struct, and any control with no layout item, throws a localized exception.
        /// </summary>
        public static void LocalizeLayoutControls(
            Metabase meta,
            eLangs lang,
            eDevSeries series,
            LayoutControl layout,
            Dictionary<eSysStructs, Dictionary<string, Control>> dict)
        {
            // BeginUpdate batches every caption and editor change into one relayout, which
            // EndUpdate triggers.
            layout.BeginUpdate();

            foreach (KeyValuePair<eSysStructs, Dictionary<string, Control>> kvp in dict)
            {
                eSysStructs st = kvp.Key;
                Dictionary<string, Control> members = kvp.Value;
                // The struct definition is looked up per series, because the same struct can carry
                // different members in different device series.
                StructType str = meta.GetSysStruct(st, series, true);
                foreach (KeyValuePair<string, Control> kvp2 in members)
                {
                    string alias = kvp2.Key;
                    Control ctl = kvp2.Value;
                    // Matched by Alias, not by display name. The first member with that alias
                    // wins.
                    StructMember member = str.Members.FirstOrDefault(o => o.Alias == alias);
                    if (member == null)
                        throw new Exception(T.Member_with_designation___0___was_not_found_in_struct___1__.Get(lang).Fill(alias, str));
                    
                    LayoutControlItem ci = layout.GetItemByControl(ctl);

                    if (ci == null)
                        throw new Exception(T.LayoutControlItem_for_control___0___was_not_found.Get(lang).Fill(ctl));

                    // The item caption is the member's name in the requested language, not the
                    // control's own text.
                    ci.Text = member.Name.GetByLang(lang);

                    if (ctl is MySpinEdit)
                    {
                        MySpinEdit numeric = (MySpinEdit)ctl;
                        numeric.Designation = member.Designation;
                        // The designation label is shown only when the member actually has a
                        // designation.
                        numeric.DesignationVisible = !Helper.IsEmpty(member.Designation);

                        // Range, step and scale are applied only when the member defines a numeric
                        // editor. Otherwise the spin edit keeps its current limits.
                        if (member.EditorConfig != null &&
                            member.EditorConfig.NumericEditor != null)
                        {
                            NumericEdit nEdit = member.EditorConfig.NumericEditor;
                            numeric.MaxValue = nEdit.GetMaxVal();
                            numeric.MinValue = nEdit.GetMinVal();
                            numeric.Increment = nEdit.Step;
                            numeric.Scale = nEdit.Scale;
                        }

                        if (member.Units != null)
                        {
                            numeric.Units = member.Units.Name.GetByLang(lang);
                            numeric.UnitsVisible = true;
                        }
                        else
                        {
                            // When the member has no units, the units text is cleared so an
                            // earlier unit does not remain.
                            numeric.Units = null;
                            numeric.UnitsVisible = true;
                        }
                    }
                }
            }

            layout.EndUpdate();
        }

        /// <summary>
        /// Надо устанавливать инкремент хинта 100 мс.
        /// К сожалению, это только через хак.
        /// </summary>
        public static void BarManager_HighlightedLinkChanged_Hack(BarManager manager, HighlightedLinkChangedEventArgs e)
        {
            // Reads the private selectionInfo field of the BarManager through reflection, because
            // its tooltip timer is not exposed publicly. The event arguments are not used.
            FieldInfo selectionInfoField = manager.GetType().GetField("selectionInfo", BindingFlags.Instance | BindingFlags.NonPublic);
            BarSelectionInfo selectInf = selectionInfoField.GetValue(manager) as BarSelectionInfo;
            // Shortens the tooltip delay to 100 ms each time the highlighted link changes.
            selectInf.ToolTipTimer.Interval = 100;
        }

        /// <summary>
        /// Нужно вызывать до создания дочерних объектов(компонентов) у компонента!
        /// </summary>
        public static void SetDoubleBuffered(Control c)
        {
            //enable double buffering for smooth rendering
            if (SystemInformation.TerminalServerSession)
                return;

            // DoubleBuffered is protected on Control, so reflection with NonPublic and Instance is
            // needed to set it from outside the control's class.
            PropertyInfo aProp =
                  typeof(Control).GetProperty(
                        "DoubleBuffered",
                        BindingFlags.NonPublic |
                        BindingFlags.Instance);

            aProp.SetValue(c, true, null);
        }

        /// <summary>
        /// Builds the flag images keyed by language code. When a components container is given, the
        /// list is registered with it so it is disposed together with the form.
        /// </summary>
        private static ImageList CreateLangImageList(System.ComponentModel.IContainer components)
        {
            ImageList imgs = (components == null) ? new ImageList() : new ImageList(components);
            imgs.TransparentColor = System.Drawing.Color.Transparent;
            imgs.Images.Add("EN", Resources.lang_UK_16);
            imgs.Images.Add("RU", Resources.lang_RU_16);
            imgs.Images.Add("PL", Resources.lang_PL_16);
            imgs.Images.Add("PT", Resources.lang_PT_16);
            imgs.Images.Add("pt-BR", Resources.lang_BR_16);
            imgs.Images.Add("ES", Resources.lang_ES_16);

            return imgs;
        }

        /// <summary>
        /// Fills an image combo box with one entry per supported culture, in the order of the
        /// array. Each entry shows the upper-case culture name and its flag. The entry value is the
        /// CultureInfo when cultureAsVal is true, and the eLangs value from ToLang otherwise.
        /// </summary>
        public static void InitLangSelector(RepositoryItemImageComboBox edit, System.ComponentModel.IContainer components = null, bool cultureAsVal = false)
        {
            // BeginInit and EndInit wrap the item additions so the editor is not refreshed once
            // per item.
            edit.BeginInit();
            ImageList imgs = CreateLangImageList(components);
            edit.SmallImages = imgs;
            string[] supportedCultures = new string[] { "en", "es", "pl", "pt", "pt-BR", "ru" };
            foreach (string culture in supportedCultures)
            {
                CultureInfo ci = System.Globalization.CultureInfo.GetCultureInfo(culture);
                // The flag is looked up by the upper-cased culture name, so "en" is looked up as
                // "EN". A missing key makes IndexOfKey return -1, and the item then has no image.
                int imgIdx = imgs.Images.IndexOfKey(ci.Name.ToUpper());
                ImageComboBoxItem itm = new ImageComboBoxItem(ci.Name.ToUpper(), cultureAsVal ? ci : (object)ci.ToLang(), imgIdx);
                edit.Items.Add(itm);
            }
            edit.EndInit();
        }

        /// <summary>
        /// The language selector is shown only in developer mode. The build type is accepted but
        /// does not affect the result.
        /// </summary>
        public static BarItemVisibility LangSelectorVisibility(bool devMode, eBuildTypes buildType)
        {
            if (!devMode)
                return BarItemVisibility.Never;

            return BarItemVisibility.Always;
        }

        /// <summary>
        /// Serializes the dock layout into a memory stream, rewinds it, and reads the bytes back as
        /// text. The resulting string can be stored and passed later to RestoreLayoutFromXml.
        /// </summary>
        public static string LayoutToXml(DockManager manager)
        {
            using (MemoryStream stream = new MemoryStream())
            {
                manager.SaveLayoutToStream(stream);
                // Rewinding is needed because saving leaves the position at the end, and reading
                // from there would return an empty string.
                stream.Position = 0;
                using (StreamReader sr = new StreamReader(stream))
                {
                    return sr.ReadToEnd();
                }
            }
        }

        /// <summary>
        /// An empty string leaves the current layout untouched, so a first run with no stored
        /// layout keeps the designer layout.
        /// </summary>
        public static void RestoreLayoutFromXml(DockManager manager, string xml)
        {
            if (!Helper.IsEmpty(xml))
                using (MemoryStream stream = new MemoryStream())
                using (StreamWriter sw = new StreamWriter(stream))
                {
                    sw.Write(xml);
                    // Flush pushes the writer's buffered text into the stream before rewinding.
                    // Without it the manager could read an empty or truncated layout.
                    sw.Flush();
                    stream.Position = 0;
                    manager.RestoreLayoutFromStream(stream);
                }
        }

        /// <summary>
        /// Same round trip as the dock overload, but for a grid view's columns, sorting and other
        /// view layout.
        /// </summary>
        public static string LayoutToXml(GridView gview)
        {
            using (MemoryStream stream = new MemoryStream())
            {
                gview.SaveLayoutToStream(stream);
                stream.Position = 0;
                using (StreamReader sr = new StreamReader(stream))
                {
                    return sr.ReadToEnd();
                }
            }
        }

        /// <summary>
        /// Mirrors the dock restore: text is written, flushed and rewound before the grid reads it,
        /// and an empty string is ignored.
        /// </summary>
        public static void RestoreLayoutFromXml(GridView gview, string xml)
        {
            if (!Helper.IsEmpty(xml))
                using (MemoryStream stream = new MemoryStream())
                using (StreamWriter sw = new StreamWriter(stream))
                {
                    sw.Write(xml);
                    sw.Flush();
                    stream.Position = 0;
                    gview.RestoreLayoutFromStream(stream);
                }
        }

        /// <summary>
        /// Maps the WinForms sort order to the DevExpress one. Any value outside the three cases
        /// falls back to None.
        /// </summary>
        public static ColumnSortOrder ToColumnSortOrder(this SortOrder order)
        {
            switch (order)
            {
                case SortOrder.None:
                    return ColumnSortOrder.None;
                case SortOrder.Ascending:
                    return ColumnSortOrder.Ascending;
                case SortOrder.Descending:
                    return ColumnSortOrder.Descending;
            }

            return ColumnSortOrder.None;
        }

        /// <summary>
        /// The reverse mapping of ToColumnSortOrder, with the same fallback to None for unknown
        /// values.
        /// </summary>
        public static SortOrder ToSortOrder(this ColumnSortOrder order)
        {
            switch (order)
            {
                case ColumnSortOrder.None:
                    return SortOrder.None;
                case ColumnSortOrder.Ascending:
                    return SortOrder.Ascending;
                case ColumnSortOrder.Descending:
                    return SortOrder.Descending;
            }

            return SortOrder.None;
        }

        /// <summary>
        /// Returns the recloser's UI settings and caches them on the node. The first call loads
        /// them from the node's settings file. A missing or unreadable file yields fresh defaults,
        /// which are cached too, so later calls do not read the file again. An empty path returns
        /// null without caching, so the next call tries again.
        /// </summary>
        public static UIS.CMUISettings GetUI(this RecloserNode recloser)
        {
            if (recloser == null)
                return null;

            // Прочитать данные из файла
            if (recloser.UISettings == null)
            {
                string path = recloser.GetUISettingsPath();

                if (Helper.IsEmpty(path))
                    return null;

                if (!File.Exists(path))
                    recloser.UISettings = new OBDETO.UI.UIS.CMUISettings();
                else
                    try
                    {
                        // Any exception while loading is swallowed and replaced with defaults, so
                        // a corrupt file never stops the UI from opening. The bad file is
                        // overwritten on the next SaveUI.
                        recloser.UISettings = OBDETO.UI.UIS.CMUISettings.Load(path);
                    }
                    catch (Exception)
                    {
                        recloser.UISettings = new OBDETO.UI.UIS.CMUISettings();
                    }
            }

            // The cast assumes the cached object was created as CMUISettings by this method or by
            // code using the same type.
            return (OBDETO.UI.UIS.CMUISettings)recloser.UISettings;
        }
        /// <summary>
        /// The same lazy load and cache as the recloser overload, for feeders. The path is passed
        /// to File.Exists without an emptiness check.
        /// </summary>
        public static OBDETO.UI.UIS.FeederUISettings GetUI(this FeederNode feeder)
        {
            if (feeder == null)
                return null;

            // Прочитать данные из файла
            if (feeder.UISettings == null)
            {
                string path = feeder.GetUISettingsPath();

                if (!File.Exists(path))
                    feeder.UISettings = new OBDETO.UI.UIS.FeederUISettings();
                else
                    try
                    {
                        feeder.UISettings = OBDETO.UI.UIS.FeederUISettings.Load(path);
                    }
                    catch (Exception)
                    {
                        feeder.UISettings = new OBDETO.UI.UIS.FeederUISettings();
                    }
            }

            return (OBDETO.UI.UIS.FeederUISettings)feeder.UISettings;
        }

        /// <summary>
        /// The same lazy load and cache as the feeder overload, for folder nodes.
        /// </summary>
        public static OBDETO.UI.UIS.FolderUISettings GetUI(this FolderNode folder)
        {
            if (folder == null)
                return null;

            // Прочитать данные из файла
            if (folder.UISettings == null)
            {
                string path = folder.GetUISettingsPath();

                if (!File.Exists(path))
                    folder.UISettings = new OBDETO.UI.UIS.FolderUISettings();
                else
                    try
                    {
                        folder.UISettings = OBDETO.UI.UIS.FolderUISettings.Load(path);
                    }
                    catch (Exception)
                    {
                        folder.UISettings = new OBDETO.UI.UIS.FolderUISettings();
                    }
            }

            return (OBDETO.UI.UIS.FolderUISettings)folder.UISettings;
        }

        /// <summary>
        /// Dispatches on the runtime type to the matching typed overload. Any other node type, or
        /// null, gives null. This overload is not an extension method, so it is called as
        /// UiHelper.GetUI(node).
        /// </summary>
        public static OBDETO.UI.UIS.BaseNodeUISettings GetUI(BaseNode node)
        {
            if (node is RecloserNode)
                return GetUI(node as RecloserNode);
            else if (node is FeederNode)
                return GetUI(node as FeederNode);
            else if (node is FolderNode)
                return GetUI(node as FolderNode);

            return null;
        }

        /// <summary>
        /// Writes the cached recloser settings back to the file. Nothing is written unless the
        /// cache already holds CMUISettings, typically created by GetUI. An empty settings path
        /// also skips the save.
        /// </summary>
        public static void SaveUI(this RecloserNode recloser)
        {
            if (recloser == null)
                return;

            // Сохранить в файл
            if (recloser.UISettings is OBDETO.UI.UIS.CMUISettings)
            {
                string path = recloser.GetUISettingsPath();
                if (!Helper.IsEmpty(path))
                    ((OBDETO.UI.UIS.CMUISettings)recloser.UISettings).Save(path);
            }
        }

        /// <summary>
        /// Saves only when the cache holds FeederUISettings, so a feeder whose settings were never
        /// loaded writes nothing.
        /// </summary>
        public static void SaveUI(this FeederNode feeder)
        {
            if (feeder == null)
                return;

            // Сохранить в файл
            if (feeder.UISettings is OBDETO.UI.UIS.FeederUISettings)
                ((OBDETO.UI.UIS.FeederUISettings)feeder.UISettings).Save(feeder.GetUISettingsPath());
        }

        /// <summary>
        /// Saves only when the cache holds FolderUISettings.
        /// </summary>
        public static void SaveUI(this FolderNode folder)
        {
            if (folder == null)
                return;

            // Сохранить в файл
            if (folder.UISettings is OBDETO.UI.UIS.FolderUISettings)
                ((OBDETO.UI.UIS.FolderUISettings)folder.UISettings).Save(folder.GetUISettingsPath());
        }

        /// <summary>
        /// Dispatches to the typed SaveUI. Nodes of other types, and null, are ignored.
        /// </summary>
        public static void SaveUI(BaseNode node)
        {
            if (node is RecloserNode)
                (node as RecloserNode).SaveUI();
            else if (node is FeederNode)
                (node as FeederNode).SaveUI();
            // This check is a separate if rather than an else-if, so it is evaluated even after
            // one of the earlier branches has run.
            if (node is FolderNode)
                (node as FolderNode).SaveUI();
        }

        /// <summary>
        /// Chooses the log window. The extended event-log form opens only for the event log when
        /// Control alone is held at the moment of the call, so Ctrl+Shift does not count. Every
        /// other case opens the general journal for the given log type.
        /// </summary>
        private static Form CreateLogViewer(eWellknownObjects logType, BaseNode invocationNode, Metabase meta, bool devMode, eBuildTypes buildType)
        {
            if (logType == eWellknownObjects.EventLog && Control.ModifierKeys == Keys.Control)
                return new frmEventLogEx(invocationNode, meta, devMode, buildType);

            return new frmJournal(invocationNode, logType, meta, devMode, buildType);
        }

        /// <summary>
        /// Maps each settings or state object to its editor form. Any object without an editor
        /// throws a localized exception that includes the object value.
        /// </summary>
        private static Form CreateSettingsEditor(eWellknownObjects wko, SettingsEditorInitArgs args)
        {
            switch (wko)
            {
                case eWellknownObjects.Sys:
                    return new frmSysEditor(args);
                case eWellknownObjects.Prot:
                    return new frmProtEditor(args);
                case eWellknownObjects.Comm:
                    return new frmCommsEditor(args);
                case eWellknownObjects.UDDG:
                    return new frmUDDGEditor(args);
                case eWellknownObjects.EnergyMeter:
                    return new frmEnergyMeterEditor(args);
                case eWellknownObjects.FuncConf:
                    return new frmProtConfEditor(args);
                case eWellknownObjects.SysState:
                    return new frmSysState(args);
                default:
                    throw new Exception(T.S121.Get(args.Lang).Fill(wko));
            }
        }

        /// <summary>
        /// Создать окно настройки контроллером.
        /// </summary>
        /// <param name="wko">Что настроить.</param>
        /// <param name="mode">Режим открытия настроек. Только для настроек, не для состояний. Если установлены настройки с разной версией, то настраивается только одна.</param>
        /// <param name="reclosers">Список настраиваемых контроллеров. Это контроллеры из базы, в новых создании не будут. Для открытия состояний тоже нужен список контроллеров в базе.</param>
        /// <param name="folder">Папка для мультинастраиваемых контроллеров(...)</param>
        /// <param name="meta">Метаинформация.</param>
        /// <param name="lang">Язык.</param>
        /// <param name="devMode">В режиме разработчика или нет.</param>
        /// <param name="sessManager">Менеджер сессий, чтобы через него загружать и сохранять настройки</param>
        /// <returns>Окно для настройки контроллером или null, если контроллеров нет.</returns>
        public static Form CreateSettingsEditor(eWellknownObjects wko, eStngsEditMode mode, RecloserNode[] reclosers, FolderNode folder, Metabase meta, eLangs lang, bool devMode, eBuildTypes buildType, CMSessionManager sessManager)
        {
            // An empty selection produces no window. The caller must handle the null return.
            if (reclosers.Length == 0)
                return null;

            //Если файл, то должны поддерживаться различные серии и нужно выбирать оптимальную.
            if (Helper.IsStngs(wko) || wko == eWellknownObjects.FuncConf)
            {
                // Only one series is edited at a time. The series with the most controllers wins,
                // a tie goes to Plus, and a tie of Duo and QuadB goes to Duo. With 2 Plus, 2 Duo
                // and 1 QuadB the editor shows Plus, and with 1 Plus and 3 Duo it shows Duo.
                int plusCnt = reclosers.Count(o => o.Series == eDevSeries.Plus);
                int duoCnt = reclosers.Count(o => o.Series == eDevSeries.Duo);
                int quadBcnt = reclosers.Count(o => o.Series == eDevSeries.EvolutionQuadB);
                eDevSeries seriesToView = eDevSeries.Plus;
                // With 1 Plus, 0 Duo and 3 QuadB, the Plus test fails because 1 < 3 and Duo has
                // none, so the QuadB test wins with 3 > 1 and 3 > 0. When none of the three series
                // is present, the default Plus stays selected, and the filter below leaves no
                // controllers.
                if (plusCnt > 0 && plusCnt >= duoCnt && plusCnt >= quadBcnt)
                    seriesToView = eDevSeries.Plus;
                if (duoCnt > 0 && duoCnt > plusCnt && duoCnt >= quadBcnt)
                    seriesToView = eDevSeries.Duo;
                if (quadBcnt > 0 && quadBcnt > plusCnt && quadBcnt > duoCnt)
                    seriesToView = eDevSeries.EvolutionQuadB;

                // Only controllers of the chosen series stay. SysState skips this block, so its
                // editor receives controllers of every series in the list.
                reclosers = reclosers.Where(o => o.Series == seriesToView).ToArray();
            }

            List<vCMInfo> infos = new List<vCMInfo>();
            foreach (RecloserNode recloser in reclosers)
            {
                // Any series other than Plus, Duo or EvolutionQuadB throws rather than being
                // skipped. For settings this can only happen on the SysState path, because the
                // filter above removes other series.
                switch (recloser.Series)
                {
                    case eDevSeries.Plus:
                    case eDevSeries.Duo:
                    case eDevSeries.EvolutionQuadB:
                        ICMSettings settings = null;
                        if (wko == eWellknownObjects.SysState)
                            settings = RecloserHelper.LoadLastSysState(recloser) as ICMSettings;
                        else
                        {
                            // Controllers without stored settings for this object are skipped
                            // quietly rather than treated as errors.
                            if (RecloserHelper.SettingsExists(recloser, eCMSettingsKinds.Settings, wko))
                                settings = RecloserHelper.LoadSettings(recloser, eCMSettingsKinds.Settings, wko);
                        }
                        if (settings != null)
                        {
                            // The function configuration is loaded beside the settings so the
                            // editor can tell which functions each controller has.
                            CMFuncConf fconf = recloser.LoadCMFuncConf(eCMSettingsKinds.Settings);
                            RecloserHelper.AddInfo(infos, recloser, settings, fconf);
                        }
                        break;
                    default:
                        throw new UnsupportedDevSeriesException(T.S120.Get(lang).Fill(recloser.Series), recloser.Series);
                }
            }

            // Null also covers the case where no selected controller had stored settings or a
            // saved state.
            if (infos.Count == 0)
                return null;

            // The sessions manager is passed on so the editor can load and store settings through
            // sessions.
            SettingsEditorInitArgs args = new SettingsEditorInitArgs(mode, folder, infos, meta, lang, false, true, devMode, buildType, sessManager);
            return CreateSettingsEditor(wko, args);
        }

        /// <summary>
        /// Builds the window for a single recloser. SysState, logs, connection history, and
        /// settings together with FuncConf each have their own branch. Any other object, or a
        /// SysState request with no saved state, returns null.
        /// </summary>
        private static Form CreateRecloserDataViewer(RecloserNode recloser, eWellknownObjects wko, Metabase meta, eLangs lang, bool devMode, eBuildTypes buildType, CMSessionManager sessManager)
        {
            Form frm = null;
            if (wko == eWellknownObjects.SysState)
            {
                ICMSettings settings = RecloserHelper.LoadLastSysState(recloser) as ICMSettings;
                if (settings != null)
                {
                    List<vCMInfo> infos = new List<vCMInfo>();
                    CMFuncConf fconf = recloser.LoadCMFuncConf(eCMSettingsKinds.Settings);
                    RecloserHelper.AddInfo(infos, recloser, settings, fconf);

                    // The state viewer is built without a sessions manager, unlike the settings
                    // editor below.
                    SettingsEditorInitArgs args = new SettingsEditorInitArgs(eStngsEditMode.AsRecloserNode, null, infos, meta, lang, false, true, devMode, buildType, null);
                    frm = new frmSysState(args);
                }
            }
            else if (Helper.IsLog(wko))
            {
                frm = CreateLogViewer(wko, recloser, meta, devMode, buildType);
                // Opening a log counts as reading it, so the recloser's new-record counter for
                // that log is reset.
                RecloserHelper.ResetJournalNewRecordsCount(recloser, wko);
            }
            else if (wko == eWellknownObjects.ConnectionHistory)
            {
                frm = new OBDETO.UI.SessLog.frmConnectionHistory(recloser, meta, lang, devMode);
            }
            else if (Helper.IsStngs(wko) || wko == eWellknownObjects.FuncConf)
            {
                List<vCMInfo> infos = new List<vCMInfo>();
                // The stored settings may be absent. The editor still opens, possibly with only
                // the last-read data added below, or with none at all.
                ICMSettings settings = RecloserHelper.LoadSettings(recloser, eCMSettingsKinds.Settings, wko);
                if (settings != null)
                {
                    CMFuncConf fconf = recloser.LoadCMFuncConf(eCMSettingsKinds.Settings);
                    RecloserHelper.AddInfo(infos, recloser, settings, fconf);
                }
                // The clone carries the last-read data as a separate read-only entry, so edits to
                // the stored settings and the node itself stay separate from it.
                RecloserNode fake = recloser.Clone();

                // Добавим чтобы он мог вывести форму без подключения, но без сохранения знач. в контроллере
                ICMSettings readSysSettings = RecloserHelper.LoadSettings(recloser, eCMSettingsKinds.LastRead, wko);
                if (readSysSettings != null)
                {
                    CMFuncConf fconf = recloser.LoadCMFuncConf(eCMSettingsKinds.LastRead);
                    // Last-read data is added only when it records a firmware version, which is
                    // copied to the clone so the editor can handle that firmware.
                    if (readSysSettings.GetFwVersion(wko) != null)
                    {
                        //Для того, чтобы поля не обасывались исправляем Id,чтобы проверка на null была верна
                        fake.Id = -fake.Id;
                        // Marks the clone so the editor shows its values without allowing them to
                        // be written to the controller.
                        fake.ReadonlySettings = true;
                        fake.FirmwareVersion = readSysSettings.GetFwVersion(wko);

                        // Without a last-read Sys section the recloser type cannot be taken from
                        // the read data, so the user is warned and the stored node's type is used.
                        if (!readSysSettings.Exists(eWellknownObjects.Sys))
                        {
                            XtraMessageBox.Show(T.WarningNotFoundLastReadSysSettings.Get(lang), T.Warning.Get(lang), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            fake.RCType = recloser.RCType;
                        }
                        else
                            fake.RCType = readSysSettings.GetRCType();

                        RecloserHelper.AddInfo(infos, fake, readSysSettings, fconf);
                    }
                }

                SettingsEditorInitArgs args = new SettingsEditorInitArgs(eStngsEditMode.AsRecloserNode, null, infos, meta, lang, false, true, devMode, buildType, sessManager);
                frm = CreateSettingsEditor(wko, args);
            }
            return frm;
        }

        /// <summary>
        /// Entry point for opening a viewer on any tree node. A recloser goes to the
        /// single-controller builder. For a feeder or folder, the reclosers among the nodes
        /// returned by GetChilds(true) go to the multi-controller settings editor. Logs and
        /// connection history open for the node itself. Any other object gives null.
        /// </summary>
        public static Form CreateDataViewer(BaseNode target, eWellknownObjects wko, Metabase meta, eLangs lang, bool devMode, eBuildTypes buildType, CMSessionManager sessManager)
        {
            if (target == null)
                return null;

            if (target is RecloserNode)
                return CreateRecloserDataViewer((RecloserNode)target, wko, meta, lang, devMode, buildType, sessManager);

            // The recloser list is built before the object is known, but only the settings branch
            // uses it.
            RecloserNode[] reclosers = target.GetChilds(true).Where(o => o is RecloserNode).Select(o => o as RecloserNode).ToArray();

            if (Helper.IsStngs(wko) || wko == eWellknownObjects.SysState || wko == eWellknownObjects.FuncConf)
            {
                if (target is FeederNode)
                {
                    // Feeder mode passes no folder, because FindDataViewer matches feeder editors
                    // through the first controller's feeder.
                    return CreateSettingsEditor(wko, eStngsEditMode.AsFeederNode, reclosers, null, meta, lang, devMode, buildType, sessManager);
                }
                else if (target is FolderNode)
                {
                    // Folder mode passes the folder itself, which FindDataViewer later compares by
                    // vId to find this editor again.
                    return CreateSettingsEditor(wko, eStngsEditMode.AsFolderNode, reclosers, (FolderNode)target, meta, lang, devMode, buildType, sessManager);
                }
                else
                    throw new Exception("Unsupported node {0} for DataViewer".Fill(target));
            }
            else if (Helper.IsLog(wko))
            {
                return CreateLogViewer(wko, target, meta, devMode, buildType);
            }
            else if (wko == eWellknownObjects.ConnectionHistory)
            {
                return new OBDETO.UI.SessLog.frmConnectionHistory(target, meta, lang, devMode);
            }

            return null;
        }

        /// <summary>
        /// Scans the open forms for one already showing this object for this node. It returns the
        /// first match, or null.
        /// </summary>
        private static Form FindDataViewer(BaseNode target, eWellknownObjects wko)
        {
            foreach (Form frm in Application.OpenForms)
            {
                if (Helper.IsLog(wko))
                {
                    if (frm is frmJournal)
                    {
                        frmJournal journal = frm as frmJournal;
                        // A journal matches only when both the invocation node and the log type
                        // agree, so two logs of one node open as separate windows.
                        if (journal.InvocationNode_vId == target.vId && journal.LogType == wko)
                            return frm;
                        continue;
                    }
                    else if (frm is frmEventLogEx && wko == eWellknownObjects.EventLog && ((frmEventLogEx)frm).InvocationNode_vId == target.vId)
                    {
                        return frm;
                    }
                    continue;
                }
                else if (wko == eWellknownObjects.ConnectionHistory)
                {
                    if (!(frm is OBDETO.UI.SessLog.frmConnectionHistory))
                        continue;

                    OBDETO.UI.SessLog.frmConnectionHistory connectionHistory = frm as OBDETO.UI.SessLog.frmConnectionHistory;
                    if (connectionHistory.InvocationNode_vId != target.vId)
                        continue;

                    return connectionHistory;
                }
                else if (Helper.IsStngs(wko) || wko == eWellknownObjects.SysState || wko == eWellknownObjects.FuncConf)
                {
                    SettingsEditorInitArgs args = null;
                    if (frm is ISettingsEditorForm)
                    {
                        ISettingsEditorForm stngsForm = frm as ISettingsEditorForm;
                        args = stngsForm.Args;
                        if (stngsForm.Wko == wko && args != null)
                        {
                            // The editor is identified through its first controller entry with
                            // stored settings, or through the first last-read entry when there is
                            // none.
                            vCMInfo info = args.CMs.FirstOrDefault(o => o.Data.Kind == eCMSettingsKinds.Settings);
                            if (info == null)
                                info = args.CMs.FirstOrDefault(o => o.Data.Kind == eCMSettingsKinds.LastRead);
                            if (info != null)
                                switch (args.Mode)
                                {
                                    // Multiple-recloser editors are never matched, so requesting
                                    // one again opens a new window.
                                    case eStngsEditMode.AsMultipleRecloserNodes:
                                        break;
                                    case eStngsEditMode.AsRecloserNode:
                                        if (info.Recloser.vId == target.vId)
                                            return frm;
                                        break;
                                    case eStngsEditMode.AsFeederNode:
                                        // A feeder editor matches when the first identifying
                                        // controller belongs to the requested feeder.
                                        FeederNode feeder = info.Recloser.GetFeeder();
                                        if (feeder != null && feeder.vId == target.vId)
                                            return frm;
                                        break;
                                    case eStngsEditMode.AsFolderNode:
                                        if (args.Folder != null && args.Folder.vId == target.vId)
                                            return frm;
                                        break;
                                    default:
                                        break;
                                }
                        }
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Status monitors are matched by the recloser's vId, so each recloser has at most one
        /// monitor opened through ShowRecloserStatusMonitor.
        /// </summary>
        private static Form FindRecloserStatusMonitor(RecloserNode recloser)
        {
            foreach (Form frm in Application.OpenForms)
            {
                if (frm is frmStatusMonitor)
                {
                    frmStatusMonitor monitor = frm as frmStatusMonitor;
                    if (monitor.Recloser_vId == recloser.vId)
                        return frm;
                }
            }

            return null;
        }

        /// <summary>
        /// A minimized window is restored first so that focusing and raising it actually makes it
        /// visible.
        /// </summary>
        public static void BringToFront(Form frm)
        {
            // Развернуть окно, если оно свернуто
            if (frm.WindowState == FormWindowState.Minimized)
                frm.WindowState = FormWindowState.Normal;

            // Активизировать
            frm.Focus();
            frm.BringToFront();
        }

        /// <summary>
        /// Reuses an existing window for the same node and object instead of opening a duplicate. A
        /// null result from CreateDataViewer, such as when no settings exist, shows nothing.
        /// </summary>
        public static void ShowDataViewer(BaseNode target, eWellknownObjects wko, Metabase meta, eLangs lang, bool devMode, eBuildTypes buildType, CMSessionManager sessManager)
        {
            Form viewer = FindDataViewer(target, wko);
            if (viewer != null)
            {
                BringToFront(viewer);
                return;
            }

            Form newForm = CreateDataViewer(target, wko, meta, lang, devMode, buildType, sessManager);
            if (newForm != null)
                newForm.Show();
        }

        /// <summary>
        /// Raises the existing monitor for the recloser, or opens a new one when none is found.
        /// </summary>
        public static void ShowRecloserStatusMonitor(RecloserNode recloser, Metabase meta, eLangs lang, bool devMode, eBuildTypes buildType)
        {
            Form viewer = FindRecloserStatusMonitor(recloser);
            if (viewer != null)
            {
                BringToFront(viewer);
                return;
            }

            frmStatusMonitor newForm = new frmStatusMonitor(recloser, meta, lang, devMode, buildType);
            newForm.Show();
        }

        /// <summary>
        /// Closes every window tied to the node by probing each object kind in turn. Settings
        /// editors go through ForceClose, and other windows through Close. For a recloser its
        /// status monitor is closed as well. A null node does nothing.
        /// </summary>
        public static void CloseAllForms(BaseNode target)
        {
            if (target == null)
                return;

            foreach (eWellknownObjects wko in Enum.GetValues(typeof(eWellknownObjects)))
            {
                // FindDataViewer returns one form per call, so each pass closes at most one window
                // for that object kind.
                Form viewer = FindDataViewer(target, wko);
                if (viewer != null)
                {
                    ISettingsEditorForm stngsForm = viewer as ISettingsEditorForm;
                    if (stngsForm != null)
                        stngsForm.ForceClose();
                    else
                        viewer.Close();
                }
            }

            if (target is RecloserNode)
            {
                Form monitor = FindRecloserStatusMonitor(target as RecloserNode);
                if (monitor != null)
                    monitor.Close();
            }
        }

        /// <summary>
        /// Raises the first open form of type T. It returns false when no such form is open, so the
        /// caller can create one.
        /// </summary>
        public static bool FindAndBringToFront<T>()
        {
            foreach (Form frm in Application.OpenForms)
            {
                if (frm is T)
                {
                    BringToFront(frm);
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// The style's flag is true for every data type except the SysState one.
        /// </summary>
        internal static vEditCellStyle CreateStyle(this vEditCell cell, IDT dt)
        {
            return new vEditCellStyle(cell, dt.Wko != eWellknownObjects.SysState);
        }

        internal static vEditCellStyle CreateStyle(this vEditCell cell, object curVal, IDT dt)
        {
            // The current value is parsed by the cell before it is given to the style, using the
            // same SysState-based flag.
            return new vEditCellStyle(cell, cell.ParseValue(curVal), dt.Wko != eWellknownObjects.SysState);
        }

        /// <summary>
        /// Finds the instance fields of type LayoutControlGroup through reflection and makes a
        /// click anywhere on a group toggle it. Only groups whose expand button is visible at call
        /// time are wired. Each call adds another handler, so wiring the same control twice makes
        /// one click toggle twice.
        /// </summary>
        public static void AddLayoutGroupExpandOnClick(Control control)
        {
            Type type = control.GetType();
            FieldInfo[] fields = type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            foreach (FieldInfo f in fields)
            {
                if (f.FieldType == typeof(LayoutControlGroup))
                {
                    LayoutControlGroup lcg = f.GetValue(control) as LayoutControlGroup;
                    if (lcg.ExpandButtonVisible)
                        lcg.Click += lcg_Click;
                }
            }
        }

        /// <summary>
        /// The mouse position is converted to the owner control's client coordinates and compared
        /// with the expand button's bounds. A click on the button itself is left to the button's
        /// own handling, and any other click on the group flips Expanded.
        /// </summary>
        private static void lcg_Click(object sender, EventArgs e)
        {
            LayoutControlGroup lcg = sender as LayoutControlGroup;
            if (lcg != null)
            {
                if (lcg.ExpandButtonVisible)
                    if (!((DevExpress.XtraLayout.ViewInfo.LayoutGroupViewInfo)lcg.ViewInfo).BorderInfo.ButtonBounds.Contains(lcg.Owner.Control.PointToClient(Control.MousePosition)))
                        lcg.Expanded = !lcg.Expanded;
            }
        }
    }
}
