/*
 * Shows one inner editor at a time for a typed value: a text box, a date/time picker, a masked
 * numeric input, a check box, or a text box driven by a BigIntegerEditorController. ColumnDataType
 * flows into SetColumnDataType, which sets up the numeric and date parts and writes ValueType, and
 * OnValueTypeChanged maps that CLR type to CurrentEditorMode. The parts exist only after
 * OnApplyTemplate, so _isTemplateApplied gates each callback that touches them, and
 * OnApplyTemplate replays any column type and numeric limits set earlier. Value binds two-way and
 * raises the bubbling ValueChanged event, and focus reaching the control is passed to a visible
 * inner editor.
 */
using PelneRex.Client.Globalization;
using PelneRex.Resonance.Process;
using PelneRex.Shared;
using System;
using System.Collections.Concurrent;
using System.Data.Common;
using System.Windows;
using System.Windows.Automation;
using System.Windows.Input;
using Telerik.Windows.Controls;

namespace PelneRex.Resonance.ClientFramework.Controls
{
    /// <summary>
    /// These part names are the ones OnApplyTemplate looks up; a template that lacks a part leaves
    /// its field null, and the code null-checks each field before use.
    /// </summary>
    [TemplatePart(Name = "PART_BooleanEditor", Type = typeof(System.Windows.Controls.CheckBox))]
    [TemplatePart(Name = "PART_TextEditor", Type = typeof(System.Windows.Controls.TextBox))]
    [TemplatePart(Name = "PART_DateEditor", Type = typeof(RadDateTimePicker))]
    [TemplatePart(Name = "PART_NumericEditor", Type = typeof(RadMaskedNumericInput))]
    [TemplatePart(Name = "PART_BigIntegerEditor", Type = typeof(System.Windows.Controls.TextBox))]
    public class DataTypeValueEditor : System.Windows.Controls.Control
    {
        /// <summary>
        /// The editor kinds CurrentEditorMode can hold; OnValueTypeChanged picks one from
        /// ValueType, and SetColumnDataType writes Blank or TextBox directly for the None and
        /// String column types.
        /// </summary>
        public enum EditorMode
        {
            Blank,
            TextBox,
            DateTimeEditor,
            NumericEditor,
            BooleanEditor,
            BigIntegerEditor
        }

        #region Dependency properties declaration

        /// <summary>
        /// No metadata is given, so the default is default(EditorMode), which is Blank, until a
        /// value type or column type is applied.
        /// </summary>
        public static readonly DependencyProperty CurrentEditorModeProperty = DependencyProperty.Register(
            "CurrentEditorMode", typeof(EditorMode), typeof(DataTypeValueEditor));

        /// <summary>
        /// Binds two-way by default and pushes to the source on every change rather than on lost
        /// focus, so a bound source sees each edit; OnValueChanged runs on each change.
        /// </summary>
        public static readonly DependencyProperty ValueProperty = DependencyProperty.Register(
            "Value",
            typeof(object),
            typeof(DataTypeValueEditor),
            new FrameworkPropertyMetadata(
                null,
                FrameworkPropertyMetadataOptions.BindsTwoWayByDefault,
                new PropertyChangedCallback(DataTypeValueEditor.OnValueChanged), null, false,
                System.Windows.Data.UpdateSourceTrigger.PropertyChanged),
            null);

        /// <summary>
        /// Written by SetColumnDataType; the property system runs OnValueTypeChanged only when the
        /// type actually changes, so writing the same type twice does not reselect the editor mode.
        /// </summary>
        public static readonly DependencyProperty ValueTypeProperty = DependencyProperty.Register("ValueType",
            typeof(Type),
            typeof(DataTypeValueEditor),
            new PropertyMetadata(DataTypeValueEditor.OnValueTypeChanged));

        public static readonly DependencyProperty IsReadOnlyProperty = DependencyProperty.Register(
            "IsReadOnly",
            typeof(bool),
            typeof(DataTypeValueEditor),
            new PropertyMetadata(false)
            );

