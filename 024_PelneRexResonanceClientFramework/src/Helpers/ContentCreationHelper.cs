using PelneRex.Client.Exceptions;
using PelneRex.Resonance.ClientFramework.Services;
using PelneRex.Shared.ContentManagement;
using System;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;

namespace PelneRex.Resonance.ClientFramework.Helpers
{
    /// <summary>
    /// Provides utility methods for interacting with content creation connectors to generate and manage dynamic content.
    /// </summary>
    /// <remarks>This class includes methods for generating content using configured connectors, handling
    /// password decryption, and capturing user input preferences. It is designed to work with specific connector types
    /// and integrates with a client session to manage connectors and content generation workflows.</remarks>
    public static class ContentCreationHelper
    {
        /// <summary>
        /// Generates content using a connector of specified type.  
        /// </summary>
        /// <param name="prompt">The prompt data describing the dynamic content to be produced.</param>
        /// <param name="connectorType">The connector type.</param>
        /// <returns>A string containing the generated dynamic content to be returned.</returns>
        public static async Task<string> GenerateContentUsingConnector(string prompt, ContentCreationConnectorType connectorType)
        {
            try
            {
                // The session's connector collection is used and its entries are changed in place,
                // so the key state is restored afterwards for the shared instances.
                var connectors = (ContentCreationConnectors)ClientSessionHelper.CurrentSession.GetObjectCollection(typeof(ContentCreationConnectors), false);

                if (connectors.Any() == true)
                {
                    var connector = connectors.FirstOrDefault(c => c.ConnectorType == connectorType);

                    if (connector != null)
                    {
                        // The original key-vault flag is saved so it can be put back after the
                        // call.
                        var useDecryptedPassword = connector.ApiKey.UseKeyVaultSecret;

                        // The clear-text key is set and the key-vault lookup switched off for the
                        // duration of the request, so the connector uses the key supplied here.
                        connector.ApiKey.ClearTextPassword = DigitalContentService.GetLocalisedPassword(connector.ApiKey);
                        connector.ApiKey.UseKeyVaultSecret = false;

                        try
                        {
                            return await connector.GenerateContentAsync(prompt);
                        }
                        finally
                        {
                            // After the request the stored password is reset from the last value and
                            // the clear text masked, so the key is not left exposed on the shared
                            // connector. These steps also run if the request throws.
                            connector.ApiKey.EncryptedPassword = connector.ApiKey.LastValue;
                            connector.ApiKey.SetClearTextMask();
                            connector.ApiKey.UseKeyVaultSecret = useDecryptedPassword;
                            // Propagates the save status after the temporary key changes.
                            connectors.PropogateSaveStatus();
                        }
                    }
                }

                // An empty string means no connector of the requested type is configured.
                return string.Empty;
            }
            catch (HttpRequestException httpException)
            {
                var httpExceptionMsg = httpException.Message;
                // HTTP failures are classified by message text, so a change in the wording of the
                // underlying message changes which error is raised.
                if (httpExceptionMsg.Contains("NotFound") || httpExceptionMsg.Contains("No route matched"))
                { 
                    throw new DesignerPelneRexException("Failed to find matching Base URL route", httpException);
                }
                else if (httpExceptionMsg.Contains("Unauthorized"))
                { 
                    throw new DesignerPelneRexException("Incorrect API key provided", httpException);
                }
                else { throw; }
            }
            catch (Exception ex)
            {
                throw new DesignerPelneRexException("Failed to generate content using connector", ex);
            }
        }

        /// <summary>
        /// Displays a context menu that captures the user's input preference for content generation replacement mode.
        /// </summary>
        /// <returns>A task that returns ContentInputType.ReplaceText or ContentInputType.AddText 
        /// based on the user's selection. </returns>
        public static async Task<ContentInputType> CaptureContentInputOption()
        {
            var tcs = new TaskCompletionSource<ContentInputType>();

            var contextMenu = new ContextMenu();

            var replaceTextItem = new MenuItem { Header = "Replace Text" };
            // TrySetResult is used so a second click does not throw after the first has completed
            // the task.
            replaceTextItem.Click += (s, e) => tcs.TrySetResult(ContentInputType.ReplaceText);

            var insertAtCursorPositionItem = new MenuItem { Header = "Insert at Cursor Position" };
            insertAtCursorPositionItem.Click += (s, e) => tcs.TrySetResult(ContentInputType.AddText);

            contextMenu.Items.Add(replaceTextItem);
            contextMenu.Items.Add(insertAtCursorPositionItem);

            // If the menu is closed without choosing an item the task is cancelled. The
            // cancellation is queued after the deferred item click so a chosen item still wins.
            contextMenu.Closed += (s, e) => contextMenu.Dispatcher.BeginInvoke(DispatcherPriority.Background, new Action(() => tcs.TrySetCanceled()));
            Application.Current.Dispatcher.Invoke(() => contextMenu.IsOpen = true);

            var inputType = await tcs.Task;
            return inputType;
        }
    }
}
