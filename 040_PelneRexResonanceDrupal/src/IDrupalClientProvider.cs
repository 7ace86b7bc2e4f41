/*
 * Contract for the client that the connector loads by reflection. The connector calls Initialize
 * once before any other member, and GetArticleByTitle looks up the article title given there.
 * FileUpload attaches a stream to an article field.
 */
namespace PelneRex.Resonance.Drupal
{
    public interface IDrupalClientProvider : IDisposable
    {
        void Initialize(string userName,
            string password,
            string serverUrl,
            string articleTitle,
            string connectorName,
            bool enableTrace,
            int timeout);

        List<DrupalFile> GetFiles();

        bool IsFileExists(string serverUrl, string filePath, string fileName);

        DrupalFile FileUpload(string serverUrl, Stream file, string filename, string articleId, string fieldName);

        Stream GetFileStream(string uri);

        DrupalArticle? GetArticleByTitle();

        List<FieldConfig> GetFieldConfiguration();
    }
}
