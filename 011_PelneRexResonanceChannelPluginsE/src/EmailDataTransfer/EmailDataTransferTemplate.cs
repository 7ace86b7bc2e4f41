/*
 * Defines a Salesforce Marketing Cloud data transfer offer template holding key attributes, an
 * import update mode, an append flag and two text-builder formats for the email name and the data
 * extension name. Setters raise change notifications, and the settings that affect validity also
 * call ValidationStateChanged so ValidationIssues is re-evaluated. Text edits inside either
 * builder reach the template through one shared handler, which re-announces both formatted names.
 * GetContentAttributeList adds the key attributes to the base export list, and after
 * deserialization any plain name strings are turned into single-part builders.
 */
#nullable disable
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Text.RegularExpressions;
using PelneRex.Plugins.Globalization;
using PelneRex.Plugins.Validation;
using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.Process.Dataflow;
using PelneRex.Resonance.Process.Interactions.Offers;
using PelneRex.Resonance.QueryGenerator;
using PelneRex.Resonance.Shared;
using PelneRex.Shared;
using PelneRex.Shared.Order;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.TextBuilder;

namespace PelneRex.Resonance.ChannelPlugins.ExactTarget.EmailDataTransfer;

public sealed class EmailDataTransferTemplate : OfferTemplateBase
{
    /// <summary>
    /// Starts empty in the constructor; ValidationIssues reads its Count, so it is expected to be
    /// non-null.
    /// </summary>
    private ObservableCollection<IAttribute> _keyAttributes;

    private string _dataExtensionName;

    private string _emailName;

    private bool _appendToExisting;

    private ImportDefinitionUpdateType _updateType;

    private TextBuilder _emailNameTextBuilder;

    private TextBuilder _dataExtensionNameTextBuilder;

    /// <summary>
    /// Fires only when a different collection instance is assigned, and unlike the other settings
    /// it does not call ValidationStateChanged.
    /// </summary>
    [SerializorProperty("ka", IsDynamic = true)]
    public ObservableCollection<IAttribute> KeyAttributes
    {
        get
        {
            return _keyAttributes;
        }
        set
        {
            if (_keyAttributes != value)
            {
                _keyAttributes = value;
                RaisePropertyChanged(this, "KeyAttributes");
            }
        }
    }

    /// <summary>
    /// Plain-text name kept for serialized data; AfterObjectDeserialization moves a non-empty value
    /// into DataExtensionNameTextBuilder and then clears this to empty.
    /// </summary>
    [SerializorProperty("dn")]
    public string DataExtensionName
    {
        get
        {
            return _dataExtensionName;
        }
        set
        {
            if (!(_dataExtensionName == value))
            {
                _dataExtensionName = value;
                RaisePropertyChanged("DataExtensionName");
                ValidationStateChanged();
            }
        }
    }

    /// <summary>
    /// Same handling as DataExtensionName: a non-empty value becomes a one-part
    /// EmailNameTextBuilder after deserialization and is then cleared.
    /// </summary>
    [SerializorProperty("en")]
    public string EmailName
    {
        get
        {
            return _emailName;
        }
        set
        {
            if (!(_emailName == value))
            {
                _emailName = value;
                RaisePropertyChanged("EmailName");
                ValidationStateChanged();
            }
        }
    }

    [SerializorProperty("aTe")]
    public bool AppendToExisting
    {
        get
        {
            return _appendToExisting;
        }
        set
        {
            if (_appendToExisting != value)
            {
                _appendToExisting = value;
                RaisePropertyChanged("AppendToExisting");
                ValidationStateChanged();
            }
        }
    }

    /// <summary>
    /// The constructor sets Overwrite; the enum default is AddAndUpdate (0), so that assignment
    /// passes the inequality check and raises the events.
    /// </summary>
    [SerializorProperty("uT")]
    public ImportDefinitionUpdateType UpdateType
    {
        get
        {
            return _updateType;
        }
        set
        {
            if (_updateType != value)
            {
                _updateType = value;
                RaisePropertyChanged("UpdateType");
                ValidationStateChanged();
            }
        }
    }

