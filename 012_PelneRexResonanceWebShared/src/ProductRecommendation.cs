/******************************************************
 *   Model for custom data fetching: the client can
 *   define REST call backs to other sources  OR
 *   replace existing lookup tables (many to many relationships with visitor)
 *
 *     Example of custom function calls
 * 
 *     <PRODUCT_RECOMMENDATION Name="Testing">
 *       <LOOKUP TableName="UDL_RecommendationCall" 
 *               RefreshInterval="1" 
 *               DatabaseID="{7C9AFA14-96AD-133F-BBB3-08D3E960A095}" 
 *               SchemaName="dbo"
 *               RecType="DatabaseLookup" 
 *               DefaultResponse="Default Response"
 *               ResponseName="Hobbies"
 *               ParameterName="ActualHobbies">
 *            <FIELD Name="VisitorID" DefaultValue="" />
 *       </LOOKUP>
 *    </PRODUCT_RECOMMENDATION>
 * 
 ********************************************************/

using System.Collections.Generic;

namespace PelneRex.Resonance.Web.Shared
{
    /// <summary>
    /// Persisting the lookup hash and sending to the database are both off unless set.
    /// </summary>
    public class ProductRecommendation
    {
        public ProductRecommendation()
        {
            Lookups = new List<ProductRecommendationLookup>();

            PersistLookupHash = false;
            SendToDatabase = false;
        }

        public string Name { get; set; }

        public bool PersistLookupHash { get; set; }

        public bool SendToDatabase { get; set; }

        public string ResponseTableName { get; set; }

        /// <summary>
        /// Lookups starts empty, but Fields on each lookup is not initialised and stays null until
        /// assigned.
        /// </summary>
        public List<ProductRecommendationLookup> Lookups { get; set; }

    }

    public class ProductRecommendationLookup
    {
        public string ResponseName { get; set; }

        public RecommendationType RecType { get; set; }

        public string ParameterName { get; set; }

        public string SchemaName { get; set; }

        public string TableName { get; set; }

        public System.Guid? DatabaseID { get; set; }

        /// <summary>
        /// Comes from the RefreshInterval attribute of a LOOKUP element.
        /// </summary>
        public int RefreshInterval { get; set; }

        public List<ProductRecommendationField> Fields { get; set; }

        public string DefaultResponse { get; set; }


    }

    public class ProductRecommendationField
    {
        public string Name { get; set; }

        public string DefaultValue { get; set; }

    }
}
