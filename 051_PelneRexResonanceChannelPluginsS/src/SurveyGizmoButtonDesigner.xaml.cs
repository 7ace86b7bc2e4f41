/*
 * Lets a user pick a channel, then a survey, then a survey link, and stores the picks on a
 * SurveyGizmoButtonInsert. When the designer becomes visible it fills the channel list and
 * reselects the insert's saved channel. Picking a channel either loads subscription groups on a
 * background worker or, in restore mode, redisplays the surveys already cached on the insert. When
 * the worker completes, it clears the insert's survey state, converts the loaded groups into
 * SurveyCampaigns and reselects the previous survey and link by id. Picking a survey parses that
 * survey's link XML into the link list. The _isUsedOfflineSurvey flag and the insert's
 * EnablePersistenceStateChange are shared across handlers to steer restore-time behaviour.
 */
using PelneRex.Plugins.Exceptions;
using PelneRex.Resonance.ClientFramework.DigitalContent;
using PelneRex.Resonance.ClientFramework.Helpers;
using PelneRex.Resonance.Process.Interactions.Channels;
using PelneRex.Resonance.Process.Interactions.Offers;
using PelneRex.Resonance.ClientPlugins.SurveyGizmo;
using PelneRex.Resonance.Process;
using PelneRex.Resonance.ClientFramework.Services;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.Plugins;
using PelneRex.Shared;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Xml.Linq;
using System.ComponentModel;


namespace PelneRex.Resonance.ChannelPlugins.SurveyGizmo
{
    [ResonancePlugin("9EE05FE1-8AF1-4592-9654-8713A45282EC",
        TitleKey = "PelneRex.Plugins.Globalization.Shared.AlchemerButtonDesigner", IsAdministrationRequired = false,
        Type = "ContentInsertDesigner",
        XAMLFileName = "pack://application:,,,/PelneRex.Client;component/SurveyGizmoButtonDesigner.xaml",
        Icon = "pack://application:,,,/PelneRex.Client;component/images/alchemer_squarelogo.png",
        IsDocumentDatabaseEnabled = true)]
    public partial class SurveyGizmoButtonDesigner : Resonance.ClientFramework.DigitalContent.ContentInsertDesignerBase
    {
        /// <summary>
        /// Single worker for loading subscription groups; Control_LoadSubscriptions starts it only
        /// when it is not busy, so a request made during a running load is dropped, not queued.
        /// </summary>
        private readonly BackgroundWorker _loadItemsBackgroundWorker;
        /// <summary>
        /// When true, Control_LoadSubscriptions redisplays the insert's cached SurveySubscriptions
        /// instead of querying; it is reset only in the finally block of
        /// ChannelComboBox_SelectionChanged.
        /// </summary>
        private bool _isUsedOfflineSurvey = false;
        public SurveyGizmoButtonDesigner() : base()
        {
            InitializeComponent();
            // DoWork runs on a pool thread; when started from the UI thread, RunWorkerCompleted is
            // raised back on it, which is why only the completion handler touches controls.
            _loadItemsBackgroundWorker = new BackgroundWorker();
            _loadItemsBackgroundWorker.DoWork += LoadItemsBackgroundWorker_DoWork;
            _loadItemsBackgroundWorker.RunWorkerCompleted += LoadItemsBackgroundWorker_RunWorkerCompleted;
        }
        #region ContentInsertDesignerBase overrides

        public override string DisplayName
        {
            get { return PelneRex.Plugins.Globalization.Shared.AlchemerPage; }
        }

        public override string Title
        {
            get { return PelneRex.Plugins.Globalization.Shared.AlchemerButton; }
        }

        public override string Icon
        {
            get { return "pack://application:,,,/PelneRex.Client;component/images/alchemer_squarelogo.png"; }
        }

        public override bool IsChooserAllowed
        {
            get { return false; }
        }

        public override bool IsEditAllowed
        {
            get { return true; }
        }

        public override bool IsViewFileInfoAllowed
        {
            get { return false; }
        }

        public override Type ObjectType
        {
            get { return typeof(SurveyGizmoButtonInsert); }
        }

        /// <summary>
        /// Returns a fresh instance of the same type ObjectType reports.
        /// </summary>
        public override ISerializor CreateNewObjectInstance()
        {
            return new SurveyGizmoButtonInsert();
        }

        #endregion
        #region Background workers