    /// <summary>
    /// Get-only and not serialized; the constructor builds it and loads the "String" and "Date
    /// part" templates.
    /// </summary>
    public TextPartFactory PartFactory { get; }

    /// <summary>
    /// Reads the builder's Text directly, so the builder must be non-null whenever this or
    /// ValidationIssues is read.
    /// </summary>
    public string EmailNameFormattedName => _emailNameTextBuilder.Text;

    public string DataExtensionNameFormattedName => _dataExtensionNameTextBuilder.Text;

    [SerializorProperty("eNtb")]
    public TextBuilder EmailNameTextBuilder
    {
        get
        {
            return _emailNameTextBuilder;
        }
        // Unhooks the old builder before hooking the new one, so edits to a replaced builder no
        // longer notify this template or count toward its edit status.
        set
        {
            if (_emailNameTextBuilder == value)
            {
                return;
            }
            if (_emailNameTextBuilder != null)
            {
                UnmonitorChildObjectEditStatusEvents(_emailNameTextBuilder);
                _emailNameTextBuilder.PropertyChanged -= NameTextBuilder_PropertyChanged;
            }
            _emailNameTextBuilder = value;
            if (_emailNameTextBuilder != null)
            {
                MonitorChildObjectEditStatusEvents(_emailNameTextBuilder);
                _emailNameTextBuilder.PropertyChanged += NameTextBuilder_PropertyChanged;
            }
            RaisePropertyChanged("EmailNameTextBuilder");
        }
    }

    [SerializorProperty("dNtb")]
    public TextBuilder DataExtensionNameTextBuilder
    {
        get
        {
            return _dataExtensionNameTextBuilder;
        }
        // Same swap as EmailNameTextBuilder, using the same shared handler.
        set
        {
            if (_dataExtensionNameTextBuilder == value)
            {
                return;
            }
            if (_dataExtensionNameTextBuilder != null)
            {
                UnmonitorChildObjectEditStatusEvents(_dataExtensionNameTextBuilder);
                _dataExtensionNameTextBuilder.PropertyChanged -= NameTextBuilder_PropertyChanged;
            }
            _dataExtensionNameTextBuilder = value;
            if (_dataExtensionNameTextBuilder != null)
            {
                MonitorChildObjectEditStatusEvents(_dataExtensionNameTextBuilder);
                _dataExtensionNameTextBuilder.PropertyChanged += NameTextBuilder_PropertyChanged;
            }
            RaisePropertyChanged("DataExtensionNameTextBuilder");
        }
    }

    public override string DeliveryMethod => "Salesforce Marketing Cloud Data Transfer";

    public override DeliveryTypes DeliveryType => DeliveryTypes.Unknown;

    /// <summary>
    /// Starts from the base issues and appends one message per failed rule; several issues can be
    /// reported at once.
    /// </summary>
    public override List<string> ValidationIssues
    {
        get
        {
            List<string> validationIssues = base.ValidationIssues;
            string name = Name;
            // Falls back to a localized placeholder so messages still identify an unnamed
            // template.
            if (string.IsNullOrEmpty(Name))
            {
                name = PelneRex.Plugins.Globalization.Shared.UnnamedSalesforceMarketingCloudDataTransferTemplate;
            }
            if (string.IsNullOrEmpty(EmailNameFormattedName))
            {
                validationIssues.Add(PluginValidationIssue.PleaseProvideTheEmailNameFormat(name));
            }
            if (string.IsNullOrEmpty(DataExtensionNameFormattedName))
            {
                validationIssues.Add(PluginValidationIssue.PleaseProvideTheDataExtensionNameFormat(name));
            }
            else if (Regex.Match(DataExtensionNameFormattedName, "[^A-Za-z0-9_-]").Success || Regex.Match(DataExtensionNameFormattedName, "^\\d+$").Success)
            {
                validationIssues.Add(PluginValidationIssue.InvalidDataExtensionName(name));
            }
            // A new template starts with an empty collection, so it reports this issue until at
            // least one key attribute is added.
            if (KeyAttributes.Count == 0)
            {
                validationIssues.Add(PluginValidationIssue.NoImportAttributesHasBeenProvided(name));
            }
            return validationIssues;
        }
    }

