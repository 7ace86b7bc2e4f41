/*
 * Holds the editable settings that say where and how an export is written: the location type, the
 * path and file name templates, zipping, the PGP key, the FTP or content-provider target and how
 * many days to keep the export table. Most settable properties follow one pattern: return early
 * when the value is unchanged, pass the old and new values to AddUndoRedoAction with a lambda that
 * re-enters the property, store the value, raise PropertyChanged and usually call
 * ValidationStateChanged. The two TextBuilder templates are wired up in their setters. Each setter
 * attaches change handlers and gives the builder a placeholder context from GetTextContext, whose
 * keys match the templates that InitializeFactory registers. ValidationIssues reads all these
 * settings to produce user-facing messages for the chosen location type.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TextBuilder = PelneRex.Shared.TextBuilder;
using PelneRex.Shared.Validation;
using System.IO;
using PelneRex.Shared.Serialization;

namespace PelneRex.Resonance.Process.Interactions.Channels
{
    /// <summary>
    /// Each persisted property carries its own short key in SerializorProperty, and the attribute
    /// records that key rather than the property name.
    /// </summary>
    public class ExportTargetFileConfiguration : SerializorBase
    {
        /// <summary>
        /// Setters compare against these backing fields first, so assigning an unchanged value
        /// raises no events.
        /// </summary>
        private bool _AppendToExistingNetworkFiles;
        private eExtractLocation _ExtractLocationType;
        private bool _FailOnCopyFailure;
        private TextBuilder.TextBuilder _ExportPathTextBuilder;
        private TextBuilder.TextBuilder _FileNameTextBuilder;
        private bool _IsZipRequired;
        private bool _AreSampleAndSummaryRequiredInZip;
        /// <summary>
        /// The constructor sets this to 7. ValidationIssues does not read it, and its setter does
        /// not call ValidationStateChanged.
        /// </summary>
        private int _DaysToPersistExportTable;
        private bool _IsPGPEncryptionRequired;
        private string _PGPPublicKeyFileName;
        /// <summary>
        /// Holds the whole key file contents as Base64, filled by SetPGPPublicKey. ValidationIssues
        /// only checks whether it is blank.
        /// </summary>
        private string _PGPRawPublicKeyBase64;
        private Shared.FTPLocation _FTPLocation;
        private PelneRex.Shared.ContentManagement.IContentManagementConnector _ExternalContentProvider;
        
        /// <summary>
        /// The builders are assigned through their properties, not their fields, so handlers, undo
        /// setup and the placeholder context are attached. Order matters: while
        /// ExportPathTextBuilder is being set, _FileNameTextBuilder is still null, so
        /// SetTextContext only reaches the path builder. Setting FileNameTextBuilder next applies
        /// the context to both builders.
        /// </summary>
        public ExportTargetFileConfiguration()
            : base()
        {
            this._ExtractLocationType = eExtractLocation.UseDefault;
            // _IsFileNameMaskRequired is declared further down, next to its property.
            this._IsFileNameMaskRequired = false;
            this._FailOnCopyFailure = false;
            this._IsZipRequired = false;
            this._AreSampleAndSummaryRequiredInZip = false;
            this._AppendToExistingNetworkFiles = false;
            this.ExportPathTextBuilder = new TextBuilder.TextBuilder();
            this.FileNameTextBuilder = new TextBuilder.TextBuilder();
            // PartFactory is a get-only auto-property, so it can only be assigned in the
            // constructor. InitializeFactory must run after this line so the new factory receives
            // its templates.
            this.PartFactory = new TextBuilder.TextPartFactory();
            this._DaysToPersistExportTable = 7;

            ExportTargetFileConfiguration.InitializeFactory(this.PartFactory);
        }

        /// <summary>
        /// When set, undo and redo are routed to the parent's manager, as UndoRedoManager shows.
        /// </summary>
        [ParentSerializorObject]
        public ISerializor Parent { get; set; }

        /// <summary>
        /// Returns the parent's manager when a parent is attached and falls back to the base
        /// manager only when Parent is null.
        /// </summary>
        public override UndoRedoManager UndoRedoManager
        {
            get
            {
                if (this.Parent == null)
                    return base.UndoRedoManager;
                return this.Parent.UndoRedoManager;
            }
        }

        /// <summary>
        /// Registers twelve part templates for building path and file name text: a literal string,
        /// a date part and ten context values. Each context template's ContextKey must match a
        /// parameter name set in GetTextContext, or that part has nothing to look up. Display names
        /// differ from the keys: "Audience ID" reads "dataflowid" and "Execution ID" reads "id".
        /// </summary>
        public static void InitializeFactory(TextBuilder.TextPartFactory factory)
        {
            List<TextBuilder.ITextPart> templates = new List<TextBuilder.ITextPart>
            {
                new TextBuilder.TextPartString { Name = "String", StringValue = "" },
                new TextBuilder.TextPartDatePart { Name = "Date part", DatePart = TextBuilder.DatePartType.DateOnly }, 
                new TextBuilder.TextPartContextValue { Name = "Interaction name", ContextKey = "interaction" }, 
                new TextBuilder.TextPartContextValue { Name = "Trigger name", ContextKey = "trigger" }, 
                new TextBuilder.TextPartContextValue { Name = "Activity name", ContextKey = "activity" }, 
                new TextBuilder.TextPartContextValue { Name = "Offer name", ContextKey = "offer" }, 
                new TextBuilder.TextPartContextValue { Name = "Channel name", ContextKey = "channel" }, 
                new TextBuilder.TextPartContextValue { Name = "Offer channel name", ContextKey = "offerchannel" },
                new TextBuilder.TextPartContextValue { Name = "Execution ID", ContextKey = "id" }, 
                new TextBuilder.TextPartContextValue { Name = "Workflow ID", ContextKey = "workflowid" }, 
                new TextBuilder.TextPartContextValue { Name = "Audience ID", ContextKey = "dataflowid" }, 
                new TextBuilder.TextPartContextValue { Name = "Test indicator", ContextKey = "testmode" }
            };

            factory.SetTextPartTemplates(templates);
        }

        /// <summary>
        /// Builds one context and pushes it into whichever builders are non-null. Replacing either
        /// builder therefore also resets the context of the other one.
        /// </summary>
        private void SetTextContext(
            string interactionName,
            string triggerName,
            string activityName,
            string offerName,
            string channelName,
            string offerChannelName,
            string executionID,
            string workflowID,
            string dataflowID,
            string isTest)
        {
            TextBuilder.TextContext context = GetTextContext(
                interactionName,
                triggerName,
                activityName,
                offerName,
                channelName,
                offerChannelName,
                executionID,
                workflowID,
                dataflowID,
                isTest);
            if (this._FileNameTextBuilder != null)
                this._FileNameTextBuilder.SetContext(context);
            if (this._ExportPathTextBuilder != null)
                this._ExportPathTextBuilder.SetContext(context);
        }

        /// <summary>
        /// Maps each argument to the key used by the matching TextPartContextValue template. It is
        /// static so ValidationIssues can build a sample context without touching the builders' own
        /// context.
        /// </summary>
        public static TextBuilder.TextContext GetTextContext(
            string interactionName,
            string triggerName,
            string activityName,
            string offerName,
            string channelName,
            string offerChannelName,
            string executionID,
            string workflowID,
            string dataflowID,
            string isTest)
        {
            TextBuilder.TextContext context = new TextBuilder.TextContext();
            context.SetParameter("interaction", interactionName);
            context.SetParameter("trigger", triggerName);
            context.SetParameter("activity", activityName);
            context.SetParameter("offer", offerName);
            context.SetParameter("channel", channelName);
            context.SetParameter("offerchannel", offerChannelName);
            context.SetParameter("id", executionID);
            context.SetParameter("workflowid", workflowID);
            context.SetParameter("dataflowid", dataflowID);
            context.SetParameter("testmode", isTest);
            return context;
        }

        public TextBuilder.TextPartFactory PartFactory { get; }

        /// <summary>
        /// ValidationIssues pairs this with IsZipRequired: for NetworkPath exports, having both
        /// true adds an incompatibility message, and this setter re-runs validation.
        /// </summary>
        [SerializorProperty("aENF")]
        public bool AppendToExistingNetworkFiles
        {
            get { return _AppendToExistingNetworkFiles; }
            set
            {
                // The early return stops an unchanged assignment from adding an undo entry or
                // raising events.
                if (_AppendToExistingNetworkFiles == value)
                    return;

                // The lambda re-enters this property, so a replayed undo or redo goes through the
                // same comparison, notifications and validation as a user edit.
                this.AddUndoRedoAction("append to existing", x => this.AppendToExistingNetworkFiles = x, this._AppendToExistingNetworkFiles, value);
                _AppendToExistingNetworkFiles = value;
                this.RaisePropertyChanged("AppendToExistingNetworkFiles");
                this.ValidationStateChanged();
            }
        }

        /// <summary>
        /// Chooses which branch of ValidationIssues applies and whether FileName adds the table
        /// prefix. UseDefault, the constructor default, gets only the file name mask and PGP
        /// checks.
        /// </summary>
        [SerializorProperty("eLT")]
        public eExtractLocation ExtractLocationType
        {
            get { return _ExtractLocationType; }
            set
            {
                if (_ExtractLocationType == value)
                    return;

                this.AddUndoRedoAction("location type", x => this.ExtractLocationType = x, this._ExtractLocationType, value);
                _ExtractLocationType = value;
                this.RaisePropertyChanged("ExtractLocationType");
                this.ValidationStateChanged();
            }
        }

        /// <summary>
        /// ValidationIssues does not examine this, and its setter raises PropertyChanged without
        /// calling ValidationStateChanged.
        /// </summary>
        [SerializorProperty("fOCF")]
        public bool FailOnCopyFailure
        {
            get { return _FailOnCopyFailure; }
            set
            {
                if (_FailOnCopyFailure == value)
                    return;

                this.AddUndoRedoAction("fail on copy error", x => this.FailOnCopyFailure = x, this._FailOnCopyFailure, value);
                _FailOnCopyFailure = value;
                this.RaisePropertyChanged("FailOnCopyFailure");
            }
        }

        /// <summary>
        /// No AddUndoRedoAction call is made here. Instead the new builder gets
        /// InitializeForUndoRedo with this object and a label. The old builder's monitoring and
        /// PropertyChanged handler are removed before the swap, so it stops raising ExportPath
        /// changes on this object.
        /// </summary>
        [SerializorProperty("pT")]
        public TextBuilder.TextBuilder ExportPathTextBuilder
        {
            get { return this._ExportPathTextBuilder; }
            set
            {
                if (this._ExportPathTextBuilder == value)
                    return;
                if (this._ExportPathTextBuilder != null)
                {
                    this.UnmonitorChildObjectEditStatusEvents(this._ExportPathTextBuilder);
                    this._ExportPathTextBuilder.PropertyChanged -= this._ExportPathTextBuilder_PropertyChanged;
                }
                this._ExportPathTextBuilder = value;
                if (this._ExportPathTextBuilder != null)
                {
                    this._ExportPathTextBuilder.InitializeForUndoRedo(this, "export path format"); 
                    this.MonitorChildObjectEditStatusEvents(this._ExportPathTextBuilder);
                    this._ExportPathTextBuilder.PropertyChanged += this._ExportPathTextBuilder_PropertyChanged;
                    // The bracketed labels are what the context parameters hold until other code
                    // supplies another context. This call also resets the file name builder's
                    // context.
                    this.SetTextContext(
                        "[Interaction]",
                        "[Trigger]",
                        "[Activity]",
                        "[Offer]",
                        "[Channel]",
                        "[Offer channel]",
                        "[Execution ID]",
                        "[Workflow ID]",
                        "[Audience ID]",
                        "[TEST]");
                }
                // Raised even when the new value is null, and only after all wiring is done.
                this.RaisePropertyChanged("ExportPathTextBuilder");
            }
        }

        /// <summary>
        /// Forwards only "Text" changes, renamed to the computed ExportPath so bindings on it
        /// refresh. Validation re-runs because ValidationIssues checks the path.
        /// </summary>
        private void _ExportPathTextBuilder_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "Text")
            {
                this.RaisePropertyChanged("ExportPath");
                this.ValidationStateChanged();
            }
        }
        
        /// <summary>
        /// Works like ExportPathTextBuilder: detach the old builder, attach the new one and reset
        /// the shared placeholder context. Its Text feeds FileName, which ValidationIssues checks.
        /// </summary>
        [SerializorProperty("fN")]
        public TextBuilder.TextBuilder FileNameTextBuilder
        {
            get { return this._FileNameTextBuilder; }
            set
            {
                if (this._FileNameTextBuilder == value)
                    return;
                if (this._FileNameTextBuilder != null)
                {
                    this.UnmonitorChildObjectEditStatusEvents(this._FileNameTextBuilder);
                    this._FileNameTextBuilder.PropertyChanged -= this._FileNameTextBuilder_PropertyChanged;
                }
                this._FileNameTextBuilder = value;
                if (this._FileNameTextBuilder != null)
                {
                    this._FileNameTextBuilder.InitializeForUndoRedo(this, "filename format"); 
                    this.MonitorChildObjectEditStatusEvents(this._FileNameTextBuilder);
                    this._FileNameTextBuilder.PropertyChanged += this._FileNameTextBuilder_PropertyChanged;
                    this.SetTextContext(
                        "[Interaction]",
                        "[Trigger]",
                        "[Activity]",
                        "[Offer]",
                        "[Channel]",
                        "[Offer channel]",
                        "[Execution ID]",
                        "[Workflow ID]",
                        "[Audience ID]",
                        "[TEST]");
                }
                this.RaisePropertyChanged("FileNameTextBuilder");
            }
        }

        /// <summary>
        /// ValidationIssues checks this against AppendToExistingNetworkFiles for NetworkPath
        /// exports.
        /// </summary>
        [SerializorProperty("iZR")]
        public bool IsZipRequired
        {
            get { return this._IsZipRequired; }
            set
            {
                if (this._IsZipRequired == value)
                    return;

                this.AddUndoRedoAction("create zip file", x => this.IsZipRequired = x, this._IsZipRequired, value);
                this._IsZipRequired = value;
                this.RaisePropertyChanged("IsZipRequired");
                this.ValidationStateChanged();
            }
        }

        [SerializorProperty("aSSRIZ")]
        public bool AreSampleAndSummaryRequiredInZip
        {
            get
            {
                return this._AreSampleAndSummaryRequiredInZip;
            }
            set
            {
                if (this._AreSampleAndSummaryRequiredInZip == value)
                    return;

                this._AreSampleAndSummaryRequiredInZip = value;
                this.RaisePropertyChanged("AreSampleAndSummaryRequiredInZip");
                this.ValidationStateChanged();
            }
        }

        /// <summary>
        /// Any int is stored without a range check, including zero or negative values.
        /// </summary>
        [SerializorProperty("dPET")]
        public int DaysToPersistExportTable
        {
            get
            {
                return this._DaysToPersistExportTable;
            }
            set
            {
                if (this._DaysToPersistExportTable == value)
                    return;

                this._DaysToPersistExportTable = value;
                this.RaisePropertyChanged("DaysToPersistExportTable");
            }
        }

        /// <summary>
        /// When true, ValidationIssues requires a non-blank PGPRawPublicKeyBase64. DatabaseTable
        /// exports are exempt because their branch returns before the PGP check.
        /// </summary>
        [SerializorProperty("isPGPR")]
        public bool IsPGPEncryptionRequired
        {
            get
            {
                return this._IsPGPEncryptionRequired;
            }
            set
            {
                if (this._IsPGPEncryptionRequired == value)
                    return;

                this.AddUndoRedoAction("use pgp encryption", x => this.IsPGPEncryptionRequired = x, this._IsPGPEncryptionRequired, value);
                this._IsPGPEncryptionRequired = value;
                this.RaisePropertyChanged("IsPGPEncryptionRequired");
                this.ValidationStateChanged();
            }
        }

        /// <summary>
        /// This setter adds no undo entry of its own. SetPGPKeyDetails records one entry covering
        /// this property and PGPRawPublicKeyBase64 together, then assigns both through their
        /// setters.
        /// </summary>
        [SerializorProperty("pPKF")]
        public string PGPPublicKeyFileName
        {
            get
            {
                return this._PGPPublicKeyFileName;
            }
            set
            {
                if (this._PGPPublicKeyFileName == value)
                    return;

                this._PGPPublicKeyFileName = value;
                this.RaisePropertyChanged("PGPPublicKeyFileName");
            }
        }

        [SerializorProperty("pRK")]
        public string PGPRawPublicKeyBase64
        {
            get
            {
                return this._PGPRawPublicKeyBase64;
            }
            set
            {
                if (this._PGPRawPublicKeyBase64 == value)
                    return;

                this._PGPRawPublicKeyBase64 = value;
                this.RaisePropertyChanged("PGPRawPublicKeyBase64");
                this.ValidationStateChanged();
            }
        }

        /// <summary>
        /// A null argument does nothing, not even an undo entry. Otherwise the current name and key
        /// are copied into a new PGPKeyDetails as the undo value, and the lambda calls this method
        /// again, so undo restores both values in one step. Any exception is logged through
        /// LoggerHelper.HandleException and rethrown with a bare throw, which keeps the original
        /// stack trace.
        /// </summary>
        public void SetPGPKeyDetails(
            PGPKeyDetails keyDetails)
        {
            try
            {
                if (keyDetails != null)
                {
                    this.AddUndoRedoAction(
                        "pgp public key file",
                        x => this.SetPGPKeyDetails(x),
                        new PGPKeyDetails
                        {
                            PGPPublicKeyFileName = this._PGPPublicKeyFileName,
                            PGPRawPublicKeyBase64 = this._PGPRawPublicKeyBase64
                        },
                        keyDetails);
                    // The name is assigned before the key. Only the key setter calls
                    // ValidationStateChanged, and it runs after the name is already updated.
                    this.PGPPublicKeyFileName = keyDetails.PGPPublicKeyFileName;
                    this.PGPRawPublicKeyBase64 = keyDetails.PGPRawPublicKeyBase64;
                }
            }
            catch (Exception ex)
            {
                PelneRex.Shared.LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Reads the whole key file into memory and stores it as Base64, keeping only the file name
        /// without its directory. For example, a path ending in "keys\partner.asc" stores
        /// "partner.asc". FileInfo and Open throw for a null, malformed or missing path, and such
        /// errors are logged and rethrown. An exception from SetPGPKeyDetails is logged there and
        /// then again by this method's catch.
        /// </summary>
        public void SetPGPPublicKey(string publicKeyFilePath)
        {
            try
            {
                FileInfo publicKeyFile = new FileInfo(publicKeyFilePath);
                var keyDetails = new PGPKeyDetails();
                keyDetails.PGPPublicKeyFileName = publicKeyFile.Name;
                // The using blocks dispose both streams even when CopyTo throws.
                using (var filestream = publicKeyFile.Open(System.IO.FileMode.Open, System.IO.FileAccess.Read))
                using (var stream = new MemoryStream())
                {
                    filestream.CopyTo(stream);

                    if (stream.CanSeek)
                    {
                        stream.Position = 0;
                        var rawFile = Convert.ToBase64String(stream.ToArray());
                        keyDetails.PGPRawPublicKeyBase64 = rawFile;
                    }
                }
                // Applied through SetPGPKeyDetails, so this change gets the same undo entry and
                // notifications as any other key update.
                this.SetPGPKeyDetails(keyDetails);
             
            }
            catch (Exception ex)
            {
                PelneRex.Shared.LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Passes a details object holding nulls rather than null itself, because SetPGPKeyDetails
        /// ignores a null argument. This way the clear is recorded for undo and both properties are
        /// set to null.
        /// </summary>
        public void ClearPGPPublicKey()
        {
            try
            {
                this.SetPGPKeyDetails(new PGPKeyDetails
                {
                    PGPPublicKeyFileName = null,
                    PGPRawPublicKeyBase64 = null
                });
            }
            catch (Exception ex)
            {
                PelneRex.Shared.LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Forwards builder "Text" changes as a change of the computed FileName, then re-runs
        /// validation because ValidationIssues checks the name.
        /// </summary>
        private void _FileNameTextBuilder_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "Text")
            {
                this.RaisePropertyChanged("FileName");
                this.ValidationStateChanged();
            }
        }

        /// <summary>
        /// Computed from the path builder's Text on every read. PropertyChanged for "ExportPath"
        /// comes from _ExportPathTextBuilder_PropertyChanged, since there is no setter.
        /// </summary>
        public string ExportPath
        {
            get
            {
                return this._ExportPathTextBuilder.Text;
            }
        }

        /// <summary>
        /// Required only when ExtractLocationType is FTPServer; ValidationIssues reports a missing
        /// value only there.
        /// </summary>
        [SerializorProperty("ftp", IsUpdatableFromSession = true)]
        public Shared.FTPLocation FTPLocation
        {
            get
            {
                return _FTPLocation;
            }
            set
            {
                if (_FTPLocation == value)
                    return;
                
                this.AddUndoRedoAction("FTP location", x => this.FTPLocation = x, this._FTPLocation, value);
                _FTPLocation = value;
                this.RaisePropertyChanged("FTPLocation");
                this.ValidationStateChanged();
            }
        }

        /// <summary>
        /// Required only for the ExternalContentProvider location type.
        /// </summary>
        [SerializorProperty("ecp", IsUpdatableFromSession = true)]
        public PelneRex.Shared.ContentManagement.IContentManagementConnector ExternalContentProvider
        {
            get
            {
                return _ExternalContentProvider;
            }
            set
            {
                if (_ExternalContentProvider == value)
                    return;

                this.AddUndoRedoAction("external content provider", x => this.ExternalContentProvider = x, this._ExternalContentProvider, value);
                _ExternalContentProvider = value;
                this.RaisePropertyChanged("ExternalContentProvider");
                this.ValidationStateChanged();
            }
        }

        /// <summary>
        /// Returns false if any of the nine listed characters appears. For example, "Sales:Q1"
        /// fails on ':' while "Sales_Q1" passes. Both slashes are in the list, so a name cannot
        /// include a folder part. A null argument throws, but ValidationIssues only calls this
        /// after ruling out null and empty names.
        /// </summary>
        public static bool ValidateFileName(string fileName)
        {
            char[] illegalChars = new char[] { '|', '<', '>', '\"', '?', '*', ':', '\\', '/' };
            if (fileName.IndexOfAny(illegalChars) >= 0)
                return false;

            return true;
        }

        /// <summary>
        /// The constructor initializes this field, even though it is declared below the
        /// constructor.
        /// </summary>
        private bool _IsFileNameMaskRequired;

        /// <summary>
        /// When false, ValidationIssues skips every file name and table name format check.
        /// </summary>
        [SerializorProperty("iFMS")]
        public bool IsFileNameMaskRequired
        {
            get
            {
                return this._IsFileNameMaskRequired;
            }
            set
            {
                if (this._IsFileNameMaskRequired == value)
                    return;

                this.AddUndoRedoAction("file name format type", x => this.IsFileNameMaskRequired = x, this._IsFileNameMaskRequired, value);
                this._IsFileNameMaskRequired = value;
                this.RaisePropertyChanged("IsFileNameMaskRequired");
                this.ValidationStateChanged();
            }
        }

        /// <summary>
        /// Starts at the bool default of false; the constructor sets neither this nor
        /// _SuppressSummaryFile.
        /// </summary>
        private bool _SuppressSampleFile;

        [SerializorProperty("sSamF")]
        public bool SuppressSampleFile
        {
            get
            {
                return this._SuppressSampleFile;
            }
            set
            {
                if (this._SuppressSampleFile == value)
                    return;

                this.AddUndoRedoAction("suppress sample file", x => this.SuppressSampleFile = x, this._SuppressSampleFile, value);
                this._SuppressSampleFile = value;
                this.RaisePropertyChanged("SuppressSampleFile");
                this.ValidationStateChanged();
            }
        }

        private bool _SuppressSummaryFile;

        [SerializorProperty("sSumF")]
        public bool SuppressSummaryFile
        {
            get
            {
                return this._SuppressSummaryFile;
            }
            set
            {
                if (this._SuppressSummaryFile == value)
                    return;

                this.AddUndoRedoAction("suppress summary file", x => this.SuppressSummaryFile = x, this._SuppressSummaryFile, value);
                this._SuppressSummaryFile = value;
                this.RaisePropertyChanged("SuppressSummaryFile");
                this.ValidationStateChanged();
            }
        }

        /// <summary>
        /// Reads _FileNameTextBuilder directly, so FileName changes are signalled only through
        /// _FileNameTextBuilder_PropertyChanged.
        /// </summary>
        public string FileName
        {
            get
            {
                // Table exports get an "NORTALIA_" prefix, e.g. a template producing "Sales_0" gives
                // "NORTALIA_Sales_0". Other location types use the template text unchanged.
                return this._ExtractLocationType != eExtractLocation.DatabaseTable
                    ? this._FileNameTextBuilder.Text
                    : "NORTALIA_" + this._FileNameTextBuilder.Text;
            }
        }

        /// <summary>
        /// Starts from the base class list and appends messages; an empty list means no problems
        /// were found. DatabaseTable exports get only the table name check and return early,
        /// skipping the path, target and PGP checks. Every other type gets the file name mask
        /// check, then its target-specific branch, then the PGP key check.
        /// </summary>
        public override System.Collections.Generic.List<string> ValidationIssues
        {
            get
            {
                List<string> result = base.ValidationIssues;

                if (this._ExtractLocationType == eExtractLocation.DatabaseTable)
                {
                    if (this._IsFileNameMaskRequired)
                    {
                        // PeekText uses fixed sample values, with "0" for the three IDs, so the
                        // check sees a realistic name without a run. It uses the raw template
                        // text, not FileName, so the "NORTALIA_" prefix is not part of what is checked.
                        var text = this._FileNameTextBuilder.PeekText(
                            GetTextContext(
                                "Interaction",
                                "Trigger",
                                "Activity",
                                "Offer",
                                "Channel",
                                "Offer channel",
                                "0",
                                "0",
                                "0",
                                "TEST"));
                        // Whitespace-only text counts as undefined, so "   " gives the
                        // missing-format message.
                        if (string.IsNullOrWhiteSpace(text))
                        {
                            result.Add("A table name format has not been defined");
                        }
                        else if (Resonance.QueryGenerator.QueryGeneratorHelper.HasIllegalCharactersExSpace(text))
                        {
                            result.Add("The table name format contains one or more illegal characters");
                        }
                    }

                    // Early return: none of the checks below apply to table exports.
                    return result;
                }

                if (this._IsFileNameMaskRequired)
                {
                    // FileName adds no prefix here, because only non-table types reach this point,
                    // so the plain template text is what gets checked.
                    var fileName = this.FileName;
                    if (string.IsNullOrEmpty(fileName))
                    {
                        result.Add(ValidationIssue.AFilenameFormatHasNotBeenDefined());
                    }
                    else if (!ExportTargetFileConfiguration.ValidateFileName(fileName))
                    {
                        result.Add(ValidationIssue.TheFilenameFormatContainsOneOrMoreIllegalCharacters());
                    }
                }

                // A network path export must have a non-empty path.
                if (this._ExtractLocationType == eExtractLocation.NetworkPath)
                {
                    if (string.IsNullOrEmpty(this.ExportPath))
                    {
                        result.Add(ValidationIssue.NoValidExportPathHasBeenConfigured());
                    }
                    else
                    {
                        // Six characters are rejected here. ':' and '\' remain allowed, so paths
                        // with a drive letter or backslash separators pass.
                        var illegalChars = new char[] { '|', '<', '>', '\"', '?', '*' };
                        if (this.ExportPath.IndexOfAny(illegalChars) >= 0)
                        {
                            result.Add(ValidationIssue.TheExportPathContainsOneOrMoreIllegalCharacters());
                        }
                    }

                    // Appending and zipping together is flagged only for network paths; other
                    // location types accept both flags set.
                    if (this._IsZipRequired && this._AppendToExistingNetworkFiles)
                    {
                        result.Add(ValidationIssue.AppendToExistingAndCreateZipFileAreNotCompatiblePleaseUncheckOneOfTheSettings());
                    }
                }
                else if (this._ExtractLocationType == eExtractLocation.FTPServer)
                {
                    // For FTP the path is optional, and ':' is rejected as well, so "out/daily"
                    // passes while "out:daily" does not.
                    if (!string.IsNullOrEmpty(this.ExportPath))
                    {
                        var illegalChars = new char[] { '|', '<', '>', '\"', '?', '*', ':' };
                        if (this.ExportPath.IndexOfAny(illegalChars) >= 0)
                        {
                            result.Add(ValidationIssue.TheExportPathContainsOneOrMoreIllegalCharacters());
                        }
                    }

                    // The FTP target is required even when the path is empty.
                    if (this.FTPLocation == null)
                    {
                        result.Add(ValidationIssue.NoFTPDetailsHaveBeenSelected());
                    }
                }
                else if (this._ExtractLocationType == eExtractLocation.ExternalContentProvider)
                {
                    // Uses the same optional-path rule and character set as the FTP branch.
                    if (!string.IsNullOrEmpty(this.ExportPath))
                    {
                        var illegalChars = new char[] { '|', '<', '>', '\"', '?', '*', ':' };
                        if (this.ExportPath.IndexOfAny(illegalChars) >= 0)
                        {
                            result.Add(ValidationIssue.TheExportPathContainsOneOrMoreIllegalCharacters());
                        }
                    }

                    if (this._ExternalContentProvider == null)
                    {
                        result.Add(ValidationIssue.NoExternalContentProviderHasBeenSelected());
                    }
                }

                // Runs for every location type except DatabaseTable. Whitespace-only key text
                // counts as missing.
                if (this._IsPGPEncryptionRequired
                    && string.IsNullOrWhiteSpace(this._PGPRawPublicKeyBase64))
                {
                    result.Add("Please provide the PGP encryption public key");
                }

                return result;
            }
        }
    }
    /// <summary>
    /// A plain pair of values passed to SetPGPKeyDetails and used as its undo snapshot. Either
    /// value may be null, as ClearPGPPublicKey shows.
    /// </summary>
    public class PGPKeyDetails
    {
        public string PGPPublicKeyFileName { get; set; }
        public string PGPRawPublicKeyBase64 { get; set; }
    }
}
