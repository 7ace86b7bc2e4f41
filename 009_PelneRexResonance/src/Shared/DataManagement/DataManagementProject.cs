/*
 * Models a data management project: repository paths, project variables, an icon attachment and
 * the settings of an optional dataflow output table with its bands. Each property setter ignores
 * an assignment of the current value and raises a change notification. The two collection
 * properties also move their event wiring to each new collection, so child edits and band parent
 * links follow whatever collection is current. ExportAsDataProjectTemplate picks an XML template,
 * swaps in names, sets parameter defaults through UpdateProjectParameter, adds the project
 * variables and saves the result. The _imageEdited flag is set by the Icon setter, read by
 * GetAttachment, and cleared by PropogateSaveStatus and UpdateObject.
 */
using Newtonsoft.Json.Linq;
using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.Parameter;
using PelneRex.Resonance.QueryGenerator;
using PelneRex.Shared;
using PelneRex.Shared.Order;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.SessionStorage;
using PelneRex.Shared.Validation;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Xml.Linq;
namespace PelneRex.Resonance.Shared.DataManagement
{
    /// <summary>
    /// A data management project that can be exported as a data project template.
    /// </summary>
    public class DataManagementProject : SerializationCollectionItem
    {
        private string _repositoryPath;
        private string _rollbackRepositoryPath;
        private ParameterList<ParameterBasic> _projectVariables;
        /// <summary>
        /// True only after the Icon setter has run. GetAttachment returns null while this is false,
        /// and PropogateSaveStatus and UpdateObject reset it. Assigning IconRawImage or calling
        /// ApplyAttachment leaves it unchanged.
        /// </summary>
        private bool _imageEdited;
        private CollectionAttachment _iconRaw;
        /// <summary>
        /// The icon object is stored apart from _iconRaw. GetAttachment never reads it; only the
        /// edit flag that its setter raises matters there.
        /// </summary>
        private object _icon;
        private bool _isDataflowOutputEnabled;
        private ColumnDataType _outputFieldDataType;
        private string _outputTableKeyName;
        private string _outputTableResultFieldName;
        /// <summary>
        /// Backing field of OutputBands. It is replaced only through that property, so the
        /// CollectionChanged handler stays attached to the current collection.
        /// </summary>
        private OrderedCollection<IAttributeBand> _valueBands;
        private bool _isVisibleInToolbox;

        /// <summary>
        /// Constructs a new data management project. 
        /// </summary>
        public DataManagementProject()
        {
            this._imageEdited = false;
            // Assigned through the property rather than the field, so the setter's
            // MonitorChildObjectEditStatusEvents call covers the first list. Its unmonitor step is
            // skipped because the field is still null at this point.
            this.ProjectVariables = new ParameterList<ParameterBasic>();
            this._outputFieldDataType = ColumnDataType.Integer;
            // These defaults are the same strings that ExportAsDataProjectTemplate replaces in the
            // template text, so with defaults in place those Replace calls change nothing.
            this._outputTableKeyName = "NORTALIAResKey";
            this._outputTableResultFieldName = "NORTALIAResult";
            // Goes through the property so that _ValueBands_CollectionChanged is subscribed to
            // this first collection.
            this.OutputBands = new OrderedCollection<IAttributeBand>();
        }

        /// <summary>
        /// Return the parent collection type.
        /// </summary>
        public override Type GetParentCollectionType()
        {
            return typeof(DataManagementProjects);
        }

        /// <summary>
        /// Gets or sets the repository path.
        /// </summary>
        [SerializorProperty("rpPth")]
        public string RepositoryPath
        {
            get
            {
                return this._repositoryPath;
            }
            set
            {
                // String == compares by value, so assigning an equal path raises no notification
                // and no validation refresh.
                if (this._repositoryPath == value)
                {
                    return;
                }
                this._repositoryPath = value;
                this.RaisePropertyChanged("RepositoryPath");
                // ValidationIssues checks this path. This setter and the rollback path setter are
                // the only ones here that call ValidationStateChanged.
                this.ValidationStateChanged();
            }
        }

        /// <summary>
        /// Gets or sets the revert repository path.
        /// </summary>
        [SerializorProperty("rbRpPth")]
        public string RollbackRepositoryPath
        {
            get
            {
                return this._rollbackRepositoryPath;
            }
            set
            {
                if (this._rollbackRepositoryPath == value)
                {
                    return;
                }
                this._rollbackRepositoryPath = value;
                this.RaisePropertyChanged("RollbackRepositoryPath");
                this.ValidationStateChanged();
            }
        }
        
