/*
 * A content-generation connector that is also serializable, validated, persisted, ordered and
 * change-notifying. It holds an optional API key as a PasswordEncryptor, an optional base URL, a
 * model name, prompt text and an enabled flag, and GenerateContentAsync returns the text produced
 * for a prompt.
 */
using PelneRex.Resonance.Shared;
using PelneRex.Shared.Order;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.Validation;

namespace PelneRex.Shared.ContentManagement;
public interface IContentCreationConnector : ISerializationCollectionItem, ISerializor, IValidation, IPersistanceObject, System.ComponentModel.INotifyPropertyChanged, IWikiPageAssociation, IOrderedObject, IFileMetaAssociation
{
	PasswordEncryptor? ApiKey { get; set; }
	string? BaseUrl { get; set; }
	string ModelName { get; set; }
	ContentCreationConnectorType ConnectorType { get; }
	string PromptText { get; set; }
	bool IsEnabled { get; set; }
    Task<string> GenerateContentAsync(string prompt);
}
