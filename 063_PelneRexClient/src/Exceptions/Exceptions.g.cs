using PelneRex.Client.Exceptions.Globalization;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using System;

namespace PelneRex.Client.Exceptions
{
    /// <summary>
    /// An exception that is thrown by the Explorer.
    /// </summary>
    public class ExplorerPelneRexException : PelneRexException
    {
        /// <summary>
        /// Construct a localized exception.
        /// </summary>
        public ExplorerPelneRexException() : base()
        {
            this.ResourceFileName = "Explorer";
            this.ResourceGroupName = "Client";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Client-Explorer-0000000";
        }

        /// <summary>
        /// Construct a localized exception.
        /// </summary>
        public ExplorerPelneRexException(string message) : base(message)
        {
            this.ResourceFileName = "Explorer";
            this.ResourceGroupName = "Client";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Client-Explorer-0000000";
        }

        /// <summary>
        /// Construct a localized exception.
        /// </summary>
        public ExplorerPelneRexException(string message, Exception inner) : base(message, inner)
        {
            this.ResourceFileName = "Explorer";
            this.ResourceGroupName = "Client";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Client-Explorer-0000000";
        }

        /// <summary>
        /// Instantiate an exception with a message from the *Explorer* resource file.
        /// </summary>
        [ExceptionDisplay("Client-Explorer-0000000", "0000000", "Client", "Explorer", "WithMessage", "ExplorerPelneRexException")]
        public static ExplorerPelneRexException WithMessage(string message)
        {
            return new ExplorerPelneRexException(message).AddMetadata();
        }

        /// <summary>
        /// Instantiate an exception with a message from the *Explorer* resource file.
        /// </summary>
        public static ExplorerPelneRexException WithMessage(string message, Exception exception)
        {
            return new ExplorerPelneRexException(message, exception).AddMetadata();
        }