        private void LoadItemsBackgroundWorker_RunWorkerCompleted(object? sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                // The previous survey id and link are captured before the insert is cleared so
                // they can be reselected once the fresh list is shown.
                var prevSurveyId = string.Empty;
                SurveyCampaignLinks? prevSurveyLink = null;
                if (base.ContentInsert is SurveyGizmoButtonInsert currentSurveyGizmoButtonInsert)
                {
                    prevSurveyId = currentSurveyGizmoButtonInsert.SelectedSurveyId;
                    prevSurveyLink = currentSurveyGizmoButtonInsert.SurveyLink;
                    currentSurveyGizmoButtonInsert.SurveySubscriptions = null;
                    currentSurveyGizmoButtonInsert.CampaignLinks = null;
                    currentSurveyGizmoButtonInsert.SelectedSurveyId = null;
                    currentSurveyGizmoButtonInsert.SurveyLink = null;
                }
                // Both lists are emptied even when the load failed, so stale surveys or links
                // never stay on screen.
                this.SurveysComboBox.ItemsSource = null;
                this.SurveyLinksComboBox.ItemsSource = null;

                // Rethrowing as a user exception sends the load error to the UI handler below,
                // while finally still removes the wait overlay.
                if (e.Error != null)
                {
                    throw SurveyGizmoUserException.UnableToLoadSurveysPleaseSeeLogsForMoreDetails(e.Error);
                }


                if (base.ContentInsert is SurveyGizmoButtonInsert surveyGizmoButtonInsert)
                {
                    Converter<SubscriptionGroupSummary, SurveyCampaigns> convertDelegate = ConvertSubscriptionGroupSummary;

                    // If Result is not a list (DoWork received no SurveyLoadParameters),
                    // SurveySubscriptions stays null and the survey list is shown empty.
                    if (e.Result is List<SubscriptionGroupSummary> allSubscriptions)
                    {
                        surveyGizmoButtonInsert.SurveySubscriptions = allSubscriptions.ConvertAll(convertDelegate);
                    }

                    // SurveyLink was nulled above, so the survey selection handler triggered here
                    // cannot preselect a link; Control_ShowSubscriptions reselects it from
                    // prevSurveyLink instead.
                    Control_ShowSubscriptions(prevSurveyId, prevSurveyLink, surveyGizmoButtonInsert.SurveySubscriptions, out _);
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
            finally
            {
                this.WaitOverlay.IsWaiting = false;
            }
        }

        /// <summary>
        /// Runs off the UI thread and touches only ConfigurationService; Result stays null when the
        /// argument is not SurveyLoadParameters.
        /// </summary>
        private void LoadItemsBackgroundWorker_DoWork(object? sender, DoWorkEventArgs e)
        {
            if (e.Argument is SurveyLoadParameters loadParameters)
            {
                e.Result = ConfigurationService.GetActiveSubscriptionGroups(loadParameters.ChannelId);

            }
        }
        #endregion
        #region SynchronizeItems button

        /// <summary>
        /// With a channel selected this reloads its subscriptions; with none, it refills the
        /// channel list from the current session so one can be chosen.
        /// </summary>
        private void SynchronizeItemsButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (this.ChannelComboBox.SelectedItem is IChannelSubscription channel)
                {
                    Control_LoadSubscriptions(channel);
                }
                else
                {
                    var clientSession = ClientSessionHelper.CurrentSession;
                    var channels = (Channels?)clientSession.GetObjectCollectionWithNoSessionUpdates(typeof(Channels), false);
                    if (channels != null)
                    {
                        this.ChannelComboBox.ItemsSource = channels.GetChannels<ChannelSurveyGizmo>(false);
                    }
                }
            }
            catch(Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        #endregion
        #region ChannelComboBox
        private void ChannelComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                // Selection changes while hidden are ignored; the visibility handler drives the
                // initial selection once shown.
                if(IsVisible == false)
                {
                    return;
                }

                if (this.ChannelComboBox.SelectedItem is not IChannelSubscription channel)
                {
                    return;
                }

                if (base.ContentInsert is SurveyGizmoButtonInsert insert)
                {
                    // For an insert still in Added state, persistence state changes are turned off
                    // and the flag is set, so even a user's channel pick shows cached
                    // subscriptions rather than reloading.
                    if (insert.PersistanceState == ePersistanceState.Added)
                    {
                        insert.EnablePersistenceStateChange = false;
                        _isUsedOfflineSurvey = true;
                    }
                }

                Control_LoadSubscriptions(channel);
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
            finally
            {
                // Cleared whatever happened, so later channel picks query the service unless
                // restore mode is set again.
                _isUsedOfflineSurvey = false;
            }
        }
        #endregion
        #region SurveysComboBox
        private void SurveysComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                if (this.SurveysComboBox.SelectedItem is not SurveyCampaigns surveySubscription)
                {
                    return;
                }

