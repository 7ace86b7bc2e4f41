/*
 * Runs a customer view search and packages one page of results. Execute finds the customer view,
 * first from the session's cached collection and otherwise from the operations database. It then
 * checks the search arguments and, for views holding PII, the user's permission. It picks the
 * requested attribute group, switching to another database's connection details when the group's
 * resolution key points elsewhere. The group fills in its own rows, and its page state is copied
 * into a CustomerViewSearchResult.
 */
using Microsoft.EntityFrameworkCore;
using PelneRex.Resonance.ClientJobs;
using PelneRex.Resonance.DatabaseMapping;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Shared;
using PelneRex.Shared.DataModels;
using PelneRex.Shared.DataModels.Client;
using PelneRex.Shared.Exceptions;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.SessionStorage;
using System;
using System.Linq;

namespace PelneRex.Resonance.Process.SingleView
{
    public class CustomerViewSearchJob : ClientJobBase
    {
        public Guid CustomerViewID
        {
            get;
            set;
        }

        public CustomerViewSearchArgs SearchArguments
        {
            get;
            set;
        }

        public override PelneRex.Shared.Serialization.ISerializor Execute(
            DatabaseConnectionDetails connectionDetails,
            string userName,
            int jobID)
        {
            try
            {
                CustomerViewSearchResult result = new CustomerViewSearchResult();
                result.CustomerViewID = this.CustomerViewID;

                // Look up the customer view and relevant attribute group.
                CustomerViews customerViews = null;
                // With no session the lookup falls back to the database below.
                if (Session != null)
                {
                    customerViews = (CustomerViews) (object)Session.GetSerializationCollection(typeof(CustomerViews));
                }
                CustomerView customerView = null;

                using (var model = ContextHelper.GetClientOpsContext(connectionDetails.ConnectionStrings.OperationDatabase))
                {
                    // Only reached when the session had nothing cached; a collection loaded here
                    // is then updated from the session's objects.
                    if (customerViews == null)
                    {
                        // Load the definition from the database.
                        customerViews = CollectionPersistence.GetObjectCollection<CustomerViews>(model);
                        if (Session != null)
                        {
                            customerViews.UpdateFromSessionObjects(Session);
                        }
                    }

                    customerView = customerViews.GetObject(CustomerViewID);
                    if (customerView == null)
                    {
                        throw SingleCustomerViewException.CustomerViewNotFound();
                    }

                    // Checked after the view lookup, so a missing view is reported before missing
                    // arguments.
                    if (SearchArguments == null)
                    {
                        throw SingleCustomerViewException.NoSearchArgumentsProvided();
                    }

                    // Stays inside the using block because HasPIIPermission needs the open
                    // context; views without PII skip the check.
                    if (customerView.ContainsPII)
                    {
                        if (!HasPIIPermission(model, userName))
                        {
                            throw new UserException("You do not have permission to view PII data in a Single Customer View");
                        }
                    }
                }

                // The context is disposed by here, so the rest works only from the loaded view and
                // the connection details.
                var attributeGroup = customerView.AttributeGroups.FirstOrDefault(g => g.ID == SearchArguments.AttributeGroupID);
                if (attributeGroup == null)
                {
                    throw SingleCustomerViewException.SearchableAttributeGroupNotFound();
                }

                // Resolve database connection details.
                var effectiveConnectionDetails = connectionDetails;
                // No override, or an override naming the main database, keeps the caller's
                // details. A different database ID builds new details, cloning the connection
                // context for that ID when one exists.
                if (attributeGroup.ResolutionKeyOverride != null && attributeGroup.ResolutionKeyOverride.DatabaseID != DatabaseAdapterFactory.MainDatabaseID)
                {
                    // Need to resolve the database connection details.
                    effectiveConnectionDetails = DatabaseAdapterFactory.CreateDatabaseConnectionDetails(
                        connectionDetails.ConnectionStrings.ClientID,
                        attributeGroup.ResolutionKeyOverride.DatabaseID,
                        allowSystemConnection: false,
                        connectionContext: connectionDetails?.ConnectionContext?.Clone(attributeGroup.ResolutionKeyOverride.DatabaseID));
                    if (effectiveConnectionDetails == null)
                    {
                        throw SingleCustomerViewException.DatabaseConnectionDetailsNotLoaded();
                    }
                }

                // IsLastPage is read after this call so the result reflects the group as it stands
                // once rows are added.
                attributeGroup.AddResultRows(customerView, effectiveConnectionDetails, SearchArguments);

                result.AttributeGroup = attributeGroup;
                result.PageNumber = SearchArguments.PageNumber;
                result.IsLastPage = attributeGroup.IsLastPage;
                return result;
            }
            catch (Exception ex)
            {
                // Logs under "Business Error", then a bare throw passes the original exception and
                // stack trace to the caller.
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }

        }
    }
}