        /// <summary>
        /// When IsMaskAutomatic is true, SetColumnDataType overwrites this with its built-in mask;
        /// when false, a non-empty value here is applied to the numeric editor for Double, Decimal
        /// and Integer columns.
        /// </summary>
        public static readonly DependencyProperty MaskProperty = DependencyProperty.Register(
            "Mask",
            typeof(string),
            typeof(DataTypeValueEditor)
            );

        /// <summary>
        /// Defaults to true, so the built-in numeric masks are used unless this is turned off.
        /// </summary>
        public static readonly DependencyProperty IsMaskAutomaticProperty = DependencyProperty.Register(
            "IsMaskAutomatic",
            typeof(bool),
            typeof(DataTypeValueEditor),
            new UIPropertyMetadata(true)
            );

        /// <summary>
        /// Each change runs SetColumnDataType through OnColumnDataTypeChanged.
        /// </summary>
        public static readonly DependencyProperty ColumnDataTypeProperty = DependencyProperty.Register(
            "ColumnDataType",
            typeof(DatabaseObjects.ColumnDataType),
            typeof(DataTypeValueEditor),
            new PropertyMetadata(DataTypeValueEditor.OnColumnDataTypeChanged));

        public static readonly DependencyProperty MaxLengthProperty = DependencyProperty.Register(
            "MaxLength",
            typeof(int),
            typeof(DataTypeValueEditor),
            new UIPropertyMetadata(0));

        /// <summary>
        /// Forwarded to the numeric editor's AllowNull setting, either on change or when the
        /// template is applied.
        /// </summary>
        public static readonly DependencyProperty IsNullableProperty = DependencyProperty.Register(
            "IsNullable",
            typeof(bool),
            typeof(DataTypeValueEditor),
            new UIPropertyMetadata(false, OnIsNullableChanged));

        /// <summary>
        /// Typed as object so any numeric type can be passed through to the numeric editor's
        /// Minimum setting.
        /// </summary>
        public static readonly DependencyProperty MinValueInclusiveProperty = DependencyProperty.Register(
            "MinValueInclusive",
            typeof(object),
            typeof(DataTypeValueEditor),
            new PropertyMetadata(null, OnMinValueInclusiveChanged));

        /// <summary>
        /// Passed through to the numeric editor's Maximum. On apply it is pushed after
        /// SetColumnDataType, so an explicit value replaces the int.MaxValue cap set for Integer
        /// columns.
        /// </summary>
        public static readonly DependencyProperty MaxValueInclusiveProperty = DependencyProperty.Register(
            "MaxValueInclusive",
            typeof(object),
            typeof(DataTypeValueEditor),
            new PropertyMetadata(null, OnMaxValueInclusiveChanged));

        /// <summary>
        /// When true, each inner editor takes focus as soon as it becomes visible, for example when
        /// a mode switch reveals it.
        /// </summary>
        public static readonly DependencyProperty GiveFocusOnVisibleProperty = DependencyProperty.Register(
           "GiveFocusOnVisible",
           typeof(bool),
           typeof(DataTypeValueEditor),
           new PropertyMetadata(false));

        /// <summary>
        /// Holds "Date/time" until SetColumnDataType replaces it with the localized date, date/time
        /// or time prompt for the matching column type.
        /// </summary>
        public static readonly DependencyProperty DateTimeWatermarkContentProperty = DependencyProperty.Register(
            nameof(DateTimeWatermarkContent),
            typeof(object),
            typeof(DataTypeValueEditor),
            new PropertyMetadata("Date/time"));

        /// <summary>
        /// Bubbles, so a container can handle value changes from any editor within it;
        /// OnValueChanged raises it with the old and new values.
        /// </summary>
        public static readonly RoutedEvent ValueChangedEvent = EventManager.RegisterRoutedEvent(
            nameof(ValueChanged),
            RoutingStrategy.Bubble,
            typeof(RoutedPropertyChangedEventHandler<object>),
            typeof(DataTypeValueEditor));

        #endregion

        #region Events implementation section

        /// <summary>
        /// CLR wrapper over the routed event, so handlers can be attached in code or XAML.
        /// </summary>
        public event RoutedPropertyChangedEventHandler<object> ValueChanged
        {
            add { this.AddHandler(DataTypeValueEditor.ValueChangedEvent, value); }
            remove { this.RemoveHandler(DataTypeValueEditor.ValueChangedEvent, value); }
        }

