/*
 * Declares what a Contentful client offers: taking credentials plus space and environment IDs,
 * then reading the space, content types, entries, fields and assets, and uploading an asset. Only
 * Initialize receives the keys and IDs; the other members take none of them. PublishAsset is the
 * only asynchronous member.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

namespace PelneRex.Resonance.Contentful
{
    using global::PelneRex.Shared.ContentManagement;
    using global::PelneRex.Shared.Serialization;
    using System.IO;

    public interface IContentfulAPIClient
    {
        void Initialize(PasswordEncryptor accessToken, PasswordEncryptor deliveryAPIKey, PasswordEncryptor previewAPIKey, string spaceId, string environmentId);

        List<ContentfulContentType> GetContentTypes();

        List<ContentfulAsset> GetSpaceAssets(string locale);

        ContentfulAsset GetAsset(string assetId, string locale);

        List<ContentfulContent> GetContentForType(string contentTypeId);

        List<ContentfulField> GetContentFields(string contentTypeId, string entryId, string entryName);

        ContentfulSpace GetSpace();

        /// <summary>
        /// The nullable arrayIndex matches ContentfulField.ArrayIndex, selecting one element of a
        /// list field.
        /// </summary>
        ContentfulField GetContentField(
                            string contentTypeId,
                            string entryId,
                            string fieldId,
                            int? arrayIndex);

        string GetFieldText(
                    string contentTypeId,
                    string entryId,
                    string fieldId,
                    int? arrayIndex);

        /// <summary>
        /// Unlike its neighbours, this takes no arrayIndex.
        /// </summary>
        string GetRichTextAsHtml(
                    string contentTypeId,
                    string entryId,
                    string fieldId);

        Task<ContentfulAsset> PublishAsset(string fileName, string locale, Stream stream);

        string GetEnvironment(string id);
    }
}
