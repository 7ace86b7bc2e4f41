/*
 * Runs a data-management project as a dataflow action. Play first adds contact-history joins in
 * some relational cases. It then counts the rows coming into the action, either with a COUNT query
 * built from the input filter or through the document database context. Last, it passes the
 * FROM/WHERE fragment to DataManagementHelper.RunCommand. Stop runs a configured rollback project
 * after the base stop. GenerateReports publishes the InputCount captured by Play, so it only has
 * data once Play has stored a count.
 */
using PelneRex.Resonance.Process.Base;
using System;
using PelneRex.Resonance.Process.Base.ProcessInstance;
using PelneRex.Resonance.Process.Dataflow.ProcessAction;
using PelneRex.Resonance.SelectionRules;
using PelneRex.Shared;

namespace PelneRex.Resonance.Process.Dataflow.ProcessInstance
{
    public class ActionInstanceDataManagement : ActionInstanceDataflowBase
    {
        public ActionInstanceDataManagement()
            : base()
        {
        }
        public ActionInstanceDataManagement(IAction action, IProcessInstance processInst)
            : base(action, processInst)
        {
        }

        /// <summary>
        /// Null means no count was stored (inputs skipped, counting failed, or Play not run), and
        /// GenerateReports then adds no report.
        /// </summary>
        long? _InputCount = null;
        [global::PelneRex.Shared.Serialization.SerializorProperty("inpCount")]
        public long? InputCount
        {
            get
            {
                return _InputCount;
            }
            set
            {
                // The change notification is raised only when the value actually changes, so
                // setting the same count twice raises it once.
                if (_InputCount != value)
                {
                    _InputCount = value;
                    RaisePropertyChanged("InputCount");
                }
            }
        }

        public override void Play()
        {
            try
            {
                ActionDataManagement dmAction = this.ProcessAction as ActionDataManagement;

                // Contact-history joins are added only in relational mode, and only for an
                // interaction action instance whose template is a DataflowTemplate and whose
                // parent filter is a SelectionRule on a table whose name starts with "Dataflow_"
                // (case-sensitive). The joins go into the shared QueryGenerator.JoinList, so the
                // WHERE and count queries built below can use them.
                if (IsDocumentDatabase == false &&
                    this.ProcessInstance is ProcessInteractionActionInstance &&
                    (this.ProcessInstance as ProcessInteractionActionInstance).DataflowTemplate != null &&
                    (this.ProcessInstance as ProcessInteractionActionInstance).DataflowTemplate is DataflowTemplate &&
                    (this.ProcessInstance as ProcessInteractionActionInstance).ParentProcessFilter != null &&
                    (this.ProcessInstance as ProcessInteractionActionInstance).ParentProcessFilter is SelectionRule &&
                    ((this.ProcessInstance as ProcessInteractionActionInstance).ParentProcessFilter as SelectionRule).DatabaseTable.TableName.StartsWith("Dataflow_", StringComparison.InvariantCulture))
                {
                    var dfTemplate = (this.ProcessInstance as ProcessInteractionActionInstance).DataflowTemplate as DataflowTemplate;
                    var historyTable = CampaignOutputHelper.GetContactHistoryTable(((this.ProcessInstance as ProcessInteractionActionInstance).ParentProcessFilter as SelectionRule).DatabaseTable.TableName, dfTemplate.OutputDefinition, this.ProcessInstance.QueryGenerator.WriteSchema, this.ProcessInstance.QueryGenerator, false);

                    CampaignOutputHelper.AddContactHistoryJoins(dfTemplate.OutputDefinition, historyTable, this.ProcessInstance.QueryGenerator.JoinList);
                }

                // get input count
                string tempQuery = "NA";
                // tempQuery stays "NA" when counting is skipped (an interaction action with
                // HasNoInputs) or in document mode, and "NA" is what RunCommand then receives.
                if (this.ProcessInstance.Process is not ProcessInteractionAction || !(this.ProcessInstance.Process as ProcessInteractionAction).HasNoInputs)
                {
                    if (IsDocumentDatabase)
                    {
                        try
                        {
                            var docFilter = GetDocumentDatabaseInputFilter();
                            var docContext = (this.ProcessInstance as IProcessInstanceDataflow).GetDocumentDatabaseExecutionContext();
                            docContext.AddFilterRule(docFilter);
                            // A failure here is logged and swallowed, so InputCount keeps its
                            // earlier value and the project still runs.
                            this.InputCount = docContext.GetCount();
                        }
                        catch (Exception ex)
                        {
                            LoggerHelper.HandleException(ex);
                        }
                    }
                    else
                    {
                        var selFilter = (GetInputFilter()).CopySerializorObject() as SelectionRule;

                        // The alias "r" passed to GetWhereQuery matches the alias in the FROM
                        // clause, giving for example "FROM <table> r WHERE <conditions>". This
                        // line sits outside the inner try, so its failures reach the outer catch
                        // and are rethrown.
                        tempQuery = string.Format("FROM {0} r WHERE {1}", selFilter.DatabaseTable.FullDBName(this.ProcessInstance.QueryGenerator), this.ProcessInstance.DatabaseObjects.QueryGenerator.GetWhereQuery(selFilter, "r"));

                        try
                        {
                            // Prefixes the shared fragment with the generator's count function,
                            // e.g. "SELECT COUNT(*) FROM <table> r WHERE <conditions>".
                            string query = "SELECT " + this.ProcessInstance.QueryGenerator.StandardCountSyntax + "(*) " + tempQuery;
                            // Count errors are logged only, so a failed count leaves InputCount
                            // unset but does not stop the project run.
                            this.InputCount = this.ProcessInstance.MainDatabase.GetCount(query);
                        }
                        catch (Exception ex)
                        {
                            LoggerHelper.HandleException(ex);
                        }
                    }
                }

                if (dmAction.DMProject != null)
                {
                    LogCurrentActivity("About to run the data project " + dmAction.DMProject.Name);
                }

                // RunCommand receives the same FROM/WHERE fragment used for counting, or "NA" when
                // no fragment was built.
                DataManagementHelper.RunCommand((IProcessInstanceDataflow)this.ProcessInstance, this, tempQuery, null);

                LogCurrentActivity("Data project completed " + dmAction.DMProject.Name);
            }
            catch (Exception ex)
            {
                // Logged and rethrown, so the caller still sees the failure.
                LoggerHelper.HandleException(ex);
                throw;
            }
        }

