/*
 * Caches the distinct values of report attributes, with per-value row counts and translations, as
 * XML-serialized lists in AttributeValues rows keyed by an attribute version-control ID, and
 * refreshes them from the attribute's source database on demand. GetAttributeValueList is the main
 * path: it reads the cached row, returns the stored values when nothing asks for a refresh, and
 * otherwise calls GetAttributeValuesFromDB, merges the fresh counts with cached translations and
 * writes the list back. GetAttributeValuesFromDB marks the row locked with a UTC timestamp while
 * it queries, and any reader that finds a lock younger than two hours either reports Loading or
 * throws instead of starting a second load. Other methods flag rows for refresh, copy or blank
 * them, edit translations, or report load state without tracking entities. Cache reads and writes
 * all go through the one ClientOpsContext given at construction and are persisted with its
 * SubmitChanges.
 */
using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.DatabaseMapping;
using PelneRex.Resonance.SelectionRules.Criterion;
using PelneRex.Shared;
using PelneRex.Shared.DataModels.Client;
using PelneRex.Shared.Exceptions;
using PelneRex.Shared.Globalization;
using Microsoft.EntityFrameworkCore;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.Text;
using System.Xml;
using Globalisation = PelneRex.Shared.Globalization;
namespace PelneRex.Resonance.Services
{
    [Localizable(true)]
    public sealed class AttributeValueService
    {

        /// <summary>
        /// Holds the caller's context for the service's lifetime; every lookup, insert, delete and
        /// save of cache rows below goes through it.
        /// </summary>
        public AttributeValueService(
            PelneRex.Shared.DataModels.Client.ClientOpsContext clientOpsContext)
        {
            this._clientOpsContext = clientOpsContext;
        }

        private readonly PelneRex.Shared.DataModels.Client.ClientOpsContext _clientOpsContext;

        /// <summary>
        /// Counts calls to the GetAttributeValueList overloads; it is incremented before any
        /// lookup, so calls that later throw are counted too.
        /// </summary>
        public int ListCounter
        {
            get;
            set;
        }

