/*
 * Configures the product recommendation sources that
 * ConfigurationHelper.GetProductRecommendationLookups reads. Each named entry holds lookups whose
 * Type string is parsed into RecommendationType. Profile lookups use DBParameter, while Table
 * lookups use DatabaseID, SchemaName, TableName, RefreshTriggerMinutes and AdditionalFields.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using PelneRex.Resonance.Web.Shared;

namespace PelneRex.Resonance.Web.Shared.ConfigurationModels
{
    public class ProductRecommendationsConfig
    {
        #region --- Constructor ---

        public ProductRecommendationsConfig()
        {
            this.Name = "default";

            this.PersistLookupHash = false;            
            this.SendResponseToDatabase = false;

            // An entry with no lookups still produces a ProductRecommendation, just one without
            // lookups.
            this.Lookup = new List<ProductRecommendationsLookupConfig>();
        }

        #endregion

        #region -- Public Properties --

        public string Name { get; set; }

        /// <summary>
        /// This is used when the recommendation engine is hosted by another client, otherwise should remain null
        /// </summary>
        public Guid? ClientID { get; set; }

        public bool PersistLookupHash { get; set; }

        public bool SendResponseToDatabase { get; set; }
                
        public string ResponseTableName { get; set; }

        public List<ProductRecommendationsLookupConfig> Lookup { get; set; }

        #endregion

    }

    public class ProductRecommendationsLookupConfig
    {
        #region -- Constructor --        

        public ProductRecommendationsLookupConfig()
        {
            // RefreshTriggerMinutes becomes the lookup's RefreshInterval, and DefaultResponse "[]"
            // is copied into the lookup unchanged.
            this.RefreshTriggerMinutes = 10;
            this.DefaultResponse = "[]";
            this.AdditionalFields = new List<AdditionalFieldConfig>();
            this.ResponseName = "response";
            this.DBParameter = "DefaultRecommendation";
        }

        #endregion

        #region -- Public Properties --
        /// <summary>
        /// Parsed case-sensitively as a RecommendationType name, and a blank value means Profile.
        /// </summary>
        public string Type { get; set; }

        public string ResponseName { get; set; }

        public Guid? DatabaseID { get; set; }

        public string SchemaName { get; set; }

        public string TableName { get; set; }

        public int RefreshTriggerMinutes { get; set; }

        public string DefaultResponse { get; set; }

        public string DBParameter { get; set; }

        public List<AdditionalFieldConfig> AdditionalFields { get; set; }

        #endregion

    }

    public class AdditionalFieldConfig
    {
        #region -- Constructor --

        public AdditionalFieldConfig()
        {
            // Fields without a Name are dropped when lookups are built, and DefaultValue is copied
            // unchanged.
            this.DefaultValue = string.Empty;
        }

        #endregion

        #region -- Public Properties --

        public string Name { get; set; }

        public string DefaultValue { get; set; }

        #endregion
    }
}
