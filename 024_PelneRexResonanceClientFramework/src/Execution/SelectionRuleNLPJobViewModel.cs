/*
 * Gives a selection-rule NLP job a single result action: copying parts of the server's response to
 * the clipboard. ViewResults fetches and deserializes the job results, then opens a context menu
 * with three copy items. Each item's Click handler calls CopyStringToClipboard, which writes the
 * text and reports on the status bar. The combined text for the third item is built by
 * BuildResponse once, while the menu is being built. The class has no fields of its own; the
 * handlers read the results captured when the menu was made.
 */
namespace PelneRex.Resonance.ClientFramework.Execution
{
    using PelneRex.Resonance.Process.ClientJobs;
    using PelneRex.Shared.Serialization;
    using System.Text;
    using System.Windows;
    using System.Windows.Controls;

    public class SelectionRuleNLPJobViewModel : ClientJobViewModelBase
    {
        /// <summary>
        /// The base flags are passed by position, and only the post-activity flag comes from the
        /// caller.
        /// </summary>
        public SelectionRuleNLPJobViewModel(PelneRex.Resonance.ClientJobs.ClientJobSummary jobSummary, 
                                            bool schedulePostActivity) : 
                base(jobSummary, false, schedulePostActivity, true, false, true)
        {
            // The view action copies instead of opening anything, so both the label and the
            // post-activity name describe a clipboard copy.
            this.ViewResultsDescription = "Copy JSON response to clipboard"; 
            this.ViewResultsIcon = "/PelneRex.Client;component/images/copy_64.png";
            this.PostActivityName = "Copy JSON response to clipboard";
        }

        public override void ViewResults(ClientSession currentSession)
        {
            try
            {
                System.Windows.Input.Mouse.OverrideCursor = System.Windows.Input.Cursors.Wait;

                // A null result is not an error here: the method just restores the cursor and
                // returns without showing a menu.
                var clientJobResults = PelneRex.Resonance.ClientFramework.Services.ClientJobService.GetClientJobResults(this.JobSummary.JobID, 1, false);
                if(clientJobResults != null)
                {
                    // If the deserialized object is not SelectionRuleNLPJobResults, the pattern
                    // test below fails and nothing is shown, with no exception.
                    var deserializedResults = PelneRex.Shared.Serialization.Deserializor.Deserialize(clientJobResults);

                    if (deserializedResults is SelectionRuleNLPJobResults results)
                    {
                        // Show context menu.
                        var menu = new System.Windows.Controls.ContextMenu();

                        // Create menu item to copy JSON results to clipboard.
                        var jsonMenuItem = new System.Windows.Controls.MenuItem
                                                {  
                                                   Header = "Copy JSON results to clipboard" 
                                                };
                        // The lambda captures the results object, so the copy runs when the item
                        // is clicked, after ViewResults has already returned.
                        jsonMenuItem.Click += (sender, args) => this.CopyStringToClipboard(results.JsonResponse, "JSON results have been copied to clipboard");
                        menu.Items.Add(jsonMenuItem);

                        // Create menu item to copy search index results to clipboard.
                        var searchIndexMenuItem = new System.Windows.Controls.MenuItem
                        {
                            Header = "Copy search index results to clipboard"
                        };
                        searchIndexMenuItem.Click += (sender, args) => this.CopyStringToClipboard(results.SearchIndexResults, "Search index results have been copied to clipboard");
                        menu.Items.Add(searchIndexMenuItem);

                        // Create a menu item to copy whole results to clipboard.
                        var completeResponse = BuildResponse(results.UserPrompt, results.JsonResponse, results.SearchIndexResults);
                        // completeResponse is computed before the menu opens, so clicking this
                        // item copies a snapshot made when ViewResults ran.
                        var EntireResultsMenuItem = new System.Windows.Controls.MenuItem
                        {
                            Header = "Copy complete response to clipboard"
                        };
                        EntireResultsMenuItem.Click += (sender, args) => this.CopyStringToClipboard(completeResponse, "Complete response has been copied to clipboard");
                        menu.Items.Add(EntireResultsMenuItem);

                        // The menu has no placement target and opens using WPF's default
                        // placement; this call does not block.
                        menu.IsOpen = true;
                    }
                }
            }
            catch (System.Exception ex)
            {
                // The cursor is cleared before the wrapped exception propagates; the finally block
                // clears it again, which does no harm.
                System.Windows.Input.Mouse.OverrideCursor = null;
                // Every failure in the fetch, deserialize or menu-building steps is wrapped as
                // FailedToViewResults. Errors raised later inside the Click handlers happen
                // outside this try.
                throw PelneRex.Client.Exceptions.ExecutionUserException.FailedToViewResults(ex);
            }
            finally
            {
                // Runs on both success and failure, so the wait cursor never outlives this call.
                System.Windows.Input.Mouse.OverrideCursor = null;
            }
        }

        #region Helper methods
        /// <summary>
        /// Output order (prompt, search index, JSON) differs from parameter order. For example,
        /// "p", "j", "i" gives "Prompt:\np\n\nSearch Index Results:\ni\n\nJSON Results:\nj\n". A
        /// null section still adds its line break. Capacity 64 is only a starting size.
        /// </summary>
        private string BuildResponse(string query, string jsonResponse, string searchIndexResults)
        {
            var builder = new System.Text.StringBuilder(64);
            builder.AppendLine("Prompt:");
            builder.AppendLine(query);
            builder.AppendLine();
            builder.AppendLine("Search Index Results:");
            builder.AppendLine(searchIndexResults);
            builder.AppendLine();
            builder.AppendLine("JSON Results:");
            builder.AppendLine(jsonResponse);
            return builder.ToString();
        }

        /// <summary>
        /// Null or empty text leaves the clipboard untouched and shows a generic message instead.
        /// The complete response always contains its headings, so that item always copies
        /// something.
        /// </summary>
        private void CopyStringToClipboard(string stringToCopy, string statusBarMessage)
        {
            if (!string.IsNullOrEmpty(stringToCopy))
            {
                // Clipboard.SetText rejects null, and the guard above keeps null from reaching it.
                System.Windows.Clipboard.SetText(stringToCopy);
                PelneRex.Resonance.ClientFramework.Helpers.UIHelper.SetStatusBarText(statusBarMessage);
            }
            else
            {
                PelneRex.Resonance.ClientFramework.Helpers.UIHelper.SetStatusBarText("No data to copy to clipboard");
            }
        }
        #endregion
    }
}