                if(base.ContentInsert is not SurveyGizmoButtonInsert insert)
                {
                    return;
                }

                // Links are cleared first, so if parsing throws, the link list stays empty rather
                // than showing the previous survey's links.
                this.SurveyLinksComboBox.ItemsSource = null;
                insert.CampaignLinks = null;

                insert.CampaignLinks = GetSurveyLinks(surveySubscription);

                if (insert.CampaignLinks == null)
                {
                    return;
                }

                SurveyCampaignLinks? selectedSurvey = null;

                if(insert.SurveyLink != null)
                {
                    // The saved link is kept only if the new survey has a link with the same
                    // LinkId; two null LinkIds count as a match.
                    selectedSurvey = insert.CampaignLinks.Where(cl => cl.LinkId == insert.SurveyLink.LinkId).FirstOrDefault();
                }

                this.SurveyLinksComboBox.ItemsSource = insert.CampaignLinks;

                if (selectedSurvey != null)
                {
                    // For Added inserts persistence state changes are turned off before SurveyLink
                    // is assigned; they are not turned back on here.
                    if (insert.PersistanceState == ePersistanceState.Added)
                        insert.EnablePersistenceStateChange = false;
                    insert.SurveyLink = selectedSurvey;
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }
        #endregion
        #region ContentInsertDesignerBase
        private void ContentInsertDesignerBase_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            var button = ContentInsert as SurveyGizmoButtonInsert;
            IChannel? selectedChannel = null;