    /// <summary>
    /// Builders are assigned through their properties so the change handler and edit-status
    /// monitoring are attached from the start.
    /// </summary>
    public EmailDataTransferTemplate()
    {
        Name = PelneRex.Plugins.Globalization.Shared.SalesforceMarketingCloudDataTransferTemplate;
        KeyAttributes = new ObservableCollection<IAttribute>();
        UpdateType = ImportDefinitionUpdateType.Overwrite;
        EmailNameTextBuilder = new TextBuilder();
        DataExtensionNameTextBuilder = new TextBuilder();
        PartFactory = new TextPartFactory();
        InitializeFactory(PartFactory);
    }

    /// <summary>
    /// Any exception is logged and swallowed, so construction still completes even if the factory
    /// ends up without these templates.
    /// </summary>
    private static void InitializeFactory(TextPartFactory factory)
    {
        try
        {
            List<ITextPart> templates = new List<ITextPart>
            {
                new TextPartString { Name = "String", StringValue = "" },
                new TextPartDatePart { Name = "Date part", DatePart = DatePartType.DayOfTheMonth }
            };
            factory.SetTextPartTemplates(templates);
        }
        catch (Exception ex)
        {
            LoggerHelper.HandleException(ex, "Business Error");
        }
    }

    /// <summary>
    /// The handler does not check which builder raised the event, so a Text change in either one
    /// re-announces both formatted names and refreshes validation.
    /// </summary>
    private void NameTextBuilder_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
    {
        try
        {
            if (e.PropertyName == "Text")
            {
                RaisePropertyChanged("EmailNameFormattedName");
                RaisePropertyChanged("DataExtensionNameFormattedName");
                ValidationStateChanged();
            }
        }
        catch (Exception ex)
        {
            LoggerHelper.HandleException(ex, "Business Error");
            // Rethrows after logging, so a failure in a listener reaches the code that changed the
            // builder text.
            throw;
        }
    }

    /// <summary>
    /// Takes the base export attributes and adds the key attributes to the same list, passing a new
    /// List copy of the references rather than the observable collection itself.
    /// </summary>
    public override PelneRex.Shared.Order.OrderedCollection<ExportAttribute> GetContentAttributeList(IDatabaseResolution defaultResolutionLevel, IAudienceDefinition dataflowDefinition, IQueryGenerator qg)
    {
        try
        {
            PelneRex.Shared.Order.OrderedCollection<ExportAttribute> contentAttributeList = base.GetContentAttributeList(defaultResolutionLevel, dataflowDefinition, qg);
            ExportTemplate.AddNewExportAttributes(contentAttributeList, new List<IAttribute>(KeyAttributes));
            return contentAttributeList;
        }
        catch (Exception ex)
        {
            LoggerHelper.HandleException(ex, "Business Error");
            throw;
        }
    }

    /// <summary>
    /// Converts plain name strings into builders: for example EmailName "Weekly" becomes a builder
    /// with one String part "Weekly", and EmailName becomes empty. Any builder read from the data
    /// is replaced in that case. Exceptions are logged and not rethrown.
    /// </summary>
    protected override void AfterObjectDeserialization()
    {
        try
        {
            if (!string.IsNullOrEmpty(EmailName))
            {
                EmailNameTextBuilder = new TextBuilder();
                // The part reads EmailName, so the builder must be filled before the name is
                // cleared below.
                EmailNameTextBuilder.TextParts.Add(new TextPartString
                {
                    Name = "String",
                    StringValue = EmailName
                });
                EmailName = string.Empty;
            }
            if (!string.IsNullOrEmpty(DataExtensionName))
            {
                DataExtensionNameTextBuilder = new TextBuilder();
                DataExtensionNameTextBuilder.TextParts.Add(new TextPartString
                {
                    Name = "String",
                    StringValue = DataExtensionName
                });
                DataExtensionName = string.Empty;
            }
        }
        catch (Exception ex)
        {
            LoggerHelper.HandleException(ex, "Business Error");
        }
    }
}
