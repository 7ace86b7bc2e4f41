/*
 * Runs an audience process over a document database, whose definition comes either from a stored
 * offer-history definition or, in embedded-only mode, from a document database definition that is
 * wrapped on demand. The OfferHistoryDefinition getter makes that choice, and AudienceDefinition
 * and AudienceDatabaseID both read through it. Turning embedded mode off clears the embedded
 * fields. Changing the document definition while embedded drops the cached wrapper so it is
 * rebuilt. Validation reports different problems for each mode, and the runtime session check
 * flags a referenced definition that a client session no longer holds.
 */
using System;
using System.Collections.Generic;
using PelneRex.Resonance.DatabaseMapping.DocumentDatabase;
using PelneRex.Resonance.Process.Base;
using PelneRex.Resonance.Process.Base.ProcessInstance;
using PelneRex.Resonance.Process.Dataflow;
using PelneRex.Shared;
using PelneRex.Shared.Globalization;
using PelneRex.Shared.Logging;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.Validation;

namespace PelneRex.Resonance.Process.DocumentAudiences
{
    public class DocumentAudience : AudienceBase
    {
        public override IAudienceDefinition AudienceDefinition
        {
            get
            {
                return this.OfferHistoryDefinition;
            }
        }

        public override void SetAudienceDefinition(IAudienceDefinition audienceDefinition)
        {
            // A definition of any other type is ignored without error, so the current definition
            // stays as it was.
            if (audienceDefinition is DocumentOfferHistoryDefinition)
            {
                this.OfferHistoryDefinition = (DocumentOfferHistoryDefinition)audienceDefinition;
            }
        }

        private DocumentOfferHistoryDefinition _offerHistoryDefinition;
        [SerializorProperty("def", IsUpdatableFromSession = true)]
        public DocumentOfferHistoryDefinition OfferHistoryDefinition
        {
            get
            {
                // In embedded mode the wrapper is created once, but its name and document
                // definition are reassigned on every read so they follow the current
                // EmbeddedAudienceDocDefinition. If embedded mode is on but no document definition
                // is set, the stored _offerHistoryDefinition is returned instead.
                if (this._isEmbeddedAudienceOnly && this._EmbeddedAudienceDocDefinition != null)
                {
                     if (this._EmbeddedAudienceDefinition == null)
                        this._EmbeddedAudienceDefinition = new DocumentOfferHistoryDefinition();
                     this._EmbeddedAudienceDefinition.Name = "Embedded audience definition - " + this._EmbeddedAudienceDocDefinition.Name;
                     this._EmbeddedAudienceDefinition.DocumentDefinition = this._EmbeddedAudienceDocDefinition;
                     return this._EmbeddedAudienceDefinition;
                }
                return this._offerHistoryDefinition;

            }
            set
            {
                // Returning early on an unchanged value stops a change notification from being
                // raised when nothing changed.
                if (this._offerHistoryDefinition == value)
                    return;
                this._offerHistoryDefinition = value;
                RaisePropertyChanged("OfferHistoryDefinition");
            }
        }

        #region Embedded Audience
        private bool _isEmbeddedAudienceOnly = false;

        [SerializorProperty("isEAO", Order = 1)]
        [FileMetaProperty("Embedded", "Embedded")]
        public override bool IsEmbeddedAudienceOnly
        {
            get
            {
                return this._isEmbeddedAudienceOnly;
            }
            set
            {
                if (this._isEmbeddedAudienceOnly == value)
                    return;
                this._isEmbeddedAudienceOnly = value;
                this.RaisePropertyChanged("IsEmbeddedAudienceOnly");
                // Leaving embedded mode discards both embedded values, so turning it back on
                // starts with no document definition and no cached wrapper.
                if (this._isEmbeddedAudienceOnly == false)
                {
                    this._EmbeddedAudienceDocDefinition = null;
                    this._EmbeddedAudienceDefinition = null;
                    this.RaisePropertyChanged(this, "EmbeddedAudienceDocDefinition", false);
                }
                this.ValidationStateChanged();
            }
        }

        private PelneRex.Resonance.DatabaseMapping.DocumentDatabase.DocumentDatabaseDefinition _EmbeddedAudienceDocDefinition;
        [SerializorProperty("eAR", IsUpdatableFromSession = true, Order =2)]
        public PelneRex.Resonance.DatabaseMapping.DocumentDatabase.DocumentDatabaseDefinition EmbeddedAudienceDocDefinition
        {
            get
            {
                return this._EmbeddedAudienceDocDefinition;
            }
            set
            {
                if (this._EmbeddedAudienceDocDefinition == value)
                    return;
                this._EmbeddedAudienceDocDefinition = value;
                this.RaisePropertyChanged("EmbeddedAudienceDocDefinition");
                // Outside embedded mode the new document definition is only stored. In embedded
                // mode the cached wrapper is cleared so the next OfferHistoryDefinition read
                // rebuilds it, and validation is re-evaluated.
                if (this._isEmbeddedAudienceOnly == false)
                    return;
                this._EmbeddedAudienceDefinition = null;
                this.ValidationStateChanged();                
                

            }
        }
        

