/*
 * Runs server-side execution for each widget in a dashboard's "Widgets" configuration that
 * supports it, and passes the tenant database details and the filter to each one.
 */
using PelneRex.Resonance.Analyze;
using PelneRex.Resonance.DatabaseMapping;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.SelectionRules;
using PelneRex.Resonance.Web.Shared;
using PelneRex.Resonance.Web.Shared.Security;
using PelneRex.Shared;
using PelneRex.Shared.DataModels;
using PelneRex.Shared.DataModels.Client;
using PelneRex.Shared.Personalization;
using PelneRex.Shared.SessionStorage;

using System;
using System.Data;
using System.Dynamic;
using System.Linq;
using Microsoft.EntityFrameworkCore;
using System.Net.Http.Headers;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics;

namespace PelneRex.Resonance.Process.Reporting
{
    public class DashboardExecutionHelper
    {
        /// <summary>
        /// Executes the widgets
        /// </summary>
        public static void RunDashboardWidgets(DatabaseConnectionDetails tenentDBDetails, PagePartContainer dashboard, IDatabaseRule filter)
        {
            try
            {
                using var clientContext = PelneRex.Shared.DataModels.ContextHelper.GetClientOpsContext(tenentDBDetails.ConnectionStrings.OperationDatabase);

                // Returns quietly when the dashboard has no "Widgets" item, or when that item is
                // not a widget collection.
                if (!dashboard.Configuration.ItemExists("Widgets"))
                {
                    // then done
                    return;
                }

                var widgetCollection = dashboard.Configuration.GetItem("Widgets") as PagePartConfigItemSerializorCollection;
                if (widgetCollection == null)
                {
                    return;
                }
                // Widgets that are not IWidget, not IServerExecutionWidget, or that report server
                // execution as unsupported are skipped.
                foreach (var widget in widgetCollection.Values.Where(w => w is IWidget).ToList())
                {
                    var widgetServerExecute = widget as IServerExecutionWidget;
                    if (widgetServerExecute == null)
                    {
                        continue;
                    }

                    if (!widgetServerExecute.IsServerExecutionSupported(true))
                    {
                        continue;
                    }
                    
                    // Each widget gets a key built as "{dashboard id}_{filter id}_{widget id}" and
                    // encrypted. When there is no filter, Guid.Empty takes the filter's place.
                    var executionKey = EncryptionHelper.Encrypt($"{dashboard.ID}_{filter?.ID ?? Guid.Empty}_{widget.ID}", "EXECUTION_KEY_PLACEHOLDER");
                    widgetServerExecute.ExecuteOnServer(tenentDBDetails, null, filter, executionKey);
                }
            }
            catch (Exception ex)
            {
                // Errors are logged here and then rethrown to the caller.
                ex.HandleException("Business Error");
                throw;
            }
        }
    }
}