        /// <summary>
        /// Gets or sets the project variables of the project.
        /// </summary>
        [SerializorProperty("pVar", PropogateSaveStatus = true)]
        public ParameterList<ParameterBasic> ProjectVariables
        {
            get
            {
                return this._projectVariables;
            }
            set
            {
                if (this._projectVariables == value)
                {
                    return;
                }
                // The old list is unmonitored before the swap, so edits to a list that was
                // replaced no longer reach this project. Null is accepted on both sides of the
                // swap.
                if (this._projectVariables != null)
                {
                    this.UnmonitorChildObjectEditStatusEvents(this._projectVariables);
                }
                this._projectVariables = value;
                if (this._projectVariables != null)
                {
                    this.MonitorChildObjectEditStatusEvents(this._projectVariables);
                }
                this.RaisePropertyChanged("ProjectVariables");
            }
        }

        #region Image

        /// <summary>
        /// Gets or sets the project's icon image, or null if this project has no icon image.
        /// </summary>
        public object Icon
        {
            get
            {
                return this._icon;
            }
            set
            {
                // Object comparison here is by reference, so a different but equal image instance
                // still counts as a change and marks the image edited.
                if (this._icon == value)
                {
                    return;
                }
                this._icon = value;
                // Setting the flag makes the next GetAttachment call return an attachment instead
                // of null.
                this._imageEdited = true;
                this.RaisePropertyChanged(this, "Icon");
            }
        }

        /// <summary>
        /// Gets or sets the icon image as raw bytes.
        /// </summary>
        public CollectionAttachment IconRawImage
        {
            get
            {
                return this._iconRaw;
            }
            set
            {
                // No equality check and no edit flag here. It raises the "Icon" notification so
                // listeners bound to Icon refresh when the raw image changes.
                this._iconRaw = value;
                this.RaisePropertyChanged("Icon");
            }
        }

        #endregion

        /// <summary>
        /// Gets or sets if the output table is enable.
        /// </summary>
        [SerializorProperty("iDFOE")]
        public bool IsDataflowOutputEnabled 
        { 
            get
            {
                return this._isDataflowOutputEnabled;
            }
            set
            {
                if (this._isDataflowOutputEnabled == value)
                {
                    return;
                }
                this._isDataflowOutputEnabled = value;
                this.RaisePropertyChanged("IsDataflowOutputEnabled");
            }
        }

        /// <summary>
        /// Gets or sets the output dataflow processor field data type.
        /// </summary>
        [SerializorProperty("ofDT", Order = 1)]
        public ColumnDataType OutputTableResultFieldType 
        { 
            get
            {
                return this._outputFieldDataType;
            }
            set
            {
                if (this._outputFieldDataType == value)
                {
                    return;
                }
                this._outputFieldDataType = value;
                this.RaisePropertyChanged("OutputTableResultFieldType");
            }
        }

        /// <summary>
        /// Gets or sets the output table key field name.
        /// </summary>
        [SerializorProperty("otKN")]
        public string OutputTableKeyName 
        { 
            get
            {
                return this._outputTableKeyName;
            }
            set
            {
                if (this._outputTableKeyName == value)
                {
                    return;
                }
                this._outputTableKeyName = value;
                this.RaisePropertyChanged("OutputTableKeyName");
            }
        }

        /// <summary>
        /// Gets or sets the output table result field name.
        /// </summary>
        [SerializorProperty("oTRFN")]
        public string OutputTableResultFieldName 
        { 
            get
            {
                return this._outputTableResultFieldName;
            }
            set
            {
                if (this._outputTableResultFieldName == value)
                {
                    return;
                }
                this._outputTableResultFieldName = value;
                this.RaisePropertyChanged("OutputTableResultFieldName");
            }
        }

        /// <summary>
        /// Gets or sets the receive bands for the output
        /// </summary>
        [SerializorProperty("vBnd", PropogateSaveStatus = true, Order = 2)]
        public OrderedCollection<IAttributeBand> OutputBands 
        { 
            get
            {
                return this._valueBands;
            }
            set
            {
                if (this._valueBands == value)
                {
                    return;
                }
                if (this._valueBands != null)
                {
                    // Detaches from the outgoing collection so bands added to it later are not
                    // given this project as Parent.
                    this._valueBands.CollectionChanged -= this._ValueBands_CollectionChanged;
                }
                this._valueBands = value;
                if (this._valueBands != null)
                {
                    this._valueBands.CollectionChanged += this._ValueBands_CollectionChanged;
                }
                this.RaisePropertyChanged("OutputBands");
            }
        }

