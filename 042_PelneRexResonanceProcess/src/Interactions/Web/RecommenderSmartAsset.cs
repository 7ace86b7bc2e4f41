using PelneRex.Resonance.DatabaseMapping.DocumentDatabase;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.Decisions;
using PelneRex.Resonance.Process.Interactions.Offers;
using PelneRex.Resonance.Shared.Modelling;
using PelneRex.Resonance.Web.Shared;
using PelneRex.Resonance.Web.Shared.Decisions;
using PelneRex.Shared.ContentManagement;
using PelneRex.Shared.DataModels.Client;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.Services;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Xml.Linq;

namespace PelneRex.Resonance.Process.Interactions.Web
{
    /// <summary>
    /// Smart object type that houses dynamic recommendation content to be rendered according to the Usage attribute
    /// </summary>
    public class RecommenderSmartAsset : WebDynamicContentBase
    {
        #region Fields

        private ModelProject _modelProject;
        private AssetType _assetType;
        private string _recommenderAssetFieldName;
        private ObservableCollection<RecommenderAssetField> _availableFields;
        private int _recommendationRank;
        private string _defaultValue;
        #endregion

        #region Constructor

        /// <summary>
        /// Default constructor
        /// </summary>
        public RecommenderSmartAsset()
        {
            this._PublishID = Guid.NewGuid();
            this._assetType = AssetType.Text;
            this._availableFields = new ObservableCollection<RecommenderAssetField>();
            // Ranks start at 1, so a new asset asks for the top recommendation.
            this._recommendationRank = 1;
        }
        #endregion

        #region Events

        /// <summary>
        /// Saving the model project can change its recommend fields, so the list and validation are
        /// refreshed.
        /// </summary>
        private void _ModelProject_OnSave(object sender, EventArgs e)
        {
            this.SetAvailableFields();
            this.ValidationStateChanged();
        }

        #endregion

        #region Properties
        /// <summary>
        /// Model Project to use for recommendations
        /// </summary>
        [SerializorProperty("mP", IsDynamic = true, Order = 1)]
        public ModelProject ModelProject
        {
            get
            {
                return this._modelProject;
            }
            set
            {
                //if model project hasn't changed, do nothing
                if (this._modelProject == value)
                {
                    return;
                }

                //if there is an existing model project, remove the event handler and any references to it
                if (this._modelProject != null)
                {
                    // Unhooking the old project stops its saves from refreshing this asset after
                    // it has been replaced.
                    this._modelProject.OnSave -= this._ModelProject_OnSave;
                }

                //update value
                this._modelProject = value;

                //if there is a new model project, hook up the event handler
                if (this._modelProject != null)
                {
                    this._modelProject.OnSave += this._ModelProject_OnSave;
                }

                RaisePropertyChanged("ModelProject");

                this.SetAvailableFields();
                // Changing project resets the field to the first available one, or to null when
                // the project offers none; the backing field is set directly so
                // RecommenderAssetFieldName raises no change here.
                this._recommenderAssetFieldName = this._availableFields?.FirstOrDefault()?.FieldName;

                RaisePropertyChanged(this, nameof(AssetField));

                this.ValidationStateChanged();
            }
        }

        /// <summary>
        /// Type of smart asset being created.
        /// </summary>
        [SerializorProperty("asT")]
        public AssetType AssetType
        {
            get { return this._assetType; }
            set
            {
                if (this._assetType == value)
                {
                    //No need to update if no value have change
                    return;
                }

                this._assetType = value;
                RaisePropertyChanged("AssetType");
            }
        }

        /// <summary>
        /// Gets or sets the field to use for the recommendation asset
        /// </summary>
        public RecommenderAssetField AssetField
        {
            //NOTE: previous recommenders were storing this field name as a string on the RecommenderAssetFieldName property, so attempt to return a sensible matched field for that stored value if there is one
            get
            {
                if (string.IsNullOrWhiteSpace(this._recommenderAssetFieldName))
                {
                    return null;
                }
                // A stored name with no match still yields a field carrying that name, so a saved
                // selection survives when the project lists no such field.
                var match = this._availableFields.FirstOrDefault(f => f.FieldName?.Equals(this._recommenderAssetFieldName) ?? false);
                if (match == null)
                {
                    return new RecommenderAssetField() { FieldName = this._recommenderAssetFieldName };
                }
                return match;
            }
            set
            {
                // Setting null clears the stored name.
                this.RecommenderAssetFieldName = value?.FieldName;
                RaisePropertyChanged(this, nameof(AssetField));
            }
        }


