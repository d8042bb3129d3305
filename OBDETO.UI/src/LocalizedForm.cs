/*
 * Base WinForms form that re-localizes itself at runtime when its Culture is assigned. The setter
 * applies the derived form's own resources, then finds component fields by reflection and handles
 * each by type: bar items and layout items get resources by item name, nested
 * LocalizedUserControls receive the culture, other controls get resources by control name.
 * Afterwards the SetLang and LocalizeControls hooks let subclasses do code-driven localization.
 * Lang is computed lazily from the assigned culture or, before any assignment, the thread's UI
 * culture.
 */
using DevExpress.XtraLayout;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using CYDENOR.Common;
namespace OBDETO.UI
{
    public class LocalizedForm : Form
    {
        protected DevExpress.XtraEditors.ProgressBarControl progress;

        protected void CreateInitialProgressBar() {
            progress = UiHelper.CreateInitialProgressBar(this);
        }

        CultureInfo _culture = null;
        ComponentResourceManager _resManager = null;

        protected ComponentResourceManager ResManager {
            get {
                if (_resManager == null) {
                    // Built from the runtime type, so the derived form's resources are read rather
                    // than LocalizedForm's.
                    _resManager = new ComponentResourceManager(this.GetType());
                }
                return _resManager;
            }
        }

        eLangs? fLang;
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), EditorBrowsable(EditorBrowsableState.Never)]
        protected eLangs Lang {
            get {
                // Cached after the first read, so a later change of the thread's UI culture is
                // ignored; only the Culture setter refreshes it.
                if (!fLang.HasValue) {
                    if (_culture != null) {
                        fLang = _culture.ToLang();
                    } else {
                        fLang = Thread.CurrentThread.CurrentUICulture.ToLang();
                    }
                }
                return fLang.Value;
            }
        }

        [Description("Current culture of this form"), Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
        public CultureInfo Culture {
            get {
                return _culture;
            }
            set {
                // CultureInfo does not overload this operator, so it compares references;
                // assigning the same instance again does nothing.
                if (_culture != value) {
                    _culture = value;
                    fLang = value.ToLang();
                    ResManager.ApplyResources(this, "$this", value);
                    // Layout stays suspended through every per-component update and both hooks, so
                    // the form lays out once at ResumeLayout.
                    this.SuspendLayout();
                    foreach (var component in EnumerateComponents()) {
                        if (component is DevExpress.XtraBars.BarManager) {
                            foreach (DevExpress.XtraBars.BarItem item in component.To<DevExpress.XtraBars.BarManager>().Items) {
                                ResManager.ApplyResources(item, item.Name, value);
                            }
                        } else if (component is LayoutControl) {
                            foreach (BaseLayoutItem item in component.To<LayoutControl>().Items) {
                                ResManager.ApplyResources(item, item.Name, value);
                            }
                        } else if (component is LocalizedUserControl) {
                            component.To<LocalizedUserControl>().Culture = value;
                        } else if (component is Control) {
                            var ctrl = (Control)component;
                            ResManager.ApplyResources(ctrl, ctrl.Name, value);
                        }
                    }
                    // Hooks run after all resources are applied, so overrides can adjust what the
                    // resources set.
                    SetLang(fLang.Value);
                    LocalizeControls(fLang.Value);
                    this.ResumeLayout();
                    OnCultureChanged();
                }
            }
        }

        protected virtual void SetLang(eLangs lang) {
        }

        protected void OnCultureChanged() {
        }

        protected System.Collections.Generic.IEnumerable<System.ComponentModel.Component> EnumerateComponents() {
            // Lazy query run during the setter's foreach; fields holding null are skipped, and the
            // base class's private fields are not returned.
            var q = from field in this.GetType().GetFields(System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public)
                    where typeof(System.ComponentModel.Component).IsAssignableFrom(field.FieldType)
                    select new { field, component = (System.ComponentModel.Component)field.GetValue(this) } into b
                    where b.component != null
                    select b.component;
            return q;
        }
        protected virtual void LocalizeControls(eLangs lang) {
        }
    }
}