            try
            {
                // NewValue is a boxed bool, so true.Equals compares it safely; any value other
                // than true (the designer being hidden) ends here.
                if (true.Equals(e.NewValue) == false)
                {
                    return;
                }

                var clientSession = ClientSessionHelper.CurrentSession;
                var channels = (Channels?)clientSession.GetObjectCollectionWithNoSessionUpdates(typeof(Channels), false);

                if (channels == null)
                {
                    return;
                }

                var availableChannels = channels.GetChannels<ChannelSurveyGizmo>(false);

                // An Added insert is restored from its stored channel; if Channel is null its ID
                // matches no channel and nothing is preselected.
                if (button?.PersistanceState == ePersistanceState.Added)
                {
                    _isUsedOfflineSurvey = true;
                    button.EnablePersistenceStateChange = false;
                    selectedChannel = availableChannels.Where(ch => ch.ID == button.Channel?.ID).FirstOrDefault();
                }
                else if (button?.Channel != null)
                {
                    // An existing insert with a saved channel also restores in cached mode rather
                    // than querying the service.
                    _isUsedOfflineSurvey = true;
                    selectedChannel = availableChannels.Where(ch => ch.ID == button.Channel.ID).FirstOrDefault();
                }

                this.ChannelComboBox.ItemsSource = availableChannels;
                if (selectedChannel != null)
                {
                    // Setting SelectedItem raises ChannelComboBox_SelectionChanged at once, which,
                    // with the flag set, shows cached subscriptions and then clears the flag.
                    this.ChannelComboBox.SelectedItem = selectedChannel;
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
            finally
            {
                // Persistence state changes are turned back on when the handler exits, including
                // after errors and after any handlers this call triggered.
                if(button?.EnablePersistenceStateChange == false)
                {
                    button.EnablePersistenceStateChange = true;
                }
            }
        }
        #endregion
        #region Methods
        /// <summary>
        /// Expects XML whose root's child elements carry attributes u (url), n (name), id and ssl;
        /// e.g. a child with u and n but no ssl gives IsSSL false, and a child missing u or n is
        /// skipped.
        /// </summary>
        private static List<SurveyCampaignLinks>? GetSurveyLinks(SurveyCampaigns surveySubscription)
        {
            try
            {
                List<SurveyCampaignLinks> collection = new List<SurveyCampaignLinks>();

                // A null survey or empty link info gives an empty list, not null.
                if (string.IsNullOrEmpty(surveySubscription?.CampaignLinksInfo))
                {
                    return collection;
                }

                XElement? element = XElement.Parse(surveySubscription.CampaignLinksInfo);
                if (element != null)
                {
                    foreach (var result in element.Elements())
                    {
                        XAttribute? urlAttribute = result.Attribute("u");
                        XAttribute? nameAttribute = result.Attribute("n");
                        XAttribute? idAttribute = result.Attribute("id");
                        XAttribute? sslAttribute = result.Attribute("ssl");

                        bool isSSL = false;
                        // TryParse leaves isSSL false on failure, so an unreadable ssl value only
                        // logs a warning and the link is kept as non-SSL.
                        if (sslAttribute != null && !bool.TryParse(sslAttribute.Value, out isSSL))
                        {
                            Trace.TraceWarning($"Could not parse value '{sslAttribute.Value}'");
                        }

                        if (urlAttribute != null && nameAttribute != null)
                        {
                            collection.Add(new SurveyCampaignLinks()
                            {
                                LinkId = idAttribute?.Value,
                                LinkName = nameAttribute.Value,
                                Url = urlAttribute.Value,
                                IsSSL = isSSL
                            });
                        }
                    }
                }

                return collection;
            }
            catch (Exception ex)
            {
                // Any parse or read error is wrapped in a plugin exception, which callers hand to
                // the UI exception handler.
                throw SurveyGizmoPelneRexException.FailedToRetrieveSurveyLinks(ex);
            }
        }


        /// <summary>
        /// A null channel does nothing; in restore mode the insert's cached selection and
        /// subscriptions are shown without a service call.
        /// </summary>
        private void Control_LoadSubscriptions(IChannelSubscription? channel)
        {
            if (channel != null)
            {
                if (!_isUsedOfflineSurvey)
                {
                    if (!_loadItemsBackgroundWorker.IsBusy)
                    {
                        // The overlay is turned off in the completion handler's finally block.
                        this.WaitOverlay.IsWaiting = true;
                        var parameters = new SurveyLoadParameters {
                            ChannelId = channel.ID
                        };
                        _loadItemsBackgroundWorker.RunWorkerAsync(parameters);
                    }
                }
                else
                {
                    if(base.ContentInsert is SurveyGizmoButtonInsert button)
                    {
                        Control_ShowSubscriptions(button.SelectedSurveyId, button.SurveyLink, button.SurveySubscriptions, out _);
                    }
                }
            }
        }

        /// <summary>
        /// survey is always assigned: it is null when the list is null or empty, prevSurveyId is
        /// empty, or no survey has that id.
        /// </summary>
        private void Control_ShowSubscriptions(
            string prevSurveyId,
            SurveyCampaignLinks? prevSurveyLink,
            List<SurveyCampaigns>? surveys,
            out SurveyCampaigns? survey)
        {
            survey = null;
            if (surveys != null && surveys.Any() && !string.IsNullOrEmpty(prevSurveyId))
            {
                survey = surveys.Where(s => s.SurveyId == prevSurveyId).FirstOrDefault();
            }
            // ItemsSource must be set before SelectedItem, or the chosen survey would not be in
            // the list.
            this.SurveysComboBox.ItemsSource = surveys;

            if (survey != null)
            {
                this.SurveysComboBox.SelectedItem = survey;
            }

            // This depends on SurveysComboBox_SelectionChanged having just filled the link list
            // synchronously; if no survey was selected, the list may still be null and no link is
            // reselected.
            var links = this.SurveyLinksComboBox.ItemsSource as List<SurveyCampaignLinks>;
            if (links != null && prevSurveyLink != null)
            {
                this.SurveyLinksComboBox.SelectedItem = links.Where(cl => cl.LinkId == prevSurveyLink.LinkId).FirstOrDefault();
            }
        }

        /// <summary>
        /// CustomInfo carries the link XML that GetSurveyLinks later parses.
        /// </summary>
        private static SurveyCampaigns ConvertSubscriptionGroupSummary(SubscriptionGroupSummary sgs)
        {
            return new SurveyCampaigns()
            {
                SurveyName = sgs.Name,
                SurveyId = sgs.SubscriptionGroupID,
                CampaignLinksInfo = sgs.CustomInfo
            };
        }
        #endregion
    }

    /// <summary>
    /// Argument passed to the worker so DoWork knows which channel to query.
    /// </summary>
    internal class SurveyLoadParameters
    {
        public Guid ChannelId { get; set; }

    }
}
