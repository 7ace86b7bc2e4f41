using PelneRex.Resonance.ClientFramework.Helpers;
using PelneRex.Resonance.Process.Interactions.Offers;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using PelneRex.Shared.Serialization;
namespace PelneRex.Resonance.ClientFramework.OfferDesigner
{
    /// <summary>
    /// Interaction logic for PreviewParamsEditor.xaml
    /// </summary>
    public partial class PreviewParamsEditor : UserControl
    {
        public static readonly DependencyProperty SourceContentProperty = DependencyProperty.Register(
            "SourceContent",
            typeof(IParameterContainer),
            typeof(PreviewParamsEditor),
            new PropertyMetadata(null, new PropertyChangedCallback(OnSourceContentChanged)));

        public static readonly DependencyProperty TextPreviewProperty = DependencyProperty.Register(
            "TextPreview",
            typeof(string),
            typeof(PreviewParamsEditor),
            new PropertyMetadata(string.Empty));

        public static readonly DependencyProperty SuffixTextProperty = DependencyProperty.Register(
            "SuffixText",
            typeof(string),
            typeof(PreviewParamsEditor),
            new UIPropertyMetadata(string.Empty, new PropertyChangedCallback(OnSuffixTextChanged)));

        public static readonly DependencyProperty DateFormatProperty = DependencyProperty.Register(
            "DateFormat",
            typeof(string),
            typeof(PreviewParamsEditor),
            new UIPropertyMetadata("d", new PropertyChangedCallback(OnDateFormatChanged)));

        public static readonly DependencyProperty OfferTemplateProperty = DependencyProperty.Register(
            "OfferTemplate",
            typeof(IOfferTemplate),
            typeof(PreviewParamsEditor),
            new PropertyMetadata(null));

        public static readonly DependencyProperty HideRegionPreviewParameterProperty = DependencyProperty.Register(
            "HideRegionPreviewParameter",
            typeof(bool),
            typeof(PreviewParamsEditor),
            new PropertyMetadata(false));

        public static readonly RoutedEvent PreviewValueChangedEvent =
            EventManager.RegisterRoutedEvent(
            "PreviewValueChanged",
            RoutingStrategy.Bubble,
            typeof(RoutedEventHandler),
            typeof(PreviewParamsEditor));

        private bool _eventsRegistered = false;
        private List<PreviewParameter>? _savedSourcePreviewParameters;

        /// <summary>
        /// Initializes a new instance of the <see cref="PreviewParamsEditor"/> class.
        /// </summary>
        public PreviewParamsEditor()
        {
            this.InitializeComponent();
        }

        #region Dependency Properties

        /// <summary>
        /// Gets or sets the source content.
        /// </summary>
        /// <value>The source content.</value>
        public IParameterContainer? SourceContent
        {
            get { return (IParameterContainer)this.GetValue(SourceContentProperty); }
            set { this.SetValue(SourceContentProperty, value); }
        }

        public String TextPreview
        {
            get { return (String)this.GetValue(TextPreviewProperty); }
            private set { this.SetValue(TextPreviewProperty, value); }
        }

        public String SuffixText
        {
            get { return (String)this.GetValue(SuffixTextProperty); }
            set { this.SetValue(SuffixTextProperty, value); }
        }

        /// <summary>
        /// Gets or sets the format used to convert date values to text used on the textpreview box.
        /// </summary>
        public String DateFormat
        {
            get { return (string)this.GetValue(DateFormatProperty); }
            set { this.SetValue(DateFormatProperty, value); }
        }

