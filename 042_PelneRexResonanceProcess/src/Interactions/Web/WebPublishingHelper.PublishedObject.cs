/*
 * Turns a stored publish record into a PublishedObject for the web layer, copying its identity and
 * type fields and adding one context entry per stored publish context. When full details are
 * requested, it also picks that record's publish history rows and builds one PublishedInstance per
 * row through GetPublishedInstance. Each call gets the same ResultsSummary, so their figures build
 * up on the returned object. Any exception is logged and then rethrown.
 */
using Microsoft.EntityFrameworkCore;
using Newtonsoft.Json;
using PelneRex.Shared.DataModels.Client;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Diagnostics;
using System.Linq;
using System.Net.Mail;
using PelneRex.Shared;

namespace PelneRex.Resonance.Process.Interactions.Web
{
    public static partial class WebPublishingHelper
    {
        /// <summary>
        /// When filteredInstances is null, history is read from the database. Otherwise only the
        /// caller's list is searched.
        /// </summary>
        private static PublishedObject? GetPublishedObject(
            WebPublishingDataContext dataContext,
            op_PublishedObject pubObj,
            Boolean getfullDetails,
            List<op_PublishHistory>? filteredInstances,
            DateTime? minResultRange,
            DateTime? maxResultRange,
            PublishedResults topResults,
            Boolean getLinkedObjects = true,
            Boolean getResults = true,
            Boolean getLatestResultOnly = false)
        {
            try
            {
                var objToReturn = new PublishedObject()
                {
                    _UTCLastPublished = pubObj.LatestPublishedDate,
                    Name = pubObj.Name,
                    ObjectID = pubObj.LatestObjectID,
                    PublishID = pubObj.PublishID,
                    VersionControlID = pubObj.VersionControlID,
                    Type = PublishedObjectTypes.GetPublishedObjectType(pubObj.ObjectType),
                    RawType = pubObj.ObjectType
                };

                if (pubObj.op_PublishContexts == null)
                {
                    // Loads the contexts explicitly when the navigation collection has not been
                    // filled yet.
                    dataContext.Context.Entry(pubObj).Collection(o => o.op_PublishContexts).Load();
                }

                if (pubObj.op_PublishContexts != null && pubObj.op_PublishContexts.Any())
                {
                    foreach (var pubConxt in pubObj.op_PublishContexts)
                    {
                        objToReturn.PublishedContexts.Add(new PublishedContextInfo()
                        {
                            Context = pubConxt.ContextName,
                            ContextSlot = pubConxt.SlotName
                        });
                    }
                }

                if (getfullDetails)
                {
                    if (getResults)
                    {
                        // Results are marked as loaded only when both getfullDetails and
                        // getResults are true.
                        objToReturn.HasResultsLoaded = true;
                    }

                    objToReturn.PublishedInstances = new List<PublishedInstance>();

                    IEnumerable<op_PublishHistory> filteredPublishInstance;

                    if (filteredInstances == null)
                    {
                        // The history is read without change tracking and is keyed only by
                        // PublishID.
                        filteredPublishInstance = dataContext.op_PublishHistories.Where(h => h.PublishID == pubObj.PublishID).AsNoTracking();
                    }
                    else
                    {
                        // Filters the caller's list in memory. For example, a list holding rows
                        // for several publishes keeps only this object's rows.
                        filteredPublishInstance = filteredInstances.Where(inst => inst.PublishID == pubObj.PublishID);
                    }

                    if (getLatestResultOnly)
                    {
                        // Keeps only the newest row by PublishedDate, whichever of the two sources
                        // was used.
                        filteredPublishInstance = filteredPublishInstance = filteredPublishInstance.OrderByDescending(i => i.PublishedDate).Take(1);
                    }

                    foreach (var instance in filteredPublishInstance)
                    {
                        objToReturn.PublishedInstances.Add(GetPublishedInstance(dataContext, instance, topResults, objToReturn.ResultsSummary, null, minResultRange, maxResultRange, getResults, null, getLinkedObjects, null));
                    }
                }
                // This runs on every successful path, even when getfullDetails is false.
                objToReturn.ResultsSummary.ResetTotalCounts();
                return objToReturn;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                // The rethrow keeps the original stack trace for the caller.
                throw;
            }
        }

    }
}
