/*
 * A WPF user control that edits one Value whose type can vary. It shows one of several inner
 * editors, chosen by CurrentEditorMode: a text box, Telerik numeric and date editors, a
 * big-integer editor, a bool editor, or a tuple popup. Setting ColumnDataType runs
 * SetColumnDataType, which sets masks, the date input mode and the watermark, then sets ValueType;
 * OnValueTypeChanged maps that type to an EditorMode. Each change to Value is raised as a bubbling
 * ValueChanged routed event, and in big-integer mode it is also pushed into a
 * BigIntegerEditorController, which writes edits back into Value. The property callbacks and event
 * handlers catch exceptions and pass them to AppMessageExceptionHandler.
 */
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.ClientFramework.Helpers;
using PelneRex.Shared;
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Threading;
using Telerik.Windows;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView;
using Telerik.Windows.Controls.MaskedInput;

namespace PelneRex.Resonance.ClientFramework.Controls
{
    using Client = global::PelneRex.Client;
    /// <summary>
    /// Interaction logic for MultiDataTypeEditor.xaml
    /// </summary>
    public partial class MultiDataTypeEditor : System.Windows.Controls.UserControl
    {
        /// <summary>
        /// Links bigIntEditor to Value. The constructor gives it a getter for Value and a setter
        /// that uses SetCurrentValue, so the editor's writes update Value without replacing any
        /// binding on it. It is null until the constructor assigns it, which is why callers use the
        /// null-conditional operator.
        /// </summary>
        private BigIntegerEditorController _bigIntController;

        /// <summary>
        /// Selects which inner editor is shown. It defaults to Blank, the enum's first value, and
        /// is changed by OnValueTypeChanged and by several cases of SetColumnDataType.
        /// </summary>
        public static readonly System.Windows.DependencyProperty CurrentEditorModeProperty =
            System.Windows.DependencyProperty.Register("CurrentEditorMode", typeof(EditorMode),
            typeof(MultiDataTypeEditor));

        /// <summary>
        /// Binds two-way by default and updates the source on every change
        /// (UpdateSourceTrigger.PropertyChanged), so a binding needs no Mode or trigger of its own;
        /// OnValueChanged handles each change.
        /// </summary>
        public static readonly System.Windows.DependencyProperty ValueProperty =
            System.Windows.DependencyProperty.Register("Value", typeof(object),
            typeof(MultiDataTypeEditor), new System.Windows.FrameworkPropertyMetadata(null,
                System.Windows.FrameworkPropertyMetadataOptions.BindsTwoWayByDefault,
                OnValueChanged, (System.Windows.CoerceValueCallback)null, false, System.Windows.Data.UpdateSourceTrigger.PropertyChanged));

        /// <summary>
        /// Registered without a default, so it starts as null. Each real change runs
        /// OnValueTypeChanged to pick an EditorMode; assigning the type it already holds raises no
        /// callback and leaves the mode as it is.
        /// </summary>
        public static readonly System.Windows.DependencyProperty ValueTypeProperty =
            System.Windows.DependencyProperty.Register("ValueType", typeof(System.Type), typeof(MultiDataTypeEditor),
                new PropertyMetadata(OnValueTypeChanged));

        public static readonly System.Windows.DependencyProperty IsReadOnlyProperty =
            System.Windows.DependencyProperty.Register("IsReadOnly", typeof(bool), typeof(MultiDataTypeEditor),
                new PropertyMetadata(false));

        /// <summary>
        /// Has no change callback, so a new Mask reaches the numeric editor only on the next
        /// SetColumnDataType call, and only while IsMaskAutomatic is false.
        /// </summary>
        public static readonly System.Windows.DependencyProperty MaskProperty =
            System.Windows.DependencyProperty.Register("Mask", typeof(string), typeof(MultiDataTypeEditor));

        /// <summary>
        /// Defaults to true. In that state SetColumnDataType uses its built-in mask and format for
        /// each numeric type and overwrites Mask with that mask, which is null for non-numeric
        /// types.
        /// </summary>
        public static readonly System.Windows.DependencyProperty IsMaskAutomaticProperty =
            System.Windows.DependencyProperty.Register("IsMaskAutomatic", typeof(bool),
            typeof(MultiDataTypeEditor), new UIPropertyMetadata(true));

