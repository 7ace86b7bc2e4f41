/*
 * Looks up a document definition by ID. It asks the base loader first and, when that gives null,
 * falls back to an offer-history definition collection loaded from the ops connection string and
 * kept in a field. Any exception is logged and rethrown.
 */
namespace PelneRex.Resonance.Process.DocumentAudiences
{
	using PelneRex.Resonance.DatabaseMapping.DocumentDatabase;
	using PelneRex.Shared;
	using PelneRex.Shared.SessionStorage;
	using System;
    using global::Microsoft.Extensions.Configuration;

    public class DocumentAudienceDefinitionLoader : DocumentDefinitionLoader
	{
		private DocumentOfferHistoryDefinitions _documentDatabaseDefinitions;

		public DocumentAudienceDefinitionLoader(string opsConnectionString) : base(opsConnectionString)
		{
		}

		public override IDocumentDefinition GetDefinition(Guid id)
		{
			try
			{
				IDocumentDefinition base_doc_db = base.GetDefinition(id);
				if (base_doc_db != null)
				{
					return base_doc_db;
				}
				else
				{
					// The collection is loaded on the first fallback only. Later calls reuse the
					// cached instance without reloading it.
					if (this._documentDatabaseDefinitions == null)
					{
						this._documentDatabaseDefinitions = CollectionPersistence.GetObjectCollection<DocumentOfferHistoryDefinitions>(_opsConnectionString, false);
					}
					return this._documentDatabaseDefinitions.GetObject(id);
				}
			}
			catch (Exception ex)
			{
				LoggerHelper.HandleException(ex, "Business Error");
				throw;
			}
		}
	}
}