        /// <summary>
        /// Gets or sets is the data management project can visible in database toolbox
        /// </summary>
        [SerializorProperty("iVTx")]
        public bool IsVisibleInToolbox
        {
            get
            {
                return this._isVisibleInToolbox;
            }
            set
            {
                if (this._isVisibleInToolbox == value)
                {
                    return;
                }
                this._isVisibleInToolbox = value;
                this.RaisePropertyChanged("IsVisibleInToolbox");
            }
        }

        /// <summary>
        /// This method is called when the receive band collection has changed.
        /// </summary>
        /// <param name="sender">The sender of the event</param>
        /// <param name="e">Any event arguments relevant to the change</param>
        private void _ValueBands_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            // An Add sets each new band's Parent to this project, and a Remove sets each removed
            // band's Parent to null. Other actions, such as Replace or Reset, leave Parent
            // untouched, but every action still reaches PropogateEditStatus.
            if (e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Add)
            {
                foreach (var item in e.NewItems)
                {
                    ((IAttributeBand)item).Parent = this;
                }
            }
            else if (e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Remove)
            {
                foreach (var item in e.OldItems)
                {
                    ((IAttributeBand)item).Parent = null;
                }
            }
            this.PropogateEditStatus();
        }

        /// <summary>
        /// Export this object as a data project template
        /// </summary>
        /// <param name="outputPath">Folder for the exported file</param>
        /// <param name="clientID">The Client ID</param>
        /// <param name="defaultSchema">Default Schema Setting</param>
        /// <param name="offerHistorySchema">Offer History Schema Setting</param>
        /// <param name="defaultResolutionLevel">unique key resolution level</param>
        /// <param name="dataManagementDataConnection">The data connection of the Data Management</param>
        public void ExportAsDataProjectTemplate(string outputPath, Guid clientID, string defaultSchema = "", string offerHistorySchema = "", ResolutionLevel defaultResolutionLevel = null, string dataManagementDataConnection = "")
        {
            try
            {
                // The template depends on whether output is enabled. Only the output template gets
                // the key and result field names substituted.
                string projectOuput = string.Empty;
                if (this._isDataflowOutputEnabled)
                {
                    projectOuput = DataProjectFiles.DataProjectWithOutput;
                    if (!string.IsNullOrWhiteSpace(this._outputTableKeyName))
                    {
                        // Replace works on the raw XML text before parsing and changes every
                        // occurrence. For example, a key name of "CustKey" turns each
                        // "NORTALIAResKey" substring into "CustKey". A blank or whitespace name
                        // leaves the placeholder as it is.
                        projectOuput = projectOuput.Replace("NORTALIAResKey", this._outputTableKeyName);
                    }
                    if (!string.IsNullOrWhiteSpace(this._outputTableResultFieldName))
                    {
                        projectOuput = projectOuput.Replace("NORTALIAResult", this._outputTableResultFieldName);
                    }
                }
                else
                {
                    projectOuput = DataProjectFiles.DataProjectNoOutput;
                }
                
                // Parsing comes after the text replacements, so the parameter lookups below see
                // the substituted names.
                XElement elemDP = XElement.Parse(projectOuput);
                // Each UpdateProjectParameter call does nothing when the template has no parameter
                // of that name, so a missing parameter raises no error.
                UpdateProjectParameter(elemDP, "NORTALIAClientID", clientID.ToString());

                // The offer history schema wins when set; otherwise it falls back to the default
                // schema. When both are blank, NORTALIASchema keeps the template's value.
                var offHistorySchemaToUse = defaultSchema;
                if (!string.IsNullOrWhiteSpace(offerHistorySchema))
                {
                    offHistorySchemaToUse = offerHistorySchema;
                }

                if (!string.IsNullOrWhiteSpace(offHistorySchemaToUse))
                {
                    UpdateProjectParameter(elemDP, "NORTALIASchema", offHistorySchemaToUse);
                }

                // With a null resolution level, both the key and the SQL source keep the
                // template's defaults. For schema "dbo" and table "Customers", RPISQLSource
                // becomes "FROM dbo.Customers".
                if (defaultResolutionLevel != null)
                {
                    UpdateProjectParameter(elemDP, "NORTALIAResolutionKey", defaultResolutionLevel.ResolutionKey.ColumnName);
                    UpdateProjectParameter(elemDP, "RPISQLSource", $"FROM {defaultResolutionLevel.DefaultTable.Schema}.{defaultResolutionLevel.DefaultTable.TableName}");
                }
                // A blank connection name leaves the template's connection parameter unchanged.
                if (!string.IsNullOrWhiteSpace(dataManagementDataConnection))
                {
                    UpdateProjectParameter(elemDP, "NORTALIAConnectionName", dataManagementDataConnection);
                }

                // The output table parameter is set only when output is enabled, which matches the
                // choice of template above.
                if (this._isDataflowOutputEnabled)
                {
                    // A new name on every export: the first 10 characters of a GUID string are 8
                    // hex digits, a hyphen and one more digit, e.g. "NORTALIATest_3f2504e0-4".
                    UpdateProjectParameter(elemDP, "NORTALIAOutputTable", "NORTALIATest_" + Guid.NewGuid().ToString().Substring(0, 10));
                }

                // Import project variables if have any
                if (this._projectVariables.Any())
                {
                    // Variables go into the first "m" element whose k attribute is
                    // "parameter_spec", then into its first "l" descendant whose k attribute is
                    // "contents". If either element is missing, the variables are skipped and the
                    // export still saves.
                    XElement elemParameterSpec = elemDP.Descendants("m").Where(elem => elem.Attribute("k") != null && elem.Attribute("k").Value == "parameter_spec").FirstOrDefault();
                    if (elemParameterSpec != null)
                    {
                        XElement elemParameterSpecContent = elemParameterSpec.Descendants("l").Where(elem => elem.Attribute("k") != null && elem.Attribute("k").Value == "contents").FirstOrDefault();
                        if (elemParameterSpecContent != null)
                        {
                            foreach (var variable in this._projectVariables)
                            {
                                // Each variable becomes one "m" element. A variable named "Region"
                                // gets config_path "parameters/Region", control_type "variable"
                                // and name "Region".
                                var newVariableElem = new XElement("m");
                                newVariableElem.SetAttributeValue("config_path", $"parameters/{variable.Name}");
                                newVariableElem.SetAttributeValue("control_type", "variable");
                                newVariableElem.SetAttributeValue("name", variable.Name);
                                
                                var spaceForVariable = new XElement("m");
                                spaceForVariable.SetAttributeValue("k", "datatype");
                                switch (variable.DataType)
                                {
                                    case ColumnDataType.Integer:
                                    case ColumnDataType.BigInteger:
                                        // A default is written only when the boxed value is an
                                        // int. A long default for a BigInteger variable is
                                        // therefore left out, and both integer kinds are declared
                                        // as signed, size 4.
                                        if (variable.DefaultValue != null && variable.DefaultValue is int)
                                        {
                                            newVariableElem.SetAttributeValue("default_value", variable.DefaultValue.ToString());
                                        }
                                        spaceForVariable.SetAttributeValue("flat_options", "");
                                        spaceForVariable.SetAttributeValue("format", "");
                                        spaceForVariable.SetAttributeValue("scan", "");
                                        spaceForVariable.SetAttributeValue("signed", "1");
                                        spaceForVariable.SetAttributeValue("size", "4");
                                        spaceForVariable.SetAttributeValue("type", "Integer");
                                        break;
                                    case ColumnDataType.Decimal:
                                    case ColumnDataType.Money:
                                        if (variable.DefaultValue != null)
                                        {
                                            // A default is written only for a boxed double or
                                            // decimal. Decimal and Money are both declared as
                                            // "Float", size 4.
                                            if (variable.DefaultValue is double || variable.DefaultValue is decimal)
                                            {
                                                newVariableElem.SetAttributeValue("default_value", variable.DefaultValue.ToString());
                                            }
                                        }
                                        spaceForVariable.SetAttributeValue("flat_options", "");
                                        spaceForVariable.SetAttributeValue("format", "");
                                        spaceForVariable.SetAttributeValue("scan", "");
                                        spaceForVariable.SetAttributeValue("size", "4");
                                        spaceForVariable.SetAttributeValue("type", "Float");
                                        break;
                                    case ColumnDataType.Date:
                                    case ColumnDataType.Time:
                                    case ColumnDataType.DateTime:
                                        if (variable.DefaultValue != null && variable.DefaultValue is DateTime)
                                        {
                                            // The format gives time first, then day, month
                                            // abbreviation and year. For example, 5 March 2024
                                            // 14:30:00 becomes "14:30:00 05 Mar 2024"; the month
                                            // name follows the current culture. Date, Time and
                                            // DateTime all map to "DateTime".
                                            newVariableElem.SetAttributeValue("default_value", ((DateTime)variable.DefaultValue).ToString("HH:mm:ss dd MMM yyy"));
                                        }
                                        spaceForVariable.SetAttributeValue("flat_options", "");
                                        spaceForVariable.SetAttributeValue("format", "");
                                        spaceForVariable.SetAttributeValue("scan", "");
                                        spaceForVariable.SetAttributeValue("type", "DateTime");
                                        break;
                                    default:
                                        // Every other data type becomes a 64-size "TextVar". Only
                                        // a non-empty string default is written; other default
                                        // types are dropped.
                                        if (variable.DefaultValue != null && variable.DefaultValue is string && !string.IsNullOrEmpty((string)variable.DefaultValue))
                                        {
                                            newVariableElem.SetAttributeValue("default_value", (string)variable.DefaultValue);
                                        }
                                        spaceForVariable.SetAttributeValue("size", "64");
                                        spaceForVariable.SetAttributeValue("type", "TextVar");
                                        break;
                                }
                                elemParameterSpecContent.Add(newVariableElem);
                                newVariableElem.Add(spaceForVariable);
                            }
                        }
                    }
                }
                // XElement.Save(string) treats outputPath as the file name to write.
                elemDP.Save(outputPath);
            }
            catch (Exception ex)
            {
                // The exception is logged and then rethrown with "throw;", so callers still
                // receive it with its original stack.
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        private void UpdateProjectParameter(XElement elemDP, string paramName, string paramValue)
        {
            // Searches every descendant "m" element, and the first one whose name attribute
            // matches wins. Only its default_value attribute is set; all other attributes stay as
            // they are.
            XElement elemParam = elemDP.Descendants("m").Where(elem => elem.Attribute("name") != null && elem.Attribute("name").Value == paramName).FirstOrDefault();
            if (elemParam != null)
            {
                elemParam.SetAttributeValue("default_value", paramValue);
            }
        }

        /// <summary>
        /// Get the attachment if one exists, otherwise return null.
        /// </summary>
        /// <returns>The attachment, one exists, otherwise null.</returns>
        public override CollectionAttachment GetAttachment()
        {
            try
            {
                // There are three outcomes. Not edited gives null; edited with no raw image gives
                // an attachment that carries only this ID and a null Thumbnail; edited with a raw
                // image gives that stored attachment.
                if (!this._imageEdited)
                {
                    return null;
                }
                else if (this._iconRaw == null)
                {
                    return new CollectionAttachment
                    {
                        CollectionID = this.ID,
                        Thumbnail = null
                    };
                }
                else
                {
                    return this.IconRawImage;
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Apply the provided attachment to this project
        /// </summary>
        /// <param name="attachment">The attachment to apply</param>
        public override void ApplyAttachment(CollectionAttachment attachment)
        {
            try
            {
                // Stores the attachment without setting _imageEdited, so GetAttachment keeps
                // returning null for it until Icon is set again.
                this._iconRaw = attachment;
                this.RaisePropertyChanged(this, "Icon");
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// This method is called after changes to the project have been saved, to indiciate
        /// that the object is no longer considered edited.
        /// </summary>
        /// <remarks>
        /// If overriden, base.PropogateSaveStatus() MUST be called at the START of the new method.
        /// </remarks>
        public override void PropogateSaveStatus()
        {
            // Runs the base first, as the remarks require, and then clears the icon edit flag so
            // the next GetAttachment returns null.
            base.PropogateSaveStatus();
            this._imageEdited = false;
        }

        /// <summary>
        /// Update the current object using the provided object
        /// </summary>
        /// <param name="updateObject">The object to use for the update</param>
        /// <param name="cloud">The cloud of sessions that have been updated in this operation without being comitted to disk</param>
        public override void UpdateObject(ISerializor updateObject, SessionObjects cloud)
        {
            // After the base update, the icon is copied through IconRawImage, which raises the
            // "Icon" notification. The flag is then cleared so the refreshed state does not count
            // as an image edit.
            base.UpdateObject(updateObject, cloud);
            if (updateObject is DataManagementProject)
            {
                this.IconRawImage = (updateObject as DataManagementProject).IconRawImage;
            }
            this._imageEdited = false;
        }

        /// <summary>
        /// Gets the user-visible name of the type of object this is.
        /// </summary>
        public override string TypeName
        {
            get 
            {
                return "Data Management Project";
            }
        }

        /// <summary>
        /// Check if a dependency object id existing in this object.
        /// </summary>
        /// <param name="depObj">The dependancy object</param>
        /// <returns>True, the dependancy object exist in this object</returns>
        public override bool HasDependentObject(ISerializationCollectionItem depObj)
        {
            // Always false: this project never reports any dependent object.
            return false;
        }

        /// <summary>
        /// Gets the set of validation issues associated with the current state of the object.
        /// </summary>
        public override List<string> ValidationIssues
        {
            get
            {
                // Starts from the base class's issues and appends this type's checks to the same
                // list.
                List<string> issues = base.ValidationIssues;
                // A repository path is required and must be at most 1000 characters. The rollback
                // path is optional and is checked only for length.
                if (string.IsNullOrWhiteSpace(this._repositoryPath))
                {
                    issues.Add(ValidationIssue.PleaseConfigureTheRepositoryPathForTheDataProject());
                }
                else if (this._repositoryPath.Length > 1000)
                {
                    issues.Add(ValidationIssue.TheMaximumLengthOfTheRepositoryPathIs1000Characters());
                }
                if (!string.IsNullOrWhiteSpace(this._rollbackRepositoryPath) && this._rollbackRepositoryPath.Length > 1000)
                {
                    issues.Add("The maximum length of the rollback repository path is 1000 characters");
                }
                // Every project variable's own issues are included, so any single invalid variable
                // makes the project report issues.
                foreach (var node in this._projectVariables)
                {
                    issues.AddRange(node.ValidationIssues);
                }
                // GroupBy uses the default string comparer, so names are matched case-sensitively.
                // For names "A", "B", "A", exactly one issue is added, for "A", however many times
                // it repeats.
                var duplicateVariables = this._projectVariables.GroupBy(node => node.Name).Where(nodeG => nodeG.Count() > 1).Select(nodeG => nodeG.Key).ToList();
                foreach (var variableName in duplicateVariables)
                {
                    issues.Add(ValidationIssue.TheProjectVariableNameHasBeenUsedMoreThanOnce(variableName));
                }

                // The output field checks run only while output is enabled. For each field, only
                // the first failing check adds an issue: blank, then longer than 50 characters,
                // then illegal characters.
                if (this._isDataflowOutputEnabled)
                {
                    if (string.IsNullOrWhiteSpace(this._outputTableKeyName))
                    {
                        issues.Add(ValidationIssue.PleaseConfigureTheOutputKeyFieldName());
                    }
                    else if (this._outputTableKeyName.Length > 50)
                    {
                        issues.Add(ValidationIssue.TheMaximumLengthOfTheOutputKeyFieldIs50Characters());
                    }
                    else if (QueryGeneratorHelper.HasIllegalCharactersExSpace(this.OutputTableKeyName))
                    {
                        issues.Add(ValidationIssue.TheOutputKeyFieldContainsIllegalCharacters());
                    }

                    if (string.IsNullOrWhiteSpace(this._outputTableResultFieldName))
                    {
                        issues.Add(ValidationIssue.PleaseConfigureTheOutputResultFieldName());
                    }
                    else if (this._outputTableResultFieldName.Length > 50)
                    {
                        issues.Add(ValidationIssue.TheMaximumLengthOfTheOutputResultFieldIs50Characters());
                    }
                    else if (QueryGeneratorHelper.HasIllegalCharactersExSpace(this._outputTableResultFieldName))
                    {
                        issues.Add(ValidationIssue.TheOutputResultFieldContainsIllegalCharacters());
                    }
                    
                    // Relative date bands are allowed only with Date or DateTime result types;
                    // Time is not among them. For example, an Integer result type with any
                    // RelativeDateBand in OutputBands adds one issue.
                    if (this._outputFieldDataType != ColumnDataType.Date && this._outputFieldDataType != ColumnDataType.DateTime)
                    {
                        if (this._valueBands.Where(band => band is RelativeDateBand).Any())
                        {
                            issues.Add(ValidationIssue.RelativeDateBandsCanOnlyBeUsedWithDateAndDateTimeOutputFieldTypes());
                        }
                    }
                }
                return issues;
            }
        }
    }
}
