/*
 * Provides the editor for creating or changing a map-item attribute, working on a separate
 * AttributeMapItem that the controls fill in. Initialize checks the user's permission and starts
 * with an empty-named attribute, while ConfigureExistingAttribute swaps in a Copy of the attribute
 * being edited. Picking a column suggests a name when none has been typed. UpdateCreateAttribute
 * checks the input, writes it onto the host's existing attribute or a new one, validates, and
 * hands a new attribute back through CreatedAttribute. Pressing Enter runs the finish command.
 */
namespace PelneRex.Resonance.Client.Builders
{
    using PelneRex.Client.Exceptions;
    using PelneRex.Client.Globalization;
    using PelneRex.Resonance.Attribute;
    using PelneRex.Resonance.ClientFramework;
    using PelneRex.Resonance.ClientFramework.Controls;
    using PelneRex.Resonance.DatabaseObjects;
    using PelneRex.Shared;
    using PelneRex.Shared.Serialization;
    using Telerik.Windows.Controls;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Documents;
    using System.Windows.Input;
    using PelneRex.Resonance.ClientFramework.Helpers;
    using PelneRex.Shared.Exceptions;

    /// <summary>
    /// User control for editing attribute build parameters
    /// </summary>
    public partial class AtrributeBuilderMapItem : AttributeBuilderBase
    {
        /// <summary>
        /// Working copy that the editor changes; it stays null until Initialize or
        /// ConfigureExistingAttribute assigns it.
        /// </summary>
        private AttributeMapItem _currentAttribute = null;

        /// <summary>
        /// Constructor
        /// </summary>
        public AtrributeBuilderMapItem()
            : base()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Property for -
        /// Gets and sets the <see cref="AttributeMapItem"/> to build (which may already be filled with some information)
        /// </summary>
        public AttributeMapItem CurrentAttribute
        {
            get
            {
                return _currentAttribute;
            }
            set
            {
                // Notifies only when a different object is assigned, so assigning the same
                // instance again raises no PropertyChanged.
                if (_currentAttribute != value)
                {
                    _currentAttribute = value;
                    this.RaisePropertyChanged("CurrentAttribute");
                }
            }
        }

        /// <summary>
        /// The data types supported via this builder
        /// </summary>
        public IEnumerable<ColumnDataType> SupportedDataTypes
        {
            get
            {
                // Keeps seven of the enum values and sorts them by name, giving Bool, DateTime,
                // Decimal, GUID, Integer, Money, String; the list is rebuilt on every get.
                return Enum.GetValues(typeof(ColumnDataType))
                    .Cast<ColumnDataType>()
                    .Where(value =>
                        value == ColumnDataType.Integer ||
                        value == ColumnDataType.Money ||
                        value == ColumnDataType.DateTime ||
                        value == ColumnDataType.Bool ||
                        value == ColumnDataType.GUID ||
                        value == ColumnDataType.String ||
                        value == ColumnDataType.Decimal)
                    .OrderBy(value => value.ToString());
            }
        }

        /// <summary>
        /// Initialize the builder.
        /// </summary>
        protected override void Initialize()
        {
            base.Initialize();

            // Throws before CurrentAttribute is assigned, so a user without this permission never
            // gets a working attribute.
            if (!BuilderHost.CurrentSession.CurrentUser.HasAnyPermissions(new List<string> { "Attribute - Map Item" }))
            {
                throw BuilderUserException.YouDoNotHaveSufficientPermissionsToCreateOrConfigureDatabaseMapItemAttributes();
            }

            // Name starts as an empty string, which lets the column chooser handler fill it in
            // later.
            CurrentAttribute = new AttributeMapItem() { Name = String.Empty };
        }

        /// <summary>
        /// Called when configuring an existing attribute.
        /// </summary>
        /// <param name="attribute"></param>
        public override void ConfigureExistingAttribute(IAttribute attribute)
        {
            infoTextBlock.Text = Shared.MakeYourRequiredChangesThenClickFinishToModifyThisAttribute;

            // The argument must be an AttributeMapItem, because the as cast yields null for any
            // other type and Copy is then called on null.
            AttributeMapItem existingAttribute = attribute as AttributeMapItem;
            // The editor changes the result of Copy, and its fields are written onto the host's
            // existing attribute only in UpdateCreateAttribute.
            CurrentAttribute = (AttributeMapItem)existingAttribute.Copy();
        }