        /// <summary>
        /// Points the default style key at this type so the style and template for
        /// DataTypeValueEditor, which supply the PART_ elements, are applied.
        /// </summary>
        static DataTypeValueEditor()
        {
            FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(typeof(DataTypeValueEditor),
                new FrameworkPropertyMetadata(typeof(DataTypeValueEditor)));
        }

        #endregion

        #region Fields

        /// <summary>
        /// The part fields are filled by OnApplyTemplate and stay null before that or when the
        /// template lacks the part.
        /// </summary>
        private System.Windows.Controls.TextBox _textEditor;
        private RadDateTimePicker _dateEditor;
        private RadMaskedNumericInput _numericEditor;
        private System.Windows.Controls.CheckBox _booleanEditor;
        private System.Windows.Controls.TextBox _bigIntEditor;
        /// <summary>
        /// Created only when the big-integer part exists; it reads and writes Value through the
        /// delegates given in OnApplyTemplate.
        /// </summary>
        private BigIntegerEditorController? _bigIntController;

        /// <summary>
        /// Set only after all parts have been looked up; the callbacks return early while it is
        /// false, and OnApplyTemplate makes up for the skipped work.
        /// </summary>
        private bool _isTemplateApplied;

        #endregion

        #region Methods section

        /// <summary>
        /// Looks up each part, hooks its visibility handler, then replays column type and numeric
        /// limits that may have been set before the parts existed.
        /// </summary>
        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();

            this._textEditor = this.GetTemplateChild("PART_TextEditor") as System.Windows.Controls.TextBox;
            if (_textEditor != null)
            {
                this._textEditor.IsVisibleChanged += textEditor_IsVisibleChanged;
            }

            this._dateEditor = this.GetTemplateChild("PART_DateEditor") as RadDateTimePicker;
            if (_dateEditor != null)
            {
                this._dateEditor.IsVisibleChanged += dateEditor_IsVisibleChanged;
            }

            this._numericEditor = this.GetTemplateChild("PART_NumericEditor") as RadMaskedNumericInput;
            if (_numericEditor != null)
            {
                this._numericEditor.IsVisibleChanged += numericEditor_IsVisibleChanged;
            }

            this._booleanEditor = this.GetTemplateChild("PART_BooleanEditor") as System.Windows.Controls.CheckBox;
            if (_booleanEditor != null)
            {
                this._booleanEditor.IsVisibleChanged += booleanEditor_IsVisibleChanged;
            }

            this._bigIntEditor = this.GetTemplateChild("PART_BigIntegerEditor") as System.Windows.Controls.TextBox;
            if (_bigIntEditor != null)
            {
                // The setter uses SetCurrentValue so that edits from the text box do not replace a
                // binding on Value; such a write comes back through OnValueChanged.
                _bigIntController = new BigIntegerEditorController(_bigIntEditor,
                    getValue: () => this.Value,
                    setValue: v => this.SetCurrentValue(ValueProperty, v));
                this._bigIntEditor.IsVisibleChanged += bigIntEditor_IsVisibleChanged;
            }

            // Must come before SetColumnDataType, which returns at once while this flag is false.
            this._isTemplateApplied = true;
            // A ColumnDataType set before the template existed was skipped by SetColumnDataType,
            // so it is applied here.
            SetColumnDataType(this.ColumnDataType);

            if (_numericEditor != null)
            {
                // Only values that were set somewhere (locally, by style or by binding) are
                // pushed, so the numeric editor keeps its own settings when these properties are
                // at their defaults.
                if (IsPropertySet(IsNullableProperty))
                {
                    Telerik.Windows.Controls.MaskedInput.MaskedInputExtensions.SetAllowNull(_numericEditor, this.IsNullable);
                }
                if (IsPropertySet(MinValueInclusiveProperty))
                {
                    Telerik.Windows.Controls.MaskedInput.MaskedInputExtensions.SetMinimum(_numericEditor, this.MinValueInclusive);
                }
                if (IsPropertySet(MaxValueInclusiveProperty))
                {
                    Telerik.Windows.Controls.MaskedInput.MaskedInputExtensions.SetMaximum(_numericEditor, this.MaxValueInclusive);
                }
            }
        }

