/*
 * Stores workflow triggers as rows of op_InteractionTriggers, each holding the trigger serialized
 * as XML in TriggerDetails, and turns those rows back into ITrigger objects for a polling caller.
 * GetTriggersToFire works in two passes with separate contexts. The first pass initializes newly
 * saved rows and applies pending external-trigger keys. The second pass picks rows that are due,
 * manually requested or flagged for deactivation, and stamps each with a 30-minute lock.
 * SaveTrigger, ReactivateTrigger and the request, flag and release methods each change single
 * rows. SearchTriggers and GetScheduledTriggers page through rows, enrich them from the operations
 * database and dataflow snapshots, and feed the Excel report.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Xml.Linq;
using PelneRex.Shared;
using PelneRex.Shared.DataModels;
using PelneRex.Shared.DataModels.Client;
using PelneRex.Shared.DataModels.Cluster;
using PelneRex.Shared.DatabaseAccess;
using Microsoft.EntityFrameworkCore;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.SessionStorage;
using PelneRex.Shared.Storage;
using PelneRex.Resonance.Interactions;
using PelneRex.Resonance.Process.Triggers;
using PelneRex.Shared.Exceptions;
using System.Text;

namespace PelneRex.Resonance.Process.WorkflowInteraction
{
    /// <summary>
    /// All state lives in the database: each public method opens its own context and disposes it
    /// before returning, so calls share no in-memory state and can run in any order.
    /// </summary>
    public static class TriggerPersistence
    {
        /// <summary>
        /// Loads any triggers that might need firing and flags them for firing and returns the list of triggers that require firing
        /// </summary>
        /// <param name="connectionString"></param>
        /// <returns></returns>
        public static List<TriggerSchedule> GetTriggersToFire(string connectionString, int maxDaysInactive, bool performHousekeeping)
        {
            // Phase one commits its changes before phase two opens a new context, so a row
            // initialized in phase one can be locked and returned by the same call. For example, a
            // non-manual, non-listener row with no NextTriggerTime gets NextScheduleCheck set to
            // now in phase one, and phase two can select it once the clock passes that value.
            // Failures in either phase are logged and swallowed. Only an error outside those inner
            // handlers, such as a failed save in phase two, reaches the outer catch, which logs it
            // and rethrows.
            try
            {
                // Phase one adds listener schedules to this one list, and they carry no lock.
                // Phase two adds every other schedule with a lock, so the list returns listeners
                // first.
                var triggerSchedules = new List<TriggerSchedule>();
#region Trigger Preparation / Initializtion Etc.
                using (var dbContext = new TriggerPersistenceDataContext(connectionString, false))
                {
                    // Housekeeping runs only when it is requested and maxDaysInactive is positive;
                    // zero or a negative value skips it. What op_Triggers_Housekeeping does with
                    // the cutoff is decided in the database.
                    if (performHousekeeping && maxDaysInactive > 0)
                    {
                        try
                        {
                            // With maxDaysInactive = 30 and the current UTC time at noon on some
                            // day, the cutoff passed to the procedure is noon thirty days earlier.
                            var expiryDate = DateTime.UtcNow.AddDays(-1 * maxDaysInactive);
                            dbContext.op_Triggers_Housekeeping(expiryDate);
                        }
                        catch (Exception ex) //Don't want to throw here if the housekeeping fails. It is imporant to serve up the triggers.
                        {
                            LoggerHelper.Log("Error clearing expired triggers", System.Diagnostics.TraceEventType.Error, "Business Error");
                            LoggerHelper.HandleException(ex, "Business Error");
                        }
                    }

                    // Selects rows that are active, not flagged expired and not past ExpiryDate. A
                    // row must also be either never initialized (IsInitialized null) or still
                    // holding ExternalTriggers XML. It must be unlocked, or its lock must have
                    // expired. The query runs as the foreach enumerates it.
                    try
                    {
                        //for each active trigger not on the queue
                        var triggerRecords = dbContext.op_InteractionTriggers.Where(trig =>
                            trig.IsActive && trig.IsExpired == null && (trig.ExpiryDate == null || trig.ExpiryDate.Value > DateTime.UtcNow)
                            && (trig.IsInitialized == null || //Not initialized
                            trig.ExternalTriggers != null) //has external triggers to initialize
                            && (trig.LockID == null || (trig.LockExpiry != null && trig.LockExpiry < DateTime.UtcNow))); //Not already locked to a new instance
                        // Each row is handled on its own. An exception while preparing one row is
                        // logged by the catch below, and the loop moves on to the next row.
                        foreach (var triggerRecord in triggerRecords)
                        {
                            ITrigger iTrigger = null;
                            try
                            {
                                try
                                {
                                    // A row whose TriggerDetails cannot be parsed or deserialized
                                    // is marked for deletion and skipped. The deletion is
                                    // committed with all other phase-one changes at the save
                                    // below.
                                    iTrigger = DeserializeTrigger(triggerRecord.TriggerDetails);
                                }
                                catch (Exception)
                                {
                                    LoggerHelper.Log("Unable to deserialize trigger, removing from the store", System.Diagnostics.TraceEventType.Error, "Business Error");
                                    dbContext.op_InteractionTriggers.Remove(triggerRecord);
                                    continue;
                                }
                                iTrigger.DisableTimer = true;
                                // A trigger that carries no ClientID, or an empty Guid, takes the
                                // row's ClientID column instead.
                                if (!iTrigger.ClientID.HasValue || iTrigger.ClientID == Guid.Empty)
                                {
                                    //For storing the GUID in the SQL DB, we need it as a property not in the triggerDetails.
                                    iTrigger.ClientID = triggerRecord.ClientID;
                                }

                                // A null IsInitialized marks a row this pass has not seen before.
                                // It takes one of three branches: a listener, a trigger with a
                                // future NextTriggerTime, or any other trigger.
                                if (triggerRecord.IsInitialized == null)
                                {
                                    LoggerHelper.Log(string.Format("Trigger {0} '{1}.{2}' initialized", iTrigger.ID, iTrigger.Name, iTrigger.InteractionName), System.Diagnostics.TraceEventType.Information, "Business Error");
                                    // The TriggerType column written here is the one
                                    // SearchTriggers filters on and shows. For rows created by
                                    // SaveTrigger with useScheduler true, this is where it is
                                    // first filled.
                                    triggerRecord.TriggerType = iTrigger.SubTypeName; //new way of storing the type for non-dropbox scheduler trigger
                                    triggerRecord.RequestDeactivation = null; //make sure we don't deactivate it when setting it up
                                    triggerRecord.RequestTrigger = null; // make sure we don't trigger it when setting it up
                                    // Listeners get their workflow details attached and are
                                    // returned right away as listener schedules. Because
                                    // IsListener is now set on the row, phase two skips the row's
                                    // schedule and RequestTrigger checks, and selects it again
                                    // only when RequestDeactivation is set.
                                    if (iTrigger.IsListenerTrigger)
                                    {
                                        iTrigger.WorkflowDetails = ContextHelper.ConvertStringtoXML(triggerRecord.WorkflowDetails);
                                        triggerRecord.IsInitialized = true;
                                        triggerRecord.IsListener = true;
                                        triggerSchedules.Add(new TriggerSchedule { IsListener = true, DeactivateNow = false, Trigger = iTrigger }); //<---we add it now to 'activate' the workflow
                                    }
                                    else if (triggerRecord.NextTriggerTime != null && triggerRecord.NextTriggerTime > DateTime.UtcNow)
                                    {
                                        //we are initializing a trigger that needsto fire when due (probably because the server rebooted.)
                                        triggerRecord.IsInitialized = true;
                                        // HasCritera is true only when the criteria list is
                                        // non-null and holds at least one entry. An empty list
                                        // stores false.
                                        triggerRecord.HasCritera = iTrigger.TriggerCriteria != null && iTrigger.TriggerCriteria.Any();
                                        // Copying the trigger time into NextScheduleCheck keeps
                                        // phase two from selecting the row early. With
                                        // NextTriggerTime at 10:00 and the current time 09:00, the
                                        // row becomes due only after 10:00.
                                        triggerRecord.NextScheduleCheck = triggerRecord.NextTriggerTime;
                                        triggerRecord.ScheduleStatus = "Waiting for trigger";
                                    }
                                    else
                                    {
                                        // This branch covers rows with no NextTriggerTime or one
                                        // already in the past.
                                        triggerRecord.IsInitialized = true;
                                        triggerRecord.HasCritera = iTrigger.TriggerCriteria != null && iTrigger.TriggerCriteria.Any();
                                        // A manual-schedule trigger keeps whatever
                                        // NextScheduleCheck the row already had. If that is null,
                                        // phase two reaches the row only through RequestTrigger or
                                        // RequestDeactivation.
                                        if (!iTrigger.IsManualSchedule)
                                            triggerRecord.NextScheduleCheck = DateTime.UtcNow;//Initialize it right away.
                                    }
                                }

                                // This try is separate so that a failure while applying external
                                // keys is logged without losing the initialization changes already
                                // made to this row.
                                try
                                {
                                    var externalTriggerKeys = ContextHelper.ConvertStringtoXML(triggerRecord.ExternalTriggers);

                                    //Only if it is NOT and operational trigger...(the only place it is persisted is in the external trigger key so no validation needed.)
                                    if (!(iTrigger is TriggerOperational) && externalTriggerKeys != null)
                                    {
                                        // Each child element named Key is read. Values that do not
                                        // parse as a Guid are skipped without error.
                                        foreach (var key in externalTriggerKeys.Elements("Key"))
                                        {
                                            //find the trigger in the collection of triggers in the trigger criteria....multiple external criteria with same key = doesn't matter. just need to capture the key and apply it to all possibilities!
                                            Guid keyValue;
                                            if (Guid.TryParse(key.Value, out keyValue))
                                            {
                                                // Only the first criterion of type
                                                // TriggerCriteriaExternalTrigger whose ID equals the
                                                // key is verified. A key with no matching criterion
                                                // is ignored. A null TriggerCriteria list makes
                                                // Where throw, and the catch below logs it.
                                                var triggerCriteria = iTrigger.TriggerCriteria.Where(tc =>
                                                    tc is TriggerCriteriaExternalTrigger && tc.ID == keyValue).Select(tc => (TriggerCriteriaExternalTrigger)tc).FirstOrDefault();
                                                if (triggerCriteria != null)
                                                    triggerCriteria.VerifyKey(keyValue);
                                            }
                                        }

                                        // The trigger is re-serialized so the verified keys
                                        // persist in TriggerDetails. Nulling ExternalTriggers
                                        // stops the row from matching phase one through that
                                        // clause and lets it pass phase two's ExternalTriggers ==
                                        // null filter.
                                        triggerRecord.TriggerDetails = SerializeTrigger(iTrigger).ToString(SaveOptions.None);
                                        triggerRecord.ExternalTriggers = null;
                                        
                                        // When the trigger has no time or its time has passed, the
                                        // schedule check moves to now. With NextTriggerTime at
                                        // 08:00 and the current time 09:00, NextScheduleCheck
                                        // becomes 09:00 and phase two can pick the row up.
                                        if(triggerRecord.NextTriggerTime == null || triggerRecord.NextTriggerTime < DateTime.UtcNow)
                                            triggerRecord.NextScheduleCheck = DateTime.UtcNow;
                                    }
                                }
                                catch (Exception ex)
                                {
                                    LoggerHelper.Log("Error verifying external trigger key", System.Diagnostics.TraceEventType.Error, "Business Error");
                                    LoggerHelper.HandleException(ex, "Business Error");
                                }
                            }
                            catch (Exception ex)
                            {
                                LoggerHelper.Log("Error initializing triggers", System.Diagnostics.TraceEventType.Error, "Business Error");
                                LoggerHelper.HandleException(ex, "Business Error");
                            }
                        }
                        // One save commits every phase-one change, including deletions. If it
                        // throws, the catch below logs the error and phase two still runs.
                        // Listener schedules already added to the list are still returned, even
                        // though their rows were not updated.
                        SubmitChanges(dbContext);
                    }
                    catch (Exception ex)
                    {
                        LoggerHelper.HandleException(ex, "Business Error");
                    }
                }
#endregion

#region Trigger That Need Firing
                // Phase two selects rows that are active, unexpired, initialized and hold no
                // pending external keys. A non-listener row needs either a NextScheduleCheck
                // already passed or RequestTrigger set. Any row, listener or not, also qualifies
                // when RequestDeactivation is set. Locked rows qualify only once LockExpiry has
                // passed. For example, a listener with only RequestTrigger set is not selected,
                // but a non-listener whose NextScheduleCheck was 10:00 is selected at 10:05.
                using (var dbContext = new TriggerPersistenceDataContext(connectionString, false))
                {
                    //Select a list of triggers that need firing here and apply the locks.
                    var triggerRecords = dbContext.op_InteractionTriggers.Where(trig =>
                        trig.IsActive && trig.IsExpired == null && (trig.ExpiryDate == null || trig.ExpiryDate.Value > DateTime.UtcNow)
                        && trig.IsInitialized != null && trig.ExternalTriggers == null
                        && (((trig.IsListener == null || trig.IsListener == false) //Listeners don't run the schedule....
                            && ((trig.NextScheduleCheck != null && DateTime.UtcNow > trig.NextScheduleCheck) || (trig.RequestTrigger.HasValue && trig.RequestTrigger.Value)))
                            || (trig.RequestDeactivation.HasValue && trig.RequestDeactivation.Value))
                        && (trig.LockID == null || (trig.LockExpiry != null && trig.LockExpiry < DateTime.UtcNow))
                        );
                    foreach (var triggerRecord in triggerRecords)
                    {
                        ITrigger iTrigger = null;
                        try
                        {
                            try
                            {
                                // As in phase one, a row that cannot be deserialized is marked for
                                // deletion and skipped, and the save below commits the deletion.
                                iTrigger = DeserializeTrigger(triggerRecord.TriggerDetails);
                            }
                            catch (Exception)
                            {
                                LoggerHelper.Log("Unable to deserialize trigger, removing from the store", System.Diagnostics.TraceEventType.Error, "Business Error");
                                dbContext.op_InteractionTriggers.Remove(triggerRecord);
                                continue;
                            }
                            iTrigger.DisableTimer = true;
                            if (!iTrigger.ClientID.HasValue || iTrigger.ClientID == Guid.Empty)
                            {
                                //For storing the GUID in the SQL DB, we need it as a property not in the triggerDetails.
                                iTrigger.ClientID = triggerRecord.ClientID;
                            }
                            // Every schedule from this phase carries its workflow details. In
                            // phase one, only listeners get them.
                            iTrigger.WorkflowDetails = ContextHelper.ConvertStringtoXML(triggerRecord.WorkflowDetails);
                            TriggerSchedule si = new TriggerSchedule { Trigger = iTrigger, FireNow = false, DeactivateNow = false, IsListener = false };
                            // Deactivation takes priority: a row with both RequestDeactivation and
                            // RequestTrigger set gets only DeactivateNow. When neither flag is
                            // set, the row was chosen by its due NextScheduleCheck, and both
                            // FireNow and DeactivateNow stay false.
                            if (triggerRecord.RequestDeactivation != null && triggerRecord.RequestDeactivation.Value)
                            {
                                si.DeactivateNow = true;
                            }
                            else if (triggerRecord.RequestTrigger != null && triggerRecord.RequestTrigger.Value)
                            {
                                si.FireNow = true;
                            }
                            if (triggerRecord.IsListener != null && triggerRecord.IsListener.Value)
                            {
                                si.IsListener = true;
                            }
                            // ActivationParameters holds the JSON that SaveTrigger or
                            // ReactivateTrigger wrote with System.Text.Json. Invalid JSON is
                            // logged, ActivationArguments stays unset, and the trigger is still
                            // scheduled and locked.
                            if(triggerRecord.ActivationParameters != null)
                            {
                                try
                                {
                                    si.ActivationArguments = System.Text.Json.JsonSerializer.Deserialize<TriggerActivationArguments>(triggerRecord.ActivationParameters);
                                }
                                catch (Exception ex)
                                {
                                    LoggerHelper.HandleException(ex, "Business Error");
                                }
                            }
                        
                            //Apply the new lock
                            var newLockID = Guid.NewGuid();
                            // Both queries skip rows whose lock has not yet expired, so another
                            // poll cannot pick up this row for 30 minutes unless it is released.
                            // For example, a lock taken at 12:00 makes the row selectable again
                            // after 12:30 if nothing clears it first.
                            var newLockExpiry = DateTime.UtcNow.AddMinutes(30);
                            // The schedule carries the same lock ID and expiry written to the row,
                            // so it matches the stored lock.
                            si.LockID = newLockID;
                            si.LockExpiry = newLockExpiry;
                            triggerRecord.LockID = newLockID;
                            triggerRecord.LockExpiry = newLockExpiry;

                            // The schedule is added before the lock is saved. If the save below
                            // throws, the outer catch rethrows and this list is never returned.
                            triggerSchedules.Add(si);
                        }
                        catch (Exception ex)
                        {
                            LoggerHelper.Log("Error preparing triggers", System.Diagnostics.TraceEventType.Error, "Business Error");
                            LoggerHelper.HandleException(ex, "Business Error");
                        }
                    }
                    // One save commits all locks and deletions from phase two through the
                    // concurrency-handling save.
                    SubmitChanges(dbContext);
                }
#endregion
                return triggerSchedules;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// This overload writes clientID into the caller's trigger object and then calls the full
        /// overload. isInitialized, nextScheduleCheck and scheduleState are passed as null and
        /// releaseLock as false, so those columns and the lock keep their stored values.
        /// </summary>
        public static void SaveTrigger(string connectionString, ITrigger trigger, bool reset, int hostID, bool isActive, bool useScheduler, Guid clientID, TriggerActivationArguments activationArguments)
        {
            trigger.ClientID = clientID;
            SaveTrigger(connectionString, trigger, reset, hostID, isActive, useScheduler, null, null, null, false, activationArguments);
        }
        /// <summary>
        /// This upserts the row for trigger.ID. Nullable parameters are written only when they have
        /// a value. NextScheduleCheck is cleared only when clearNextScheduleCheck is true and no
        /// new value is given.
        /// forceSetNextTriggerTime writes nextScheduleCheck even when it is null,
        /// and resetNextPolling clears it like clearNextScheduleCheck.
        /// </summary>
        public static void SaveTrigger(string connectionString, ITrigger trigger, bool reset, int hostID, bool isActive, bool useScheduler, bool? isInitialized = null, DateTime? nextScheduleCheck = null, string scheduleState = null, bool releaseLock = false, TriggerActivationArguments activationArguments = null, bool clearNextScheduleCheck = false, bool forceSetNextTriggerTime = false, bool resetNextPolling = false)
        {
            // Two separate saves happen here: first the cleanup of other rows for the same
            // association, then the upsert of this trigger's row.
            using (var dbContext = new TriggerPersistenceDataContext(connectionString, false))
            {

                //Important note: We need to clear away any non initialized triggers for the same workflowAssociation ID

                try
                {
                    // An empty WorkflowAssociationID skips the cleanup. Otherwise every row with
                    // the same association and client but a different TriggerID is deleted,
                    // leaving this trigger as the only row for that pair.
                    if (trigger.WorkflowAssociationID != Guid.Empty)
                    {
                        var oldTriggers = dbContext.op_InteractionTriggers.Where(trig => trig.WorkflowAssociationID == trigger.WorkflowAssociationID && trig.TriggerID != trigger.ID && trig.ClientID == trigger.ClientID)
                            .ToList();
                        if (oldTriggers.Any())
                        {
                            dbContext.op_InteractionTriggers.RemoveRange(oldTriggers);
                        }
                    }
                    // The cleanup is committed on its own. If any part of it throws, the error is
                    // logged and the upsert below still runs.
                    SubmitChanges(dbContext);
                }
                catch (Exception ex)
                {
                    LoggerHelper.Log("Error deleting any existing triggers for a workflow assoication", System.Diagnostics.TraceEventType.Information, "Business Error");
                    LoggerHelper.HandleException(ex, "Business Error");
                }

                var persistableTrigger = dbContext.op_InteractionTriggers
                    .Where(trig => trig.TriggerID == trigger.ID).GetLinqObject();

                // DynamicStatus, IsListener and TriggerType are set only when a new row is
                // created; saving an existing row never changes them. With useScheduler true,
                // IsListener and TriggerType are left for GetTriggersToFire to fill in.
                if (persistableTrigger == null)
                {
                    persistableTrigger = new op_InteractionTrigger { TriggerID = trigger.ID };
                    if (reset)
                        persistableTrigger.DynamicStatus = WorkflowInstanceStatus.NotStarted.ToString();
                    else
                        persistableTrigger.DynamicStatus = WorkflowInstanceStatus.WaitingForTrigger.ToString();

                    if (!useScheduler)
                    {
                        // Force the trigger to be set as a listener 
                        // previously the persistence layer relied on the TriggerDetailsXML to determine whether the trigger is a listener, causing problems 
                        // when the trigger used for persistence was overwritten by one that was serialized by SQL, so it no longer included the derived type
                        persistableTrigger.IsListener = trigger is TriggerOperational;

                        //new way of storing the type for non-dropbox scheduler trigger for our query in the scheduler
                        persistableTrigger.TriggerType = trigger.SubTypeName;
                    }

                    dbContext.op_InteractionTriggers.Add(persistableTrigger);
                }

                // The fields from here on are overwritten on every save, whether the row is new or
                // existing.
                persistableTrigger.WorkflowAssociationID = trigger.WorkflowAssociationID;
                // ToUniversalTime leaves a Utc-kind DateTime unchanged and converts Local or
                // Unspecified values from local time, so stored dates are in UTC.
                persistableTrigger.ExpiryDate = trigger.ExpiryDate == null ? null : trigger.ExpiryDate.Value.ToUniversalTime();
                persistableTrigger.LastFired = trigger.LastFired == null ? null : trigger.LastFired.Value.ToUniversalTime();
                // An inactive save clears NextTriggerTime, so the stored row no longer holds a
                // planned firing time.
                if (isActive)
                {
                    persistableTrigger.NextTriggerTime = trigger.NextScheduledTrigger;
                }
                else
                {
                    persistableTrigger.NextTriggerTime = null;
                }
                persistableTrigger.ClientID = trigger.ClientID;
                persistableTrigger.LastEvent = DateTime.UtcNow;
                persistableTrigger.IsActive = isActive;
                persistableTrigger.WorkflowInstanceID = trigger.WorkflowInstanceID;
                persistableTrigger.NumberOfWaves = trigger.NumberOfWaves;
                persistableTrigger.InteractionID = trigger.InteractionID;
                persistableTrigger.ActivityID = trigger.ActivityID;
                persistableTrigger.WorkflowAssociationInstanceID = trigger.WorkflowAssociationInstanceID;
                // Each save resets both request flags. A RequestTrigger or RequestDeactivation set
                // earlier is dropped if SaveTrigger runs before a poll picks it up.
                persistableTrigger.RequestTrigger = false;
                persistableTrigger.RequestDeactivation = false;
                persistableTrigger.HostID = hostID;
                persistableTrigger.WorkflowDetails = ContextHelper.ConvertXMLtoString(trigger.WorkflowDetails);
                persistableTrigger.TriggerName = trigger.Name; //Trigger name!
                persistableTrigger.IsSandBox = trigger.IsSandBox;
                persistableTrigger.MaintainInstancesOnTrigger = trigger.IsInstanceMaintainedOnNewWave;
                persistableTrigger.TriggerExecutionID = trigger.TriggerExecutionID;
                // Passing null clears any stored activation arguments rather than keeping the old
                // ones.
                if (activationArguments == null)
                {
                    persistableTrigger.ActivationParameters = null;
                }
                else
                {
                    persistableTrigger.ActivationParameters = System.Text.Json.JsonSerializer.Serialize(activationArguments);
                }
                
                // The scheduler path and the non-reset path each set ActivationDate once and keep
                // it on later saves. A reset without the scheduler clears it. SearchTriggers and
                // GetScheduledTriggers list only rows that have an ActivationDate, so a cleared
                // row drops out of both.
                if (useScheduler)
                {
                    if (!persistableTrigger.ActivationDate.HasValue)
                    {
                        persistableTrigger.ActivationDate = DateTime.Now.ToUniversalTime();
                    }
                }
                else if (reset)
                {
                    persistableTrigger.ActivationDate = null;
                }
                else
                {
                    if (!persistableTrigger.ActivationDate.HasValue)
                    {
                        persistableTrigger.ActivationDate = DateTime.Now.ToUniversalTime();
                    }
                }

                // The full trigger is re-serialized on every save, replacing the stored XML.
                persistableTrigger.TriggerDetails = SerializeTrigger(trigger).ToString(SaveOptions.None);

                // HasCritera is refreshed only for scheduler triggers that are not listeners. For
                // other triggers the stored value is left as it was.
                if (useScheduler && !trigger.IsListenerTrigger)
                {
                    //Need to flag this so the dropbox scheduler knows this is a restriced trigger (all other triggers in the scheduler won't have any trigger criteria)
                    persistableTrigger.HasCritera = trigger.TriggerCriteria != null && trigger.TriggerCriteria.Any();
                }

                //DO NOT UNDER ANY CIRCUMSTANCES SAVE THE WorkflowAssocationXML within the trigger persistence object
                //It is a changeable object and will break any processing related to it, so this persisted version cannot be used.
                //only the nextScheduledTrigger and activationDate we actually want from that.
                //We don't check for listener tirgger because they would make this update too...

                if (isInitialized.HasValue)
                    persistableTrigger.IsInitialized = isInitialized.Value;
                // An explicit nextScheduleCheck wins. Otherwise any one of the three flags clears
                // the column, and with none of them set it keeps its stored value. For example,
                // nextScheduleCheck null with resetNextPolling true stores null.
                if (nextScheduleCheck.HasValue)
                    persistableTrigger.NextScheduleCheck = nextScheduleCheck.Value;
                else if(clearNextScheduleCheck)
                    persistableTrigger.NextScheduleCheck = null;
                else if(forceSetNextTriggerTime || resetNextPolling)
                    persistableTrigger.NextScheduleCheck = null;
                // A null scheduleState keeps the stored status text.
                if (scheduleState != null)
                    persistableTrigger.ScheduleStatus = scheduleState;
                // Clearing LockID and LockExpiry lets the next GetTriggersToFire poll select the
                // row without waiting for the 30-minute lock to run out.
                if (releaseLock)
                {
                    persistableTrigger.LockID =null;
                    persistableTrigger.LockExpiry =null;
                }

                // Commits the upsert, including a newly added row, in one save.
                SubmitChanges(dbContext);
            }
        }

        /// <summary>
        /// Called from trigger service to re-activate an existing trigger against another workflowAssociation
        /// </summary>
        /// <param name="connectionString"></param>
        /// <param name="workflowAssociation"></param>
        /// <param name="interactionName"></param>
        /// <returns></returns>
        public static bool ReactivateTrigger(string connectionString, Guid clientID, WorkflowAssociation workflowAssociation, bool isSandbox, bool useScheduler, string interactionName, TriggerActivationArguments activationArguments)
        {
            // Only an inactive row for this association and client can be reactivated. The method
            // returns false when no such row exists, and also when the sandbox flag differs.
            // Otherwise it updates that row and returns true.
            using (var dbContext = new TriggerPersistenceDataContext(connectionString, false))
            {
                var persistableTrigger = dbContext.op_InteractionTriggers
                    .Where(trig => trig.WorkflowAssociationID == workflowAssociation.ID && trig.ClientID == clientID && trig.IsActive == false)
                    .FirstOrDefault();

                if (persistableTrigger == null)
                {
                    return false;
                }

                // A row whose sandbox flag does not match the request is deleted and committed,
                // and the method returns false.
                if (persistableTrigger.IsSandBox != isSandbox)
                {
                    dbContext.op_InteractionTriggers.Remove(persistableTrigger);
                    SubmitChanges(dbContext);
                    return false;
                }


                //I think we will allow individual triggers to have the interact of the underlying workflowAssociation
                if (workflowAssociation.Trigger != null)
                {
                    // When the association supplies a trigger, the stored trigger is deserialized
                    // and its criteria are updated from it. Expiry and the interaction name are
                    // refreshed, and the result is written back to TriggerDetails. Without an
                    // association trigger, TriggerDetails stays as stored.
                    var iTrigger = DeserializeTrigger(persistableTrigger.TriggerDetails);
                    iTrigger.UpdateTriggerCriteria(workflowAssociation.Trigger);
                    persistableTrigger.ExpiryDate = iTrigger.ExpiryDate == null ? null : iTrigger.ExpiryDate.Value.ToUniversalTime();
                    iTrigger.InteractionName = interactionName;
                    persistableTrigger.TriggerDetails = SerializeTrigger(iTrigger).ToString(SaveOptions.None);
                    // The scheduler branches are tested in order. A non-listener with a future
                    // NextTriggerTime, such as one hour ahead, waits until that time. A manual
                    // schedule waits with no check time. Any other non-listener is checked right
                    // away. A listener is marked uninitialized.
                    if (useScheduler)
                    {
                        if (!persistableTrigger.ActivationDate.HasValue)
                        {
                            persistableTrigger.ActivationDate = DateTime.UtcNow;
                        }
                        persistableTrigger.NextTriggerTime = iTrigger.NextScheduledTrigger;
                        // HasCritera is true only when the criteria list is non-null and holds at
                        // least one entry, and it is set only for non-listeners.
                        if (!iTrigger.IsListenerTrigger) persistableTrigger.HasCritera = iTrigger.TriggerCriteria != null && iTrigger.TriggerCriteria.Any();

                        //If it is not a listener it is eligible to have a schedule...(will override the crap below...)
                        if (!iTrigger.IsListenerTrigger && persistableTrigger.NextTriggerTime != null && persistableTrigger.NextTriggerTime > DateTime.UtcNow)
                        {
                            //we are initializing a trigger that needs to fire when due (probably because the server rebooted.)
                            persistableTrigger.NextScheduleCheck = persistableTrigger.NextTriggerTime;
                            persistableTrigger.ScheduleStatus = "Waiting for trigger";
                        }
                        else if (iTrigger.IsManualSchedule)
                        {
                            // With NextScheduleCheck null, phase two of GetTriggersToFire can
                            // reach this row only through RequestTrigger or RequestDeactivation.
                            persistableTrigger.ScheduleStatus = "Waiting for trigger";
                            persistableTrigger.NextScheduleCheck = null;
                        }
                        else if (!iTrigger.IsListenerTrigger)
                        {
                            persistableTrigger.NextScheduleCheck = DateTime.UtcNow;//Initialize it right away.
                        }
                        else if (iTrigger.IsListenerTrigger)
                        {
                            // Resetting IsInitialized lets the next GetTriggersToFire phase one
                            // set the listener up again and return it as a listener schedule. The
                            // row is active by then, because IsActive is set below before the
                            // save.
                            persistableTrigger.IsInitialized = null;
                        }
                    }
                    
                    // This runs on the same context before the save at the end. If it throws,
                    // nothing this method changed on the row is saved.
                    TriggerActivationHelper.ValidateTriggerAliasUsage(iTrigger, dbContext);
                }

                // Reactivation always resets DynamicStatus to NotStarted and reactivates the row
                // with both request flags cleared.
                persistableTrigger.DynamicStatus = WorkflowInstanceStatus.NotStarted.ToString();

                persistableTrigger.LastEvent = DateTime.UtcNow;

                persistableTrigger.IsActive = true;
                persistableTrigger.RequestTrigger = false;
                persistableTrigger.RequestDeactivation = false;

                // The name is taken from the association here, whereas SaveTrigger takes it from
                // the trigger.
                persistableTrigger.TriggerName = workflowAssociation.Name; //Trigger name!

                // As in SaveTrigger, null arguments clear the stored JSON.
                if (activationArguments == null)
                {
                    persistableTrigger.ActivationParameters = null;
                }
                else
                {
                    persistableTrigger.ActivationParameters = System.Text.Json.JsonSerializer.Serialize(activationArguments);
                }

                // Without the scheduler, ActivationDate is cleared, which removes the row from
                // SearchTriggers and GetScheduledTriggers results.
                if (!useScheduler)
                {
                    persistableTrigger.ActivationDate = null;
                }
                //This apears to overwrite ANY changes made to the workflowAssociation XML. (It will get filtered to the client instead...)
                persistableTrigger.WorkflowDetails = ContextHelper.ConvertXMLtoString(workflowAssociation.GetXML());

                // All row changes, and anything the alias validation tracked on this context, are
                // committed together.
                SubmitChanges(dbContext);

            }


            return true;
        }

        ///<summary>
        ///Helper method allows us to serialize class to XMLdoc for storage in database.
        ///</summary>
        public static XElement SerializeTrigger(ITrigger trigger)
        {
            // Storage uses the trigger's own XML form, which DeserializeTrigger turns back into an
            // ITrigger.
            return trigger.GetXML();
        }

        ///<summary>
        ///Helper method allows us to deserealize a serialized class stored as string in a database
        ///</summary>
        public static ITrigger DeserializeTrigger(string triggerDetails)
        {
            // Malformed text makes XElement.Parse throw, and a result that is not an ITrigger
            // makes the cast throw. GetTriggersToFire catches either and deletes the row.
            return (ITrigger)Deserializor.Deserialize(XElement.Parse(triggerDetails));
        }

        /// <summary>
        /// Helper method allows us to deserealize a serialized class stored as string in a database
        /// </summary>
        public static ITrigger DeserializeTrigger(XElement triggerDetails)
        {
            // Takes an already parsed element, so only the deserializer and the cast can throw.
            return (ITrigger)Deserializor.Deserialize(triggerDetails);
        }

        ///<summary>
        ///Flags trigger to deactivate, preffereably waits until trigger time if expired though, or will it mess with the interaction?
        ///</summary>
        public static void RequestDeactivateTrigger(string connectionString, Guid clientID, Guid workflowAssociationID)
        {

            // Only the first matching row is flagged, and only if it is active. A missing or
            // inactive row is ignored without error. GetTriggersToFire phase two selects flagged
            // rows, listeners included, once they are unlocked. Errors are logged and rethrown.
            try
            {
                using (var dbContext = new TriggerPersistenceDataContext(connectionString, false))
                {
                    var persistableTrigger = dbContext.op_InteractionTriggers
                        .Where(trig => trig.WorkflowAssociationID == workflowAssociationID && trig.ClientID == clientID)
                        .FirstOrDefault();

                    if (persistableTrigger != null && persistableTrigger.IsActive)
                    {
                        persistableTrigger.RequestDeactivation = true;
                        persistableTrigger.LastEvent = DateTime.UtcNow;
                        dbContext.SubmitChanges();
                    }
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        private static IQueryable<op_InteractionTrigger> GetInteractionTriggers(PulseContext context, Guid clientID, Guid workflowAssociationID)
        {
            return context.InteractionTriggers.Where(trig => trig.WorkflowAssociationID == workflowAssociationID && trig.ClientID == clientID);
        }

        /// <summary>
        /// Flags a waiting trigger as requiring immediate firing ie: run now.
        /// </summary>
        /// <param name="connectionString"></param>
        /// <param name="clientID"></param>
        /// <param name="workflowAssociationID"></param>
        /// <returns></returns>
        public static WorkflowInstanceStatus RequestTriggerOnAssociation(string connectionString, Guid clientID, Guid workflowAssociationID)
        {
            // Throws the trigger-not-found user exception when no row exists for the pair.
            // Otherwise it flags the first row returned, without checking IsActive or listener
            // state. Phase two ignores the flag on inactive rows and on listeners, but the method
            // still reports TriggerRequested.
            using (var dbContext = new TriggerPersistenceDataContext(connectionString, false))
            {
                var triggers = dbContext.op_InteractionTriggers.Where(trig => trig.WorkflowAssociationID == workflowAssociationID && trig.ClientID == clientID);
                if (!triggers.Any())
                    throw WorkflowInteractionUserException.TriggerCannotFound();
                triggers.First().RequestTrigger = true;
                dbContext.SubmitChanges();
            }
            return WorkflowInstanceStatus.TriggerRequested;
        }

        /// <summary>
        /// Called from TriggerService only. Flags trigger as deactivated by expiry
        /// </summary>
        public static void FlagTriggerAsExpired(string connectionString, Guid triggerID)
        {
            // A missing row is ignored. More than one row with this TriggerID makes
            // SingleOrDefault throw. Setting IsExpired to true keeps the row out of both
            // GetTriggersToFire queries, which require IsExpired to be null, and the lock is
            // released in the same save.
            using (var dbContext = new TriggerPersistenceDataContext(connectionString, false))
            {
                op_InteractionTrigger trigger = dbContext.op_InteractionTriggers.Where(trig =>
                    trig.TriggerID == triggerID).SingleOrDefault();
                if (trigger == null)
                {
                    return;
                }

                trigger.IsActive = false;
                trigger.IsExpired = true;
                trigger.LockID = null;
                trigger.LockExpiry = null;
                SubmitChanges(dbContext);
            }
        }

        /// <summary>
        /// Called from TriggerService only. Flags trigger as deactivated by expiry
        /// </summary>
        public static void FlagTriggerAsExpired(string connectionString, Guid clientID, Guid workflowAssociationID)
        {
            // Same effect as the ID-based overload, looked up by client and association.
            // SingleOrDefault throws if more than one row exists for the pair. SaveTrigger's
            // cleanup deletes other rows for a non-empty association, which keeps the pair to one
            // row after each save.
            using (var dbContext = new TriggerPersistenceDataContext(connectionString, false))
            {
                op_InteractionTrigger trigger = dbContext.op_InteractionTriggers.Where(trig =>
                    trig.ClientID == clientID && trig.WorkflowAssociationID == workflowAssociationID).SingleOrDefault();
                if (trigger == null)
                {
                    return;
                }

                trigger.IsActive = false;
                trigger.IsExpired = true;
                trigger.LockID = null;
                trigger.LockExpiry = null;
                SubmitChanges(dbContext);
            }
        }

        public static void ReleaseLock(string connectionString, Guid TriggerID)
        {
            // Clears the lock so the row can be selected before its 30-minute expiry. An unknown
            // TriggerID is ignored.
            using (var dbContext = new TriggerPersistenceDataContext(connectionString, false))
            {
                op_InteractionTrigger persistedTrigger = dbContext.op_InteractionTriggers.Where(trig =>
                    trig.TriggerID == TriggerID).SingleOrDefault();
                if (persistedTrigger == null)
                {
                    return;
                }
                persistedTrigger.LockID = null;
                persistedTrigger.LockExpiry = null;
                SubmitChanges(dbContext);
            }
        }

        //used when we extend a workflow and thus initialize a new trigger with the same workflow association ID
        //a new trigger ID will be assigned which can then override any stale triggers when we persist the trigger for firing
        public static void RemoveTriggerOnAssociation(string connectionString, Guid clientID, Guid workflowAssociationID)
        {

            // Deletes only the first row for the association and client. When none exists it
            // returns without saving. Errors are logged and rethrown.
            try
            {
                using (var dbContext = new TriggerPersistenceDataContext(connectionString, false))
                {
                    var persistableTrigger = dbContext.op_InteractionTriggers
                        .Where(trig => trig.WorkflowAssociationID == workflowAssociationID && trig.ClientID == clientID)
                        .FirstOrDefault();

                    if (persistableTrigger == null)
                    {
                        //not needed but saves the remove and save on the caller side...
                        return;
                    }

                    dbContext.op_InteractionTriggers.Remove(persistableTrigger);
                    SubmitChanges(dbContext);
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        //used by the activation gateway to work out whether we have a suitable trigger before activating a workflow
        public static op_InteractionTrigger GetTriggerOnAssociation(string connectionString, Guid clientID, Guid workflowAssociationID)
        {

            try
            {
                // The row is returned after its context is disposed, so changes the caller makes
                // to it are not saved. Null means no row exists for the pair.
                using (var dbContext = new TriggerPersistenceDataContext(connectionString, false))
                {
                    var persistableTrigger = dbContext.op_InteractionTriggers
                        .Where(trig => trig.WorkflowAssociationID == workflowAssociationID && trig.ClientID == clientID)
                        .FirstOrDefault();

                    return persistableTrigger;
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Called when a workflow that uses a saved trigger begins to make it as permanently deactivated
        /// </summary>
        public static op_InteractionTrigger SetTriggerToDeactivated(string connectionString, Guid clientID, Guid workflowAssociationID)
        {

            try
            {
                // Marks the row inactive and clears its deactivation request and lock. IsExpired
                // stays untouched, so ReactivateTrigger, which looks for inactive rows, can still
                // find it later. Returns the updated row, or null when none exists.
                using (var dbContext = new TriggerPersistenceDataContext(connectionString, false))
                {
                    var persistableTrigger = dbContext.op_InteractionTriggers
                        .Where(trig => trig.WorkflowAssociationID == workflowAssociationID && trig.ClientID == clientID)
                        .FirstOrDefault();

                    if (persistableTrigger != null)
                    {
                        persistableTrigger.RequestDeactivation = false;
                        persistableTrigger.LastEvent = DateTime.UtcNow;
                        persistableTrigger.IsActive = false;
                        persistableTrigger.LockID = null;
                        persistableTrigger.LockExpiry = null;
                        SubmitChanges(dbContext);
                    }

                    return persistableTrigger;
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        public static void SubmitChanges(TriggerPersistenceDataContext dbContext)
        {
            // Every save in this class except the two direct SubmitChanges calls goes through this
            // concurrency-handling save on the underlying context.
            dbContext.Context.SaveChangesWithConcurrencyHandling();
        }

        public static List<TriggerPlannedSchedule> GetListOfFireTimes(string triggerConnectionString, Guid clientID, Guid workflowAssociationID, int numberOfSchedules)
        {
            try
            {
                // Read-only lookup with change tracking off. It finds the first active, unexpired,
                // initialized row for the pair and returns an empty list when none qualifies.
                // Otherwise the trigger itself computes up to numberOfSchedules fire times,
                // starting from the stored NextTriggerTime.
                using (var dbContext = new TriggerPersistenceDataContext(triggerConnectionString, true))
                {

                    var persistableTrigger = dbContext.op_InteractionTriggers
                        .AsNoTracking()
                        .Where(trig =>
                            trig.ClientID == clientID && trig.WorkflowAssociationID == workflowAssociationID
                            && trig.IsActive
                            && trig.IsExpired == null && (trig.ExpiryDate == null || trig.ExpiryDate.Value > DateTime.UtcNow)
                            && trig.IsInitialized != null
                        )
                        .FirstOrDefault();

                    if (persistableTrigger == null)
                    {
                        return new List<TriggerPlannedSchedule>();
                    }
                    var trigger = DeserializeTrigger(persistableTrigger.TriggerDetails);
                    var fireTimes = trigger.GetNextScheduleFireTimes(numberOfSchedules, persistableTrigger.NextTriggerTime);
                    return fireTimes;
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        public static TriggerSearchResults SearchTriggers(Guid clientID, string triggerConnectionString, string opsConnectionString, TriggerSeachArgs args, int pageNumber, int pageSize, string userName)
        {
            try
            {
                // TotalPages starts equal to pageNumber and rises by one only when a full page
                // comes back. For example, with pageSize 20 on page 3, 20 items give TotalPages 4
                // and 7 items leave it at 3.
                var searchResults = new TriggerSearchResults
                {
                    CurrentPage = pageNumber,
                    TotalPages = pageNumber
                };

                var items = new List<op_InteractionTrigger>();

                using (var dbContext = new TriggerPersistenceDataContext(triggerConnectionString, true))
                {
                    // Lists only active, initialized rows for this client that have an
                    // ActivationDate.
                    var query = dbContext.op_InteractionTriggers
                        .AsNoTracking()
                        .Where(t => t.IsActive && t.IsInitialized.HasValue && t.IsInitialized.Value && t.ClientID == clientID && t.ActivationDate.HasValue);

                    // A null Types list means no type filter. A non-null list with nothing
                    // selected returns the empty result at once, before any query runs.
                    if (args.Types != null)
                    {
                        var filters = args.Types.Where(t => t.IsSelected).Select(t => t.Name).ToList();
                        if (!filters.Any())
                        {
                            //empty!
                            return searchResults;
                        }
                        query = query.Where(t => filters.Contains(t.TriggerType));
                    }

                    if (!string.IsNullOrWhiteSpace(args.TriggerNameSearch))
                    {
                        // Both the search text and the stored name are lower-cased, making the
                        // match case-insensitive. Rows with no name never match.
                        string nameSearch = args.TriggerNameSearch.ToLower();
                        query = query.Where(t => t.TriggerName != null && t.TriggerName.ToLower().Contains(nameSearch));
                    }

                    // Any other TestProdSwitch value applies no sandbox filter.
                    switch (args.TestProdSwitch)
                    {
                        case TestProdMode.ProductionOnly:
                            query = query.Where(t => !t.IsSandBox);
                            break;
                        case TestProdMode.TestOnly:
                            query = query.Where(t => t.IsSandBox);
                            break;
                    }
                    
                    // Four orderings are possible: by NextScheduleCheck or by ActivationDate, each
                    // ascending or descending. For example, OrderDescending alone sorts newest
                    // activation first.
                    if (args.OrderByNextCheckDate && args.OrderDescending)
                        query = query.OrderByDescending(t => (t.NextScheduleCheck));
                    else if (args.OrderDescending)
                        query = query.OrderByDescending(t => (t.ActivationDate));
                    else if (args.OrderByNextCheckDate)
                        query = query.OrderBy(t => (t.NextScheduleCheck));
                    else
                        query = query.OrderBy(t => (t.ActivationDate));

                    // Page 3 with pageSize 20 skips 40 rows. Page 1, or any lower number, skips
                    // none.
                    if (pageNumber > 1)
                    {
                        query = query.Skip((pageNumber - 1) * pageSize);
                    }

                    query = query.Take(pageSize); //<---REQUIRED!!!

                    items = query.ToList(); //query is here!
                }

                if (!items.Any())
                {
                    //empty!
                    return searchResults;
                }

                // A full page is taken to mean that more rows may follow, which is why TotalPages
                // is advanced by one.
                if (items.Count() >= pageSize)
                {
                    searchResults.TotalPages = pageNumber + 1;
                }

                // Distinct InteractionIDs are joined as quoted, comma-separated values, for
                // example 'id1','id2'. The second list quotes each item's WorkflowAssociationID
                // without removing duplicates. Both strings go to the
                // op_WorkflowAssociations_GetDetails procedure.
                var associationsToEvaulate = items.Select(t => t.InteractionID).Distinct().ToList();

                var inClause = new StringBuilder(128);
                foreach (var assoc in associationsToEvaulate)
                {
                    if (inClause.Length > 0) { inClause.Append(","); }
                    inClause.Append(string.Format("'{0}'", assoc.ToString()));
                }

                var inClause2 = new StringBuilder(128);
                foreach (var assoc in items)
                {
                    if (inClause2.Length > 0) { inClause2.Append(","); }
                    inClause2.Append(string.Format("'{0}'", assoc.WorkflowAssociationID.ToString()));
                }

                // Each row becomes a search item. HasFileAccess starts false and RecurrencePattern
                // starts as None until the lookups below change them.
                foreach (var item in items)
                {
                    var searchItem = new TriggerSearchItem();

                    searchItem.TriggerID = item.TriggerID;

                    //update the model with what we actually find in the db...

                    searchItem.ActivationDateUTC = item.ActivationDate.Value;
                    // Null HasCritera and IsListener values count as false.
                    searchItem.HasConstraints = item.HasCritera.HasValue ? item.HasCritera.Value : false;
                    searchItem.InteractionID = item.InteractionID;
                    searchItem.IsListener = item.IsListener.HasValue ? item.IsListener.Value : false;
                    searchItem.IsTest = item.IsSandBox;
                    searchItem.LastFiredUTC = item.LastFired;
                    searchItem.NextScheduledCheckUTC = item.NextScheduleCheck;
                    searchItem.NextTriggerTimeUTC = item.NextTriggerTime;
                    searchItem.TriggerExecutionID = item.TriggerExecutionID;
                    searchItem.TriggerName = item.TriggerName;
                    searchItem.TriggerType = item.TriggerType;
                    searchItem.WorkflowAssociationID = item.WorkflowAssociationID;
                    searchItem.HasFileAccess = false;
                    searchItem.RecurrencePattern = "None";

                    // Listeners get Activated as their run status. Non-listeners get theirs from
                    // the association details below.
                    if (searchItem.IsListener)
                    {
                        //workflow is never run it is setup to respodnd to events
                        searchItem.LastRunStatus = WorkflowInstanceStatus.Activated;
                    }

                    //hack to simplify the workflow type
                    var trigger = ContextHelper.ConvertStringtoXML(item.TriggerDetails);

                    //hack to get the recurrence pattern to pass to the UX without deserialising the XML this end....ie, better to do it in C# so it knows about derived classes etc.
                    if (trigger != null)
                    {
                        // Only direct children named typ of the stored XML are inspected. The
                        // first listed recurrence type whose value matches sets the pattern, and
                        // anything else leaves None.
                        if (trigger.Elements("typ").Any(elem => elem.Value == "PelneRex.Resonance.Process.Triggers.RecurrenceDaily"))
                        {
                            searchItem.RecurrencePattern = "Daily";
                        }
                        else if (trigger.Elements("typ").Any(elem => elem.Value == "PelneRex.Resonance.Process.Triggers.RecurrenceDayOfTheMonth"))
                        {
                            searchItem.RecurrencePattern = "DayOfTheMonth";
                        }
                        else if (trigger.Elements("typ").Any(elem => elem.Value == "PelneRex.Resonance.Process.Triggers.RecurrenceDaysOfTheWeek"))
                        {
                            searchItem.RecurrencePattern = "DaysOfTheWeek";
                        }
                        else if (trigger.Elements("typ").Any(elem => elem.Value == "PelneRex.Resonance.Process.Triggers.RecurrenceMultipleDaily"))
                        {
                            searchItem.RecurrencePattern = "MultipleDaily";
                        }
                        else if (trigger.Elements("typ").Any(elem => elem.Value == "PelneRex.Resonance.Process.Triggers.RecurrenceNthWeekdayOfTheMonth"))
                        {
                            searchItem.RecurrencePattern = "NthWeekdayOfTheMonth";
                        }
                    }

                    searchResults.Items.Add(searchItem);

                }
                
                // Items whose TriggerID matches a dataflow snapshot's trigger are labelled
                // Audience Snapshot. An empty TriggerName is filled with the snapshot's name.
                var dataflowSnapshotCollection = CollectionPersistence.GetObjectCollection<Dataflow.DataflowSnapshots>(opsConnectionString);
                if (dataflowSnapshotCollection != null && dataflowSnapshotCollection.Any())
                {
                    foreach(var dataflowSnapshot in dataflowSnapshotCollection)
                    {
                        if (dataflowSnapshot.Trigger != null)
                        {
                            foreach (var matchingSearchItem in searchResults.Items.Where(i => i.TriggerID == dataflowSnapshot.Trigger.ID))
                            {
                                matchingSearchItem.TriggerName = string.IsNullOrEmpty(matchingSearchItem.TriggerName) ? dataflowSnapshot.Name : matchingSearchItem.TriggerName;
                                matchingSearchItem.InteractionName = string.IsNullOrEmpty(matchingSearchItem.InteractionName) ? dataflowSnapshot.Name : matchingSearchItem.TriggerName;
                                matchingSearchItem.WorkflowType = "Audience Snapshot";
                            }
                        }
                    }
                }

                // Each returned row updates the items whose InteractionID equals the row's
                // OriginalID. It replaces InteractionID with the row's FileID and grants file
                // access. An empty WorkflowType becomes Not Initialized, and Data Synch is mapped
                // to the data-connector file type. Items with no matching row keep HasFileAccess
                // false.
                using (var dbContext = new InteractionWorkflowDataContext(opsConnectionString, false))
                {
                    foreach (var row in dbContext.op_WorkflowAssociations_GetDetails(inClause2.ToString(), inClause.ToString(), userName))
                    {
                        try
                        {
                            WorkflowInstanceStatus? asscociationInstanceStatus = null;
                            // An empty or unparsable DynamicStatus leaves the status null.
                            if (!string.IsNullOrWhiteSpace(row.DynamicStatus))
                            {
                                WorkflowInstanceStatus status;
                                if (Enum.TryParse(row.DynamicStatus, out status))
                                {
                                    asscociationInstanceStatus = status;
                                }
                            }

                            foreach (var result in searchResults.Items.Where(r => r.InteractionID == row.OriginalID))
                            {
                                result.InteractionID = row.FileID;
                                result.HasFileAccess = true;
                                result.InteractionName = row.FileName == null ? string.Empty : row.FileName;
                                if (string.IsNullOrEmpty(row.WorkflowType))
                                {
                                    result.WorkflowType = "Not Initialized";
                                }
                                else
                                {
                                    result.WorkflowType = row.WorkflowType == "Data Synch" ? StorageDataContext.FileType_DataConnector : row.WorkflowType;
                                }

                                //Last Trigger Run Status
                                if (row.WorkflowAssociationID.HasValue)
                                {
                                    // Last-run details are copied only when the row belongs to the
                                    // same workflow association as the item. Listeners keep their
                                    // Activated status.
                                    if (result.WorkflowAssociationID == row.WorkflowAssociationID.Value)
                                    {
                                        result.LastRunTimestampUTC = row.LastEventTimestamp;
                                        if (!result.IsListener) result.LastRunStatus = asscociationInstanceStatus;
                                        result.LastRunWorkflowAssociationInstanceID = row.WorkflowAssociationInstanceID;
                                    }

                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            // A failure on one row is logged and the remaining rows are still
                            // applied.
                            LoggerHelper.HandleException(ex, "Business Error");
                        }
                    }
                }

                return searchResults;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Paging happens in memory, not in the database: every candidate row is loaded and
        /// expanded into fire times, then all of them are sorted and one page is cut. For example,
        /// page 2 with pageSize 50 returns the 51st to 100th earliest fire times across all
        /// triggers.
        /// </summary>
        public static TriggerScheduleSearchResults GetScheduledTriggers(Guid clientID, string triggerConnectionString, string opsConnectionString, TriggerFiretimeSearchArgs args, int pageNumber, int pageSize, string userName, int maxRows)
        {
            try
            {
                var results = new TriggerScheduleSearchResults
                {
                    CurrentPage = pageNumber,
                    TotalPages = pageNumber
                };

                using (var dbContext = new TriggerPersistenceDataContext(triggerConnectionString, true))
                {
                    // A row qualifies when its next check falls at or before the window end and it
                    // is not expired before the window start. Its fire times are still bounded by
                    // the window below.
                    var items = dbContext.op_InteractionTriggers
                        .AsNoTracking()
                        .Where(t => t.IsActive && t.IsInitialized.HasValue && t.IsInitialized.Value 
                            && t.ClientID == clientID && t.ActivationDate.HasValue
                            && t.NextScheduleCheck.HasValue && t.NextScheduleCheck.Value <= args.EndDateUTC
                            && t.IsExpired == null && (t.ExpiryDate == null || t.ExpiryDate.Value >= args.StartDateUTC));

                    //First convert all active triggers to a trigger schedules and determine the next x firetiems based on the filter.
                    foreach (var item in items)
                    {
                        // Deserialization here is not wrapped per row, so one unreadable trigger
                        // fails the whole call through the outer catch, which logs and rethrows.
                        var trigger = DeserializeTrigger(item.TriggerDetails);
                        // maxRows caps the fire times taken from each trigger, not the total
                        // across all triggers.
                        var schedules = trigger.GetNextScheduleFireTimes(args.StartDateUTC, args.EndDateUTC, maxRows);


                        // Non-recurrence triggers, and recurrence types not listed in the switch,
                        // are labelled Scheduled.
                        string recurrencePattern = "Scheduled";
                        if(trigger is TriggerRecurrence)
                        {
                            switch(((TriggerRecurrence)trigger).RecurrenceType)
                            {
                                case eRecurrenceType.MultipleDaily:
                                    recurrencePattern = "Multiple Times Daily"; break;
                                case eRecurrenceType.Daily:
                                    recurrencePattern = "Daily"; break;
                                case eRecurrenceType.DaysOfTheWeek:
                                    recurrencePattern = "On Certain Days Of The Week"; break;
                                case eRecurrenceType.DayOfTheMonth:
                                    recurrencePattern = "On Certain Days Of The Month"; break;
                                case eRecurrenceType.TheNthDayOfEveryMonth:
                                    recurrencePattern = "Every Nth Weekday Monthly"; break;
                            }
                        }

                        // Each fire time becomes its own result carrying the trigger's fields.
                        // FileID holds the InteractionID until the operations lookup below
                        // replaces it.
                        results.Items.AddRange(schedules.Select(t => new TriggerPlannedScheduleExtended(t) {
                            Name = item.TriggerName,
                            TriggerID = item.TriggerID,
                            FileID = item.InteractionID,
                            TriggerType = item.TriggerType,
                            RecurrencePattern = recurrencePattern,
                            WorkflowAssociationID = item.WorkflowAssociationID,
                        }));;
                    }

                    //theres reordering of the schedules at this point so we now take only the ones we need, or we can, to take out the paging.
                    results.Items = results.Items.OrderBy(i => i.ScheduledTimeUTC).Skip((pageNumber - 1) * pageSize).Take(pageSize).ToList();

                    //Now set a well known order number.
                    for (int i = 0; i < results.Items.Count; i++)
                    {
                        // Order is the zero-based position within the returned page, so the first
                        // item on any page has Order 0.
                        results.Items[i].Order = i;
                    }
                }

                
                // Snapshot-backed triggers are labelled Audience Snapshot, and an empty Name or
                // FileName takes the snapshot's name.
                var dataflowSnapshotCollection = CollectionPersistence.GetObjectCollection<Dataflow.DataflowSnapshots>(opsConnectionString);
                if (dataflowSnapshotCollection != null && dataflowSnapshotCollection.Any())
                {
                    foreach (var dataflowSnapshot in dataflowSnapshotCollection)
                    {
                        if (dataflowSnapshot.Trigger != null)
                        {
                            foreach (var matchingSearchItem in results.Items.Where(i => i.TriggerID == dataflowSnapshot.Trigger.ID))
                            {
                                matchingSearchItem.Name = string.IsNullOrEmpty(matchingSearchItem.Name) ? dataflowSnapshot.Name : matchingSearchItem.Name;
                                matchingSearchItem.FileName = string.IsNullOrEmpty(matchingSearchItem.FileName) ? dataflowSnapshot.Name : matchingSearchItem.FileName;
                                matchingSearchItem.WorkflowType = "Audience Snapshot";
                            }
                        }
                    }
                }

                //Get the workflow association for each scheduled trigger...
                var inClause = new StringBuilder(128);
                // With no results, the operations database is not queried at all.
                var fileIDs = results.Items.Select(t => t.FileID).Distinct().ToList();
                if (fileIDs.Any())
                {
                    foreach (var file in fileIDs)
                    {
                        if (inClause.Length > 0) { inClause.Append(","); }
                        inClause.Append($"'{file}'");
                    }

                    var inClause2 = new StringBuilder(128);
                    // Both ID lists are reduced to distinct values and joined as quoted,
                    // comma-separated strings for the stored procedure.
                    var waIDs = results.Items.Select(t => t.WorkflowAssociationID).Distinct().ToList();
                    foreach (var assoc in waIDs)
                    {
                        if (inClause2.Length > 0) { inClause2.Append(","); }
                        inClause2.Append($"'{assoc}'");
                    }

                    using (var dbContext = new InteractionWorkflowDataContext(opsConnectionString, false))
                    {
                        foreach (var row in dbContext.op_WorkflowAssociations_GetDetails(inClause2.ToString(), inClause.ToString(), userName))
                        {
                            try
                            {
                                if (!string.IsNullOrWhiteSpace(row.DynamicStatus))
                                {
                                    WorkflowInstanceStatus status;
                                    Enum.TryParse(row.DynamicStatus, out status);
                                }

                                // Matching is by OriginalID. FileID is then replaced with the
                                // row's FileID, and the workflow type is mapped the same way as in
                                // SearchTriggers.
                                foreach (var result in results.Items.Where(r => r.FileID == row.OriginalID))
                                {
                                    result.FileID = row.FileID;
                                    result.HasFileAccess = true;
                                    result.FileName = row.FileName == null ? string.Empty : row.FileName;
                                    if (string.IsNullOrEmpty(row.WorkflowType))
                                    {
                                        result.WorkflowType = "Not Initialized";
                                    }
                                    else
                                    {
                                        result.WorkflowType = row.WorkflowType == "Data Synch" ? StorageDataContext.FileType_DataConnector : row.WorkflowType;
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                LoggerHelper.HandleException(ex, "Business Error");
                            }
                        }
                    }
                }

                return results;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }
    
        public static void GetScheduledTriggerExcelReport(Guid clientID, string triggerConnectionString, string opsConnectionString, TriggerFiretimeSearchArgs args, string userName, System.IO.Stream stream)
        {
            try
            {
                // The report takes a single page of up to 50000 fire times, with each trigger
                // contributing at most 50000 of them.
                var args2 = GetScheduledTriggers(clientID, triggerConnectionString, opsConnectionString, args, 1, 50000, userName, 50000);

                var excelReport = new Resonance.Shared.ExcelReporting.ExcelDocComponents();

                var sheet = excelReport.AddNewWorkSheet("Scheduled Triggers");

                var headers = new Dictionary<string, string>();

                // The window bounds are shown in server local time in the sortable "s" format,
                // year to seconds with a T separator.
                headers.Add("Report Start", args.StartDateUTC.ToLocalTime().ToString("s"));
                headers.Add("Report End", args.EndDateUTC.ToLocalTime().ToString("s"));
                
                // Each header row writes the key and value into the first two columns, then pads
                // columns 2 to 5 with four empty dark cells so the header band is six columns
                // wide.
                const int lengthOfReport = 6; //because header is 6 wide
                foreach (var header in headers)
                {
                    var row2 = sheet.BuildExcelWorksheet_AddRow(2, null);
                    sheet.BuildExcelWorksheet_AddInlineStr(row2, 0, header.Key, Resonance.Shared.ExcelReporting.ExcelHelper.StyleHeaderDarkBackgroundBoldWhite, true);
                    sheet.BuildExcelWorksheet_AddInlineStr(row2, 1, header.Value, Resonance.Shared.ExcelReporting.ExcelHelper.StyleHeaderDarkBackgroundWhite, true);
                    for (int i = 0; i < lengthOfReport - 2; i++)
                    {
                        sheet.BuildExcelWorksheet_AddInlineStr(row2, i+2, string.Empty, Resonance.Shared.ExcelReporting.ExcelHelper.StyleHeaderDarkBackgroundWhite, false);
                    }
                }
                // An empty dark row separates the header band from the column headings.
                var rowBackgroundFillerDarkRow = sheet.BuildExcelWorksheet_AddRow(lengthOfReport, null);
                for (int i = 0; i < lengthOfReport; i++)
                {
                    sheet.BuildExcelWorksheet_AddInlineStr(rowBackgroundFillerDarkRow, i, string.Empty, Resonance.Shared.ExcelReporting.ExcelHelper.StyleHeaderDarkBackgroundWhite, false);
                }

                var rowHeaders = sheet.BuildExcelWorksheet_AddRow(lengthOfReport, null);
                sheet.BuildExcelWorksheet_AddInlineStr(rowHeaders, 0, "Scheduled Trigger Date   ", Resonance.Shared.ExcelReporting.ExcelHelper.StyleGrayBackgroundBoldWhite, true);
                sheet.BuildExcelWorksheet_AddInlineStr(rowHeaders, 1, "Interaction   ", Resonance.Shared.ExcelReporting.ExcelHelper.StyleGrayBackgroundBoldWhite, true);
                sheet.BuildExcelWorksheet_AddInlineStr(rowHeaders, 2, "Trigger Name   ", Resonance.Shared.ExcelReporting.ExcelHelper.StyleGrayBackgroundBoldWhite, true);
                sheet.BuildExcelWorksheet_AddInlineStr(rowHeaders, 3, "Trigger Type   ", Resonance.Shared.ExcelReporting.ExcelHelper.StyleGrayBackgroundBoldWhite, true);
                sheet.BuildExcelWorksheet_AddInlineStr(rowHeaders, 4, "Recurrence Pattern   ", Resonance.Shared.ExcelReporting.ExcelHelper.StyleGrayBackgroundBoldWhite, true);
                sheet.BuildExcelWorksheet_AddInlineStr(rowHeaders, 5, "Workflow Type   ", Resonance.Shared.ExcelReporting.ExcelHelper.StyleGrayBackgroundBoldWhite, true);

                foreach (var row in args2.Items)
                {
                    var rowCells = sheet.BuildExcelWorksheet_AddRow(lengthOfReport, null);
                    // Each data row writes the local scheduled time as a date cell, followed by
                    // five text columns in the same order as the headings.
                    sheet.BuildExcelWorksheet_AddDateTimeValue(rowCells, 0, row.ScheduledTimeLocal, Resonance.Shared.ExcelReporting.ExcelHelper.StyleWhiteBackgroundCharcoalDate);
                    sheet.BuildExcelWorksheet_AddInlineStr(rowCells, 1, row.FileName, Resonance.Shared.ExcelReporting.ExcelHelper.StyleOffWhiteBackgroundCharcoal, true);
                    sheet.BuildExcelWorksheet_AddInlineStr(rowCells, 2, row.Name, Resonance.Shared.ExcelReporting.ExcelHelper.StyleWhiteBackgroundCharcoal, true);
                    sheet.BuildExcelWorksheet_AddInlineStr(rowCells, 3, row.TriggerType, Resonance.Shared.ExcelReporting.ExcelHelper.StyleOffWhiteBackgroundCharcoal, true);
                    sheet.BuildExcelWorksheet_AddInlineStr(rowCells, 4, row.RecurrencePattern, Resonance.Shared.ExcelReporting.ExcelHelper.StyleWhiteBackgroundCharcoal, true);
                    sheet.BuildExcelWorksheet_AddInlineStr(rowCells, 5, row.WorkflowType, Resonance.Shared.ExcelReporting.ExcelHelper.StyleOffWhiteBackgroundCharcoal, true);
                }
                // The two header rows, the filler row and the heading row are written first, in
                // that order, so the heading row is the fourth row written. The filter spans
                // columns 0 to 5.
                sheet.AddAutoFilter(startRow: 4, startColumn: 0, null, endColumn: 5);

                // Finalizing comes after every row has been added and before the package writes
                // the sheets.
                excelReport.FinalizeWorksheets();

                var excelPackage = new Resonance.Shared.ExcelPackage();
                // The workbook is written into the caller's stream, which this method does not
                // close.
                excelPackage.CreateExcelReportStream(stream, excelReport.WorkSheets, excelReport.StylesheetBuilder);
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }
    }
}
