/*
 * Declares the definition shared by audiences: its database, a global rule, its resolution and
 * resolution attribute, and an offer history table looked up with or without the sandbox flag. It
 * also has hooks that add it to a document catalog and add its metadata contact rules under a
 * decision factory item.
 */
using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.DatabaseMapping.DocumentDatabase;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.Decisions;
using PelneRex.Resonance.SelectionRules;
using PelneRex.Resonance.Shared;
using PelneRex.Shared.DatabaseAccess;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.SessionStorage;
using System;

namespace PelneRex.Resonance.DatabaseMapping
{
    public interface IAudienceCommonDefinition : ISerializationCollectionItem, IWikiPageAssociation
    {
        Guid DatabaseID { get; }

        IDatabaseRule GlobalRule { get; set; }

        bool IsOperationalDataflowDefinition { get; set; }

        Guid? OriginalID { get; set; }

        IDatabaseResolution DatabaseResolution { get; }

        bool ExecuteContentSelectionInTestMode { get; set; }

        IDatabaseRule GetContactCountFilter(DecisionAttributeContactCount decItem);

        /// <summary>
        /// Takes both the catalog root and the direct parent node, plus a session helper.
        /// </summary>
        void AddToDocumentCatalog(
            DocumentDatabaseObject rootNode,
            DocumentDatabaseObject parentNode,
            ISessionPropertyHelper session);

        DatabaseTable GetOfferHistoryTable(bool sandbox);

        IAttribute ResolutionAttribute { get; }

        bool IsRealtimeContactRuleSupported { get; }

        string RealtimeContactRuleKey { get; }

        void AddMetadataContactRules(DecisionAttributeFactoryItem parent);
    }
}
