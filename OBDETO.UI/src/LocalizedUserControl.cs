/*
 * Reapplies localized resources to a user control and its parts when a culture is assigned.
 * Assigning Culture walks every non-null Component-typed instance field found by reflection and
 * applies the control's resources by each item's or control's name. Nested LocalizedUserControl
 * fields get the same culture, so the change spreads down the tree. After resources, SetLang and
 * LocalizeControls let derived classes set texts in code. The cached language, the culture and the
 * lazily built resource manager are shared state that these steps read.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.Threading;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using OBDETO.Localization;
using CYDENOR.Common;
using System.Windows.Forms;
using System.ComponentModel.Design;
using System.Collections;

namespace OBDETO.UI
{
    /// <summary>
    /// UserControl class with localized UI
    /// </summary>
    public class LocalizedUserControl : UserControl
    {
        /// <summary>
        /// Built on first use by ResManager.
        /// </summary>
        private ComponentResourceManager _resManager;
        protected DevExpress.XtraEditors.ProgressBarControl progress;

        /// <summary>
        /// Control resources manager
        /// </summary>
        protected ComponentResourceManager ResManager
        {
            get
            {
                if (_resManager==null)
                {
                    // GetType() gives the runtime type, so resources come from the derived
                    // control's resx and not this base class.
                    _resManager = new ComponentResourceManager(GetType());
                }
                return _resManager;
            }
        }

        protected void CreateInitialProgressBar()
        {
            // The helper receives this control; the result is kept so derived classes can use the
            // bar.
            progress = UiHelper.CreateInitialProgressBar(this);
        }
        

        /// <summary>
        /// Cached language. It is filled by Lang on first read, or by the Culture setter.
        /// </summary>
        private eLangs? fLang;

        /// <summary>
        /// return current language of the control
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), 
        EditorBrowsable(EditorBrowsableState.Never)]
        protected eLangs Lang
        {
            get
            {
                // If no culture was assigned, the thread's UI culture decides; the result is then
                // cached and not refreshed later.
                if (!fLang.HasValue)
                {
                    if (_culture != null)
                        fLang = _culture.ToLang();
                    else
                        fLang = Thread.CurrentThread.CurrentUICulture.ToLang();
                }
                return fLang.Value;
            }
        }

        private CultureInfo _culture;

        /// <summary>
        /// Current culture of the control
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), 
        EditorBrowsable(EditorBrowsableState.Never)]
        [Description("Current culture of this user control")]
        public CultureInfo Culture
        {
            get { return _culture; }
            set
            {
                // A null culture is stored and the setter returns at once, so no resources are
                // reapplied.
                _culture = value;
                fLang = value.ToLang();
                if (value == null)
                {
                    return;
                }

                // Layout is suspended so that per-component resource changes do not each trigger a
                // relayout.
                SuspendLayout();
                
                // The LocalizedUserControl branch must come before the Control branch: it is also
                // a Control, and the generic branch would apply only its own resources instead of
                // recursing into it.
                foreach(Component component in EnumerateComponents())
                {
                    if (component is BarManager)
                    {
                        // Bar and layout items are not controls, so their resources are applied
                        // item by item, keyed on each item's Name.
                        foreach (BarItem i in component.To<BarManager>().Items)
                            ResManager.ApplyResources(i, i.Name, value);
                    }
                    else if (component is LayoutControl)
                    {
                        foreach (BaseLayoutItem i in component.To<LayoutControl>().Items)
                            ResManager.ApplyResources(i, i.Name, value);
                    }
                    else if (component is LocalizedUserControl)
                    {
                        ((LocalizedUserControl)component).Culture = value;
                    }
                    else if (component is Control)
                    {
                        var control = (Control)component;
                        ResManager.ApplyResources(control, control.Name, value);
                    }
                }

                // These run after the resx values are applied, so values set in code there
                // override them.
                SetLang(fLang.Value);

                LocalizeControls(fLang.Value);

                ResumeLayout();

                OnCultureChanged();
            }
        }

        /// <summary>
        /// Used for derived classes for language setting
        /// </summary>
        public virtual void SetLang(eLangs lang)
        {

        }
        
        /// <summary>
        /// Called, when Culture has changed
        /// </summary>
        protected void OnCultureChanged()
        {
        }

        /// <summary>
        /// Browse all control's fields for Component descendants, actually includes all controls
        /// </summary>
        protected IEnumerable<Component> EnumerateComponents()
        {
            // Only fields visible through GetType() are found: public, protected and the runtime
            // type's own private fields. Fields whose type is not a Component, or whose value is
            // null, are skipped.
            return
                GetType().
                    GetFields(BindingFlags.NonPublic|BindingFlags.Public | BindingFlags.Instance).
                        Where(field => typeof (Component).IsAssignableFrom(field.FieldType)).
                            Select(field => new {field, component = (Component)field.GetValue(this)}).
                                Where(b => b.component != null).
                                    Select(b=> b.component);
        }

        /// <summary>
        /// User control can implement control localization, i.e. setting text, hints, etc.
        /// Called only from Culture property setter. There is no need implement this method, if
        /// culture is defined from resx file.
        /// </summary>
        /// <param name="lang">Control language</param>
        protected virtual void LocalizeControls(eLangs lang)
        {

        }
    }
}
