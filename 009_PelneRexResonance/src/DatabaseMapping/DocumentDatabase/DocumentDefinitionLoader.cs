using System;
using PelneRex.Shared;
using PelneRex.Shared.SessionStorage;

namespace PelneRex.Resonance.DatabaseMapping.DocumentDatabase
{
    /// <summary>
    /// Finds document definitions by ID among the stored document database definitions of the
    /// client's operational database. The collection is read on the first look-up and kept for
    /// the loader's lifetime. Subclasses add further collections to look in.
    /// </summary>
    public class DocumentDefinitionLoader : IDocumentDefinitionLoader
    {
        protected readonly string _opsConnectionString;
        private DocumentDatabaseDefinitions _documentDatabaseDefinitions;

        public DocumentDefinitionLoader(string opsConnectionString)
        {
            _opsConnectionString = opsConnectionString;
        }

        /// <summary>
        /// The stored document database definition with that ID; null when there is none.
        /// </summary>
        public virtual IDocumentDefinition GetDefinition(Guid id)
        {
            try
            {
                if (_documentDatabaseDefinitions == null)
                {
                    _documentDatabaseDefinitions = CollectionPersistence.GetObjectCollection<DocumentDatabaseDefinitions>(_opsConnectionString, false);
                }
                return _documentDatabaseDefinitions?.GetObject(id);
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }
    }
}