        /// <summary>
        /// Gets or sets the custom predefined field used by the recommender
        /// </summary>
        [SerializorProperty("rAFN", Order = 2)]
        public string RecommenderAssetFieldName
        {
            get { return this._recommenderAssetFieldName; }
            set
            {
                if (this._recommenderAssetFieldName == value)
                {
                    //no need to update if there is no change
                    return;
                }

                this._recommenderAssetFieldName = value;
                RaisePropertyChanged("RecommenderAssetFieldName");
                this.ValidationStateChanged();
            }
        }

        /// <summary>
        /// Gets the available fields defined by the model of the selected AssetModelField
        /// </summary>
        public ObservableCollection<RecommenderAssetField> AvailableFields
        {
            get
            {
                return this._availableFields;
            }
            set
            {
                if (this._availableFields == value)
                {
                    return;
                }

                this._availableFields = value;
                RaisePropertyChanged("AvailableFields");
            }
        }

        /// <summary>
        /// Gets or sets the rank of the recommendation to fetch
        /// </summary>
        [SerializorProperty("rRnk")]
        public int RecommendationRank
        {
            get { return this._recommendationRank; }
            set
            {
                if (this._recommendationRank == value)
                {
                    return;
                }

                this._recommendationRank = value;
                RaisePropertyChanged("RecommendationRank");

            }
        }

        /// <summary>
        /// Gets or sets the default value for when the recommender has no data
        /// </summary>
        [SerializorProperty("defV")]
        public string DefaultValue
        {
            get { return this._defaultValue; }
            set
            {
                if (this._defaultValue == value)
                {
                    return;
                }

                this._defaultValue = value;
                RaisePropertyChanged("DefaultValue");

            }
        }

        #endregion

        #region Public methods

        /// <summary>
        /// Retrieve content format detail based on content type that is used to convert to desired content shape
        /// </summary>
        /// <returns></returns>
        public override IContentFormat GetContentFormatOptions()
        {
            // Only realtime image assets get image formatting; every other case uses recommender
            // options carrying the rank.
            if (this._assetType == AssetType.ImageURL && this.IsOutboundRealtimeActivated)
            {
                return new ImageContentFormat
                {
                    AltText = this.Name,
                    ImageSizeMode = ImageSizeOptions.DoNotSpecify,
                    Alignment = HTMLAlign.Left,
                    IsRecommendationField = true,
                    RecommendationRank = this._recommendationRank
                };
            }
            return new RecommenderFormatOptions()
            {
                RecommendationRank = this._recommendationRank
            };
        }

        public override string GetContentPublishedDivName(IContentFormat formatOptions)
        {
            if (formatOptions != null)
            {
                if (formatOptions is RecommenderFormatOptions recFormat)
                {
                    // The rank is appended so several ranks of one asset get distinct div names,
                    // e.g. rank 2 gives "<name>_2".
                    return $"{PublishedDivName}_{recFormat.RecommendationRank}";
                }
            }

            if (formatOptions != null)
            {
                if (formatOptions is ImageContentFormat imageFormat)
                {
                    return $"{PublishedDivName}_{imageFormat.RecommendationRank}";
                }
            }

            return PublishedDivName;
        }

        /// <summary>
        /// Gets boolean flag indicating if type of content represented is image
        /// </summary>
        public override bool IsImageContent
        {
            get
            {
                return this._assetType == AssetType.ImageURL;
            }
        }

        /// <summary>
        /// Gets boolean flag indicating if type of content represent Link URL or not
        /// </summary>
        public override bool IsLinkAddress
        {
            get
            {
                return this._assetType == AssetType.LinkURL;
            }
        }

        public override string PublishedObjectType
        {
            get
            {
                return "Recommendation Smart Asset";
            }
        }

        /// <summary>
        /// Get the web content type name
        /// </summary>
        public override string TypeName
        {
            get { return "Smart Asset"; }
        }