        /// <summary>
        /// Gets or sets the offer template.
        /// </summary>
        /// <value>
        /// The offer template.
        /// </value>
        public IOfferTemplate? OfferTemplate
        {
            get { return (IOfferTemplate)this.GetValue(OfferTemplateProperty); }
            set { this.SetValue(OfferTemplateProperty, value); }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [hide region preview parameter].
        /// </summary>
        /// <value>
        ///   <c>true</c> if [hide region preview parameter]; otherwise, <c>false</c>.
        /// </value>
        public bool HideRegionPreviewParameter
        {
            get { return (bool)this.GetValue(HideRegionPreviewParameterProperty); }
            set { this.SetValue(HideRegionPreviewParameterProperty, value); }
        }

        /// <summary>
        /// Gets the preview parameters.
        /// </summary>
        /// <value>The preview parameters.</value>
        public List<PreviewParameter> PreviewParameters
        {
            get
            {
                if (this.SourceContent != null)
                    if (this.previewParamsListView.ItemsSource is List<PreviewParameter> listBoundTo)
                        return listBoundTo;

                return new List<PreviewParameter>();
            }
        }

        #endregion Dependency Properties

        #region Event handlers

        /// <summary>
        /// Occurs when [preview value changed].
        /// </summary>
        public event RoutedEventHandler PreviewValueChanged
        {
            add { this.AddHandler(PreviewValueChangedEvent, value); }
            remove { this.RemoveHandler(PreviewValueChangedEvent, value); }
        }

        #endregion Event handlers

        #region Public methods

        /// <summary>
        /// Add parameters found on the source content to the preview list. Also updates the textpreview box.
        /// </summary>
        public void Refresh(List<PreviewParameter>? sourcePreviewParameters = null)
        {
            try
            {
                if (this.SourceContent != null)
                {
                    // The parameter list is rebuilt from the source content on every refresh;
                    // sample values are carried over afterwards by attribute name, not by object
                    // identity.
                    var newPreviewParams = this.SourceContent.GetPreviewParameters();

                    // Don't show the region preview parameter
                    // if there is already a RegionCodeListItem set on the object
                    if (this.SourceContent is ITextContent textContent)
                    {
                        // The region parameter is dropped when the text content already has a
                        // region code item selected, or when the host asks for it to be hidden.
                        // Content that is not ITextContent never has it removed, even with
                        // HideRegionPreviewParameter set.
                        if ((textContent != null && textContent.IsSelectedRegionCodeItemSet) || this.HideRegionPreviewParameter)
                        {
                            // This filter reads Attribute.ID without a null check, unlike the
                            // template merge below, so every parameter from GetPreviewParameters
                            // is expected to carry an Attribute.
                            newPreviewParams = newPreviewParams
                                .Where(a => a.Attribute.ID != new System.Guid("f1cb07fb-9f09-4458-8902-4dc00e2d42f3"))
                                .ToList();
                        }
                    }

                    // Make sure the non content preview parameters are in the list of new preview
                    // parameters.
                    if (this.OfferTemplate != null)
                    {
                        // Template-level parameters are appended only when no parameter with the
                        // same attribute ID is already present, so content parameters win over
                        // template ones. Two parameters that both have a null Attribute count as
                        // the same ID and are not duplicated.
                        var nonContentParameters = this.OfferTemplate.GetNonContentPreviewParameters();
                        foreach (var pp in nonContentParameters)
                        {
                            if (!newPreviewParams.Where(nPp => nPp.Attribute?.ID == pp.Attribute?.ID).Any())
                            {
                                newPreviewParams.Add(pp);
                            }
                        }
                    }

                    // Prior values come from, in order: the list passed by the caller, a list
                    // parked while SourceContent was null, then the list currently bound. The
                    // parked list is cleared once used so it is applied only once.
                    List<PreviewParameter> savedPreviewParams;
                    if (sourcePreviewParameters != null)
                    {
                        savedPreviewParams = sourcePreviewParameters;
                    }
                    else if (this._savedSourcePreviewParameters != null)
                    {
                        savedPreviewParams = this._savedSourcePreviewParameters;
                        this._savedSourcePreviewParameters = null;
                    }
                    else if (this.previewParamsListView.ItemsSource is List<PreviewParameter> listBoundTo)
                    {
                        savedPreviewParams = listBoundTo;
                    }
                    else
                    {
                        savedPreviewParams = new List<PreviewParameter>();
                    }

                    // When nothing is bound yet, the saved list is bound at once. It stays bound
                    // if the comparison below finds the two lists equivalent.
                    if (this.previewParamsListView.ItemsSource == null)
                    {
                        this.previewParamsListView.ItemsSource = savedPreviewParams;
                    }

                    //Match the number of common/matching preview parameters in savedPreviewParams and newPreviewParams list.
                    //If the 2 list don't have the same matching preview parameters, this means that the contentsource param 
                    //changed. Set the ItemsSource to the result of newPreviewParams
                    var matchingParamsCount = savedPreviewParams.Where(pp => newPreviewParams.Select(newPp => newPp.AttributeName).Contains(pp.AttributeName)).Count();

                    // On a mismatch, the new list is bound and entered sample values are copied
                    // across by attribute name. Parameters that no longer exist lose their values,
                    // and new ones keep whatever value GetPreviewParameters gave them.
                    if (
                        (savedPreviewParams.Count != newPreviewParams.Count) ||
                        (matchingParamsCount != savedPreviewParams.Count)
                        )
                    {
                        // Match the saved values first and then set the itemssource
                        if (savedPreviewParams.Count > 0)
                        {
                            foreach (var param in newPreviewParams)
                            {
                                // Find the preview parameter in the notifying list
                                var matchingParam = savedPreviewParams.Where(pp => pp.AttributeName == param.AttributeName)
                                    .FirstOrDefault();

                                if (matchingParam != null)
                                {
                                    param.PreviewValue = matchingParam.PreviewValue;
                                }
                            }
                        }

                        this.previewParamsListView.ItemsSource = newPreviewParams;

                        if (this.SourceContent is ITextContentContainer textContentContainer)
                            this.TextPreview = textContentContainer.GetTextPreview(new TextPreviewParameters(newPreviewParams, new List<EmbeddedImageURL>(), this.DateFormat) { ApplyRegionLanguageCode = true });
                        else
                            this.TextPreview = string.Empty;
                    }
                    else if (this.SourceContent is ITextContentContainer textContentContainer)
                    {
                        this.TextPreview = textContentContainer.GetTextPreview(new TextPreviewParameters(savedPreviewParams, new List<EmbeddedImageURL>(), this.DateFormat) { ApplyRegionLanguageCode = true });
                    }
                    else
                    {
                        this.TextPreview = string.Empty;
                    }
                }
                else
                {
                    // A list passed while there is no source content is parked and applied on the
                    // next refresh that has content. This lets SetPreviewParameterValues be called
                    // before SourceContent is assigned.
                    this._savedSourcePreviewParameters = sourcePreviewParameters;

                    this.previewParamsListView.ItemsSource = null;
                    this.TextPreview = string.Empty;
                }

                // Add suffix text to the TextPreview textbox
                if (!string.IsNullOrEmpty(this.SuffixText))
                    this.TextPreview += this.SuffixText;
            }
            catch (Exception eRefresh)
            {
                // Every failure is rethrown wrapped. Callers from property callbacks catch it and
                // pass it to the UI exception handler.
                throw PelneRex.Client.Exceptions.OfferDesignerPelneRexException.FailedToRefreshPreviewParameters(eRefresh);
            }
        }

        /// <summary>
        /// Set the specified source preview parameters as the list of preview parameters.
        /// This also updates the text preview.
        /// </summary>
        /// <param name="sourcePreviewParameters">The source preview parameters.</param>
        public void SetPreviewParameterValues(List<PreviewParameter> sourcePreviewParameters)
        {
            try
            {
                // Unbinding first makes Refresh take the "bind saved list" path, and the name
                // comparison then decides whether the given values or the rebuilt list end up
                // bound.
                this.previewParamsListView.ItemsSource = null;

                this.Refresh(sourcePreviewParameters);
            }
            catch (Exception eSet)
            {
                throw PelneRex.Client.Exceptions.ControlPelneRexException.FailedToSetThePreviewParameterValuesOnThePreviewParametersEditor(eSet);
            }
        }

        /// <summary>
        /// Gets the text preview.
        /// </summary>
        /// <returns></returns>
        public String GetTextPreview()
        {
            return this.GetTextPreview(new List<EmbeddedImageURL>());
        }

        /// <summary>
        /// Gets the text preview.
        /// </summary>
        /// <param name="embeddedImages">The embedded image urls.</param>
        /// <returns></returns>
        public String GetTextPreview(List<EmbeddedImageURL> embeddedImages)
        {
            try
            {
                if (this.SourceContent is ITextContentContainer textContentContainer)
                {
                    if (this.previewParamsListView.ItemsSource is List<PreviewParameter> listBoundTo)
                    {
                        var textPreviewParams = new TextPreviewParameters(listBoundTo, embeddedImages, this.DateFormat);

                        // The region language code is applied only for TextContentBase with a
                        // selected region item, unlike Refresh, which always sets
                        // ApplyRegionLanguageCode without a code.
                        if (this.SourceContent is TextContentBase textContent && textContent.IsSelectedRegionCodeItemSet)
                        {
                            textPreviewParams.ApplyRegionLanguageCode = true;
                            textPreviewParams.RegionLanguageCode = textContent.SelectedRegionCodeItem?.Value?.ToString();
                        }

                        return textContentContainer.GetTextPreview(textPreviewParams);
                    }
                    else
                    {
                        return String.Empty;
                    }
                }
                else
                {
                    return String.Empty;
                }
            }
            catch (Exception eGetPrev)
            {
                throw PelneRex.Client.Exceptions.OfferDesignerPelneRexException.FailedToGetPreviewTextFromCurrentSourcecontentAndPreviewParameters(eGetPrev);
            }
        }

        #endregion Public methods

        #region Property changed events

        /// <summary>
        /// Called when [source content changed].
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="DependencyPropertyChangedEventArgs" /> instance containing the event data.</param>
        private static void OnSourceContentChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            try
            {
                PreviewParamsEditor self = (PreviewParamsEditor)sender;

                // _eventsRegistered tracks a single subscription, so unsubscribing from the old
                // content must come before subscribing to the new one. Otherwise the new content
                // would not be hooked while the flag is still set.
                if (e.OldValue != null && e.OldValue is ITextContent && self._eventsRegistered)
                {
                    (e.OldValue as ITextContent).PropertyChanged -= self.sourceContent_PropertyChanged;
                    self._eventsRegistered = false;
                }

                if (e.NewValue != null && e.NewValue is ITextContent && !self._eventsRegistered)
                {
                    (e.NewValue as ITextContent).PropertyChanged += self.sourceContent_PropertyChanged;
                    self._eventsRegistered = true;
                }

                // Refresh runs for every content change, including a change to null, which clears
                // the list and preview.
                self.Refresh();
            }
            catch (Exception eOnSourceCont)
            {
                PelneRex.Shared.AppMessageExceptionHandler.HandleUIException(eOnSourceCont);
            }
        }

