-- The procedures the operational code runs through ContextHelper.ExecuteStoreProcedureVoid, as functions (named unquoted, so stored in lower case, as the install aid looks them up) whose
-- arguments are named as the callers name them (InteractionWorkflowDataContext).

-- Removes the completed runs of a workflow association that has a later run, with their data workflows.
CREATE OR REPLACE FUNCTION op_HousekeepCompletedRecurringWorkflows() RETURNS void LANGUAGE sql AS $$
DELETE FROM "op_DataWorkflows" d USING "op_InteractionWorkflows" w
WHERE d."WorkflowAssociationInstanceID" = w."WorkflowAssociationInstanceID" AND w."Status" = 'Completed'
  AND EXISTS (SELECT 1 FROM "op_InteractionWorkflows" n WHERE n."WorkflowAssociationID" = w."WorkflowAssociationID" AND n."WorkflowAssociationInstanceID" > w."WorkflowAssociationInstanceID");
DELETE FROM "op_InteractionWorkflows" w
WHERE w."Status" = 'Completed'
  AND EXISTS (SELECT 1 FROM "op_InteractionWorkflows" n WHERE n."WorkflowAssociationID" = w."WorkflowAssociationID" AND n."WorkflowAssociationInstanceID" > w."WorkflowAssociationInstanceID");
$$;

-- Stamps the time of the last event on the run of a workflow instance.
CREATE OR REPLACE FUNCTION op_InteractionWorkflows_UpdateLastEventTimestamp(workflowinstanceid uuid, workflowassociationid uuid, lasteventtimestamp timestamp) RETURNS void LANGUAGE sql AS $$
UPDATE "op_InteractionWorkflows" SET "LastEventTimestamp" = lasteventtimestamp
WHERE "WorkflowInstanceID" = workflowinstanceid AND "WorkflowAssociationID" = workflowassociationid;
$$;

-- The status triggers the context declares on op_InteractionWorkflows and op_DataWorkflows: a run's or a step's
-- DynamicStatus, which the status reads take, follows its Status when an update sets the Status alone; a test (sandbox)
-- run's Completed, Failed and Stopped read as TestCompleted, TestFailed and TestStopped, as a sandbox run is recorded
-- when it starts completed.
CREATE OR REPLACE FUNCTION op_InteractionWorkflows_StatusUpdate() RETURNS trigger LANGUAGE plpgsql AS $$ BEGIN
IF NEW."Status" IS DISTINCT FROM OLD."Status" AND NEW."DynamicStatus" IS NOT DISTINCT FROM OLD."DynamicStatus" THEN
NEW."DynamicStatus" := CASE WHEN NEW."IsSandBox" AND NEW."Status" IN ('Completed', 'Failed', 'Stopped') THEN 'Test' || NEW."Status" ELSE NEW."Status" END;
END IF;
RETURN NEW; END $$;

CREATE OR REPLACE FUNCTION op_StatusUpdate() RETURNS trigger LANGUAGE plpgsql AS $$ BEGIN
IF NEW."Status" IS DISTINCT FROM OLD."Status" AND NEW."DynamicStatus" IS NOT DISTINCT FROM OLD."DynamicStatus" THEN NEW."DynamicStatus" := NEW."Status"; END IF;
RETURN NEW; END $$;

CREATE OR REPLACE TRIGGER "op_InteractionWorkflows_statusUpdate" BEFORE UPDATE ON "op_InteractionWorkflows" FOR EACH ROW EXECUTE FUNCTION op_InteractionWorkflows_StatusUpdate();

CREATE OR REPLACE TRIGGER "op_DataWorkflow_statusUpdate" BEFORE UPDATE ON "op_DataWorkflows" FOR EACH ROW EXECUTE FUNCTION op_StatusUpdate();