        /// <summary>
        /// True when the value comes from any source other than the property's registered default.
        /// </summary>
        private bool IsPropertySet(DependencyProperty property)
        {
            return DependencyPropertyHelper.GetValueSource(this, property).BaseValueSource != BaseValueSource.Default;
        }

        /// <summary>
        /// Translates a column type into a ValueType and an optional mask, and sets up the numeric
        /// or date part for it. Nothing happens before the template is applied. Writing ValueType
        /// at the end is what triggers the editor mode switch in OnValueTypeChanged.
        /// </summary>
        public void SetColumnDataType(DatabaseObjects.ColumnDataType columnType)
        {
            if (!this._isTemplateApplied)
            {
                return;
            }

            // A column type matched by no case leaves this null, and OnValueTypeChanged then
            // matches no branch and leaves the mode unchanged.
            Type valueType = null;
            // Only Double, Decimal and Integer set a mask; every other type writes null to Mask
            // when IsMaskAutomatic is true, clearing an earlier numeric mask.
            string? mask = null;

            switch (columnType)
            {
                case DatabaseObjects.ColumnDataType.Any:
                    valueType = typeof(object);
                    break;
                case DatabaseObjects.ColumnDataType.Bool:
                    valueType = typeof(bool);
                    break;
                case DatabaseObjects.ColumnDataType.Date:
                    valueType = typeof(DateTime);
                    // Date, DateTime and Time all map to DateTime and share the date part; only
                    // its InputMode and the watermark text tell them apart.
                    if (_dateEditor != null) _dateEditor.InputMode = Telerik.Windows.Controls.InputMode.DatePicker;
                    this.SetCurrentValue(DateTimeWatermarkContentProperty, PelneRex.Client.Globalization.Shared.EnterDate);
                    break;
                case DatabaseObjects.ColumnDataType.DateTime:
                    valueType = typeof(DateTime);
                    if (_dateEditor != null) _dateEditor.InputMode = Telerik.Windows.Controls.InputMode.DateTimePicker;
                    this.SetCurrentValue(DateTimeWatermarkContentProperty, PelneRex.Client.Globalization.Shared.EnterDatetime);
                    break;
                case DatabaseObjects.ColumnDataType.Double:
                    valueType = typeof(double);
                    mask = "#10.6";
                    // Automatic mode uses the built-in mask; otherwise a non-empty user Mask is
                    // applied; if neither holds, the numeric editor keeps its current mask and
                    // format.
                    if (this._numericEditor != null && this.IsMaskAutomatic)
                    {
                        this._numericEditor.Mask = mask;
                        // The "n6" standard .NET format shows six decimal places with group
                        // separators.
                        this._numericEditor.FormatString = "n6";
                    }
                    else if (this._numericEditor != null && !string.IsNullOrEmpty(this.Mask))
                    {
                        this._numericEditor.Mask = this.Mask;
                        // Cleared so a format left over from an earlier automatic setup does not
                        // apply alongside the user's mask.
                        this._numericEditor.FormatString = null;
                    }
                    break;
                case DatabaseObjects.ColumnDataType.Decimal:
                    valueType = typeof(decimal);
                    mask = "#10.2";
                    if (this._numericEditor != null && this.IsMaskAutomatic)
                    {
                        this._numericEditor.Mask = mask;
                        // "n2" shows two decimal places with group separators.
                        this._numericEditor.FormatString = "n2";
                    }
                    else if (this._numericEditor != null && !string.IsNullOrEmpty(this.Mask))
                    {
                        this._numericEditor.Mask = this.Mask;
                        this._numericEditor.FormatString = null;
                    }
                    break;
                case DatabaseObjects.ColumnDataType.Integer:
                    valueType = typeof(int);
                    mask = "#10";
                    if (this._numericEditor != null && this.IsMaskAutomatic)
                    {
                        _numericEditor.Mask = mask;
                        _numericEditor.FormatString = "n0";
                        // Only the automatic branch caps the maximum at int.MaxValue; in
                        // OnApplyTemplate an explicitly set MaxValueInclusive is applied
                        // afterwards and replaces this cap.
                        _numericEditor.SetValue(Telerik.Windows.Controls.MaskedInput.MaskedInputExtensions.MaximumProperty, int.MaxValue);
                    }
                    else if (this._numericEditor != null && !String.IsNullOrEmpty(this.Mask))
                    {
                        this._numericEditor.Mask = this.Mask;
                        this._numericEditor.FormatString = null;
                    }
                    break;
                case DatabaseObjects.ColumnDataType.BigInteger:
                    // Mapped to long, which OnValueTypeChanged sends to the big-integer text box
                    // rather than the numeric editor.
                    valueType = typeof(long);
                    break;
                case DatabaseObjects.ColumnDataType.None:
                    valueType = typeof(string);
                    // Blank is written before ValueType; if ValueType then changes to string,
                    // OnValueTypeChanged writes TextBox after it, and Blank holds only when
                    // ValueType was already string.
                    this.CurrentEditorMode = EditorMode.Blank;
                    break;
                case DatabaseObjects.ColumnDataType.String:
                    valueType = typeof(string);
                    this.CurrentEditorMode = EditorMode.TextBox;
                    break;
                case DatabaseObjects.ColumnDataType.Time:
                    valueType = typeof(DateTime);
                    this.SetCurrentValue(DateTimeWatermarkContentProperty, PelneRex.Client.Globalization.Shared.EnterTime);
                    if (_dateEditor != null) _dateEditor.InputMode = Telerik.Windows.Controls.InputMode.TimePicker;
                    break;
            }

            // SetCurrentValue keeps any binding on ValueType in place; OnValueTypeChanged runs
            // only when the new type differs from the current one.
            this.SetCurrentValue(ValueTypeProperty, valueType);
            // The mask is stored only in automatic mode, so a user-supplied Mask is left as it is.
            if (IsMaskAutomatic)
            {
                this.SetCurrentValue(MaskProperty, mask);
            }
        }