        /// <summary>
        /// <para>The chosen values could not be applied and the dialog closed.</para>
        /// </summary>
        [ExceptionDisplay("Client-Explorer-117C208D", "117C208D", "Client", "Explorer", "FailedToAcceptTheValuesChosenAndCloseTheDialog", "ExplorerPelneRexException")]
        public static ExplorerPelneRexException FailedToAcceptTheValuesChosenAndCloseTheDialog(Exception exception)
        {
            var message = PelneRexExceptions.Explorer.FailedToAcceptTheValuesChosenAndCloseTheDialog;
            var result = new ExplorerPelneRexException(
                message,
                exception)
            {
                ExceptionCode = "Client-Explorer-117C208D",
                ResourceKey = "FailedToAcceptTheValuesChosenAndCloseTheDialog",
                ResourceFileName = "Explorer",
                ResourceGroupName = "Client"
            };
            if (!PelneRexExceptions.Explorer.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = PelneRexExceptions.Explorer.ResourceManager.GetString("FailedToAcceptTheValuesChosenAndCloseTheDialog", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata();
        }

        /// <summary>
        /// <para>The chosen values could not be applied and the dialog closed.</para>
        /// <para>
        ///  The chosen values could not be applied and the dialog closed.
        /// </para>
        /// </summary>
        [ExceptionDisplay("Client-Explorer-623EC20D", "623EC20D", "Client", "Explorer", "FailedToAcceptValuesChosenAndCloseDialog", "ExplorerPelneRexException")]
        public static ExplorerPelneRexException FailedToAcceptValuesChosenAndCloseDialog(Exception exception)
        {
            var message = PelneRexExceptions.Explorer.FailedToAcceptValuesChosenAndCloseDialog;
            var result = new ExplorerPelneRexException(
                message,
                exception)
            {
                ExceptionCode = "Client-Explorer-623EC20D",
                ResourceKey = "FailedToAcceptValuesChosenAndCloseDialog",
                ResourceFileName = "Explorer",
                ResourceGroupName = "Client"
            };
            if (!PelneRexExceptions.Explorer.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = PelneRexExceptions.Explorer.ResourceManager.GetString("FailedToAcceptValuesChosenAndCloseDialog", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata();
        }

        /// <summary>
        /// <para>Refreshing the results on the data viewer failed.</para>
        /// </summary>
        [ExceptionDisplay("Client-Explorer-38F1C80F", "38F1C80F", "Client", "Explorer", "FailedToApplyResultsToDataViewer", "ExplorerPelneRexException")]
        public static ExplorerPelneRexException FailedToApplyResultsToDataViewer(Exception exception)
        {
            var message = PelneRexExceptions.Explorer.FailedToApplyResultsToDataViewer;
            var result = new ExplorerPelneRexException(
                message,
                exception)
            {
                ExceptionCode = "Client-Explorer-38F1C80F",
                ResourceKey = "FailedToApplyResultsToDataViewer",
                ResourceFileName = "Explorer",
                ResourceGroupName = "Client"
            };
            if (!PelneRexExceptions.Explorer.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = PelneRexExceptions.Explorer.ResourceManager.GetString("FailedToApplyResultsToDataViewer", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata();
        }

        /// <summary>
        /// <para>Refreshing the results on the data viewer failed.</para>
        /// <para>
        ///  Refreshing the results on the data viewer failed.
        /// </para>
        /// </summary>
        [ExceptionDisplay("Client-Explorer-6FF08D53", "6FF08D53", "Client", "Explorer", "FailedToApplyTheResultsToTheDataViewer", "ExplorerPelneRexException")]
        public static ExplorerPelneRexException FailedToApplyTheResultsToTheDataViewer(Exception exception)
        {
            var message = PelneRexExceptions.Explorer.FailedToApplyTheResultsToTheDataViewer;
            var result = new ExplorerPelneRexException(
                message,
                exception)
            {
                ExceptionCode = "Client-Explorer-6FF08D53",
                ResourceKey = "FailedToApplyTheResultsToTheDataViewer",
                ResourceFileName = "Explorer",
                ResourceGroupName = "Client"
            };
            if (!PelneRexExceptions.Explorer.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = PelneRexExceptions.Explorer.ResourceManager.GetString("FailedToApplyTheResultsToTheDataViewer", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata();
        }

        /// <summary>
        /// <para>Failed to set the filter on the data viewer.</para>
        /// </summary>
        [ExceptionDisplay("Client-Explorer-6EAC9A51", "6EAC9A51", "Client", "Explorer", "FailedToSetFilterOnDataViewer", "ExplorerPelneRexException")]
        public static ExplorerPelneRexException FailedToSetFilterOnDataViewer(Exception exception)
        {
            var message = PelneRexExceptions.Explorer.FailedToSetFilterOnDataViewer;
            var result = new ExplorerPelneRexException(
                message,
                exception)
            {
                ExceptionCode = "Client-Explorer-6EAC9A51",
                ResourceKey = "FailedToSetFilterOnDataViewer",
                ResourceFileName = "Explorer",
                ResourceGroupName = "Client"
            };
            if (!PelneRexExceptions.Explorer.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = PelneRexExceptions.Explorer.ResourceManager.GetString("FailedToSetFilterOnDataViewer", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata();
        }

        /// <summary>
        /// <para>Failed to set the filter on the data viewer.</para>
        /// <para>
        ///  Failed to set the filter on the data viewer.
        /// </para>
        /// </summary>
        [ExceptionDisplay("Client-Explorer-6072F41", "6072F41", "Client", "Explorer", "FailedToSetTheFilterOnTheDataViewer", "ExplorerPelneRexException")]
        public static ExplorerPelneRexException FailedToSetTheFilterOnTheDataViewer(Exception exception)
        {
            var message = PelneRexExceptions.Explorer.FailedToSetTheFilterOnTheDataViewer;
            var result = new ExplorerPelneRexException(
                message,
                exception)
            {
                ExceptionCode = "Client-Explorer-6072F41",
                ResourceKey = "FailedToSetTheFilterOnTheDataViewer",
                ResourceFileName = "Explorer",
                ResourceGroupName = "Client"
            };
            if (!PelneRexExceptions.Explorer.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = PelneRexExceptions.Explorer.ResourceManager.GetString("FailedToSetTheFilterOnTheDataViewer", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata();
        }

        /// <summary>
        /// <para>Unable to update the filter on the data viewer.</para>
        /// </summary>
        [ExceptionDisplay("Client-Explorer-6BF59949", "6BF59949", "Client", "Explorer", "FailedToUpdateFilter", "ExplorerPelneRexException")]
        public static ExplorerPelneRexException FailedToUpdateFilter(Exception exception)
        {
            var message = PelneRexExceptions.Explorer.FailedToUpdateFilter;
            var result = new ExplorerPelneRexException(
                message,
                exception)
            {
                ExceptionCode = "Client-Explorer-6BF59949",
                ResourceKey = "FailedToUpdateFilter",
                ResourceFileName = "Explorer",
                ResourceGroupName = "Client"
            };
            if (!PelneRexExceptions.Explorer.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = PelneRexExceptions.Explorer.ResourceManager.GetString("FailedToUpdateFilter", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata();
        }

        /// <summary>
        /// <para>Unable to update the filter on the data viewer.</para>
        /// <para>
        ///  Unable to update the filter on the data viewer.
        /// </para>
        /// </summary>
        [ExceptionDisplay("Client-Explorer-AF7EA176", "AF7EA176", "Client", "Explorer", "FailedToUpdateFilterDuplicate", "ExplorerPelneRexException")]
        public static ExplorerPelneRexException FailedToUpdateFilterDuplicate(Exception exception)
        {
            var message = PelneRexExceptions.Explorer.FailedToUpdateFilterDuplicate;
            var result = new ExplorerPelneRexException(
                message,
                exception)
            {
                ExceptionCode = "Client-Explorer-AF7EA176",
                ResourceKey = "FailedToUpdateFilterDuplicate",
                ResourceFileName = "Explorer",
                ResourceGroupName = "Client"
            };
            if (!PelneRexExceptions.Explorer.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = PelneRexExceptions.Explorer.ResourceManager.GetString("FailedToUpdateFilterDuplicate", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata();
        }

        /// <summary>
        /// <para>Failed to update the list of selected values on the data viewer.</para>
        /// </summary>
        [ExceptionDisplay("Client-Explorer-4D2E514F", "4D2E514F", "Client", "Explorer", "FailedToUpdateListOfSelectedValues", "ExplorerPelneRexException")]
        public static ExplorerPelneRexException FailedToUpdateListOfSelectedValues(Exception exception)
        {
            var message = PelneRexExceptions.Explorer.FailedToUpdateListOfSelectedValues;
            var result = new ExplorerPelneRexException(
                message,
                exception)
            {
                ExceptionCode = "Client-Explorer-4D2E514F",
                ResourceKey = "FailedToUpdateListOfSelectedValues",
                ResourceFileName = "Explorer",
                ResourceGroupName = "Client"
            };
            if (!PelneRexExceptions.Explorer.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = PelneRexExceptions.Explorer.ResourceManager.GetString("FailedToUpdateListOfSelectedValues", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata();
        }

        /// <summary>
        /// <para>Failed to update the list of selected values on the data viewer.</para>
        /// <para>
        ///  Failed to update the list of selected values on the data viewer.
        /// </para>
        /// </summary>
        [ExceptionDisplay("Client-Explorer-96326650", "96326650", "Client", "Explorer", "FailedToUpdateTheListOfSelectedValues", "ExplorerPelneRexException")]
        public static ExplorerPelneRexException FailedToUpdateTheListOfSelectedValues(Exception exception)
        {
            var message = PelneRexExceptions.Explorer.FailedToUpdateTheListOfSelectedValues;
            var result = new ExplorerPelneRexException(
                message,
                exception)
            {
                ExceptionCode = "Client-Explorer-96326650",
                ResourceKey = "FailedToUpdateTheListOfSelectedValues",
                ResourceFileName = "Explorer",
                ResourceGroupName = "Client"
            };
            if (!PelneRexExceptions.Explorer.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = PelneRexExceptions.Explorer.ResourceManager.GetString("FailedToUpdateTheListOfSelectedValues", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata();
        }

        /// <summary>
        /// <para>The loading worker completed but the results are null.</para>
        /// <para>
        ///  The loading worker completed but the results are null.
        /// </para>
        /// </summary>
        [ExceptionDisplay("Client-Explorer-5652EE34", "5652EE34", "Client", "Explorer", "TheWorkerCompletedButNoResultsWereReturned", "ExplorerPelneRexException")]
        public static ExplorerPelneRexException TheWorkerCompletedButNoResultsWereReturned()
        {
            var message = PelneRexExceptions.Explorer.TheWorkerCompletedButNoResultsWereReturned;
            var result = new ExplorerPelneRexException(
                message)
            {
                ExceptionCode = "Client-Explorer-5652EE34",
                ResourceKey = "TheWorkerCompletedButNoResultsWereReturned",
                ResourceFileName = "Explorer",
                ResourceGroupName = "Client"
            };
            if (!PelneRexExceptions.Explorer.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = PelneRexExceptions.Explorer.ResourceManager.GetString("TheWorkerCompletedButNoResultsWereReturned", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata();
        }

        /// <summary>
        /// <para>The loading worker completed but the results are null.</para>
        /// <para>
        ///  The loading worker completed but the results are null.
        /// </para>
        /// </summary>
        [ExceptionDisplay("Client-Explorer-9903FA61", "9903FA61", "Client", "Explorer", "WorkerCompletedButNoResultsWereReturned", "ExplorerPelneRexException")]
        public static ExplorerPelneRexException WorkerCompletedButNoResultsWereReturned()
        {
            var message = PelneRexExceptions.Explorer.WorkerCompletedButNoResultsWereReturned;
            var result = new ExplorerPelneRexException(
                message)
            {
                ExceptionCode = "Client-Explorer-9903FA61",
                ResourceKey = "WorkerCompletedButNoResultsWereReturned",
                ResourceFileName = "Explorer",
                ResourceGroupName = "Client"
            };
            if (!PelneRexExceptions.Explorer.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = PelneRexExceptions.Explorer.ResourceManager.GetString("WorkerCompletedButNoResultsWereReturned", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata();
        }

    }
    /// <summary>
    /// An exception that is thrown by the Gantt Editor.
    /// </summary>
    public class GanttPelneRexException : PelneRexException
    {
        /// <summary>
        /// Construct a localized exception.
        /// </summary>
        public GanttPelneRexException() : base()
        {
            this.ResourceFileName = "Gantt";
            this.ResourceGroupName = "Client";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Client-Gantt-0000000";
        }

        /// <summary>
        /// Construct a localized exception.
        /// </summary>
        public GanttPelneRexException(string message) : base(message)
        {
            this.ResourceFileName = "Gantt";
            this.ResourceGroupName = "Client";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Client-Gantt-0000000";
        }

        /// <summary>
        /// Construct a localized exception.
        /// </summary>
        public GanttPelneRexException(string message, Exception inner) : base(message, inner)
        {
            this.ResourceFileName = "Gantt";
            this.ResourceGroupName = "Client";
            this.ResourceKey = "DynamicMessage";
            this.ExceptionCode = "Client-Gantt-0000000";
        }

        /// <summary>
        /// Instantiate an exception with a message from the *Gantt* resource file.
        /// </summary>
        [ExceptionDisplay("Client-Gantt-0000000", "0000000", "Client", "Gantt", "WithMessage", "GanttPelneRexException")]
        public static GanttPelneRexException WithMessage(string message)
        {
            return new GanttPelneRexException(message).AddMetadata();
        }

        /// <summary>
        /// Instantiate an exception with a message from the *Gantt* resource file.
        /// </summary>
        public static GanttPelneRexException WithMessage(string message, Exception exception)
        {
            return new GanttPelneRexException(message, exception).AddMetadata();
        }

        /// <summary>
        /// <para>Failed to bring the plan into vertical view.</para>
        /// </summary>
        [ExceptionDisplay("Client-Gantt-DD7598ED", "DD7598ED", "Client", "Gantt", "FailedToBringThePlanIntoVerticalView", "GanttPelneRexException")]
        public static GanttPelneRexException FailedToBringThePlanIntoVerticalView(Exception exception)
        {
            var message = PelneRexExceptions.Gantt.FailedToBringThePlanIntoVerticalView;
            var result = new GanttPelneRexException(
                message,
                exception)
            {
                ExceptionCode = "Client-Gantt-DD7598ED",
                ResourceKey = "FailedToBringThePlanIntoVerticalView",
                ResourceFileName = "Gantt",
                ResourceGroupName = "Client"
            };
            if (!PelneRexExceptions.Gantt.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = PelneRexExceptions.Gantt.ResourceManager.GetString("FailedToBringThePlanIntoVerticalView", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata();
        }

        /// <summary>
        /// <para>Failed to select the plan provided in the treeview.</para>
        /// <para>
        ///  Failed to select the plan provided in the treeview.
        /// </para>
        /// </summary>
        [ExceptionDisplay("Client-Gantt-7AC71050", "7AC71050", "Client", "Gantt", "FailedToSelectThePlanProvidedInTheTreeview", "GanttPelneRexException")]
        public static GanttPelneRexException FailedToSelectThePlanProvidedInTheTreeview(Exception exception)
        {
            var message = PelneRexExceptions.Gantt.FailedToSelectThePlanProvidedInTheTreeview;
            var result = new GanttPelneRexException(
                message,
                exception)
            {
                ExceptionCode = "Client-Gantt-7AC71050",
                ResourceKey = "FailedToSelectThePlanProvidedInTheTreeview",
                ResourceFileName = "Gantt",
                ResourceGroupName = "Client"
            };
            if (!PelneRexExceptions.Gantt.Culture.IsInvariantUICulture())
            {
                result.InvariantMessage = PelneRexExceptions.Gantt.ResourceManager.GetString("FailedToSelectThePlanProvidedInTheTreeview", System.Globalization.CultureInfo.InvariantCulture);
            }
            return result.AddMetadata();
        }

    }
}