        /// <summary>
        /// The base stop runs first, and its errors are logged but not rethrown, so the rollback
        /// step is still attempted.
        /// </summary>
        public override void Stop(bool stopCurrentInstanceOnly)
        {
            try
            {
                base.Stop(stopCurrentInstanceOnly);
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex);
            }

            try
            {
                var action = this.ProcessAction as ActionDataManagement;

                // A missing DMProject or a blank rollback path ends Stop after logging; nothing
                // further runs.
                if (string.IsNullOrWhiteSpace(action.DMProject?.RollbackRepositoryPath))
                {
                    LogCurrentActivity("No rollback data project configured");
                    return;
                }

                LogCurrentActivity("About to run the data project " + action.DMProject.RollbackRepositoryPath);

                // An empty query fragment is passed, and the trailing true marks the rollback run.
                DataManagementHelper.RunCommand((IProcessInstanceDataflow)this.ProcessInstance, this, string.Empty, null, true);  // never use instance overrides on rollback project as the overrides belong to the forward operation.

                LogCurrentActivity("Data project completed");
            }
            catch (Exception ex)
            {
                // Rollback errors are logged only, so Stop does not throw for them.
                LoggerHelper.HandleException(ex);
            }
        }

        protected override void GenerateReports()
        {
            try
            {
                if (_InputCount != null)
                {
                    // Three additional columns are declared, and the row below pads them with
                    // three empty strings so the row and the columns line up; the single row holds
                    // the action name and the input count.
                    var resultSet = Results.AddResultSet("Offer counts", "Offer/Channel", "Count");

                    resultSet.AdditionalColumns.Add("Channel Execution ID");
                    resultSet.AdditionalColumns.Add("Supports Dynamic Content");
                    resultSet.AdditionalColumns.Add("Offer Execution ID");

                    var row = resultSet.AddRow(this.ProcessAction.Name, (long)_InputCount);
                    row.AdditionalRowValues = new System.Collections.Generic.List<string>() { "", "", "" };
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex);
            }
        }
    }
}