        #endregion

        #region Properties Accessors implementation

        public DatabaseObjects.ColumnDataType ColumnDataType
        {
            get { return (DatabaseObjects.ColumnDataType)GetValue(DataTypeValueEditor.ColumnDataTypeProperty); }
            set { SetValue(DataTypeValueEditor.ColumnDataTypeProperty, value); }
        }

        public EditorMode CurrentEditorMode
        {
            get { return (EditorMode)GetValue(DataTypeValueEditor.CurrentEditorModeProperty); }
            set { SetValue(DataTypeValueEditor.CurrentEditorModeProperty, value); }

        }

        public object Value
        {
            get { return GetValue(ValueProperty); }
            set { SetValue(ValueProperty, value); }
        }

        public Type ValueType
        {
            get { return (Type)GetValue(ValueTypeProperty); }
            set { SetValue(ValueTypeProperty, value); }
        }

        public string Mask
        {
            get { return (string)GetValue(DataTypeValueEditor.MaskProperty); }
            set { SetValue(DataTypeValueEditor.MaskProperty, value); }
        }

        public bool IsMaskAutomatic
        {
            get { return (bool)GetValue(DataTypeValueEditor.IsMaskAutomaticProperty); }
            set { SetValue(DataTypeValueEditor.IsMaskAutomaticProperty, value); }
        }

        public bool IsReadOnly
        {
            get { return (bool)GetValue(DataTypeValueEditor.IsReadOnlyProperty); }
            set { SetValue(DataTypeValueEditor.IsReadOnlyProperty, value); }
        }

        public int MaxLength
        {
            get { return (int)GetValue(DataTypeValueEditor.MaxLengthProperty); }
            set { SetValue(DataTypeValueEditor.MaxLengthProperty, value); }
        }

        public bool IsNullable
        {
            get { return (bool)GetValue(DataTypeValueEditor.IsNullableProperty); }
            set { SetValue(DataTypeValueEditor.IsNullableProperty, value); }
        }

