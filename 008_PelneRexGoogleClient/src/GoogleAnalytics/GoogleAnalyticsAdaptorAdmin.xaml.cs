/*
 * Implements the WPF designer panel for a Google Analytics web adaptor. When the edited adaptor
 * changes, it copies the adaptor's client secret into the secret editor, resets the authorization
 * flags and seeds the UTM parameter list; the editor's change handlers then write edits back.
 * Authorization runs in two steps: a button opens the authentication URL in the system browser,
 * and a second button turns the code the user pastes back into a refresh token. Goals, metrics and
 * UTM meta tag commands are handled through routed commands. The meta tag popup works on the
 * adaptor's MetaTags directly, while _tempTags keeps a snapshot: it is taken on open, refreshed on
 * save and restored when the popup closes.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Linq;
using System.Web;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Newtonsoft.Json;
using PelneRex.Google.Client.GoogleAnalytics.Command;
using PelneRex.Google.Shared.GoogleAnalytics;
using PelneRex.Plugins.Exceptions;
using PelneRex.Resonance.ClientFramework;
using PelneRex.Resonance.ClientFramework.AdaptorDesigner;
using PelneRex.Resonance.ClientFramework.Controls;
using PelneRex.Resonance.ClientFramework.Helpers;
using PelneRex.Shared;
using PelneRex.Shared.Plugins;
using PelneRex.Shared.Serialization;
using GlobalizationResources = PelneRex.Plugins.Globalization.Shared;

namespace PelneRex.Google.Client.GoogleAnalytics
{
    /// <summary>
    ///     Interaction logic for GoogleAnalyticsAdaptorAdmin.xaml
    /// </summary>
    [ResonancePlugin("89f4724b-2fd1-4dde-8755-d15f625b2053", TitleKey = "PelneRex.Plugins.Globalization.Shared.GoogleAnalyticsAdaptorAdmin", IsAdministrationRequired = false, Type = "WebAdaptorDesigner", XAMLFileName = "/PelneRex.Client;component/GoogleAnalytics/GoogleAnalyticsAdaptorAdmin.xaml")]
    public partial class GoogleAnalyticsAdaptorAdmin : WebAdaptorDesignerBase, System.ComponentModel.INotifyPropertyChanged
    {
        private bool _hasKeyVaultProvider;
        /// <summary>
        /// Snapshot of the adaptor's meta tags as key/value pairs, taken when the meta tag popup
        /// opens. It lets a closed popup restore the last accepted tags.
        /// </summary>
        private readonly List<KeyValuePair<string, string>> _tempTags;
        public GoogleAnalyticsAdaptorAdmin()
        {
            InitializeComponent();
            _tempTags = new List<KeyValuePair<string, string>>();
        }

        /// <summary>
        /// Bound in XAML to show or hide the key vault parts of the secret editor; filled from the
        /// client session when the control loads.
        /// </summary>
        public bool HasKeyVaultProvider
        {
            get
            {
                return _hasKeyVaultProvider;
            }
            set
            {
                // Raises a change only for a real change, so setting the same value twice notifies
                // bindings once.
                if (_hasKeyVaultProvider == value)
                {
                    return;
                }
                _hasKeyVaultProvider = value;
                RaisePropertyChanged("HasKeyVaultProvider");
            }
        }


        /// <summary>
        /// Declared with new, so it hides any inherited PropertyChanged member;
        /// RaisePropertyChanged raises only this event.
        /// </summary>
        public new event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
        public override string DisplayName
        {
            get { return GlobalizationResources.GoogleAnalytics; }
        }

        public override string Icon
        {
            get
            {
                return @"/PelneRex.Client;component/images/webstats_64.png";
            }
        }

        /// <summary>
        /// Wraps any failure of the adaptor constructor in a plugin exception so the framework
        /// reports a specific error.
        /// </summary>
        public override ISerializor CreateNewObjectInstance()
        {
            try
            {
                return new GoogleAnalyticsAdaptor();
            }
            catch (Exception exc)
            {
                throw GoogleAnalyticsPelneRexException.FailedToCreateANewGoogleAnalyticsAdapterObject(exc);
            }
        }

        public override Type ObjectType
        {
            get { return typeof(GoogleAnalyticsAdaptor); }
        }

        /// <summary>
        /// Both browser callbacks delegate to HandleWebBrowserEvent. If that throws, the browser is
        /// told to close and the error is shown, so a failing page never leaves the auth window
        /// open.
        /// </summary>
        public override void OnAuthWebBrowserNavigating(Uri uri, out bool closeBrowser)
        {
            try
            {
                closeBrowser = HandleWebBrowserEvent(uri);
            }
            catch (Exception exc)
            {
                closeBrowser = true;
                AppMessageExceptionHandler.HandleUIException(exc);
            } 
        }

        public override void OnAuthWebBrowserNavigated(Uri uri, out bool closeBrowser)
        {
            try
            {
                closeBrowser = HandleWebBrowserEvent(uri);
            }
            catch (Exception exc)
            {
                closeBrowser = true;
                AppMessageExceptionHandler.HandleUIException(exc);
            }
        }

        /// <summary>
        /// Loads the newly selected adaptor into the parts of the UI that are not data bound and
        /// normalises its UTM parameter list. It does nothing unless the current adaptor is a
        /// GoogleAnalyticsAdaptor.
        /// </summary>
        protected override void OnCurrentAdaptorChanged()
        {
            GoogleAnalyticsAdaptor adaptor;
            if (this.CurrentAdaptor == null || (adaptor = this.CurrentAdaptor as GoogleAnalyticsAdaptor) == null)
                return;
            // The secret editor is filled by hand here. Its change handlers below copy each field
            // back to adaptor.ClientSecret.
            this.ClientSecretEditor.Password = adaptor.ClientSecret.ClearTextPassword;
            this.ClientSecretEditor.UseSecret = adaptor.ClientSecret.UseKeyVaultSecret;
            this.ClientSecretEditor.SecretText = adaptor.ClientSecret.KeyVaultSecretName;
            // An adaptor loaded unchanged from storage starts at the authorization step, not
            // halfway through a token request.
            if (adaptor.PersistanceState == ePersistanceState.Unchanged)
            {
                adaptor.IsWaitingToken = false;
                adaptor.IsWaitingAuthorization = true;
            }
            // Seeds six default UTM entries for a stored adaptor with no list, or a new adaptor
            // with an empty list. A new adaptor with a null list matches neither this branch nor
            // the else branch, so it stays null. A stored adaptor with an empty list only gets
            // utm_id.
            if ((adaptor.UTMParameters == null && adaptor.PersistanceState == ePersistanceState.Unchanged) || (adaptor.UTMParameters?.Count < 1 && adaptor.PersistanceState == ePersistanceState.Added))
            {
                adaptor.UTMParameters = new ObservableCollection<GoogleUTMParameters>
                {
                    new GoogleUTMParameters
                    {
                        Name = "utm_id",
                        GoogleUTMParamValue = string.Empty
                    },
                    new GoogleUTMParameters
                    {
                        Name = "utm_source",
                        GoogleUTMParamValue = string.Empty
                    },
                    new GoogleUTMParameters
                    {
                        Name = "utm_medium",
                        GoogleUTMParamValue = string.Empty
                    },
                    new GoogleUTMParameters
                    {
                        Name = "utm_content",
                        GoogleUTMParamValue = string.Empty
                    },
                    new GoogleUTMParameters
                    {
                        Name = "utm_campaign",
                        GoogleUTMParamValue = string.Empty
                    },
                    new GoogleUTMParameters
                    { 
                        Name = "utm_term",
                        GoogleUTMParamValue = string.Empty
                    },
                };
            }
            else if (adaptor.UTMParameters != null)
            {
                // Add missing utm_id in the list
                if (!adaptor.UTMParameters.Any(e => e.Name == "utm_id"))
                {
                    // utm_id goes in front of the existing entries. Example: a stored list of the
                    // five other utm_ names becomes six entries with utm_id first.
                    adaptor.UTMParameters.Insert(0, new GoogleUTMParameters
                    {
                        Name = "utm_id",
                        GoogleUTMParamValue = string.Empty
                    });
                }
            }
        }

        /// <summary>
        /// Enables a command only when the current adaptor is a GoogleAnalyticsAdaptor and the
        /// parameter has the right type: a string for AddNewItem, a goal or metric for RemoveItem,
        /// anything for the two meta tag commands.
        /// </summary>
        private void CommandBinding_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            try
            {
                if (CurrentAdaptor as GoogleAnalyticsAdaptor != null && e.Command == ResonanceCommands.AddNewItem && e.Parameter is string)
                {
                    e.CanExecute = true;
                }
                else if (CurrentAdaptor as GoogleAnalyticsAdaptor != null && e.Command == ResonanceCommands.RemoveItem && (e.Parameter is GoogleGoal || e.Parameter is GoogleMetric))
                {
                    e.CanExecute = true;
                }
                else if (CurrentAdaptor as GoogleAnalyticsAdaptor != null && e.Command == GoogleAnalyticsAdaptorCommands.AddMetaTagCommand)
                {
                    e.CanExecute = true;
                }
                else if (CurrentAdaptor as GoogleAnalyticsAdaptor != null && e.Command == GoogleAnalyticsAdaptorCommands.ClearMetaTagCommand)
                {
                    e.CanExecute = true;
                }
                else
                {
                    // Leaves the event unhandled so other command bindings up the tree can decide.
                    e.Handled = false;
                }
            }
            catch (Exception exc)
            {
                AppMessageExceptionHandler.HandleUIException(exc);
            }
        }

        /// <summary>
        /// Carries out the commands that CommandBinding_CanExecute enables. Each command branch
        /// casts CurrentAdaptor directly and relies on that check having passed.
        /// </summary>
        private void CommandBinding_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                if (e.Command == ResonanceCommands.AddNewItem)
                {
                    string param = e.Parameter as string;
                    if (param != null)
                    {
                        GoogleAnalyticsAdaptor adap = (GoogleAnalyticsAdaptor)this.CurrentAdaptor;
                        // The parameter is matched case-insensitively; "goal" and "metric" are the
                        // only strings acted on, and any other string does nothing but still
                        // counts as handled.
                        if (string.Equals(param, "goal", StringComparison.InvariantCultureIgnoreCase))
                        {
                            // The new item gets a name built by CollectionHelper from the
                            // localized default name and the existing goals; every new goal starts
                            // with GoalIndex 1.
                            string newGoalName = CollectionHelper.GetUniqueName(GlobalizationResources.NewKeyEvent, adap.Goals, true);
                            adap.Goals.Add(new GoogleGoal { Name = newGoalName, GoalIndex = 1 });
                        }
                        else if (string.Equals(param, "metric", StringComparison.InvariantCultureIgnoreCase))
                        {
                            string custmetricName = CollectionHelper.GetUniqueName(GlobalizationResources.NewMetric, adap.Metrics, true);
                            adap.Metrics.Add(new GoogleMetric { Name = custmetricName });
                        }
                    }
                    else
                    {
                        e.Handled = false;
                    }
                }
                else if (e.Command == ResonanceCommands.RemoveItem)
                {
                    GoogleAnalyticsAdaptor adap = (GoogleAnalyticsAdaptor)this.CurrentAdaptor;
                    if (e.Parameter is GoogleGoal)
                    {
                        GoogleGoal goal = e.Parameter as GoogleGoal;
                        // Removes only items that really belong to the adaptor; a null Goals or
                        // Metrics collection is skipped because the null-conditional comparison to
                        // true is false.
                        if (adap.Goals?.Contains(goal) == true)
                        {
                            adap.Goals.Remove(goal);
                        }
                    }
                    else if (e.Parameter is GoogleMetric)
                    {
                        GoogleMetric metric = e.Parameter as GoogleMetric;
                        if (adap.Metrics?.Contains(metric) == true)
                        {
                            adap.Metrics.Remove(metric);
                        }
                    }
                   
                }
                else if (e.Command == GoogleAnalyticsAdaptorCommands.AddMetaTagCommand)
                {
                    GoogleAnalyticsAdaptor adap = (GoogleAnalyticsAdaptor)this.CurrentAdaptor;
                    var selectedUtmParameter = (GoogleUTMParameters)UtmListBox.SelectedItem;
                    // The selected entry is looked up by name in the adaptor's own list.
                    // SingleOrDefault throws if two entries share a name, and the catch below
                    // reports it.
                    var utmParameter = adap.UTMParameters.SingleOrDefault(s => s.Name == selectedUtmParameter.Name);
                    if (utmParameter == null)
                    {
                        return;
                    }
                    // Preselects in the popup every global meta tag already attached to this UTM
                    // parameter, compared by tag name ignoring case, so the popup opens showing
                    // the current choice.
                    AddMetaTagToUtmParameterListListBox.SelectedItems.Clear();
                    foreach (var tag in from object item in this.AddMetaTagToUtmParameterListListBox.Items select (GoogleMetaTags)item)
                    {
                        if (utmParameter.UtmParameterMetaTags.Where(x => string.Equals(x.MetaTag, tag.MetaTag, StringComparison.InvariantCultureIgnoreCase)).Any())
                        {
                            AddMetaTagToUtmParameterListListBox.SelectedItems.Add(tag);
                        }
                    }
                    this.MetaTagsAddUtmParameterPopup.IsOpen = true;
                }
                else if (e.Command == GoogleAnalyticsAdaptorCommands.ClearMetaTagCommand)
                {
                    GoogleAnalyticsAdaptor adap = (GoogleAnalyticsAdaptor)this.CurrentAdaptor;
                    var selectedUtmParameter = (GoogleUTMParameters)UtmListBox.SelectedItem;
                    var utmParameter = adap.UTMParameters.SingleOrDefault(s => s.Name == selectedUtmParameter.Name);
                    if (utmParameter == null)
                    {
                        return;
                    }
                    // Clearing the tags is not a property change on the parameter, so IsEnabled is
                    // re-raised to make its bindings look again.
                    utmParameter.UtmParameterMetaTags.Clear();
                    if (utmParameter.IsEnabled)
                        utmParameter.NotifyPropertyChanged("IsEnabled");
                    utmParameter.GoogleUTMParamValue = string.Empty;
                    utmParameter.GoogleUTMParameterTempValue = string.Empty;
                }
                else
                {
                    e.Handled = false;
                }
            }
            catch (Exception exc)
            {
                AppMessageExceptionHandler.HandleUIException(exc);
            }
        }

        /// <summary>
        /// Reads once, at load time, whether the session has a key vault provider, which controls
        /// whether secrets can come from a vault.
        /// </summary>
        private void ThisConnector_Loaded(object sender, RoutedEventArgs e)
        {
            HasKeyVaultProvider = (ClientSessionHelper.CurrentSession).HasKeyVaultProvider;
        }

        /// <summary>
        /// OriginalSource is the element that really took focus, which may sit deep inside a list
        /// item template; UIHelper.SelectListRow is given that element.
        /// </summary>
        private void control_GotFocus(object sender, RoutedEventArgs e)
        {
            try
            {
                var ctrl = e.OriginalSource as FrameworkElement;
                if (ctrl == null) return;
                UIHelper.SelectListRow(ctrl);
            }
            catch (Exception exc)
            {
                AppMessageExceptionHandler.HandleUIException(exc);
            }
        }

        /// <summary>
        /// First authorization step: opens the adaptor's authentication URL and marks the adaptor
        /// as waiting for the code.
        /// </summary>
        private void startAuthButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                GoogleAnalyticsAdaptor adap = this.CurrentAdaptor as GoogleAnalyticsAdaptor;
                if (adap is null)
                {
                    return;
                }

                string url = adap.GetAuthenticationURL();

                // An empty URL is raised as an error at once rather than handed to the shell.
                if (string.IsNullOrEmpty(url))
                {
                    throw GoogleAnalyticsPelneRexException.FailedToRetrieveTheAuthenticationUrlForTheGoogleAnalyticsWebAdaptor();
                }
                try
                {
                    // UseShellExecute makes the shell open the URL in the default browser.
                    // Disposing the Process object frees only its handle, not the browser.
                    using (Process p = new Process())
                    {
                        p.StartInfo.UseShellExecute = true;
                        p.StartInfo.FileName = url;
                        p.Start();
                    }
                    // Set only after the browser started; a launch failure becomes a user
                    // exception carrying the system's message.
                    adap.IsWaitingToken = true;
                }
                catch (Exception exc)
                {
                    throw GoogleAnalyticsUserException.WithMessage(exc.Message);
                }
            }
            catch (Exception exc)
            {
                AppMessageExceptionHandler.HandleUIException(exc);
            }
        }

        /// <summary>
        /// Drops the stored refresh token and the entered code and returns the adaptor to the
        /// authorization step, so the flow can run again.
        /// </summary>
        private void resetAuthButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                GoogleAnalyticsAdaptor adap = this.CurrentAdaptor as GoogleAnalyticsAdaptor;
                if (adap == null)
                {
                    return;
                }
                adap.RefreshToken = null;
                adap.IsWaitingToken = false;
                adap.IsWaitingAuthorization = true;
                adap.GooglePin = string.Empty;
            }
            catch (Exception exc)
            {
                AppMessageExceptionHandler.HandleUIException(exc);
            }
        }

        /// <summary>
        /// Second authorization step: exchanges the code the user pasted from Google for a refresh
        /// token.
        /// </summary>
        private void submitPinButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                GoogleAnalyticsAdaptor adap = this.CurrentAdaptor as GoogleAnalyticsAdaptor;
                if (adap != null)
                {
                    if (string.IsNullOrEmpty(adap.GooglePin))
                    {
                        throw GoogleAnalyticsUserException.PleaseEnterTheCodeProvidedByGoogle();
                    }
                    try
                    {
                        // The code is trimmed before the exchange; any exception from
                        // CreateRefreshToken is reported as an invalid code, and the waiting flags
                        // stay as they were.
                        adap.RefreshToken = adap.CreateRefreshToken(adap.GooglePin.Trim());
                    }
                    catch (Exception exc)
                    {
                        throw GoogleAnalyticsUserException.TheCodeYouHaveEnteredIsNotValid(exc);
                    }
                    adap.IsWaitingToken = false;
                    adap.IsWaitingAuthorization = false;
                }
            }
            catch (Exception exc)
            {
                AppMessageExceptionHandler.HandleUIException(exc);
            }
        }

        /// <summary>
        /// The three ClientSecretEditor handlers copy one editor field each into
        /// adaptor.ClientSecret. They skip while IsClosing is set, so changes the editor raises
        /// during teardown are not written.
        /// </summary>
        private void ClientSecretEditor_PasswordChanged(object sender, RoutedEventArgs e)
        {
            try
            {
                GoogleAnalyticsAdaptor analyticsAdaptor = this.CurrentAdaptor as GoogleAnalyticsAdaptor;
                if (analyticsAdaptor == null || this.IsClosing)
                    return;
                analyticsAdaptor.ClientSecret.ClearTextPassword = this.ClientSecretEditor.Password;
            }
            catch (Exception exc)
            {
                AppMessageExceptionHandler.HandleUIException(exc);
            }
        }

        private void ClientSecretEditor_UseSecretChanged(object sender, RoutedEventArgs e)
        {
            try
            {
                GoogleAnalyticsAdaptor analyticsAdaptor = this.CurrentAdaptor as GoogleAnalyticsAdaptor;
                if (analyticsAdaptor == null || this.IsClosing)
                    return;
                analyticsAdaptor.ClientSecret.UseKeyVaultSecret = this.ClientSecretEditor.UseSecret;
            }
            catch (Exception exc)
            {
                AppMessageExceptionHandler.HandleUIException(exc);
            }
        }

        private void ClientSecretEditor_SecretTextChanged(object sender, RoutedEventArgs e)
        {
            try
            {
                GoogleAnalyticsAdaptor analyticsAdaptor = this.CurrentAdaptor as GoogleAnalyticsAdaptor;
                if (analyticsAdaptor == null || this.IsClosing)
                    return;
                analyticsAdaptor.ClientSecret.KeyVaultSecretName = this.ClientSecretEditor.SecretText;
            }
            catch (Exception exc)
            {
                AppMessageExceptionHandler.HandleUIException(exc);
            }
        }

        /// <summary>
        /// Parses the query and fragment of the navigated URI but uses neither result. It returns
        /// false for every URI that parses, null included, so the browser stays open. Only a parse
        /// failure reaches the callers, wrapped in a plugin exception, and they then close the
        /// browser.
        /// </summary>
        private static bool HandleWebBrowserEvent(Uri uri)
        {
            try
            {
                if(uri is null)
                {
                    return false;
                }

                _ = HttpUtility.ParseQueryString(uri.Fragment);
                _ = HttpUtility.ParseQueryString(uri.Query);
                return false;
            }
            catch (Exception exc)
            {
                throw GoogleAnalyticsPelneRexException.FailedToHandleWebBrowserEvent(exc);
            }
        }

        /// <summary>
        /// Takes the _tempTags snapshot before the meta tag popup opens, so closing without saving
        /// can put the old tags back.
        /// </summary>
        private void ManageMetaTagButton_OnClick(object sender, RoutedEventArgs e)
        {
            try
            {
                GoogleAnalyticsAdaptor adap = (GoogleAnalyticsAdaptor)this.CurrentAdaptor;
                if (adap.MetaTags == null)
                {
                    return;
                }
                UpdateCollection(adap.MetaTags, _tempTags);
                this.MetaTagsPopup.IsOpen = true;
            }
            catch (Exception exc)
            {
                AppMessageExceptionHandler.HandleUIException(exc);
            }
        }

        private void CancelMetaTagsButton_OnClick(object sender, RoutedEventArgs e)
        {
            try
            {
                // Removes half-filled rows before closing; the popup's close handler then restores
                // the snapshot and drops the other unsaved edits.
                ClearEmptyMetaTags();
                this.MetaTagsPopup.IsOpen = false;
            }
            catch (Exception exc)
            {
                AppMessageExceptionHandler.HandleUIException(exc);
            }
        }

        private void AddMetatagButton_OnClick(object sender, RoutedEventArgs e)
        {
            try
            {
                GoogleAnalyticsAdaptor adap = (GoogleAnalyticsAdaptor)this.CurrentAdaptor;
                if (adap.MetaTags == null)
                {
                    return;
                }
                // Adds a blank row for the user to fill in. Blank rows are rejected by Save and
                // pruned by ClearEmptyMetaTags.
                adap.MetaTags.Add(new GoogleMetaTags { MetaTag = string.Empty, Value = string.Empty });
            }
            catch (Exception exc)
            {
                AppMessageExceptionHandler.HandleUIException(exc);
            }
        }

        /// <summary>
        /// Accepts the meta tag edits only if every tag has both a name and a value and no name
        /// repeats. On failure the popup stays open and the error is shown.
        /// </summary>
        private void SaveMetaTagsButton_OnClick(object sender, RoutedEventArgs e)
        {
            try
            {
                GoogleAnalyticsAdaptor adap = (GoogleAnalyticsAdaptor)this.CurrentAdaptor;
                // The list box's ItemsSource is taken as the adaptor's collection, so the rows the
                // user edited are the ones checked and kept.
                adap.MetaTags = (ObservableCollection<GoogleMetaTags>)MetaTagListListBox.ItemsSource;
                foreach (var tag in adap.MetaTags)
                {
                    if (string.IsNullOrEmpty(tag.MetaTag) || string.IsNullOrEmpty(tag.Value))
                    {
                        throw GoogleAnalyticsUserException.MetaDataShouldNotBeEmpty();
                    }
                }
                // Duplicates are found by exact, case-sensitive name. Example: tags src, src, med
                // give the list [src], and src is named in the error.
                List<string> duplicates = adap.MetaTags.GroupBy(metaTag => metaTag.MetaTag).Where(metaTagG => metaTagG.Count() > 1).Select(metaTagG => metaTagG.Key).ToList();
                if (duplicates.Any())
                {
                    throw GoogleAnalyticsUserException.MetaTagUsedMoreThanOnce(duplicates.FirstOrDefault());
                }
                // Refreshing the snapshot before closing means the restore done on close writes
                // back the saved tags, not the old ones. UTM values built from the tags are then
                // recalculated.
                UpdateCollection(adap.MetaTags, _tempTags);
                adap.UpdateUtmParametersValue();
                this.MetaTagsPopup.IsOpen = false;
            }
            catch (Exception exc)
            {
                AppMessageExceptionHandler.HandleUIException(exc);
            }
        }

        private void RemoveMetaTagButton_OnClick(object sender, RoutedEventArgs e)
        {
            try
            {
                GoogleAnalyticsAdaptor adap = (GoogleAnalyticsAdaptor)this.CurrentAdaptor;
                adap.MetaTags.Remove((GoogleMetaTags)this.MetaTagListListBox.SelectedItem);
            }
            catch (Exception exc)
            {
                AppMessageExceptionHandler.HandleUIException(exc);
            }
        }

        /// <summary>
        /// Rebuilds the selected UTM parameter from the meta tags ticked in the popup, in selection
        /// order. The values are joined with the adaptor's separator in GoogleUTMParamValue, and
        /// the tag names in GoogleUTMParameterTempValue.
        /// </summary>
        private void AddMetaTagsToUtmParameterButton_OnClick(object sender, RoutedEventArgs e)
        {
            try
            {
                GoogleAnalyticsAdaptor adap = (GoogleAnalyticsAdaptor)this.CurrentAdaptor;
                var selectedUtmParameter = (GoogleUTMParameters)this.UtmListBox.SelectedItem;
                var utmParameter = adap.UTMParameters.SingleOrDefault(s => s.Name == selectedUtmParameter.Name);
                if (utmParameter == null)
                {
                    return;
                }
                utmParameter.GoogleUTMParamValue = string.Empty;
                utmParameter.GoogleUTMParameterTempValue = string.Empty;
                // A new collection replaces the old tag list, so tags no longer ticked are
                // dropped.
                utmParameter.UtmParameterMetaTags = new ObservableCollection<GoogleMetaTags>();
                foreach (GoogleMetaTags tag in this.AddMetaTagToUtmParameterListListBox.SelectedItems)
                {
                    // A separator is added only once the value already holds non-whitespace text.
                    // Example: with separator "-" and tags a=x then b=y, the value becomes "x-y"
                    // and the temp value "a-b".
                    if (!string.IsNullOrWhiteSpace(utmParameter.GoogleUTMParamValue))
                    {
                        utmParameter.GoogleUTMParamValue += adap.Separator;
                        utmParameter.GoogleUTMParameterTempValue += adap.Separator;
                    }
                    utmParameter.UtmParameterMetaTags.Add(tag);
                    utmParameter.GoogleUTMParamValue += tag.Value;
                    utmParameter.GoogleUTMParameterTempValue += tag.MetaTag;
                }
                // Re-raised because the tag list and values changed without IsEnabled itself being
                // set.
                utmParameter.NotifyPropertyChanged("IsEnabled");
                this.MetaTagsAddUtmParameterPopup.IsOpen = false;
            }
            catch (Exception exc)
            {
                AppMessageExceptionHandler.HandleUIException(exc);
            }
        }

        private void CancelAddMetaTagsButton_OnClick(object sender, RoutedEventArgs e)
        {
            try
            {
                this.MetaTagsAddUtmParameterPopup.IsOpen = false;
            }
            catch (Exception exc)
            {
                AppMessageExceptionHandler.HandleUIException(exc);
            }
        }

        /// <summary>
        /// Prunes blank rows, then refills adap.MetaTags from the _tempTags snapshot. After a save
        /// the snapshot already matches, so only unsaved edits are lost.
        /// </summary>
        private void MetaTagsPopup_OnClosed(object sender, EventArgs e)
        {
            GoogleAnalyticsAdaptor adap = (GoogleAnalyticsAdaptor)this.CurrentAdaptor;
            ClearEmptyMetaTags();
            UpdateCollection(_tempTags, adap.MetaTags);
        }

        /// <summary>
        /// Removes in place every meta tag with an empty name or value. After RemoveAt the next
        /// item shifts into index i, so i only advances past kept items.
        /// </summary>
        private void ClearEmptyMetaTags()
        {
            GoogleAnalyticsAdaptor adap = (GoogleAnalyticsAdaptor)this.CurrentAdaptor;
            adap.MetaTags = (ObservableCollection<GoogleMetaTags>)MetaTagListListBox.ItemsSource;
            var i = 0;
            // The early return is needed because the do-while reads index 0 before testing
            // anything.
            if (!adap.MetaTags.Any())
            {
                return;
            }
            // Example: [ok, blank, blank, ok]. i=0 is kept and i becomes 1; both blanks are
            // removed at index 1; the last ok is kept, i becomes 2 and the loop stops.
            do
            {
                if (string.IsNullOrEmpty(adap.MetaTags[i].MetaTag) || string.IsNullOrEmpty(adap.MetaTags[i].Value))
                {
                    adap.MetaTags.RemoveAt(i);
                }
                else
                {
                    ++i;
                }
            } while (adap.MetaTags.Any() && i < adap.MetaTags.Count);
        }

        /// <summary>
        /// Copies meta tags in either direction, chosen by the destination's type. An
        /// ObservableCollection destination is cleared and refilled from a key/value list. A
        /// key/value list destination is refilled from an ObservableCollection. The source must be
        /// the other type or the cast throws; a null on either side, or an unrecognised destination
        /// type, does nothing.
        /// </summary>
        private static void UpdateCollection(object sourceCollections, object destinationCollections)
        {
            if (sourceCollections == null || destinationCollections == null)
            {
                return;
            }
            if (destinationCollections is ObservableCollection<GoogleMetaTags> destinations)
            {
                destinations.Clear();
                foreach (KeyValuePair<string, string> source in (List<KeyValuePair<string, string>>)sourceCollections)
                {
                    // New GoogleMetaTags objects are created, so the restored collection shares no
                    // tag instances with the rows that were edited.
                    destinations.Add(new GoogleMetaTags { MetaTag = source.Key, Value = source.Value });
                }
            }
            else if (destinationCollections is List<KeyValuePair<string, string>> destinationsL)
            {
                destinationsL.Clear();
                foreach (GoogleMetaTags source in (ObservableCollection<GoogleMetaTags>)sourceCollections)
                {
                    destinationsL.Add(new KeyValuePair<string, string>(source.MetaTag, source.Value));
                }
            }
        }
    }
}