        /// <summary>
        /// Each change runs SetColumnDataType through OnColumnDataTypeChanged.
        /// </summary>
        public static readonly System.Windows.DependencyProperty ColumnDataTypeProperty =
            System.Windows.DependencyProperty.Register("ColumnDataType", typeof(ColumnDataType),
            typeof(MultiDataTypeEditor), new PropertyMetadata(OnColumnDataTypeChanged));

        public static readonly DependencyProperty MaxLengthProperty =
            System.Windows.DependencyProperty.Register("MaxLength", typeof(int), typeof(MultiDataTypeEditor),
            new UIPropertyMetadata(0));

        /// <summary>
        /// OnIsNullableChanged passes this to numericEditor.SetAllowNull; the other inner editors
        /// are not affected.
        /// </summary>
        public static readonly DependencyProperty IsNullableProperty =
            System.Windows.DependencyProperty.Register("IsNullable", typeof(bool), typeof(MultiDataTypeEditor),
            new UIPropertyMetadata(false, new PropertyChangedCallback(OnIsNullableChanged)));

        /// <summary>
        /// Typed as object; OnMinValueInclusiveChanged passes it unchanged to
        /// numericEditor.SetMinimum, so it bounds only the numeric editor.
        /// </summary>
        public static readonly DependencyProperty MinValueInclusiveProperty =
            System.Windows.DependencyProperty.Register("MinValueInclusive", typeof(object), typeof(MultiDataTypeEditor),
            new PropertyMetadata(null, OnMinValueInclusiveChanged));

        public static readonly DependencyProperty MaxValueInclusiveProperty =
            System.Windows.DependencyProperty.Register("MaxValueInclusive", typeof(object), typeof(MultiDataTypeEditor),
            new PropertyMetadata(null, OnMaxValueInclusiveChanged));

        /// <summary>
        /// Read by the IsVisibleChanged handlers. When true, an inner editor that becomes visible
        /// takes focus, and the text, numeric and big-integer editors also select their content.
        /// </summary>
        public static readonly DependencyProperty GiveFocusOnVisibleProperty =
            System.Windows.DependencyProperty.Register("GiveFocusOnVisible", typeof(bool),
            typeof(MultiDataTypeEditor), new PropertyMetadata(false));

        /// <summary>
        /// Starts as the date-and-time prompt; SetColumnDataType replaces it with the date,
        /// date-and-time or time prompt for those column types.
        /// </summary>
        public static readonly DependencyProperty DateTimeWatermarkContentProperty =
            System.Windows.DependencyProperty.Register("DateTimeWatermarkContent", typeof(object),
            typeof(MultiDataTypeEditor), new PropertyMetadata(Client.Globalization.Shared.EnterDatetime));

        public static readonly DependencyProperty TupleValueDisplayNameProperty =
            System.Windows.DependencyProperty.Register("TupleValueDisplayName", typeof(string),
            typeof(MultiDataTypeEditor), new PropertyMetadata(null));

        public static readonly DependencyProperty IsOnDarkBackgroundProperty =
            System.Windows.DependencyProperty.Register("IsOnDarkBackground", typeof(bool), typeof(MultiDataTypeEditor),
            new PropertyMetadata(false));

        public static readonly DependencyProperty InnerBorderThicknessProperty =
            System.Windows.DependencyProperty.Register("InnerBorderThickness", typeof(Thickness), typeof(MultiDataTypeEditor),
            new PropertyMetadata(new Thickness(1.0)));

        /// <summary>
        /// Raised by OnValueChanged with the old and new values, so a parent can handle changes
        /// from any instance in its subtree without binding to Value.
        /// </summary>
        public static readonly RoutedEvent ValueChangedEvent =
            System.Windows.EventManager.RegisterRoutedEvent("ValueChanged", RoutingStrategy.Bubble, typeof(RoutedPropertyChangedEventHandler<object>), typeof(MultiDataTypeEditor));

        public event RoutedPropertyChangedEventHandler<object> ValueChanged
        {
            add { AddHandler(ValueChangedEvent, value); }
            remove { RemoveHandler(ValueChangedEvent, value); }
        }

