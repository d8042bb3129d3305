/*
 * Renders and edits rows of TestData in a C1FlexGrid, and supplies a converter that turns a bool
 * into an arrow image. CreateCellContent picks the display content for each cell by column name.
 * Most cells get TextBlocks bound one way to the row's data item, and phasor columns show a
 * magnitude line above an angle line. CreateCellEditor builds the edit-mode control for the same
 * columns: numeric boxes, a combo box, or a popup list. These editors share the wheel, load,
 * value-change and close handlers below, and the numeric editors carry an Aux object in Tag that
 * records their starting values.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Controls.Primitives;
using System.Windows.Media;
using System.Windows.Data;
using System.Windows.Media.Imaging;

using C1.WPF.FlexGrid;
using JulMar.Windows.Extensions;
using C1.WPF;

using System.Runtime.InteropServices;

namespace VALVIZO
{
    /// <summary>
    /// Both overrides dispatch on Column.ColumnName, so the branch strings must match the grid's
    /// column names exactly; in CreateCellContent a column that matches no branch gets no child and
    /// its border stays empty.
    /// </summary>
    public class DgCellFactory : CellFactory
    {
        #region Creation

        #region CreateCellContent ====================================================================

        // called for each cell during each scroll operation
        public override void CreateCellContent(C1FlexGrid grid, Border bdr, CellRange range)
        {
            // Every branch except IsExecuting dereferences td, so rows are expected to carry
            // TestData items.
            Row row = grid.Rows[range.Row];
            Column col = grid.Columns[range.Column];
            string sColName = col.ColumnName;
            TestData td = row.DataItem as TestData;

            // IsExecuting keeps the library's default rendering, and the early return stops the
            // custom branches below from replacing it.
            if (sColName == "IsExecuting")
            {
                base.CreateCellContent(grid, bdr, range);

                return;
            }
            else if (sColName == "Num")
            {
                TextBlock tb = new TextBlock
                {
                    HorizontalAlignment = System.Windows.HorizontalAlignment.Center,
                    VerticalAlignment = System.Windows.VerticalAlignment.Center,
                    Text = td._Num.ToString()
                };

                bdr.Child = tb;
            }
            else if ( sColName == "Command" )
            {
                // Command is stored as an int and cast to CommandManager.CommandType; any value
                // other than Trip or Close, including an int with no matching member, displays as
                // "--".
                int cmd = td.Command;
                string sCmd = string.Empty;

                switch ( (CommandManager.CommandType) cmd )
                {
                    case CommandManager.CommandType.Trip:
                        sCmd = "Trip";
                        break;

                    case CommandManager.CommandType.Close:
                        sCmd = "Close";
                        break;

                    default:
                        sCmd = "--";
                        break;
                }

                TextBlock tb = new TextBlock { Text = sCmd, VerticalAlignment = VerticalAlignment.Center, HorizontalAlignment = HorizontalAlignment.Center };
                bdr.Child = tb;
            }
            else if (sColName == "EndCond")
            {
                int cond = td.EndCond;
                string sCond = string.Empty;

                // For the Time end condition the cell shows the row's Time value through the
                // indexer rather than a label, formatted with two decimals, so 1.5 displays as
                // "1.50".
                switch ( (CommandManager.EndConditionType) cond )
                {
                    case CommandManager.EndConditionType.Trip:
                        sCond = "Trip";
                        break;

                    case CommandManager.EndConditionType.Close:
                        sCond = "Close";
                        break;

                    case CommandManager.EndConditionType.Time:
                        double tst = (double) td[TestData.Val.Time];
                        sCond = tst.ToString("F2");
                        break;

                    default:
                        sCond = "--";
                        break;
                }

                TextBlock tb = new TextBlock { Text = sCond, VerticalAlignment = VerticalAlignment.Center, HorizontalAlignment = HorizontalAlignment.Center };
                bdr.Child = tb;
            }
            else if ( sColName == "Freq" )
            {
                // The "0.##" format drops trailing zeros: 50 shows as "50" and 50.5 as "50.5"; the
                // text is gray when _Freq holds double.MinValue.
                FrameworkElement ce = GetTextBlock( "Freq", td, "0.##", td._Freq == double.MinValue ? true : false );
                bdr.Child = ce;
            }
            else if ( sColName.StartsWith( "PF" ) )
            {
                // The third character of the name selects the phase; any other third character, as
                // in "PF3Ph", falls through to "PF3Ph", so the column name needs at least three
                // characters here.
                string sEtype = sColName[2] == 'a' ? "PFa" : ( sColName[2] == 'b' ? "PFb" : ( sColName[2] == 'c' ? "PFc" : "PF3Ph" ) );

                FrameworkElement ce = GetTextBlock( sEtype, td, "0.##" );
                bdr.Child = ce;
            }
            else if ( sColName == "AU1" || sColName == "An" )
            {
                // AU1 and An are shown with the "0" format, that is, rounded to whole numbers.
                string sPropName = sColName == "AU1" ? "AU1" : "An";

                FrameworkElement ce = GetTextBlock( sPropName, td, "0" );
                bdr.Child = ce;
            }
            else if ( _sPhasorNames.Contains( sColName ) || _sCountedPhasorPropNames.Contains( sColName ) )
            {
                bool bAngleGray = false;
                bool bMagGray = false;

                // Only plain phasors are checked for the double.MinValue marker, and magnitude and
                // angle are grayed separately; counted phasors are never gray.
                if ( _sPhasorNames.Contains( sColName ) )
                {
                    // The column name is parsed as a TestData.Val member, so every entry in
                    // _sPhasorNames must also be a member name of that enum.
                    TestData.Val va = Utils.ToEnum<TestData.Val>( sColName );
                    Phasor ph = td[va] as Phasor;

                    if ( ph._angle == double.MinValue )
                    {
                        bAngleGray = true;
                    }
                    if ( ph._mag == double.MinValue )
                    {
                        bMagGray = true;
                    }
                }

                var ce0 = new StackPanel { Orientation = Orientation.Vertical, HorizontalAlignment = HorizontalAlignment.Stretch };

                ce0.Children.Add( GetCellControl( sColName + "Mag", td, true, bMagGray ) );
                ce0.Children.Add( GetCellControl( sColName + "Angle", td, false, bAngleGray ) );

                bdr.Child = ce0;
            }
        }
        #endregion

        #region CreateCellEditor =====================================================================

        // Called when a cell goes into edit mode
        public override FrameworkElement CreateCellEditor(C1FlexGrid grid, CellType cellType, CellRange range)
        {
            Row row         = grid.Rows[ range.Row ];
            Column col      = grid.Columns[ range.Column ];
            TestData td     = row.DataItem as TestData;
            string sColName = col.ColumnName;

            // The base editor's Border is reused as the container, and each branch replaces its
            // child; a column matching no branch gets the base editor unchanged.
            Border bdr = base.CreateCellEditor(grid, cellType, range) as Border;

            bool bPhorP = _sPhasorNames.Contains( sColName );
            bool bPhorC = _sCountedPhasorPropNames.Contains( sColName );

            if ( bPhorP || bPhorC )
            {
                // Counted phasors get the same read-only TextBlocks in edit mode as in display
                // mode, while plain phasors get numeric editors; neither is grayed while editing.
                GetControl dgc = bPhorC ? new GetControl( GetCellControl ) : new GetControl( GetEditControl );

                var ce = new StackPanel { Orientation = Orientation.Vertical };
                ce.Children.Add( dgc( sColName + "Mag", td, true, false ) );
                ce.Children.Add( dgc( sColName + "Angle", td, false, false ) );

                bdr.Child = ce;
            }
            else if ( sColName == "Command" )
            {
                // The drop-down opens as soon as the editor is created, so a single click both
                // enters edit mode and shows the choices.
                ComboBox cb = new ComboBox
                {
                    VerticalAlignment = VerticalAlignment.Center,
                    HorizontalContentAlignment = HorizontalAlignment.Stretch,
                    IsEditable = false,
                    IsDropDownOpen = true
                };

                TextBlock tb = new TextBlock { Text = "--" };
                cb.Items.Add( new ComboBoxItem { Content = tb } );
                
                tb = new TextBlock{ Text = "Trip" };
                cb.Items.Add( new ComboBoxItem { Content = tb } );

                tb = new TextBlock { Text = "Close" };
                cb.Items.Add( new ComboBoxItem { Content = tb } );

                // The binding writes the selected index itself into Command, so the item order
                // "--", "Trip", "Close" has to follow the numeric values of
                // CommandManager.CommandType.
                Binding bind = new Binding( sColName ) { Source = td, Mode = BindingMode.TwoWay };
                cb.SetBinding( Selector.SelectedIndexProperty, bind );

                // Closing the drop-down commits the edit through cb_DropDownClosed.
                cb.DropDownClosed += new EventHandler( cb_DropDownClosed );
                bdr.Child = cb;
            }
            else if ( sColName == "EndCond" )
            {
                // This numeric box edits the Time value for the time end condition, which is
                // limited to 0 through TestData.MaxTime in steps of 0.01.
                C1.WPF.C1NumericBox nb = new C1.WPF.C1NumericBox
                {
                    HorizontalAlignment = System.Windows.HorizontalAlignment.Stretch,
                    HorizontalContentAlignment = System.Windows.HorizontalAlignment.Left,
                    ShowButtons = false,
                    HandleUpDownKeys = true,
                    Language = Utils.GetCurThreadXmlLanguage(),
                    Minimum = 0,
                    Maximum = TestData.MaxTime,
                    Increment = 0.01,
                    Format = "F2"
                };
                nb.Loaded += new RoutedEventHandler(nb_Loaded);
                nb.PreviewMouseWheel += new MouseWheelEventHandler( nb_PreviewMouseWheel );
                // Pressing the mouse inside the numeric box selects list item 3, which is the time
                // entry; see nb_PreviewMouseLeftButtonDown.
                nb.PreviewMouseLeftButtonDown += new MouseButtonEventHandler(nb_PreviewMouseLeftButtonDown);

                // The numeric box is bound to Time, while the list below is bound to EndCond, so
                // one popup edits two properties.
                Binding bind = new Binding( "Time" ) { Source = td, Mode = BindingMode.TwoWay };
                nb.SetBinding( C1NumericBox.ValueProperty, bind );

                // As with Command, the selected index is written to EndCond directly: indexes 0 to
                // 2 stand for "--", Trip and Close, and index 3 is the item that holds the numeric
                // box.
                bind                     = new Binding( sColName ) { Source = td, Mode = BindingMode.TwoWay };
                ListBox cb               = new ListBox(){ Width = 50, HorizontalAlignment = HorizontalAlignment.Stretch, HorizontalContentAlignment = HorizontalAlignment.Stretch };

                cb.SetBinding( Selector.SelectedIndexProperty, bind );
                cb.Items.Add( new ListBoxItem { Content = new TextBlock { Text = "--", HorizontalAlignment = HorizontalAlignment.Stretch, TextAlignment = TextAlignment.Center } } );
                cb.Items.Add( new ListBoxItem { Content = new TextBlock { Text = "Trip", HorizontalAlignment = HorizontalAlignment.Stretch, TextAlignment = TextAlignment.Center } } );
                cb.Items.Add( new ListBoxItem { Content = new TextBlock { Text = "Close", HorizontalAlignment = HorizontalAlignment.Stretch, TextAlignment = TextAlignment.Center } } );
                cb.Items.Add( new ListBoxItem { Content = nb } );

                // StaysOpen is true, so the popup does not close when focus leaves it;
                // popup_PreviewMouseLeftButtonUp closes it.
                Popup popup                   = new Popup();
                popup.AllowsTransparency      = true;
                popup.StaysOpen               = true;

                // The popup is placed just below this cell's rectangle inside the row's GridPanel.
                Rect r                        = grid.Rows[ range.Row ].GridPanel.GetCellRect( range );
                popup.PlacementRectangle      = r;
                popup.Placement               = PlacementMode.Bottom;
                popup.PlacementTarget         = grid.Rows[range.Row].GridPanel;

                popup.Child                   = cb;
                popup.IsOpen                  = true;
                popup.PreviewMouseLeftButtonUp += new MouseButtonEventHandler( popup_PreviewMouseLeftButtonUp );

                bdr.Child = popup;
            }
            else if ( sColName == "Freq" )
            {
                // The frequency editor is limited to 45 through 65 with two decimals and a step of
                // 0.01.
                C1.WPF.C1NumericBox nb = new C1.WPF.C1NumericBox()
                {
                    Minimum = 45,
                    Maximum = 65,
                    Increment = 0.01,
                    Format = "F2",
                    HorizontalAlignment = HorizontalAlignment.Center,
                    VerticalAlignment = VerticalAlignment.Center,
                    ShowButtons = false,
                    HandleUpDownKeys = true,
                    Language = Utils.GetCurThreadXmlLanguage()
                };
                nb.Loaded += new RoutedEventHandler( nb_Loaded );
                nb.PreviewMouseWheel += new MouseWheelEventHandler( nb_PreviewMouseWheel );

                nb.ValueChanged += new EventHandler<PropertyChangedEventArgs<double>>( nb_ValueChanged );
                // The Aux tag stores the frequency value read when the editor was built, so
                // nb_ValueChanged can compare each new value against it.
                nb.Tag           = new Aux { _InitialVal = td._Freq, _ActualVal = Utils.GetPropValByPropName<double>( td, "Freq" ), _sPropName = "Freq" };
                // With UpdateSourceTrigger set to LostFocus, typed or wheeled values reach
                // TestData only when the box loses focus.
                Binding bind     = new Binding( sColName ) { Source = td, Mode = BindingMode.TwoWay, UpdateSourceTrigger = UpdateSourceTrigger.LostFocus };
                nb.SetBinding( C1NumericBox.ValueProperty, bind );

                bdr.Child            = nb;
                nb.PreviewMouseWheel += new MouseWheelEventHandler( nb_PreviewMouseWheel );
            }

            return bdr;
        }

        #endregion

        #endregion

        #region Properties and Member Variables
        /// <summary>
        /// These brushes are shared by every TextBlock the factory builds; gray marks values
        /// holding the double.MinValue marker.
        /// </summary>
        private Brush brBlack = new SolidColorBrush( Colors.Black );
        private Brush brGray = new SolidColorBrush(Colors.LightSlateGray);

        // _sPhasorNames holds names of Phasors like Ia, Uap, Uam, etc (ie, not counted Phasors like I1, I2, or U1p, U1m).
        public static string[] _sPhasorNames = new string[] { "Ia", "Ib", "Ic", "In", "Uap", "Ubp", "Ucp", "Uam", "Ubm", "Ucm" };
        /// <summary>
        /// Counted phasor columns are shown read-only even in edit mode and are never checked for
        /// the gray marker.
        /// </summary>
        public static string[] _sCountedPhasorPropNames = new string[] { "I1", "I2", "U1p", "U1m", "U2p", "U2m", "Unp", "Unm" };
        #endregion

        #region Event Handlers

        /// <summary>
        /// This object rides in an editor's Tag: _InitialVal is the phasor or property value at
        /// creation, _ActualVal is the bound property's value at creation, and _bChanged is set
        /// once the editor moves away from _ActualVal.
        /// </summary>
        public class Aux
        {
            public double _InitialVal;
            public double _ActualVal;
            public bool   _bChanged;
            public string _sPropName;
        }

        /// <summary>
        /// The two builders share this signature, so CreateCellEditor can pick the read-only or the
        /// editable one and call it the same way.
        /// </summary>
        private delegate FrameworkElement GetControl( string a_propname, object a_dataitem, bool a_pad, bool a_bGray );

        /// <summary>
        /// Builds a one-way bound TextBlock with the "0.#" format, so 230.46 shows as "230.5". The
        /// thread's language sets the decimal separator, and the Tag keeps the bound property name.
        /// </summary>
        private FrameworkElement GetCellControl( string a_propName, object a_dataitem, bool a_pad, bool a_bGray )
        {
            TextBlock tb       = new TextBlock
            {
                VerticalAlignment = VerticalAlignment.Center,
                HorizontalAlignment = HorizontalAlignment.Stretch,
                TextAlignment = TextAlignment.Center,
                Height = 20
            };
            tb.Foreground      = a_bGray ? brGray : brBlack;
            tb.Language        = Utils.GetCurThreadXmlLanguage();
            // a_pad is true for the magnitude line, which gets 3 units of top padding against 2
            // for the angle line.
            tb.Padding         = a_pad ? new Thickness( 0, 3, 0, 0 ) : new Thickness( 0, 2, 0, 0 );

            string sNumFormat  = "0.#";
            Binding bind       = new Binding( a_propName ){ Source = a_dataitem, Mode = BindingMode.OneWay, StringFormat = sNumFormat };
            tb.SetBinding( TextBlock.TextProperty, bind );

            tb.Tag = a_propName;

            return tb;
        }

        /// <summary>
        /// Limits depend on the name. Magnitudes start at 0; currents ("I…") go up to 12500 as
        /// whole numbers, except "In", which uses one decimal and 0.1 steps. Other magnitudes go up
        /// to 50 with one decimal. Angles run from -360 to 360 in whole steps.
        /// </summary>
        private FrameworkElement GetEditControl( string a_sPropName, object a_dataItem, bool a_pad = false, bool a_bGray = false )
        {
            bool bMag   = a_sPropName.Contains( "Mag" );
            double nmin;
            double nmax;
            double ninc = 1;
            string sFmt;

            if ( bMag )
            {
                nmin = 0;

                if ( a_sPropName.StartsWith( "I" ) )
                {
                    nmax = 12500;
                    sFmt = "D";

                    // "In" also starts with "I", so this nested check must come after the current
                    // case to override its format and step.
                    if ( a_sPropName.StartsWith( "In" ) )
                    {
                        sFmt = "F1";
                        ninc = 0.1;
                    }
                }
                else
                {
                    nmax = 50;
                    sFmt = "F1";
                    ninc = 0.1;
                }
            }
            else
            {
                nmin = -360;
                nmax = 360;
                sFmt = "D";
            }

            C1.WPF.C1NumericBox cb = new C1.WPF.C1NumericBox
            {
                HorizontalContentAlignment  = System.Windows.HorizontalAlignment.Center,
                VerticalContentAlignment    = System.Windows.VerticalAlignment.Center,
                Minimum                     = nmin,
                Maximum                     = nmax,
                Increment                   = ninc,
                Format                      = sFmt,
                BorderBrush                 = Brushes.Transparent,
                Background                  = Brushes.Transparent,
                ShowButtons                 = false,
                HandleUpDownKeys            = true,
                SelectOnFocus               = SelectOnFocusCondition.Always,
                Language                    = Utils.GetCurThreadXmlLanguage()
            };

            TestData td = a_dataItem as TestData;
            // Removing the "Mag" or "Angle" suffix gives the enum name, so "IbMag" becomes "Ib",
            // which picks TestData.Val.Ib and its Phasor.
            TestData.Val va = Utils.ToEnum<TestData.Val>( a_sPropName.Replace( bMag ? "Mag" : "Angle", string.Empty ) );
            Phasor ph       = td[va] as Phasor;
            double dVal     = Utils.GetPropValByPropName<double>( td, a_sPropName );

            // The initial value comes from the Phasor (_mag for magnitudes, the Angle property for
            // angles), while _ActualVal comes from the bound property read through Utils.
            cb.Tag          = new Aux { _InitialVal = bMag ? ph._mag : ph.Angle, _ActualVal = dVal, _sPropName = a_sPropName };
            cb.Loaded      += new RoutedEventHandler(nb_Loaded);
            cb.PreviewMouseWheel += new MouseWheelEventHandler( nb_PreviewMouseWheel );

            cb.ValueChanged += new EventHandler<PropertyChangedEventArgs<double>>( nb_ValueChanged );
            Binding bind    = new Binding( a_sPropName ) { Source = a_dataItem, Mode = BindingMode.TwoWay, UpdateSourceTrigger = UpdateSourceTrigger.LostFocus };
            cb.SetBinding( C1NumericBox.ValueProperty, bind );

            return cb;
        }

        private FrameworkElement GetTextBlock( string a_propName, object a_dataItem, string a_SF, bool a_bGray = false )
        {
            TextBlock tb = new TextBlock()
            {
                VerticalAlignment   = System.Windows.VerticalAlignment.Center,
                HorizontalAlignment = HorizontalAlignment.Center
            };

            tb.Foreground = a_bGray ? brGray : brBlack;

            Binding bind = new Binding( a_propName ){ Source = a_dataItem, Mode = BindingMode.OneWay, StringFormat = a_SF };
            tb.SetBinding( TextBlock.TextProperty, bind );

            return tb;
        }

        /// <summary>
        /// Reaches into the numeric box's template: the first visual child Grid, then its first
        /// child Grid, then that grid's second child, the text box, whose selection color is
        /// changed. If the template has not been applied yet, there are no children and the method
        /// returns.
        /// </summary>
        private void nb_Loaded( object sender, RoutedEventArgs e )
        {
            C1.WPF.C1NumericBox nb = (C1.WPF.C1NumericBox)sender;

            if (VisualTreeHelper.GetChildrenCount(nb) == 0)
            {
                return;
            }

            var gd = VisualTreeHelper.GetChild( nb, 0 ) as Grid;
            var gd1 = gd.Children[0] as Grid;
            var tb4 = gd1.Children[1] as C1TextBoxBase;

            tb4.SelectionBrush = Brushes.YellowGreen;
        }

        private void nb_PreviewMouseWheel( object sender, MouseWheelEventArgs e )
        {
            C1.WPF.C1NumericBox nb = sender as C1.WPF.C1NumericBox;

            // Without keyboard focus the wheel is swallowed. Marking the preview event handled
            // also marks the bubbling MouseWheel handled, so the value does not change.
            if (!nb.IsKeyboardFocusWithin)
            {
                e.Handled = true;
                return;
            }

            int nDelta   = e.Delta;
            // Each wheel event moves exactly one Increment, whatever the size of Delta. For
            // example, 50.00 with a step of 0.01 becomes 50.01 on an upward turn, and the result
            // is clamped, so a frequency of 65 stays 65.
            double dNewVal  = nb.Value + ( e.Delta >= 0 ? nb.Increment : -nb.Increment );

            if (( dNewVal ) > nb.Maximum)
            {
                dNewVal = nb.Maximum;
            }
            else if ( dNewVal < nb.Minimum )
            {
                dNewVal = nb.Minimum;
            }

            nb.Value    = dNewVal;
            e.Handled   = true;
        }

        private void nb_ValueChanged(object sender, PropertyChangedEventArgs<double> e)
        {
            C1.WPF.C1NumericBox nb = sender as C1.WPF.C1NumericBox;
            Aux _aux = (nb as FrameworkElement).Tag as Aux;

            // Once set, the flag stays true even if the value is later turned back to _ActualVal.
            if ( _aux._ActualVal != e.NewValue )
            {
                _aux._bChanged = true;
            }
        }

        private void cb_DropDownClosed( object sender, EventArgs e )
        {
            // The grid is found by walking up the visual tree, and editing is only finished while
            // an editor is active, so a close with no active edit does nothing.
            C1FlexGrid dg = (sender as DependencyObject).FindVisualParent<C1FlexGrid>();

            if (dg != null && dg.ActiveEditor != null)
            {
                dg.FinishEditing();
            }
        }

        private void popup_PreviewMouseLeftButtonUp( object sender, MouseButtonEventArgs e )
        {
            Popup p         = sender as Popup;
            ListBox li      = p.Child as ListBox;

            // A click that leaves selection on "--", Trip or Close closes the popup; when the time
            // entry is selected, focus moves to its numeric box so typing goes to Time.
            if (li.SelectedIndex != 3)
            {
                p.IsOpen = false;
                return;
            }

            ( ( li.Items[3] as ListBoxItem ).Content as C1.WPF.C1NumericBox ).Focus();
        }

        /// <summary>
        /// This runs on mouse down, before the popup's mouse-up handler, so clicking the numeric
        /// box selects item 3 first and the popup stays open.
        /// </summary>
        private void nb_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            ListBox li      = ( sender as DependencyObject).FindVisualParent<ListBox>();
            li.SelectedIndex = 3;
        }
        #endregion        // Event Handlers
    } // class DgCellFactory


    #region Value Converters

    /// <summary>
    /// Maps true to a shared arrow image and false to null, so bound images are shown only for true
    /// values.
    /// </summary>
    public class BoolToImageConverter : IValueConverter
    {
        public BoolToImageConverter()
        {
            _bi = new BitmapImage();
            _bi.BeginInit();
            // The image is loaded from the application's resources through a pack URI.
            _bi.UriSource = new Uri( "pack://application:,,,/Images/arrow_16.png", UriKind.Absolute );
            _bi.EndInit();
            // Freezing makes the bitmap read-only, so the one decoded image can be handed to every
            // binding target.
            _bi.Freeze();
        }

        private BitmapImage _bi;

        public object Convert( object value, Type targetType, object parameter, System.Globalization.CultureInfo culture )
        {
            // The cast expects a bool and fails on any other value.
            bool vis = (bool)value;

            if ( !vis )
            {
                return null;
            }

            return _bi;
        }

        public object ConvertBack( object value, Type targetType, object parameter, System.Globalization.CultureInfo culture )
        {
            // The converter only works one way: images are never converted back to bools.
            throw new NotSupportedException();
        }

        /// <summary>
        /// One shared instance lets bindings reuse the converter without creating new ones, so the
        /// image is loaded once.
        /// </summary>
        public static BoolToImageConverter Instance = new BoolToImageConverter();
    }  // class BoolToImageConverter
    #endregion   // Valueconverters
}  // namespace VALVIZO
