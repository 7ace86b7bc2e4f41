/*
 * Holds the run state of one dataflow process instance: its template, the contact, metadata and
 * sandbox import tables, and a list of non-local attributes. Template, contact table and output
 * definition together decide whether a run is tracked and whether selection waterfalls are
 * written. Before execution, a fixed sequence of setup steps runs, ending with preparing a
 * per-instance waterfall folder. Excel reports get a style sheet that is built once per instance
 * and then reused.
 */
namespace PelneRex.Resonance.Process.Dataflow.ProcessInstance
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using PelneRex.Resonance.DatabaseObjects;
    using PelneRex.Resonance.Process.Base;
    using PelneRex.Resonance.Shared.ExcelReporting;
    using PelneRex.Shared;
    using PelneRex.Shared.Serialization;

    public partial class DataflowInstance : AudienceInstanceBase
    {
        #region Constructors

        /// <summary>
        /// DataflowTemplate stays null here until SetAudience or the property setter supplies one.
        /// The attribute list starts empty, so callers can add to it without a null check.
        /// </summary>
        public DataflowInstance()
        {
            this.NonLocalAttributes = new List<NonLocalAttribute>();
        }

        /// <summary>
        /// The explicit cast throws InvalidCastException when the process is not a
        /// DataflowTemplate.
        /// </summary>
        public DataflowInstance(IProcess NewProcess)
            : base(NewProcess)
        {
            this.DataflowTemplate = (DataflowTemplate)this.Process;
            this.NonLocalAttributes = new List<NonLocalAttribute>();
        }

        #endregion

        #region Properties

        public DataflowTemplate DataflowTemplate { get; set; }

        /// <summary>
        /// Only a DataflowTemplate replaces the current template. Any other audience, including
        /// null, is ignored and the earlier value is kept.
        /// </summary>
        public override void SetAudience(IAudience audience)
        {
            if (audience is DataflowTemplate)
            {
                this.DataflowTemplate = audience as DataflowTemplate;
            }
        }

        [SerializorProperty("ct", StringParameters = "SerializeColumns,true")]
        public DatabaseTable ContactTable { get; set; }
        /// <summary>
        /// The null-conditional chain makes this false when the template, its output definition or
        /// the contact table is null. Otherwise it is true only when the contact table has both the
        /// wave-number column and the instance-iteration column named by the output definition.
        /// </summary>
        public bool IsContactTableRunTracked
        {
            get
            {
                return this.DataflowTemplate?.OutputDefinition != null
                    && this.ContactTable?.GetColumn(this.DataflowTemplate.OutputDefinition.WaveNumberField) != null
                    && this.ContactTable?.GetColumn(this.DataflowTemplate.OutputDefinition.InstanceIterationField) != null;
            }
        }

        [SerializorProperty("mt")]
        public DatabaseTable MetaDataTable { get; set; }

        [SerializorProperty("sbxI")]
        public DatabaseTable SandboxImportTable { get; set; }

        /// <summary>
        /// Falls back to Process as IAudience, which yields null when the process does not
        /// implement IAudience.
        /// </summary>
        public override IAudience Audience
        {
            get
            {
                if (this.DataflowTemplate != null)
                {
                    return this.DataflowTemplate;
                }

                return this.Process as IAudience;
            }
        }
        /// <summary>
        /// A failure in any step is logged as "Business Error", and throw; rethrows the original
        /// exception with its stack trace. The caller therefore still sees the failure, and the
        /// later steps are skipped.
        /// </summary>
        protected override void PrepareProcessExecution()
        {
            try
            {
                this.SetInitialBlock();

                this.InjectGlobalControlGroupBlocks();

                this.BuildTempOfferHistoryTables();

                this.Initalise_RunParameters();

                this.InitializeWaterfallFolder();
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");

                throw;
            }
        }
        /// <summary>
        /// The path segments are "Waterfalls" and "Dataflow_" plus the instance ID, so instance 42
        /// gives Waterfalls and Dataflow_42 under the writer's base. The value is null when
        /// OutputWriter is null.
        /// </summary>
        public string WaterfallDirectory
        {
            get
            {
                return this.OutputWriter?.CombineWithBase("Waterfalls", "Dataflow_" + this.InstanceID);
            }
        }
        /// <summary>
        /// Without a template or output definition, this is false. If the template overrides the
        /// definition settings, its own Test or Prod flag is used; otherwise the output
        /// definition's flag is used. IsSandBox chooses Test or Prod in both cases. For example, a
        /// sandbox run without an override reads OutputDefinition.AreSelectionWaterfalls_Test.
        /// </summary>
        public bool AreSelectionWaterfallsRequired
        {
            get
            {
                if (this.DataflowTemplate == null || this.DataflowTemplate.OutputDefinition == null)
                {
                    return false;
                }

                if (this.DataflowTemplate.OverrideDefinitionWaterfallSettings)
                {
                    return this.IsSandBox
                        ? this.DataflowTemplate.AreWaterfallsRequired_Test
                        : this.DataflowTemplate.AreWaterfallsRequired_Prod;
                }
                else
                {
                    return this.IsSandBox
                        ? this.DataflowTemplate.OutputDefinition.AreSelectionWaterfalls_Test
                        : this.DataflowTemplate.OutputDefinition.AreWaterfallsRequired_Prod;
                }
            }
        }
        /// <summary>
        /// A missing folder is created. An existing folder has its blk*.xml files removed, so files
        /// already there are not mixed into this run's output. Each failed delete is only logged,
        /// so one file that cannot be deleted does not stop the rest. Any other failure is logged
        /// and rethrown, such as the ArgumentNullException from DirectoryInfo when
        /// WaterfallDirectory is null.
        /// </summary>
        private void InitializeWaterfallFolder()
        {
            try
            {
                if (this.AreSelectionWaterfallsRequired)
                {
                    var DirectoryInfo = new DirectoryInfo(this.WaterfallDirectory);

                    if (!DirectoryInfo.Exists)
                    {
                        DirectoryInfo.Create();
                    }
                    else
                    {
                        foreach (var File in DirectoryInfo.GetFiles("blk*.xml"))
                        {
                            try
                            {
                                File.Delete();
                            }
                            catch (Exception ex)
                            {
                                LoggerHelper.HandleException(ex, "Business Error");
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");

                throw;
            }
        }
        #endregion
        #region Excel Reporting
        /// <summary>
        /// Cached builder. It stays null until the first call to GetExcelStylesheetBuilder.
        /// </summary>
        private ExcelStylesheetBuilder _excelStylesheetBuilder;
        private int _index;
        /// <summary>
        /// The builder is created and given its 31 cell styles only on the first call. Later calls
        /// return the same instance, so every report built through this instance shares one style
        /// sheet.
        /// </summary>
        public ExcelStylesheetBuilder GetExcelStylesheetBuilder()
        {
            if (this._excelStylesheetBuilder == null)
            {
                this._excelStylesheetBuilder = new ExcelStylesheetBuilder();
                this._excelStylesheetBuilder.AddCellStyle(ExcelHelper.StyleHeaderDarkBackgroundWhite);
                this._excelStylesheetBuilder.AddCellStyle(ExcelHelper.StyleHeaderDarkBackgroundBoldWhite);
                this._excelStylesheetBuilder.AddCellStyle(ExcelHelper.StyleHeaderDarkBackground);
                this._excelStylesheetBuilder.AddCellStyle(ExcelHelper.StyleHeaderDarkBackgroundBoldWhiteRight);
                this._excelStylesheetBuilder.AddCellStyle(ExcelHelper.StyleMidBackgroundWhiteBorderTop);
                this._excelStylesheetBuilder.AddCellStyle(ExcelHelper.StyleMidBackgroundWhiteBorderTopRight);
                this._excelStylesheetBuilder.AddCellStyle(ExcelHelper.StylePaleBackgroundBorderTop);
                this._excelStylesheetBuilder.AddCellStyle(ExcelHelper.StylePaleBackgroundBoldWhiteBorderTop);
                this._excelStylesheetBuilder.AddCellStyle(ExcelHelper.StylePaleBackgroundBorderTopCenter);
                this._excelStylesheetBuilder.AddCellStyle(ExcelHelper.StylePaleBackgroundItalicCharcoal);
                this._excelStylesheetBuilder.AddCellStyle(ExcelHelper.StylePaleBackgroundItalicCharcoalBorderTop);
                this._excelStylesheetBuilder.AddCellStyle(ExcelHelper.StylePaleBackgroundRight);
                this._excelStylesheetBuilder.AddCellStyle(ExcelHelper.StylePaleBackgroundRightBorderTop);
                this._excelStylesheetBuilder.AddCellStyle(ExcelHelper.StyleGrayBackground);
                this._excelStylesheetBuilder.AddCellStyle(ExcelHelper.StyleGrayBackgroundBoldWhite);
                this._excelStylesheetBuilder.AddCellStyle(ExcelHelper.StyleGrayBackgroundCentre);
                this._excelStylesheetBuilder.AddCellStyle(ExcelHelper.StyleGrayBackgroundBorderTop);
                this._excelStylesheetBuilder.AddCellStyle(ExcelHelper.StyleGrayBackgroundItalicCharocal);
                this._excelStylesheetBuilder.AddCellStyle(ExcelHelper.StyleGrayBackgroundItalicCharocalBorderTop);
                this._excelStylesheetBuilder.AddCellStyle(ExcelHelper.StyleGrayBackgroundRight);
                this._excelStylesheetBuilder.AddCellStyle(ExcelHelper.StyleGrayBackgroundRightBorderTop);
                this._excelStylesheetBuilder.AddCellStyle(ExcelHelper.StyleOffWhiteBackground);
                this._excelStylesheetBuilder.AddCellStyle(ExcelHelper.StyleOffWhiteBackgroundBoldCharcoal);
                this._excelStylesheetBuilder.AddCellStyle(ExcelHelper.StyleOffWhiteBackgroundCharcoal);
                this._excelStylesheetBuilder.AddCellStyle(ExcelHelper.StyleOffWhiteBackgroundItalicCharcoal);
                this._excelStylesheetBuilder.AddCellStyle(ExcelHelper.StyleOffWhiteBackgroundRight);
                this._excelStylesheetBuilder.AddCellStyle(ExcelHelper.StylePaleBlueBackground);
                this._excelStylesheetBuilder.AddCellStyle(ExcelHelper.StylePaleBlueBackgroundBorderTop);
                this._excelStylesheetBuilder.AddCellStyle(ExcelHelper.StylePastelBlueBackground);
                this._excelStylesheetBuilder.AddCellStyle(ExcelHelper.StylePastelBlueBackgroundItalicCharcoal);
                this._excelStylesheetBuilder.AddCellStyle(ExcelHelper.StylePastelBlueBackgroundRight);
            }
            return this._excelStylesheetBuilder;
        }
        #endregion


    }
}