        /// <summary>
        /// Get the SubType name for web content
        /// </summary>
        public override string SubTypeName
        {
            get { return "Recommendation"; }
        }

        /// <summary>
        /// Returns true as recommendations use dynamic content to decode defaults when needed
        /// </summary>
        public override bool IsRealtimeDynamicEnabled
        {
            get { return true; }
        }

        public override string EmbeddedTag
        {
            get { return "SmartAsset"; }
        }

        public override bool IsRealtimeSmartAssetEnabled
        {
            get
            {
                return true;
            }
        }

        public override bool IsQualificationRulesSupported
        {
            get { return false; }
        }

        public override bool IsAdvancedOptionsSupported
        {
            get { return false; }
        }

        public override bool IsStickinessSupported
        {
            get { return false; }
        }

        protected override bool SupportsReturnDefault
        {
            get
            {
                return true;
            }
        }

        public override List<IWebDynamicListItem> InternalContentList
        {
            get
            {
                return new List<IWebDynamicListItem>();
            }
        }

        public override string DivNamePrefix
        {
            get
            {
                return "NORTALIARec";
            }
        }

        public override int DefaultKeyIndex
        {
            get
            {
                return 0;
            }
        }

        public override bool HasDynamicContent
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Populates the available fields property
        /// </summary>
        private void SetAvailableFields()
        {
            //ensure the fields collection is present
            if (this._availableFields == null)
            {
                // Uses the property so listeners see the new collection before it is filled.
                this.AvailableFields = new ObservableCollection<RecommenderAssetField>();
            }

            //clear out any existing entries
            this._availableFields.Clear();

            //if the selected model project is not compatible, we can't provide it with any fields
            if (this._modelProject == null || this._modelProject.ModelType != ModelProjectType.Recommender || this._modelProject.RecommendationLookupLocation == RecommendLookupSource.None)
            {
                return;
            }

            //get and add all available fields from the selected model project
            foreach (var field in this._modelProject.GetAvailableRecommendFields())
            {
                this._availableFields.Add(field);
            }

            RaisePropertyChanged(this, nameof(AssetField));
        }

        protected override XElement GetCacheXML(ClientOpsContext opsContext, ContentManagementConnectors connectors, bool isContentCacheEnabled)
        {
            var element = new XElement("Recommend");

            var modelScoreXml = ModelScoreDecisionRule.GetModelXML(this._modelProject);
            if (modelScoreXml != null)
            {
                element.Add(modelScoreXml);
            }

            // The cache element carries the field, rank and default for runtime lookup; the model
            // XML is included only when one is produced.
            element.SetAttributeValue("Field", this._recommenderAssetFieldName);
            element.SetAttributeValue("Rank", this._recommendationRank);
            element.SetAttributeValue("Default", this._defaultValue);

            switch (this._assetType)
            {
                // Links are resolved as plain text, and any type not listed, such as images, falls
                // back to HTML.
                case AssetType.Text:
                case AssetType.LinkURL:
                    element.SetAttributeValue("ResultType", DecisionContentFormat.TEXT.ToString());
                    break;
                case AssetType.JSON:
                    element.SetAttributeValue("ResultType", DecisionContentFormat.JSON.ToString());
                    break;
                case AssetType.XML:
                    element.SetAttributeValue("ResultType", DecisionContentFormat.XML.ToString());
                    break;
                default:
                    element.SetAttributeValue("ResultType", DecisionContentFormat.HTML.ToString());
                    break;
            }

            // "{0}" is rendered as a placeholder mask that the recommended value is substituted
            // into at runtime.
            var digitalContent = this.GetContentObject("{0}");
            ITextContent textContent = null;

            // Non-text content such as an image is wrapped in HTML so a text preview can always be
            // produced.
            if (digitalContent is not ITextContent)
            {
                var htmlContent = new HTMLContent();
                htmlContent.Content = htmlContent.EmbedObject(digitalContent);
                textContent = htmlContent;
            }
            else
            {
                textContent = digitalContent as ITextContent;
            }

            List<DynamicContentInstanceAttribute> previewAttributes = new List<DynamicContentInstanceAttribute>();
            WebPage.SetPublishshedAttributeInstanceTags(textContent, previewAttributes, false);
            List<EmbeddedImageURL> embeddedImageURLs = textContent.GetEmbeddedImageContent();
            element.SetAttributeValue("ContentMask", textContent.GetTextPreview(previewAttributes, embeddedImageURLs, "d"));

            return element;
        }