        /// <summary>
        /// Order matters here. The controller is created before ValueType is set, so the
        /// OnValueTypeChanged call triggered below can already reach it. Moving ValueType from its
        /// null default to string fires that callback, which switches the mode from Blank to
        /// TextBox, so a new control starts in text mode.
        /// </summary>
        public MultiDataTypeEditor()
        {
            InitializeComponent();
            // The getter reads Value at call time, and the setter uses SetCurrentValue, so writes
            // from the big-integer editor pass through OnValueChanged and the ValueChanged event
            // like any other change.
            _bigIntController = new BigIntegerEditorController(
                bigIntEditor,
                () => Value,
                v => SetCurrentValue(ValueProperty, v));
            SetCurrentValue(CurrentEditorModeProperty, MultiDataTypeEditor.EditorMode.Blank);
            SetCurrentValue(ValueTypeProperty, typeof(string));
        }

        /// <summary>
        /// Sets up the inner editors for a column type, then sets ValueType, which usually picks
        /// the mode through OnValueTypeChanged. Some cases also set CurrentEditorMode directly, and
        /// a later ValueType change can override that. Example: for String the mode becomes Blank,
        /// then ValueType becomes string; if it was already string no callback runs and Blank
        /// stays, otherwise the callback switches to TextBox. The method is public, so it can run
        /// without ColumnDataType changing.
        /// </summary>
        public void SetColumnDataType(ColumnDataType columnType)
        {
            // Both stay null for column types not listed below. A null ValueType matches no branch
            // in OnValueTypeChanged, so the mode is kept, and with IsMaskAutomatic true Mask also
            // becomes null.
            Type valueType = null!;
            string autoMask = null!;

            switch (columnType)
            {
                // Any uses object, which OnValueTypeChanged shows in the text box.
                case ColumnDataType.Any:
                    valueType = typeof(object);
                    break;

                // Date, DateTime and Time all edit a DateTime and differ only in the date editor's
                // InputMode and the watermark. Because the value type is the same, switching among
                // them raises no further ValueType callback.
                case ColumnDataType.Date:
                    valueType = typeof(DateTime);
                    dateEditor.InputMode = Telerik.Windows.Controls.InputMode.DatePicker;
                    this.SetCurrentValue(DateTimeWatermarkContentProperty, PelneRex.Client.Globalization.Shared.EnterDate);
                    break;

                case ColumnDataType.DateTime:
                    valueType = typeof(DateTime);
                    dateEditor.InputMode = Telerik.Windows.Controls.InputMode.DateTimePicker;
                    this.SetCurrentValue(DateTimeWatermarkContentProperty, PelneRex.Client.Globalization.Shared.EnterDatetime);
                    break;

                // With IsMaskAutomatic, the numeric editor gets the built-in mask and the standard
                // format "n6" (grouped digits, six decimals); Money and Integer follow the same
                // pattern with "n2" and "n0".
                case ColumnDataType.Double:
                    valueType = typeof(double);
                    autoMask = "#10.6";
                    if (IsMaskAutomatic)
                    {
                        numericEditor.Mask = autoMask;
                        numericEditor.FormatString = "n6";
                    }
                    else
                    {
                        // With a manual mask, an empty or null Mask leaves the numeric editor's
                        // Mask and FormatString as they were, including any set by an earlier
                        // automatic call.
                        if (!System.String.IsNullOrEmpty(Mask))
                        {
                            numericEditor.Mask = Mask;
                            // Cleared so a format string set by an earlier automatic call is not
                            // kept alongside the custom mask.
                            numericEditor.FormatString = null!;
                        }
                    }
                    break;

                case ColumnDataType.Money:
                    valueType = typeof(decimal);
                    autoMask = "#10.2";
                    if (IsMaskAutomatic)
                    {
                        numericEditor.Mask = autoMask;
                        numericEditor.FormatString = "n2";
                    }
                    else
                    {
                        if (!System.String.IsNullOrEmpty(Mask))
                        {
                            numericEditor.Mask = Mask;
                            numericEditor.FormatString = null!;
                        }
                    }
                    break;

                // Integer maps to int, which OnValueTypeChanged shows in the numeric editor; the
                // automatic format "n0" shows no decimals.
                case ColumnDataType.Integer:
                    valueType = typeof(int);
                    autoMask = "#10";
                    if (IsMaskAutomatic)
                    {
                        numericEditor.Mask = autoMask;
                        numericEditor.FormatString = "n0";
                    }
                    else
                    {
                        if (!System.String.IsNullOrEmpty(Mask))
                        {
                            numericEditor.Mask = Mask;
                            numericEditor.FormatString = null!;
                        }
                    }
                    break;

                // Edited as long, which OnValueTypeChanged sends to the big-integer editor and its
                // controller rather than the numeric editor; no mask is applied in this case.
                case ColumnDataType.BigInteger:
                    valueType = typeof(long);
                    break;

                case ColumnDataType.Bool:
                    valueType = typeof(bool);
                    // Converts the current value to bool before switching editors. Its text goes
                    // through bool.TryParse, which ignores case and surrounding whitespace;
                    // anything else becomes false. Example: true stays true, "TRUE" gives true,
                    // "1" gives false, and null becomes "" and then false. The string pattern
                    // always matches because its operand is never null.
                    Value = (Value?.ToString() ?? string.Empty) is string s && bool.TryParse(s, out bool b) ? b : false;
                    CurrentEditorMode = MultiDataTypeEditor.EditorMode.BoolEditor;
                    break;

                case ColumnDataType.String:
                    valueType = typeof(string);
                    CurrentEditorMode = MultiDataTypeEditor.EditorMode.Blank;
                    break;

                // The mode set here matches what OnValueTypeChanged picks for TupleValue, so both
                // paths agree.
                case ColumnDataType.Tuple:
                    valueType = typeof(Resonance.QueryGenerator.TupleValue);
                    CurrentEditorMode = EditorMode.TupleValueEditor;
                    break;

                // Binary is edited as plain text; ValueType string also maps to TextBox, so the
                // mode holds.
                case ColumnDataType.Binary:
                    valueType = typeof(string);
                    CurrentEditorMode = EditorMode.TextBox;
                    break;

                case ColumnDataType.Time:
                    valueType = typeof(DateTime);
                    this.SetCurrentValue(DateTimeWatermarkContentProperty, PelneRex.Client.Globalization.Shared.EnterTime);
                    // Time is edited with the time-only input mode.
                    dateEditor.InputMode = Telerik.Windows.Controls.InputMode.TimePicker;
                    break;
            }

            // Fires OnValueTypeChanged only when the type differs from the current one.
            SetCurrentValue(ValueTypeProperty, valueType);

            // With an automatic mask, Mask is overwritten on every call, with null for non-numeric
            // types. When IsMaskAutomatic is false, Mask is never written here.
            if (IsMaskAutomatic)
            {
                SetCurrentValue(MaskProperty, autoMask);
            }
        }

