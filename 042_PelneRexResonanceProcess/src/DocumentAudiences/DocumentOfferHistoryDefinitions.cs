/*
 * Holds offer-history definitions and answers three questions about them: which definition is the
 * default for operational or non-operational use, which definitions need an attribute folder
 * resync, and which default-selection rules are broken on top of the base validation. Operational
 * and non-operational definitions are handled as separate groups throughout.
 */
namespace PelneRex.Resonance.Process.DocumentAudiences
{
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using PelneRex.Resonance.DatabaseMapping.DocumentDatabase;
	using PelneRex.Shared;
	using PelneRex.Shared.Serialization;
	using PelneRex.Shared.Validation;

	public class DocumentOfferHistoryDefinitions : BaseSerializationCollection<DocumentOfferHistoryDefinition>
	{
        public DocumentOfferHistoryDefinition GetDefault(bool isOperational)
        {
            try
            {
                // Tries four filters in turn, each limited to the requested operational kind:
                // default and enabled for the current user, then enabled only, then default only,
                // then any definition. The first element of the first filter that matches is
                // returned.
                var retVal = this.Where(dfd => dfd.IsDefault && dfd.IsEnabledForCurrentUser && dfd.IsOperationalDataflowDefinition == isOperational).FirstOrDefault();
                if (retVal != null)
                {
                    return retVal;
                }
                else
                {
                    retVal = this.Where(dfd => (dfd.IsEnabledForCurrentUser) && dfd.IsOperationalDataflowDefinition == isOperational).FirstOrDefault();
                    if (retVal != null)
                    {
                        return retVal;
                    }
                    else
                    {
                        retVal = this.Where(dfd => (dfd.IsDefault) && dfd.IsOperationalDataflowDefinition == isOperational).FirstOrDefault();
                        if (retVal != null)
                        {
                            return retVal;
                        }
                        else
                        {
                            // Returns null when no definition of the requested kind exists. For
                            // example, if the only operational definition is disabled and not
                            // default, GetDefault(true) reaches this line and returns that
                            // definition.
                            return this.Where(dfd => dfd.IsOperationalDataflowDefinition == isOperational).FirstOrDefault();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        public List<Guid> GetDefinitionIDsToSynch()
        {
            var folderIDsToReSynch = new List<Guid>();

            foreach (var def in this)
            {
                if (def.IsAttributeFolderResynchRequired)
                {
                    folderIDsToReSynch.Add(def.ID);
                    // Each flag is cleared as its ID is collected, so a second call with no newly
                    // flagged definitions returns an empty list.
                    def.IsAttributeFolderResynchRequired = false;
                }
            }
            return folderIDsToReSynch;
        }

        public override List<string> ValidationIssues
        {
            get
            {
                var validationIssues = base.ValidationIssues;

                // Deleted definitions are left out of the count, so a default marked for deletion
                // is ignored. Two live operational defaults add one issue, and the check below
                // applies the same rule to non-operational definitions separately.
                if (this.Where(dfd => dfd.IsDefault && dfd.IsOperationalDataflowDefinition && dfd.PersistanceState != ePersistanceState.Deleted).Count() > 1)
                {
                    validationIssues.Add(ValidationIssue.OnlyOneDefaultNoSQLDBOfferHistoryListenerDefinitionCanBeSelected());
                }

                if (this.Where(dfd => dfd.IsDefault && !dfd.IsOperationalDataflowDefinition && dfd.PersistanceState != ePersistanceState.Deleted).Count() > 1)
                {
                    validationIssues.Add(ValidationIssue.OnlyOneDefaultNoSQLDBOfferHistoryDefinitionCanBeSelected());
                }
                
                return validationIssues;
            }
        }
	}
}