        /// <summary>
        /// Returns before the template exists, since OnApplyTemplate replays this value later;
        /// afterwards it forwards the new value to the numeric editor.
        /// </summary>
        private static void OnIsNullableChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            // Errors in this callback go to the application's UI exception handler instead of
            // propagating out of the property system; every callback and handler below uses the
            // same pattern.
            try
            {
                var control = (DataTypeValueEditor)sender;
                if (!control._isTemplateApplied)
                {
                    return;
                }
                Telerik.Windows.Controls.MaskedInput.MaskedInputExtensions.SetAllowNull(control._numericEditor, (bool)e.NewValue);
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        public object MinValueInclusive
        {
            get { return GetValue(DataTypeValueEditor.MinValueInclusiveProperty); }
            set { SetValue(DataTypeValueEditor.MinValueInclusiveProperty, value); }
        }

        /// <summary>
        /// Same template guard and forwarding as OnIsNullableChanged, targeting the numeric
        /// editor's Minimum.
        /// </summary>
        private static void OnMinValueInclusiveChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            try
            {
                var control = (DataTypeValueEditor)sender;
                if (!control._isTemplateApplied)
                {
                    return;
                }
                Telerik.Windows.Controls.MaskedInput.MaskedInputExtensions.SetMinimum(control._numericEditor, e.NewValue);
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        public object MaxValueInclusive
        {
            get { return GetValue(DataTypeValueEditor.MaxValueInclusiveProperty); }
            set { SetValue(DataTypeValueEditor.MaxValueInclusiveProperty, value); }
        }

        /// <summary>
        /// Same as OnMinValueInclusiveChanged, but for the numeric editor's Maximum.
        /// </summary>
        private static void OnMaxValueInclusiveChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            try
            {
                var control = (DataTypeValueEditor)sender;
                if (!control._isTemplateApplied)
                {
                    return;
                }
                Telerik.Windows.Controls.MaskedInput.MaskedInputExtensions.SetMaximum(control._numericEditor, e.NewValue);
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        public bool GiveFocusOnVisible
        {
            get { return (bool)GetValue(DataTypeValueEditor.GiveFocusOnVisibleProperty); }
            set { SetValue(DataTypeValueEditor.GiveFocusOnVisibleProperty, value); }
        }

        public object DateTimeWatermarkContent
        {
            get { return GetValue(DateTimeWatermarkContentProperty); }
            set { SetValue(DateTimeWatermarkContentProperty, value); }
        }

        #endregion

        #region Private methods section

        /// <summary>
        /// No template guard is needed here because SetColumnDataType has its own.
        /// </summary>
        private static void OnColumnDataTypeChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            try
            {
                var control = (DataTypeValueEditor)sender;
                var value = (DatabaseObjects.ColumnDataType)e.NewValue;
                control.SetColumnDataType(value);
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Maps the new CLR type to an editor mode. For example, typeof(int) selects NumericEditor,
        /// typeof(long) selects BigIntegerEditor, and a type in no branch leaves the mode
        /// unchanged.
        /// </summary>
        private static void OnValueTypeChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            try
            {
                var control = (DataTypeValueEditor)sender;
                if (!control._isTemplateApplied)
                {
                    return;
                }

                var type = (Type)e.NewValue;
                if (type == typeof(System.Char) || type == typeof(System.String))
                {
                    control.SetCurrentValue(
                        DataTypeValueEditor.CurrentEditorModeProperty,
                        DataTypeValueEditor.EditorMode.TextBox);
                }
                else if (type == typeof(System.Boolean))
                {
                    control.SetCurrentValue(
                        DataTypeValueEditor.CurrentEditorModeProperty,
                        DataTypeValueEditor.EditorMode.BooleanEditor);
                }
                else if (type == typeof(System.Int64) ||
                         type == typeof(System.UInt64))
                {
                    control.SetCurrentValue(
                        DataTypeValueEditor.CurrentEditorModeProperty,
                        DataTypeValueEditor.EditorMode.BigIntegerEditor);
                    control._bigIntController?.SyncFromValue();
                }
                else if (type == typeof(System.UInt32) ||
                         type == typeof(System.Int32) ||
                         type == typeof(System.UInt16) ||
                         type == typeof(System.Int16) ||
                         type == typeof(System.SByte) ||
                         type == typeof(System.Byte) ||
                         type == typeof(System.Single) ||
                         type == typeof(System.Double) ||
                         type == typeof(System.Decimal))
                {
                    control.SetCurrentValue(
                        DataTypeValueEditor.CurrentEditorModeProperty,
                        DataTypeValueEditor.EditorMode.NumericEditor);
                }
                else if (type == typeof(System.DateTime))
                {
                    control.SetCurrentValue(
                        DataTypeValueEditor.CurrentEditorModeProperty,
                        DataTypeValueEditor.EditorMode.DateTimeEditor);
                }
                else if (type == typeof(System.Object))
                {
                    control.SetCurrentValue(
                        DataTypeValueEditor.CurrentEditorModeProperty,
                        DataTypeValueEditor.EditorMode.TextBox);
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }

        }

        /// <summary>
        /// In big-integer mode, calls the controller's SyncFromValue first, so writes coming from
        /// its own setValue delegate also come back here; then it raises ValueChanged with the old
        /// and new values.
        /// </summary>
        private static void OnValueChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            try
            {
                var control = sender as DataTypeValueEditor;
                if (control != null)
                {
                    if (control.CurrentEditorMode == DataTypeValueEditor.EditorMode.BigIntegerEditor)
                    {
                        control._bigIntController?.SyncFromValue();
                    }
                    control.RaiseEvent(new RoutedPropertyChangedEventArgs<object>(
                        e.OldValue, e.NewValue, DataTypeValueEditor.ValueChangedEvent));
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// IsVisibleChanged carries a boolean; focus is taken only on becoming visible and only
        /// when GiveFocusOnVisible is true.
        /// </summary>
        private void bigIntEditor_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            try
            {
                if (e.NewValue is bool newValue && newValue && GiveFocusOnVisible)
                {
                    this._bigIntEditor!.Focus();
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Passes focus to the first visible of the text, numeric and big-integer editors; the date
        /// and boolean editors are not included in this check.
        /// </summary>
        protected override void OnGotFocus(RoutedEventArgs e)
        {
            try
            {
                base.OnGotFocus(e);
                if (_isTemplateApplied)
                {
                    if (_textEditor?.IsVisible == true)
                    {
                        _textEditor.Focus();
                    }
                    else if (_numericEditor?.IsVisible == true)
                    {
                        _numericEditor.Focus();
                    }
                    else if (_bigIntEditor?.IsVisible == true)
                    {
                        _bigIntEditor.Focus();
                    }

                    if (_textEditor?.IsVisible == true) _textEditor.Focus();
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Gives the text and big-integer editors both logical and keyboard focus; the numeric,
        /// date and boolean editors are left unchanged.
        /// </summary>
        protected override void OnGotKeyboardFocus(KeyboardFocusChangedEventArgs e)
        {
            try
            {
                base.OnGotKeyboardFocus(e);
                if (_isTemplateApplied)
                {
                    if (_textEditor?.IsVisible == true)
                    {
                        _textEditor.Focus();
                        Keyboard.Focus(_textEditor);
                    }
                    else if (_numericEditor?.IsVisible == true)
                    {
                        // do nothing
                    }
                    else if (_bigIntEditor?.IsVisible == true)
                    {
                        _bigIntEditor.Focus();
                        Keyboard.Focus(_bigIntEditor);
                    }
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Same visibility-to-focus pattern as bigIntEditor_IsVisibleChanged, applied to the text
        /// editor.
        /// </summary>
        private void textEditor_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            try
            {
                if (e.NewValue is bool newValue && newValue && GiveFocusOnVisible)
                {
                    this._textEditor!.Focus();
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Same pattern, applied to the date editor.
        /// </summary>
        private void dateEditor_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            try
            {
                if (e.NewValue is bool newValue && newValue && GiveFocusOnVisible)
                {
                    this._dateEditor!.Focus();
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Same pattern, applied to the numeric editor.
        /// </summary>
        private void numericEditor_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            try
            {
                if (e.NewValue is bool newValue && newValue && GiveFocusOnVisible)
                {
                    this._numericEditor!.Focus();
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// Same pattern, applied to the check box.
        /// </summary>
        private void booleanEditor_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            try
            {
                if (e.NewValue is bool newValue && newValue && GiveFocusOnVisible)
                {
                    this._booleanEditor!.Focus();
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        #endregion
    }
}