        private DocumentOfferHistoryDefinition _EmbeddedAudienceDefinition;
        /// <summary>
        /// Serialized third, after the "isEAO" and "eAR" properties. The setter raises no change
        /// notification.
        /// </summary>
        [SerializorProperty("eAD", Order = 3)]        
        public DocumentOfferHistoryDefinition EmbeddedAudienceDefinition
        {
            get
            {
                return this._EmbeddedAudienceDefinition;
            }
            set
            {
                if (this._EmbeddedAudienceDefinition == value)
                    return;
                this._EmbeddedAudienceDefinition = value;
            }
        }


        #endregion



        public override Guid AudienceDatabaseID
        {
            get
            {
                var offerHistoryDefinition = this.OfferHistoryDefinition;
                // Returns Guid.Empty when there is no usable definition, for example in embedded
                // mode with no document definition and no stored offer-history definition.
                if (offerHistoryDefinition == null ||
                    offerHistoryDefinition.DocumentDefinition == null)
                {
                    return Guid.Empty;
                }
                return offerHistoryDefinition.DocumentDefinition.DatabaseID;
            }
        }

        public override IProcessInstance GetInstance()
        {
            return new DocumentAudienceInstance(this);
        }

        public override string ProcessType
        {
            get
            {
                return "Audience";
            }
        }

        protected override string ProcessTemplateType
        {
            get
            {
                return "Audience";
            }
        }

        public override string SubTypeName
        {
            get
            {
                return "NoSQL Database";
            }
        }

        public override List<string> NonMetaValidationIssues
        {
            get
            {
                // When IsValidOverride is true, every check below is skipped and an empty list is
                // returned.
                if (IsValidOverride == true)
                    return new List<string>();
                List<string> issues = base.NonMetaValidationIssues;
                String name = this.Name; ;
                if (String.IsNullOrEmpty(this.Name))
                {
                    // An unnamed audience is reported as the unnamed string followed by
                    // "Audience", because ProcessType is fixed to that value.
                    name = global::PelneRex.Shared.Globalization.Shared.UnnamedString + this.ProcessType;
                }
                // This reads the field rather than the property, so the embedded wrapper's own
                // issues are never collected. In non-embedded mode with a definition, each of its
                // issues is wrapped with the audience name.
                if (IsEmbeddedAudienceOnly == false && this._offerHistoryDefinition != null)
                {
                    foreach (var sub in this._offerHistoryDefinition.ValidationIssues)
                    {
                        issues.Add(ValidationIssue.DocumentDefinitionIssue(name, sub));
                    }
                }
                else
                {
                    // Non-embedded with no definition yields a single issue naming the audience.
                    // Embedded with no document definition yields an issue that has no name.
                    // Embedded with a document definition adds nothing here.
                    if (IsEmbeddedAudienceOnly == false && this._offerHistoryDefinition == null)
                    {
                        issues.Add(ValidationIssue.NoDocumentDefinitionHasBeenConfigured(name));
                        return issues;
                    }

                    if (IsEmbeddedAudienceOnly == true && this._EmbeddedAudienceDocDefinition  == null)
                    {
                        issues.Add(ValidationIssue.NoDocumentDefinitionHasBeenConfiguredWithNoFormat());
                        return issues;
                    }
                }
                return issues;
            }
        }

        public override List<string> RuntimeSessionIssues_Internal(global::PelneRex.Shared.SessionStorage.SessionObjects sessionObjects)
        {
            var issues = base.RuntimeSessionIssues_Internal(sessionObjects);

            // This check only applies to client sessions, in non-embedded mode, and when the
            // session holds a DocumentOfferHistoryDefinitions collection. In that case the stored
            // definition is looked up in the collection by ID, and if it is not found, a message
            // naming the definition is added.
            if (sessionObjects.IsClientSession && this.IsEmbeddedAudienceOnly == false && sessionObjects.ContainsSerializationCollection(typeof(DocumentOfferHistoryDefinitions)))
            {
                if (this._offerHistoryDefinition != null && ((DocumentOfferHistoryDefinitions)sessionObjects.GetSerializationCollection(typeof(DocumentOfferHistoryDefinitions))).GetObject(this._offerHistoryDefinition.ID) == null)
                {
                    issues.Add(String.Format(PelneRex.Shared.Globalization.Shared.DocumentAudienceDefinition0IsNoLongerAvailableWithFormat, this._offerHistoryDefinition.Name));
                }
            }
            return issues;
        }
    }
}