        /// <summary>
        /// This build method has no database table name dependencies
        /// </summary>
        public override String DatabaseExplorerTargetTableName
        {
            get { return null; }
        }

        /// <summary>
        /// We build a normal attribute with this builder.
        /// </summary>
        public override AttributeBuilderType BuilderType
        {
            get { return AttributeBuilderType.Attribute; }
        }

        /// <summary>
        /// Update the build parameters with what has been entered in the editor
        /// </summary>
        public override void UpdateCreateAttribute()
        {
            // UserExceptions are rethrown unchanged so their message reaches the user, and any
            // other failure is wrapped in a builder exception.
            try
            {
                // Verify configuration
                if (String.IsNullOrEmpty(CurrentAttribute.Name))
                {
                    throw BuilderUserException.PleaseProvideNameForAttribute();
                };

                if (CurrentAttribute.Column == null)
                {
                    throw BuilderUserException.PleaseChooseColumnForAttribute();
                }

                AttributeMapItem actualAttribute;
                // When an existing map-item attribute is being edited, its own instance is updated
                // in place instead of a new one being made.
                if (BuilderHost.ExistingAttribute != null && BuilderHost.ExistingAttribute is AttributeMapItem)
                {
                    // Using existing attribute
                    actualAttribute = BuilderHost.ExistingAttribute as AttributeMapItem;
                }
                else
                {
                    // Using new attribute
                    actualAttribute = new AttributeMapItem();
                }

                // Fill the actual attribute with the chosen parameters
                actualAttribute.Name = CurrentAttribute.Name;
                actualAttribute.Description = CurrentAttribute.Description;
                actualAttribute.Column = CurrentAttribute.Column;
                actualAttribute.KeyValue = CurrentAttribute.KeyValue;
                actualAttribute.UserDefinedDatatype = CurrentAttribute.UserDefinedDatatype;
                actualAttribute.StringValueLength = CurrentAttribute.StringValueLength;

                // Only the first validation issue is reported, even when several are found.
                List<String> problems = actualAttribute.ValidationIssues;
                if (problems.Count > 0)
                {
                    throw UserException.WithMessage(problems[0]);
                }

                // An edited existing attribute was already changed in place, so only a brand-new
                // attribute is passed back to the host.
                if (BuilderHost.ExistingAttribute == null)
                {
                    BuilderHost.CreatedAttribute = actualAttribute;
                }
            }
            catch (UserException)
            {
                throw;
            }
            catch (Exception ex)
            {
                throw BuilderPelneRexException.FailedToBuildAttributemapitem(ex);
            }
        }

        private void AttributeBuilderBase_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Enter completes the builder through the shared command, with this control as the
                // command target.
                if (e.Key == Key.Enter)
                {
                    ResonanceCommands.FinishAttributeBuilder.Execute(null, this);
                }
            }
            catch (Exception ex)
            {
                // Errors are passed to the UI handler instead of escaping the event handler.
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        private void txtAttributeName_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            try
            {
                // NewValue arrives boxed, so the type is checked first and focus is taken only
                // when the box becomes visible, not when it is hidden.
                if (e.NewValue is Boolean && (Boolean)e.NewValue)
                {
                    // Note attribute name textbox gets focus when the builder is displayed
                    txtAttributeName.Focus();
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        private void columnChooser_ChosenDatabaseItemChanged(object sender, RoutedPropertyChangedEventArgs<ISerializor> e)
        {
            try
            {
                // The name is filled in only when it is still empty, so a typed name is never
                // overwritten; non-column items are ignored.
                if (e.NewValue is DatabaseColumn && CurrentAttribute != null && string.IsNullOrEmpty(this.CurrentAttribute.Name))
                {
                    // The suggested name comes from the chosen column's name split at its
                    // camel-case boundaries.
                    this.CurrentAttribute.Name = UIHelper.SplitCamelCase((e.NewValue as DatabaseColumn).ColumnName);
                }
            }
            catch (Exception ex)
            {
                // Errors are reported through the UI handler, so a failed name suggestion does not
                // break column selection.
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }
    }
}