        public ColumnDataType ColumnDataType
        {
            get { return (ColumnDataType)GetValue(ColumnDataTypeProperty); }
            set { SetValue(ColumnDataTypeProperty, value); }
        }

        public MultiDataTypeEditor.EditorMode CurrentEditorMode
        {
            get { return (MultiDataTypeEditor.EditorMode)GetValue(CurrentEditorModeProperty); }
            set { SetValue(CurrentEditorModeProperty, value); }
        }

        public object Value
        {
            get { return (object)GetValue(ValueProperty); }
            set { SetValue(ValueProperty, value); }
        }

        public System.Type ValueType
        {
            get { return (System.Type)GetValue(ValueTypeProperty); }
            set { SetValue(ValueTypeProperty, value); }
        }

        public string Mask
        {
            get { return (string)GetValue(MaskProperty); }
            set { SetValue(MaskProperty, value); }
        }

        public bool IsMaskAutomatic
        {
            get { return(bool)GetValue(IsMaskAutomaticProperty); }
            set { SetValue(IsMaskAutomaticProperty, value); }
        }

        public bool IsReadOnly
        {
            get { return (bool)GetValue(IsReadOnlyProperty); }
            set { SetValue(IsReadOnlyProperty, value); }
        }

        public int MaxLength
        {
            get { return (int)GetValue(MaxLengthProperty); }
            set { SetValue(MaxLengthProperty, value); }
        }