        /// <summary>
        /// Called when [suffix text changed].
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="DependencyPropertyChangedEventArgs" /> instance containing the event data.</param>
        private static void OnSuffixTextChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            try
            {
                PreviewParamsEditor self = (PreviewParamsEditor)sender;

                self.Refresh();
            }
            catch (Exception eOnSuffix)
            {
                PelneRex.Shared.AppMessageExceptionHandler.HandleUIException(eOnSuffix);
            }
        }

        /// <summary>
        /// Called when [date format changed].
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="DependencyPropertyChangedEventArgs" /> instance containing the event data.</param>
        private static void OnDateFormatChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            try
            {
                PreviewParamsEditor self = (PreviewParamsEditor)sender;

                self.Refresh();
            }
            catch (Exception eOnDateFormat)
            {
                PelneRex.Shared.AppMessageExceptionHandler.HandleUIException(eOnDateFormat);
            }
        }

        #endregion Property changed events

        #region Other events

        /// <summary>
        /// Handles the PropertyChanged event of the sourceContent control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="PropertyChangedEventArgs"/> instance containing the event data.</param>
        private void sourceContent_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            try
            {
                // Only "Content" changes trigger a refresh. Notifications raised off the UI thread
                // are ignored rather than marshalled, because touching the ListView from another
                // thread would throw.
                if (this.Dispatcher.CheckAccess() && e.PropertyName == "Content")
                {
                    this.Refresh();
                }
            }
            catch (Exception eSourceCont)
            {
                PelneRex.Shared.AppMessageExceptionHandler.HandleUIException(eSourceCont);
            }
        }

        /// <summary>
        /// Handles the GotFocus event of the listViewTextBox control.
        /// Selects the parameter edit row.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="RoutedEventArgs"/> instance containing the event data.</param>
        private void listViewTextBox_GotFocus(object sender, RoutedEventArgs e)
        {
            try
            {
                UIHelper.SelectListRow(sender as FrameworkElement);
            }
            catch (Exception eListView)
            {
                PelneRex.Shared.AppMessageExceptionHandler.HandleUIException(eListView);
            }
        }

        /// <summary>
        /// Called when [preview value changed].
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="TextChangedEventArgs"/> instance containing the event data.</param>
        private void previewValue_TextChanged(object sender, TextChangedEventArgs e)
        {
            try
            {
                // The routed event bubbles, so ancestors can react to any edited sample value
                // without a reference to this control.
                this.RaiseEvent(new RoutedEventArgs(PreviewValueChangedEvent));
            }
            catch (Exception ePreview)
            {
                PelneRex.Shared.AppMessageExceptionHandler.HandleUIException(ePreview);
            }
        }

        /// <summary>
        /// Handles the ValueChanged event of the valueEditor control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="RoutedPropertyChangedEventArgs{Object}"/> instance containing the event data.</param>
        private void valueEditor_ValueChanged(object sender, RoutedPropertyChangedEventArgs<object> e)
        {
            try
            {
                this.RaiseEvent(new RoutedEventArgs(PreviewValueChangedEvent));
            }
            catch (Exception eValEdit)
            {
                PelneRex.Shared.AppMessageExceptionHandler.HandleUIException(eValEdit);
            }
        }

        /// <summary>
        /// Handles the ValueChanged event of the valueTextBox control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="RoutedPropertyChangedEventArgs{Object}"/> instance containing the event data.</param>
        private void valueTextBox_ValueChanged(object sender, RoutedPropertyChangedEventArgs<object> e)
        {
            try
            {
                this.RaiseEvent(new RoutedEventArgs(PreviewValueChangedEvent));
            }
            catch (Exception eValText)
            {
                PelneRex.Shared.AppMessageExceptionHandler.HandleUIException(eValText);
            }
        }

        /// <summary>
        /// Handles the Checked event of the  previewValue control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="RoutedEventArgs"/> instance containing the event data.</param>
        private void previewValue_CheckedChanged(object sender, RoutedEventArgs e)
        {
            try
            {
                this.RaiseEvent(new RoutedEventArgs(PreviewValueChangedEvent));
            }
            catch (Exception ePreviewVal)
            {
                PelneRex.Shared.AppMessageExceptionHandler.HandleUIException(ePreviewVal);
            }
        }

        /// <summary>
        /// Handles the Loaded event of the UserControl control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="RoutedEventArgs"/> instance containing the event data.</param>
        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                // This re-subscribes after an Unloaded/Loaded cycle, for example when moving
                // between tabs. The flag prevents a double subscription when the property callback
                // has already hooked the content.
                if (this.SourceContent != null && this.SourceContent is ITextContent && !this._eventsRegistered)
                {
                    (this.SourceContent as ITextContent).PropertyChanged += this.sourceContent_PropertyChanged;
                    this._eventsRegistered = true;

                    this.Refresh();
                }
            }
            catch (Exception eLoadCont)
            {
                PelneRex.Shared.AppMessageExceptionHandler.HandleUIException(eLoadCont);
            }
        }


        /// <summary>
        /// Handles the Unloaded event of the UserControl control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="RoutedEventArgs"/> instance containing the event data.</param>
        private void UserControl_Unloaded(object sender, RoutedEventArgs e)
        {
            try
            {
                // Unhooking on unload keeps long-lived content from holding this control alive
                // through its PropertyChanged handler.
                if (this.SourceContent != null && this.SourceContent is ITextContent && this._eventsRegistered)
                {
                    (this.SourceContent as ITextContent).PropertyChanged -= this.sourceContent_PropertyChanged;
                    this._eventsRegistered = false;
                }
            }
            catch (Exception eUnloadCont)
            {
                PelneRex.Shared.AppMessageExceptionHandler.HandleUIException(eUnloadCont);
            }
        }

        #endregion Other events

        #region INotifyPropertyChanged

        public event PropertyChangedEventHandler? PropertyChanged;

        /// <summary>
        /// Raises the property changed.
        /// </summary>
        /// <param name="propertyName">Name of the property.</param>
        protected void RaisePropertyChanged(String propertyName)
        {
            // No path in this class raises this event; the control's own properties notify through
            // the dependency property system.
            this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        #endregion // INotifyPropertyChanged
    }
}
