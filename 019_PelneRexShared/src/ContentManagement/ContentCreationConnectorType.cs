/*
 * Kinds of content-creation connector; IContentCreationConnector reports its own kind as
 * ConnectorType.
 */
namespace PelneRex.Shared.ContentManagement
{
    public enum ContentCreationConnectorType
    {
        Writer,
        ChatGPT,
    }
}