        /// <summary>
        /// Flags the cache row as stale without touching its stored values, so the next
        /// GetAttributeValueList re-queries the database and GetAttributeValueLoadState reports
        /// NotInCatalog; does nothing when no row exists.
        /// </summary>
        public void AttributeValueList_SetPendingRefresh(Guid versionControlID)
        {
            try
            {
                // Lookups by AttributeID use FirstOrDefault, so only the first row is acted on if
                // several share an ID.
                AttributeValues valueList =
                    _clientOpsContext.AttributeValues.Where(dbVals => dbVals.AttributeID == versionControlID).FirstOrDefault();
                if (valueList != null)
                {
                    valueList.PendingRefresh = true;
                    _clientOpsContext.SubmitChanges();
                }
            }
            catch (Exception exception)
            {
                // Errors are logged and rethrown unchanged, the pattern most public methods here
                // follow.
                LoggerHelper.HandleException(exception, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Copies translations from the given values onto the stored list and saves it; counts and
        /// PendingRefresh are left as stored, and a given value with no stored counterpart is
        /// ignored rather than added.
        /// </summary>
        public void UpdateAttributeValueTranslations(PelneRex.Resonance.Attribute.IAttribute attr, List<ValueAttribute> values, Guid versionControlID)
        {
            try
            {
                AttributeValues valueList =
                    _clientOpsContext.AttributeValues.Where(dbVals => dbVals.AttributeID == versionControlID).FirstOrDefault();
                if (valueList != null)
                {

                    var serializer = new DataContractSerializer(typeof(List<ValueAttribute>));
                    List<ValueAttribute> results = new List<ValueAttribute>();
                    using (StringReader stringReader = new StringReader(valueList.ValueDetails))
                    {
                        results = (List<ValueAttribute>)serializer.ReadObject(XmlReader.Create(stringReader));
                    }
                    foreach (var val in values)
                    {
                        // Values match when both are null or their ToString text is equal, so a
                        // stored int 5 matches a given string "5"; only the first stored match
                        // receives the translation.
                        var valMatch = results.Where(prev =>
                            (prev.Value == null && val.Value == null) ||
                            (prev.Value != null && val.Value != null && prev.Value.ToString() == val.Value.ToString())
                        );
                        if (valMatch.Count() > 0)
                        {
                            valMatch.First().TranslationValue = val.TranslationValue;
                        }
                    }
                    // The whole list is re-serialized and stored as UTF-8 XML text, the same form
                    // DeserializeValues reads back.
                    using (MemoryStream dataStream = new MemoryStream())
                    {
                        serializer.WriteObject(dataStream, results);
                        valueList.ValueDetails = Encoding.UTF8.GetString(dataStream.ToArray());
                    }
                    _clientOpsContext.SubmitChanges();
                }
            }
            catch (Exception exception)
            {
                LoggerHelper.HandleException(exception, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Replaces the stored list with an empty serialized list and flags the row for refresh, so
        /// the next GetAttributeValueList rebuilds values from the database with no earlier
        /// translations to carry over.
        /// </summary>
        public void DeleteAttributeValueTranslations(Guid versionControlID)
        {
            try
            {
                AttributeValues valueList =
                    _clientOpsContext.AttributeValues.Where(dbVals => dbVals.AttributeID == versionControlID).FirstOrDefault();
                if (valueList != null)
                {
                    valueList.PendingRefresh = true;

                    var serializer = new DataContractSerializer(typeof(List<ValueAttribute>));
                    using (MemoryStream dataStream = new MemoryStream())
                    {
                        serializer.WriteObject(dataStream, new List<ValueAttribute>());
                        valueList.ValueDetails = Encoding.UTF8.GetString(dataStream.ToArray());
                    }
                    _clientOpsContext.SubmitChanges();
                }
            }
            catch (Exception exception)
            {
                LoggerHelper.HandleException(exception, "Business Error");
                throw;
            }
        }
        /// <summary>
        /// Flags every cache row of the given database for refresh in one SubmitChanges; the stored
        /// values stay until each attribute is next read.
        /// </summary>
        public void ClearAttributeValueLists(Guid databaseID)
        {
            try
            {
                foreach (AttributeValues val in _clientOpsContext.AttributeValues.Where(val => val.DatabaseID == databaseID))
                {
                    val.PendingRefresh = true;
                }

                _clientOpsContext.SubmitChanges();
            }
            catch (Exception exception)
            {
                LoggerHelper.HandleException(exception, "Business Error");
                throw;
            }
        }
        /// <summary>
        /// Replaces the cache rows of the new ID with copies of the original ID's rows, saving the
        /// removal and the inserts in one SubmitChanges. PendingRefresh, IsFullList, table details
        /// and the serialized values carry over; lock fields and LastRefresh are not copied.
        /// </summary>
        public void CopyAttributeValueList(Guid originalVersionControlID, Guid newVersionControlID)
        {
            try
            {
                var aValues = _clientOpsContext.AttributeValues.Where(aV => aV.AttributeID == originalVersionControlID);
                _clientOpsContext.AttributeValues.RemoveRange(_clientOpsContext.AttributeValues.Where(aV => aV.AttributeID == newVersionControlID));

                foreach (var valueList in aValues)
                {
                    _clientOpsContext.AttributeValues.Add(new AttributeValues
                    {
                        AttributeID = newVersionControlID,
                        IsFullList = valueList.IsFullList,
                        PendingRefresh = valueList.PendingRefresh,
                        TableName = valueList.TableName,
                        TableSchema = valueList.TableSchema,
                        ValueDetails = valueList.ValueDetails,
                        DatabaseID = valueList.DatabaseID
                    });
                }

                _clientOpsContext.SubmitChanges();
            }
            catch (Exception exception)
            {
                LoggerHelper.HandleException(exception, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Convenience overload that discards the last refresh time.
        /// </summary>
        public eValueListLoadState GetAttributeValueLoadState(Guid versionControlID)
        {
            DateTime? unused;
            return this.GetAttributeValueLoadState(versionControlID, out unused);
        }

        /// <summary>
        /// Loads all requested rows in one untracked query and then classifies each ID in memory,
        /// so the database is hit once however many IDs are passed. An ID with no row maps to
        /// NotInCatalog, and a repeated ID just writes the same entry again.
        /// </summary>
        public Dictionary<Guid, eValueListLoadState> GetAttributeValueLoadStates(List<Guid> versionControlIDs)
        {
            try
            {
                var result = new Dictionary<Guid, eValueListLoadState>();
                var query = _clientOpsContext.AttributeValues.AsNoTracking()
                    .Where(dbVals => versionControlIDs.Contains(dbVals.AttributeID))
                    .ToList();
                foreach (var id in versionControlIDs)
                {
                    // Only the first row per ID is considered, matching the single-ID overload's
                    // FirstOrDefault.
                    result[id] = this.GetAttributeValueLoadState(
                        query.Where(i => i.AttributeID == id).Select(i => new AttributeValuesStateInfo
                        {
                            IsLocked = i.IsLocked,
                            LastRefresh = i.LastRefresh,
                            LockTimestamp = i.LockTimestamp,
                            PendingRefresh = i.PendingRefresh
                        }).FirstOrDefault(), out var dummy);
                }
                return result;
            }
            catch (Exception exception)
            {
                LoggerHelper.HandleException(exception, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Projects only the four state columns with AsNoTracking, so the serialized value list is
        /// not loaded and nothing is attached to the context.
        /// </summary>
        public eValueListLoadState GetAttributeValueLoadState(Guid versionControlID, out DateTime? lastRefresh)
        {
            try
            {
                var query = _clientOpsContext.AttributeValues.AsNoTracking()
                    .Where(dbVals => dbVals.AttributeID == versionControlID)
                    .Select(i => new AttributeValuesStateInfo
                    {
                        IsLocked = i.IsLocked,
                        LastRefresh = i.LastRefresh,
                        LockTimestamp = i.LockTimestamp,
                        PendingRefresh = i.PendingRefresh
                    })
                    .FirstOrDefault();
                return this.GetAttributeValueLoadState(query, out lastRefresh);
            }
            catch (Exception exception)
            {
                LoggerHelper.HandleException(exception, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// The checks run in order and the first that holds wins: no row gives NotInCatalog, a lock
        /// taken within the last two hours gives Loading with the previous refresh time, a pending
        /// refresh gives NotInCatalog with no time, and anything else gives NotLoaded with the last
        /// refresh time. A lock taken 90 minutes ago yields Loading; one taken 150 minutes ago is
        /// ignored and the later checks decide.
        /// </summary>
        private eValueListLoadState GetAttributeValueLoadState(AttributeValuesStateInfo currentAttributeValueSet, out DateTime? lastRefresh)
        {
            try
            {
                if (currentAttributeValueSet == null)
                {
                    lastRefresh = null;
                    return eValueListLoadState.NotInCatalog;
                }
                else if (currentAttributeValueSet.IsLocked &&
                    currentAttributeValueSet.LockTimestamp.HasValue &&
                    currentAttributeValueSet.LockTimestamp.Value >= DateTime.UtcNow.Subtract(new TimeSpan(2,0,0)))
                {
                    // Another request is currently loading the values
                    lastRefresh = currentAttributeValueSet.LastRefresh;
                    return eValueListLoadState.Loading;
                }
                else if (currentAttributeValueSet.PendingRefresh)
                {
                    // A pending refresh is reported as NotInCatalog rather than NotLoaded
                    lastRefresh = null;
                    return eValueListLoadState.NotInCatalog;
                }
                else
                {
                    // Loaded and valid
                    lastRefresh = currentAttributeValueSet.LastRefresh;
                    return eValueListLoadState.NotLoaded;
                }
            }
            catch (Exception exception)
            {
                LoggerHelper.HandleException(exception, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Overload that leaves error logging on.
        /// </summary>
        public List<ValueAttribute> GetAttributeValueList(PelneRex.Resonance.Attribute.IAttribute attr, DatabaseAdapterObjects databaseObjects, int NoRows, Guid versionControlID, bool refreshValues, out bool IsFullList)
        {
            return GetAttributeValueList(attr, databaseObjects, NoRows, versionControlID, refreshValues, false, out IsFullList);
        }

        /// <summary>
        /// Returns the attribute's values, using the cache when allowed. A fresh lock throws; a
        /// clean row with refreshValues false returns its stored entries that have non-negative
        /// counts; a pending or forced refresh queries the database and merges into the cache; a
        /// missing row is created and filled from the database. A Guid.Empty ID skips the lookup
        /// and the saves at the end of each branch.
        /// </summary>
        public List<ValueAttribute> GetAttributeValueList(PelneRex.Resonance.Attribute.IAttribute attr, DatabaseAdapterObjects databaseObjects, int noRows, Guid versionControlID, bool refreshValues, bool suppressErrorLogging, out bool IsFullList)
        {
            try
            {
                this.ListCounter++;
                AttributeValues valueList = null;
                if (versionControlID != Guid.Empty)
                {
                    valueList =
                        _clientOpsContext.AttributeValues.Where(dbVals => dbVals.AttributeID == versionControlID).FirstOrDefault();
                }
                List<ValueAttribute> result = new List<ValueAttribute>();
                // PII attributes return an empty list marked full before any lock check or query,
                // and the cache row, if any, is left untouched.
                if (attr.IsPIIField)
                {
                    IsFullList = true;
                    return result;
                }

                if (valueList != null)
                {
                    // Same two-hour freshness rule as GetAttributeValueLoadState; an older lock is
                    // ignored, and this call takes the lock itself if it goes on to refresh.
                    if (valueList.IsLocked &&
                        valueList.LockTimestamp.HasValue &&
                        valueList.LockTimestamp.Value >= DateTime.UtcNow.Subtract(new TimeSpan(2, 0, 0)))
                    {
                        throw QueryComponentUserException.RequestAlreadyBeenMadeRetrieveValuesThisAttribute();
                    }

                    // A stored list that cannot be deserialized comes back empty, so a corrupt
                    // cache behaves like an empty one rather than failing the call.
                    List<ValueAttribute> attrValues = DeserializeValues(attr, valueList, suppressErrorLogging);

                    if (valueList.PendingRefresh == false && refreshValues == false)
                    {
                        foreach (ValueAttribute val in attrValues)
                        {
                            // Entries marked -1 by an earlier refresh (values the database no
                            // longer returned) or left at -2 (no count read) are hidden from
                            // callers but stay in the stored list with their translations.
                            if (val.ResolutionCount >= 0 && val.TableCount >= 0)
                            {
                                result.Add(val);
                            }
                        }
                        IsFullList = valueList.IsFullList;
                    }
                    else
                    {
                        // The list returned to the caller is this fresh database result, not the
                        // merged cache list; the merge below only changes what is stored.
                        result = GetAttributeValuesFromDB(valueList, attr, databaseObjects, noRows, null, suppressErrorLogging, out IsFullList);

                        // Every cached entry is marked stale first; entries matched below get real
                        // counts back, and the rest keep -1 and so drop out of later cached reads
                        // while keeping their translations.
                        foreach (ValueAttribute val in attrValues)
                        {
                            val.TableCount = -1;
                            val.ResolutionCount = -1;
                        }

                        foreach (ValueAttribute val in result)
                        {
                            // Dates are compared by their text to the millisecond, so values
                            // differing only below a millisecond count as equal; other values
                            // compare by ToString. A fresh DateTime never matches a cached
                            // non-DateTime value.
                            ValueAttribute existing = attrValues.FirstOrDefault(prev =>
                                (prev.Value == null && val.Value == null) ||
                                (prev.Value != null && val.Value != null && prev.Value is DateTime && val.Value is DateTime && ((DateTime)prev.Value).ToString("yyyyMMddHHmmssfff") == ((DateTime)val.Value).ToString("yyyyMMddHHmmssfff")) ||
                                (prev.Value != null && val.Value != null && !(val.Value is DateTime) && prev.Value.ToString() == val.Value.ToString())
                            );
                            if (existing == null)
                            {
                                attrValues.Add(val);
                            }
                            else
                            {
                                // A match copies the stored translation onto the returned value
                                // and the new counts onto the stored entry, so both lists agree
                                // for that value.
                                val.TranslationValue = existing.TranslationValue;
                                existing.ResolutionCount = val.ResolutionCount;
                                existing.TableCount = val.TableCount;
                            }
                        }

                        if (versionControlID != Guid.Empty)
                        {
                            // Trimming starts only above noRows + 1 entries, leaving room for the
                            // null entry. With noRows 100 and 130 stored entries, the 100 with the
                            // highest TableCount are kept, stale -1 entries sorting last, and the
                            // null entry is appended if it was cut, giving at most 101.
                            if (attrValues.Count > noRows + 1)
                            {
                                var hasNull = attrValues.FirstOrDefault(v => v.IsNullCount);
                                attrValues  = attrValues.OrderByDescending(v => v.TableCount).Take(noRows).ToList();
                                if (hasNull != null && !attrValues.Contains(hasNull))
                                {
                                    attrValues.Add(hasNull);
                                }
                            }
                            var serializer = new DataContractSerializer(typeof(List<PelneRex.Resonance.Attribute.ValueAttribute>));
                            using (MemoryStream dataStream = new MemoryStream())
                            {
                                serializer.WriteObject(dataStream, attrValues);
                                valueList.ValueDetails = Encoding.UTF8.GetString(dataStream.ToArray());
                            }
                            // GetAttributeValuesFromDB has already cleared the lock and set
                            // LastRefresh on this entity without saving, so this SubmitChanges
                            // persists the unlock along with the new list, the cleared refresh
                            // flag and IsFullList.
                            valueList.PendingRefresh = false;
                            valueList.IsFullList = IsFullList;
                            _clientOpsContext.SubmitChanges();
                        }
                    }
                }
                else
                {
                    // The row belongs to the main database unless the attribute's table names
                    // another; DatabaseID is the key ClearAttributeValueLists filters on.
                    Guid databaseID = DatabaseAdapterFactory.MainDatabaseID;
                    if (attr.DatabaseTable != null)
                    {
                        databaseID = attr.DatabaseTable.DatabaseID;
                    }

                    // The new row starts with an empty serialized list and is added to the context
                    // before the fetch, so the lock save inside GetAttributeValuesFromDB inserts
                    // it and other readers see Loading while the query runs.
                    valueList = new AttributeValues
                    {
                        TableName = attr.DatabaseTable?.TableName,
                        TableSchema = attr.DatabaseTable?.Schema,
                        AttributeID = versionControlID,
                        DatabaseID = databaseID
                    };

                    var serializer = new DataContractSerializer(typeof(List<PelneRex.Resonance.Attribute.ValueAttribute>));
                    using (MemoryStream dataStream = new MemoryStream())
                    {
                        serializer.WriteObject(dataStream, result);
                        valueList.ValueDetails = Encoding.UTF8.GetString(dataStream.ToArray());
                    }
                    valueList.PendingRefresh = false;
                    valueList.IsFullList = false;

                    _clientOpsContext.AttributeValues.Add(valueList);

                    result = GetAttributeValuesFromDB(valueList, attr, databaseObjects, noRows, null, suppressErrorLogging, out IsFullList);

                    // For an empty ID the fetched list is returned, but this save is skipped.
                    if (versionControlID != Guid.Empty)
                    {
                        using (MemoryStream dataStream = new MemoryStream())
                        {
                            serializer.WriteObject(dataStream, result);
                            valueList.ValueDetails = Encoding.UTF8.GetString(dataStream.ToArray());
                        }
                        valueList.IsFullList = IsFullList;
                        // This save also persists the unlock and LastRefresh set in memory by
                        // GetAttributeValuesFromDB.
                        _clientOpsContext.SubmitChanges();


                    }
                }

                return result;
            }
            catch (Exception exception)
            {
                // The exception is rethrown either way; suppressErrorLogging only decides whether
                // it is logged here.
                if (suppressErrorLogging == false)
                {
                    LoggerHelper.HandleException(exception, "Business Error");
                }
                throw;
            }
        }

        /// <summary>
        /// Reads only the cache and never the database. It returns null rather than an empty list
        /// when the ID is empty, no row exists or a refresh is pending, so callers can tell nothing
        /// cached from cached but empty; a fresh lock still throws.
        /// </summary>
        public List<ValueAttribute> GetCachedAttributeValueList(PelneRex.Resonance.Attribute.IAttribute attr, Guid versionControlID, bool suppressErrorLogging, out bool isFullList)
        {
            try
            {
                AttributeValues valueList = null;
                if (versionControlID != Guid.Empty)
                {
                    valueList = _clientOpsContext.AttributeValues.Where(dbVals => dbVals.AttributeID == versionControlID).FirstOrDefault();
                }
                List<ValueAttribute> result = new List<ValueAttribute>();
                if (valueList != null)
                {
                    if (valueList.IsLocked &&
                            valueList.LockTimestamp.HasValue &&
                            valueList.LockTimestamp.Value >= DateTime.UtcNow.Subtract(new TimeSpan(2, 0, 0)))
                    {
                        throw QueryComponentUserException.RequestAlreadyBeenMadeRetrieveValuesThisAttribute();
                    }

                    if (!valueList.PendingRefresh)
                    {
                        List<ValueAttribute> results = DeserializeValues(attr, valueList, suppressErrorLogging);
                        foreach (ValueAttribute val in results)
                        {
                            if (val.ResolutionCount >= 0 && val.TableCount >= 0)
                            {
                                result.Add(val);
                            }
                        }
                        isFullList = valueList.IsFullList;
                        return result;
                    }
                    else
                    {
                        isFullList = false;
                        return null;
                    }
                }
                else
                {   
                    isFullList = false;
                    return null;
                }
            }
            catch (Exception exception)
            {
                if (suppressErrorLogging == false)
                {
                    LoggerHelper.HandleException(exception, "Business Error");
                }
                throw;
            }
        }

        /// <summary>
        /// Fetches one value row for the attribute straight from the database, without reading or
        /// writing the cache.
        /// </summary>
        public ValueAttribute GetSampleAttributeValue(PelneRex.Resonance.Attribute.IAttribute attr, DatabaseAdapterObjects databaseObjects, bool suppressErrorLogging)
        {
            try
            {
                return GetSampleAttributeFromDB(attr, databaseObjects, suppressErrorLogging);
            }
            catch (Exception exception)
            {
                if (suppressErrorLogging == false)
                {
                    LoggerHelper.HandleException(exception, "Business Error");
                }
                throw;
            }
        }

        /// <summary>
        /// Any failure, including a null or malformed ValueDetails, is caught and turned into an
        /// empty list; the error is logged with the attribute name and ID unless suppressed.
        /// </summary>
        private List<ValueAttribute> DeserializeValues(PelneRex.Resonance.Attribute.IAttribute attr, AttributeValues attributeValueSet, bool suppressErrorLogging)
        {
            try
            {
                var serializer = new DataContractSerializer(typeof(List<ValueAttribute>));
                using (StringReader stringReader = new StringReader(attributeValueSet.ValueDetails))
                {
                    return (List<ValueAttribute>)serializer.ReadObject(XmlReader.Create(stringReader));
                }
            }
            catch (Exception exception)
            {
                if (suppressErrorLogging == false)
                {
                    string attName = string.Empty;
                    if (attr != null)
                    {
                        attName = attr.Name;
                    }
                    string errorMessage = string.Format(
                        "An issue was encountered deserializing the values for attribute {0} (vcid:{1}). {2}",
                        attName,
                        attributeValueSet.AttributeID.ToString(),
                        exception.Message);
                    LoggerHelper.Log(errorMessage, TraceEventType.Error, "Business Error");
                }
                return new List<ValueAttribute>();
            }
        }

        /// <summary>
        /// Runs a search-filtered value query on the attribute's table without using the cache: the
        /// temporary row has an empty ID, so no lock is saved, and it is never added to the
        /// context. A null DatabaseTable throws here and is logged and rethrown.
        /// </summary>
        public List<ValueAttribute> GetLimitedValueList(PelneRex.Resonance.Attribute.IAttribute attr, CriterionStringSearch searchCriterion, DatabaseAdapterObjects databaseObjects, int NoRows, out bool IsFullList)
        {
            try
            {
                AttributeValues valueList = new AttributeValues
                {
                    TableName = attr.DatabaseTable.TableName,
                    TableSchema = attr.DatabaseTable.Schema,
                    AttributeID = Guid.Empty
                };
         
                return GetAttributeValuesFromDB(valueList, attr, databaseObjects, NoRows, searchCriterion, false, out IsFullList);
            }
            catch (Exception exception)
            {
                LoggerHelper.HandleException(exception, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Queries the attribute's distinct values with their counts and shapes them for the cache.
        /// For a real ID the lock is saved before querying, and a failed save is reported as a
        /// concurrent refresh. On success the lock is cleared and LastRefresh set only in memory
        /// for the caller to save; on failure the row is unlocked and unflagged, a save is
        /// attempted, and a QueryComponentUserException naming the attribute and ID is thrown.
        /// </summary>
        private List<ValueAttribute> GetAttributeValuesFromDB(AttributeValues valueList, PelneRex.Resonance.Attribute.IAttribute attr, DatabaseAdapterObjects databaseObjects, int noRows, CriterionStringSearch filterCriterion, bool suppressErrorLogging, out bool IsFullList)
        {
            try
            {
                valueList.IsLocked = true;
                valueList.LockTimestamp = DateTime.UtcNow;
                if (valueList.AttributeID != Guid.Empty)
                {
                    try
                    {
                        _clientOpsContext.SubmitChanges();
                    }
                    catch (Exception)
                    {
                        // Raised inside the outer try, so the outer catch resets the row and wraps
                        // this message into the final QueryComponentUserException.
                        throw QueryComponentUserException.UnableObtainLockRefreshColumnAnotherUserHaveRequestedRefreshSameTime();

                    }
                }

                List<ValueAttribute> result = new List<ValueAttribute>();
                // PII attributes and those the query generator cannot cache yield an empty list
                // marked full, and still go through lock and unlock.
                if (attr.IsPIIField == false && databaseObjects.QueryGenerator.CanCacheAttribute(attr))
                {
                    List<string> queries, deleteCommands;
                    // one row more than needed is requested to tell whether the full list was returned
                    databaseObjects.QueryGenerator.GetAttributeValueQueryStrings(attr, noRows + 1, filterCriterion, out queries, out deleteCommands);

                    DataTable dt = databaseObjects.DatabaseAccess.GetDatatable(queries);

                    // Delete commands returned with the queries run only after the data table has
                    // been read.
                    if (deleteCommands.Count > 0)
                    {
                        databaseObjects.DatabaseAccess.Execute(deleteCommands);
                    }

                    bool containsNull = false;

                    int valuecount = 0;
                    IsFullList = true;
                    bool hasControlChars = false;

                    // Each row supplies a Value and a TableCount column. Skipped rows (control
                    // characters, aggregate nulls) still count toward valuecount, so the full-list
                    // test counts database rows, not kept values.
                    foreach (DataRow dr in dt.Rows)
                    {
                        valuecount++;
                        // With noRows 10 and 11 rows returned, the 11th row sets IsFullList false
                        // and ends the loop; with 10 or fewer rows the list is full.
                        if (valuecount > noRows)
                        {
                            IsFullList = false;
                            break;
                        }

                        // Counts start at -2, so a row whose TableCount is null stays marked as
                        // uncounted and is hidden from later cached reads.
                        ValueAttribute newValueDetails = new ValueAttribute(attr, "")
                        {
                            ResolutionCount = -2,
                            TableCount = -2,
                            Translation = ""
                        };

                        if (dr["Value"].Equals(DBNull.Value) == false)
                        {
                            newValueDetails.Value = dr["Value"];
                            newValueDetails.IsNullCount = false;

                            // Values containing control characters are not saved
                            if (newValueDetails.Value is string && !string.IsNullOrWhiteSpace((string)newValueDetails.Value))
                            {
                                if (((string)newValueDetails.Value).Any(c => char.IsControl(c)))
                                {
                                    hasControlChars = true;
                                    continue;
                                }
                            }

                            // An aggregate value whose text is empty is stored as 0.
                            if (attr is AttributeAggregate && String.IsNullOrEmpty(newValueDetails.Value.ToString()))
                            {
                                newValueDetails.Value = 0;
                            }
                        }
                        else if ((attr is AttributeFlag) == false && (attr is AttributeAggregate) == false)
                        {
                            newValueDetails.Value = null;
                            newValueDetails.IsNullCount = true;
                            newValueDetails.Translation = Globalisation.Shared.NullValue;
                            containsNull = true;
                        }
                        else if (attr is AttributeAggregate)
                        {
                            // We don't need to include null counts for aggregates - it skews the percentages
                            continue;
                        }

                        // A flag row with a null value takes neither branch above and reaches here
                        // with the constructor's value; ResolutionCount then mirrors TableCount,
                        // staying -2 when the count column is null.
                        if (dr["TableCount"].Equals(DBNull.Value) == false)
                        {
                            newValueDetails.TableCount = Convert.ToInt64(dr["TableCount"]);
                        }
                        newValueDetails.ResolutionCount = newValueDetails.TableCount;
                        result.Add(newValueDetails);
                    }

                    // If we skipped the invalid values, log a message
                    if (hasControlChars)
                    {
                        LoggerHelper.Log(string.Format("The values for attribute '{0}' contained non printable characters which were skipped during the value refresh", attr.Name), TraceEventType.Error, "Business Error");
                    }

                    if (containsNull == false && (attr is AttributeFlag) == false && (attr is AttributeAggregate) == false)
                    {
                        // value attributes, when done via a left outer join to avoid null removal, won't return null from the database.
                        // manually add it so it gets counted in non-aggregate attribute.
                        result.Add(new ValueAttribute(attr, null)
                        {
                            ResolutionCount = 0,
                            TableCount = 0,
                            Translation = Globalisation.Shared.NullValue,
                            IsNullCount = true
                        });
                    }
                    else if (attr is AttributeFlag && result.Count == 1 && result[0].Value != null && result[0].Value.ToString() == "Y")
                    {
                        // add empty Flag records as "N" this allows us to show 0% bars on charts
                        result.Add(new ValueAttribute(attr, null)
                        {
                            ResolutionCount = 0,
                            TableCount = 0,
                            IsNullCount = false,
                            Value = "N"
                        });
                    }

                    // The attribute decides the final order, and both the cache and the caller get
                    // the list in that order.
                    result = attr.ReorderValueList(result);
                }
                else
                {
                    IsFullList = true;
                }

                // Nothing is saved here; GetAttributeValueList persists these fields with its own
                // SubmitChanges.
                valueList.IsLocked = false;
                valueList.LockTimestamp = null;
                valueList.LastRefresh = DateTime.UtcNow;

                return result;
            }
            catch (Exception@exception)
            {
                // The reset and save are best effort, and a failure here is swallowed so the
                // original error is the one reported. Clearing PendingRefresh lets cached reads
                // serve the previously stored values until the row is flagged again.
                try
                {
                    valueList.LastRefresh = DateTime.UtcNow;
                    valueList.IsLocked = false;
                    valueList.LockTimestamp = null;
                    valueList.PendingRefresh = false;

                    _clientOpsContext.SubmitChanges();
                }
                catch (Exception)
                {
                }

                string attName = string.Empty;
                if (attr != null)
                {
                    attName = attr.Name;
                }
                string errorMessage = string.Format(
                    "An issue was encountered getting the values for attribute {0} (vcid:{1}). {2}",
                    attName,
                    valueList.AttributeID.ToString(),
                    exception.Message);
                if (suppressErrorLogging == false)
                {
                    LoggerHelper.Log(errorMessage, TraceEventType.Error, "Business Error");
                }
                // The message carries the underlying exception's text, and this exception is
                // thrown whether or not logging was suppressed.
                throw QueryComponentUserException.WithMessage(errorMessage);
            }
        }

        /// <summary>
        /// Asks the query generator for a one-row value query and turns that row into a
        /// ValueAttribute by the same rules as GetAttributeValuesFromDB, without locking, caching,
        /// control-character filtering or the added null and "N" entries. Returns null when no row
        /// comes back or when an aggregate's value is null.
        /// </summary>
        private ValueAttribute GetSampleAttributeFromDB(PelneRex.Resonance.Attribute.IAttribute attr, DatabaseAdapterObjects databaseObjects, bool suppressErrorLogging)
        {
            try
            {
                AttributeRawSQL sqlAttribute = attr as AttributeRawSQL;
                if (sqlAttribute != null)
                {
                    // Raw SQL attributes go through the generator's injection check before any
                    // query is built.
                    databaseObjects.QueryGenerator.IsSQLInjectionRisk(sqlAttribute.RawSQL);
                }

                List<string> queries, deleteCommands;

                databaseObjects.QueryGenerator.GetAttributeValueQueryStrings(attr, 1, null, out queries, out deleteCommands);

                DataTable dt = databaseObjects.DatabaseAccess.GetDatatable(queries);

                if (deleteCommands.Count > 0)
                {
                    databaseObjects.DatabaseAccess.Execute(deleteCommands);
                }

                if (dt.Rows.Count == 0)
                {
                    return null;
                }

                DataRow dr = dt.Rows[0];

                ValueAttribute newValueDetails = new ValueAttribute(attr, "")
                {
                    ResolutionCount = -2,
                    TableCount = -2,
                    Translation = ""
                };

                if (dr["Value"].Equals(DBNull.Value) == false)
                {
                    newValueDetails.Value = dr["Value"];
                    newValueDetails.IsNullCount = false;
                    if (attr is AttributeAggregate)
                    {
                        if (newValueDetails.Value.ToString() == String.Empty)
                        {
                            newValueDetails.Value = 0;
                        }
                    }
                }
                else if ((attr is AttributeFlag) == false && (attr is AttributeAggregate) == false)
                {
                    newValueDetails.Value = null;
                    newValueDetails.IsNullCount = true;
                    newValueDetails.Translation = Globalisation.Shared.NullValue;
                }
                else if (attr is AttributeAggregate)
                {
                    // We don't need to include null counts for aggregates - it skews the percentages
                    return null;
                }

                if (dr["TableCount"].Equals(DBNull.Value) == false)
                {
                    newValueDetails.TableCount = Convert.ToInt64(dr["TableCount"]);
                }
                newValueDetails.ResolutionCount = newValueDetails.TableCount;
                return newValueDetails;
            }
            catch (PelneRex.Shared.Exceptions.UserException)
            {
                throw;
            }
            catch (Exception exception)
            {
                string attName = string.Empty;
                if (attr != null)
                {
                    attName = attr.Name;
                }
                var errorMessage = $"{Globalisation.Shared.IssueWasEncounteredGettingValuesForAttribute} {attName}: {exception.Message}";
                if (suppressErrorLogging == false)
                {
                    LoggerHelper.Log(errorMessage, TraceEventType.Error, "Business Error");
                }
                throw QueryComponentUserException.WithMessage(errorMessage);
            }
        }

        /// <summary>
        /// Loads values through the cache with refreshValues false, then pushes them and the
        /// full-list flag onto the attribute via UpdateValues; any failure is logged here and
        /// rethrown.
        /// </summary>
        public void SetAttributeValueList(PelneRex.Resonance.Attribute.IAttribute attr, DatabaseAdapterObjects databaseObjects, int NoRows, Guid versionControlID, out bool IsFullList)
        {
            try
            {
                List<ValueAttribute> val = GetAttributeValueList(attr, databaseObjects, NoRows, versionControlID, false, out IsFullList);
                attr.UpdateValues(val, IsFullList);
            }
            catch (Exception exception)
            {
                LoggerHelper.HandleException(exception, "Business Error");
                throw;
            }
        }
    }
}