        public bool IsNullable
        {
            get { return (bool)GetValue(IsNullableProperty); }
            set { SetValue(IsNullableProperty, value); }
        }

        /// <summary>
        /// The cast cannot fail because the property is registered as bool.
        /// </summary>
        private static void OnIsNullableChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            try
            {
                MultiDataTypeEditor multiTypeEditor = (MultiDataTypeEditor)sender;
                // Only the numeric editor is told whether an empty value is allowed.
                multiTypeEditor.numericEditor.SetAllowNull((bool)e.NewValue);
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        public object MinValueInclusive
        {
            get { return (object)GetValue(MinValueInclusiveProperty); }
            set { SetValue(MinValueInclusiveProperty, value); }
        }

        /// <summary>
        /// Passes the new bound, which may be null, straight to the numeric editor; it is not
        /// converted to the current ValueType here.
        /// </summary>
        private static void OnMinValueInclusiveChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            try
            {
                MultiDataTypeEditor multiTypeEditor = (MultiDataTypeEditor)sender;
                multiTypeEditor.numericEditor.SetMinimum(e.NewValue);
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        public object MaxValueInclusive
        {
            get { return (object)GetValue(MaxValueInclusiveProperty); }
            set { SetValue(MaxValueInclusiveProperty, value); }
        }

        /// <summary>
        /// Like the minimum, the raw object goes to numericEditor.SetMaximum, so this bound reaches
        /// only the numeric editor.
        /// </summary>
        private static void OnMaxValueInclusiveChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            try
            {
                MultiDataTypeEditor multiTypeEditor = (MultiDataTypeEditor)sender;
                multiTypeEditor.numericEditor.SetMaximum(e.NewValue);
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        public bool GiveFocusOnVisible
        {
            get { return (bool)GetValue(GiveFocusOnVisibleProperty); }
            set { SetValue(GiveFocusOnVisibleProperty, value); }
        }

        public object DateTimeWatermarkContent
        {
            get { return (object)GetValue(DateTimeWatermarkContentProperty); }
            set { SetValue(DateTimeWatermarkContentProperty, value); }
        }

        public string TupleValueDisplayName
        {
            get { return (string)GetValue(TupleValueDisplayNameProperty); }
            set { SetValue(TupleValueDisplayNameProperty, value); }
        }

        public bool IsOnDarkBackground
        {
            get { return (bool)GetValue(IsOnDarkBackgroundProperty); }
            set { SetValue(IsOnDarkBackgroundProperty, value); }
        }

        public System.Windows.Thickness InnerBorderThickness
        {
            get { return (Thickness)GetValue(InnerBorderThicknessProperty); }
            set { SetValue(InnerBorderThicknessProperty, value); }
        }

        /// <summary>
        /// WPF skips property callbacks when the value is unchanged, so assigning the same column
        /// type again does not reset the editors.
        /// </summary>
        private static void OnColumnDataTypeChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            try
            {
                MultiDataTypeEditor multiTypeEditor = (MultiDataTypeEditor)sender;
                var newType = (ColumnDataType)e.NewValue;
                multiTypeEditor.SetColumnDataType(newType);
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Maps the new ValueType to an editor mode by exact type comparison. Example: int and
        /// double give NumericEditor, long and ulong give BigIntegerEditor, and char, string and
        /// object give TextBox. Nullable types such as int? match none of these, and neither does
        /// null; in those cases the current mode is kept.
        /// </summary>
        private static void OnValueTypeChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            try
            {
                var typeEditor = (MultiDataTypeEditor)sender;
                var newType = (System.Type)e.NewValue;
                if (newType == typeof(char) || (newType == typeof(string)))
                {
                    typeEditor.SetCurrentValue(CurrentEditorModeProperty, MultiDataTypeEditor.EditorMode.TextBox);
                }
                else if (newType == typeof(long) || newType == typeof(ulong))
                {
                    typeEditor.SetCurrentValue(CurrentEditorModeProperty, MultiDataTypeEditor.EditorMode.BigIntegerEditor);
                    // Syncs right after switching so the big-integer editor shows the current
                    // Value; the null check covers a call made before the constructor has created
                    // the controller.
                    typeEditor._bigIntController?.SyncFromValue();
                }
                else if ((newType == typeof(System.UInt32)) ||
                    (newType == typeof(System.Int32)) ||
                    (newType == typeof(System.UInt16)) ||
                    (newType == typeof(System.Int16)) ||
                    (newType == typeof(System.SByte)) ||
                    (newType == typeof(System.Byte)) ||
                    (newType == typeof(System.Single)) ||
                    (newType == typeof(System.Double)) ||
                    (newType == typeof(System.Decimal)))
                {
                    // The remaining built-in integer and floating-point types, unsigned and 8-bit
                    // ones included, share the numeric editor, whose limits come from
                    // MinValueInclusive and MaxValueInclusive.
                    typeEditor.SetCurrentValue(CurrentEditorModeProperty, MultiDataTypeEditor.EditorMode.NumericEditor);
                }
                else if (newType == typeof(System.DateTime))
                {
                    typeEditor.SetCurrentValue(CurrentEditorModeProperty, MultiDataTypeEditor.EditorMode.DateTimeEditor);
                }
                else if (newType == typeof(object))
                {
                    typeEditor.SetCurrentValue(CurrentEditorModeProperty, MultiDataTypeEditor.EditorMode.TextBox);
                }
                else if (newType == typeof(Resonance.QueryGenerator.TupleValue))
                {
                    typeEditor.SetCurrentValue(CurrentEditorModeProperty, MultiDataTypeEditor.EditorMode.TupleValueEditor);
                }
                else if (newType == typeof(bool))
                {
                    // Setting ValueType to bool directly selects this mode without the bool
                    // conversion that SetColumnDataType applies in its Bool case.
                    typeEditor.SetCurrentValue(CurrentEditorModeProperty, MultiDataTypeEditor.EditorMode.BoolEditor);
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Runs on every real change to Value, whether it comes from a binding, an inner editor or
        /// the controller.
        /// </summary>
        private static void OnValueChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            try
            {
                if (sender is MultiDataTypeEditor multiTypeEditor)
                {
                    // Only big-integer mode gets a controller sync here, so that editor also shows
                    // values set from outside; other modes get no sync from this method.
                    if (multiTypeEditor.CurrentEditorMode == MultiDataTypeEditor.EditorMode.BigIntegerEditor)
                        multiTypeEditor._bigIntController?.SyncFromValue();
                    // Raised after the sync, carrying the old and new values, and bubbles up from
                    // this control.
                    multiTypeEditor.RaiseEvent(new RoutedPropertyChangedEventArgs<object>(e.OldValue, e.NewValue, MultiDataTypeEditor.ValueChangedEvent));
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Passes focus that lands on the control itself to an inner editor, checking them in a
        /// fixed order and stopping at the first visible one; the date and tuple editors are not in
        /// the chain.
        /// </summary>
        private void UserControl_GotFocus(object sender, RoutedEventArgs e)
        {
            try
            {
                if (this.textEditor?.IsVisible == true)
                {
                    this.textEditor.Focus();
                }
                else if (this.numericEditor?.IsVisible == true)
                {
                }
                else if (this.bigIntEditor?.IsVisible == true)
                {
                    this.bigIntEditor.Focus();
                }
                else if (this.boolEditor?.IsVisible == true)
                {
                    this.boolEditor.Focus();
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Same chain as UserControl_GotFocus, but also calls Keyboard.Focus, so keyboard focus
        /// moves into the inner editor as well as logical focus.
        /// </summary>
        private void UserControl_GotKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            try
            {
                if (this.textEditor?.IsVisible == true)
                {
                    this.textEditor.Focus();
                    Keyboard.Focus(this.textEditor);
                }
                else if (this.numericEditor?.IsVisible == true)
                {
                }
                else if (this.bigIntEditor?.IsVisible == true)
                {
                    this.bigIntEditor.Focus();
                    Keyboard.Focus(this.bigIntEditor);
                }
                else if (this.boolEditor?.IsVisible == true)
                {
                    this.boolEditor.Focus();
                    Keyboard.Focus(this.boolEditor);
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Only the change to visible matters; with GiveFocusOnVisible, focusing and selecting the
        /// text are deferred.
        /// </summary>
        private void textEditor_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            try
            {
                if (e.NewValue is bool val && val)
                {
                    if (this.GiveFocusOnVisible)
                    {
                        // ApplicationIdle runs this after the dispatcher has processed the layout
                        // and render work queued by the mode switch.
                        this.Dispatcher.BeginInvoke(DispatcherPriority.ApplicationIdle, new Action(() =>
                        {
                            this.textEditor.Focus();
                            this.textEditor.SelectAll();
                        }));
                    }
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Unlike the other editors, the date editor is focused at once, without deferral and
        /// without selecting its content.
        /// </summary>
        private void dateEditor_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            try
            {
                if (e.NewValue is bool val && val)
                {
                    if (this.GiveFocusOnVisible)
                    {
                        this.dateEditor.Focus();
                    }
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        private void numericEditor_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            try
            {
                if (e.NewValue is bool val && val)
                {
                    if (this.GiveFocusOnVisible)
                    {
                        // Deferred to idle priority like the text editor. The lambda has its own
                        // try/catch because it runs after this method's try block has exited.
                        this.Dispatcher.BeginInvoke(DispatcherPriority.ApplicationIdle, new Action(() =>
                        {
                            try
                            {
                                this.numericEditor.Focus();
                                this.numericEditor.SelectAll();
                            }
                            catch (Exception ex)
                            {
                                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
                            }
                        }));
                    }
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Same pattern as numericEditor_IsVisibleChanged, applied to the big-integer editor.
        /// </summary>
        private void bigIntEditor_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            try
            {
                if (e.NewValue is bool val && val)
                {
                    if (this.GiveFocusOnVisible)
                    {
                        this.Dispatcher.BeginInvoke(DispatcherPriority.ApplicationIdle, new Action(() =>
                        {
                            try
                            {
                                this.bigIntEditor.Focus();
                                this.bigIntEditor.SelectAll();
                            }
                            catch (Exception ex)
                            {
                                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
                            }
                        }));
                    }
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Opens the tuple popup only when Value holds a TupleValue; otherwise a warning goes to
        /// the status bar and nothing opens.
        /// </summary>
        private void openTupleEditorPopupButton_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            try
            {
                if (this.Value is Resonance.QueryGenerator.TupleValue tupleValue)
                {
                    // The popup border's DataContext is the same object that Value holds, not a
                    // copy of it.
                    this.tupleEditorBorder.DataContext = this.Value;
                    this.tupleEditorPopup.IsOpen = true;
                }
                else
                {
                    UIHelper.SetWarningStatusBarText(Client.Globalization.Shared.NoTupleValueIsAvailableToEdit);
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        private void tupleEditorPopup_Closed(object sender, EventArgs e)
        {
            try
            {
                // Clearing the DataContext on close detaches the popup's content from the tuple
                // value until the popup is opened again.
                this.tupleEditorBorder.DataContext = null;
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Accept only closes the popup; nothing is copied back to Value here, and
        /// tupleEditorPopup_Closed then clears the DataContext.
        /// </summary>
        private void editTuplePopupAcceptButton_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            try
            {
                this.tupleEditorPopup.IsOpen = false;
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// The bool editor is focused at idle priority with both Focus and Keyboard.Focus; nothing
        /// is selected.
        /// </summary>
        private void boolEditor_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            try
            {
                if (e.NewValue is bool val && val)
                {
                    if (this.GiveFocusOnVisible)
                    {
                        this.Dispatcher.BeginInvoke(DispatcherPriority.ApplicationIdle, new Action(() =>
                        {
                            try
                            {
                                this.boolEditor.Focus();
                                Keyboard.Focus(this.boolEditor);
                            }
                            catch (Exception ex)
                            {
                                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
                            }
                        }));
                    }
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Values of CurrentEditorMode. Blank is set only by the constructor and the String column
        /// case; the rest match the inner editors and are chosen by OnValueTypeChanged or
        /// SetColumnDataType.
        /// </summary>
        public enum EditorMode
        {
            Blank,
            TextBox,
            DateTimeEditor,
            NumericEditor,
            BigIntegerEditor,
            TupleValueEditor,
            BoolEditor
        }
    }
}