        public override IDigitalContent GetSelectedContent(List<DynamicContentInstanceAttribute> previewValues)
        {
            // Preview shows the default value, since no recommendation is available at design
            // time.
            return this.GetContentObject(this._defaultValue);
        }


        #endregion

        /// <summary>
        /// Method to get the content object
        /// </summary>
        private IDigitalContent GetContentObject(string value)
        {
            IDigitalContent retNode;
            switch (this._assetType)
            {
                case AssetType.ImageURL:
                    retNode = new ExternalFileObject()
                    {
                        FilePath = value,
                        FileURL = value,
                        IsFileURLNavigable = true,
                        IsPubliclyAccessible = true,
                        Name = this._Name,
                        ExternalFileType = "Asset",
                        ExternalFileSubType = "Image"
                    };
                    break;
                case AssetType.HTML:
                    retNode = new HTMLContent()
                    {

                        IsRawHTML = true,
                        Content = value
                    };
                    break;
                default:
                    retNode = new TextContent()
                    {
                        Content = value
                    };
                    break;
            }
            return retNode;
        }

        public override List<DynamicContentInstance> BuildDynamicContentInstances(BuildDyamicInstancesArgs args, out bool isLimitedByMax)
        {
            isLimitedByMax = false;
            return new List<DynamicContentInstance>();
        }

        public override void BuildDynamicContentSearchInstance(DynamicContentInstance searchInstance)
        {
            //Not supported for recommended asset
        }

        public override void SetSmartAssetMetadata(BuildDyamicInstancesArgs args, List<DataReaderAttribute> row, SmartAssetSelection currentInstance)
        {
            //Not supported for recommended asset
        }

        /// <summary>
        /// Get list of preview parameters to be passed in preview. 
        /// This method is used to identify attributes required by dynamic content so that it can be loaded with other
        /// data rather then loading on demand
        /// </summary>
        /// <param name="defaultResolutionLevel">Default resolution level (such as contact)</param>
        /// <param name="dataflowDefinition">Dataflow definition being used to validate datasources</param>
        /// <param name="isRunTime">Indicates if a deep scan should be performed against the datasource containment object</param>
        /// <returns>List of preview parameters</returns>
        public override List<PreviewParameter> GetPreviewParameters(IDatabaseResolution defaultResolutionLevel, Dataflow.IAudienceDefinition dataflowDefinition, bool isRunTime)
        {
            var builder = new PreviewParameterBuilder();
            // Non-short-circuit operators: all three conditions are evaluated, and parameters are
            // added only at runtime for realtime-enabled assets with a dataflow.
            if (this.IsOutboundRealtimeActivated & isRunTime & dataflowDefinition != null)
            {
                var resolutionAttribute = dataflowDefinition.ResolutionAttribute;
                if (resolutionAttribute != null)
                {
                    builder.AddParameter(new PreviewParameter(resolutionAttribute));
                }

                if (dataflowDefinition.IsOperationalDataflowDefinition)
                {
                    builder.AddParameter(new PreviewParameter(new Attribute.AttributeParameter()
                    {
                        Name = "NORTALIAIdentity",
                        ConstantDataType = ColumnDataType.String,
                        Value = "na"
                    }));
                }
            }
            return builder.GetParameters();
        }

        /// <summary>
        /// Gets a list of validation issues for the current state of the RecommenderSmartAsset
        /// </summary>
        public override List<string> ValidationIssues
        {
            get
            {
                var issues = base.ValidationIssues;

                //Ensure model project isn't null and is a valid recommender type
                if (this._modelProject == null)
                {
                    issues.Add("Please select a recommendation model project");
                }
                else if (this._modelProject.ModelType != ModelProjectType.Recommender)
                {
                    issues.Add("Only recommender model projects are supported with this asset");
                }
                else if (this._modelProject.RecommendationLookupLocation == RecommendLookupSource.None)
                {
                    issues.Add("The selected model project has no lookup configured");
                }
                else if (!this._modelProject.IsValid)
                {
                    issues.Add("The selected model project is currently not valid");
                }

                return issues;
            }
        }
    }
}
