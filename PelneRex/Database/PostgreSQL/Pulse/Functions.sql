-- The procedures the cluster code runs through ContextHelper.ExecuteStoreProcedureVoid, as functions (named unquoted, so stored in lower case, as the install aid looks them up) whose
-- arguments are named as the callers name them (TriggerPersistenceDataContext).

-- Removes the triggers that are no longer active (inactive, expired or past their expiry date) and have seen
-- nothing since expiryDate.
CREATE OR REPLACE FUNCTION op_Triggers_Housekeeping(expiryDate timestamp) RETURNS void LANGUAGE sql AS $$
DELETE FROM "op_InteractionTriggers"
WHERE ("IsActive" = false OR "IsExpired" = true OR "ExpiryDate" < expiryDate)
  AND COALESCE("LastEvent", "LastFired", "ActivationDate", "ExpiryDate") < expiryDate;
$$;

-- Requests the firing of the active triggers with criteria whose details name the criteria key; the trigger
-- service fires the triggers that have RequestTrigger set.
CREATE OR REPLACE FUNCTION FireTrigger(triggerCriteriaKey text) RETURNS void LANGUAGE sql AS $$
UPDATE "op_InteractionTriggers" SET "RequestTrigger" = true
WHERE "IsActive" = true AND "IsExpired" IS NULL AND "HasCritera" = true AND strpos("TriggerDetails", triggerCriteriaKey) > 0;
$$;
