/*
 * A WPF control lists template files found by a paged search and opens a chosen template for
 * creation. Update packs the search options and its own callbacks into a SearchAttributesParam and
 * raises it as a RequestSearchEvent routed event for whichever element handles it. The handler
 * later reports back through OnSearchCompleted or OnSearchFailed, which rebuild
 * TemplateFileStorageItems and clear IsSearching. Routed commands drive search, cancel, paging and
 * navigation, and their CanExecute checks read the shared IsSearching, CurrentPage and TotalPages
 * state.
 */
using PelneRex.Resonance.ClientFramework.Helpers;
using PelneRex.Resonance.ClientFramework.ViewModels;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace PelneRex.Resonance.ClientFramework.Controls
{
    using Shared = global::PelneRex.Shared;
    using Client = global::PelneRex.Client;
    /// <summary>
    /// Interaction logic for DesignerFileTemplatesList.xaml
    /// </summary>
    public partial class DesignerFileTemplatesList : Storage.StorageItemControlBase, INotifyPropertyChanged
    {
        #region dependency properties

        /// <summary>
        /// Update issues a search only while this list holds at least one name; a null or empty
        /// list makes Update do nothing.
        /// </summary>
        public static readonly DependencyProperty AllowedTypeNamesProperty =
            DependencyProperty.Register("AllowedTypeNames", typeof(List<string>), typeof(DesignerFileTemplatesList), new PropertyMetadata(null));

        /// <summary>
        /// Each completed search assigns a new list instead of editing this one, so the dependency
        /// property reports a change to bindings every time.
        /// </summary>
        public static readonly DependencyProperty TemplateFileStorageItemsProperty =
            DependencyProperty.Register("TemplateFileStorageItems", typeof(List<FileViewModel>), typeof(DesignerFileTemplatesList), new PropertyMetadata(null));

        /// <summary>
        /// While this is true, the search, cancel and paging commands are disabled, so only one
        /// request is outstanding at a time.
        /// </summary>
        public static readonly DependencyProperty IsSearchingProperty =
            DependencyProperty.Register("IsSearching", typeof(bool), typeof(DesignerFileTemplatesList), new PropertyMetadata(false));

        public static readonly DependencyProperty SearchTextProperty =
            DependencyProperty.Register("SearchText", typeof(string), typeof(DesignerFileTemplatesList), new PropertyMetadata(""));

        #endregion

        /// <summary>
        /// Fixed for the lifetime of this instance and passed with every search request this
        /// control raises.
        /// </summary>
        private readonly Guid _uniqueControlID = Guid.NewGuid();
        private int _TotalPages;
        private int _CurrentPage;
        private string _LastSearchText;

        public DesignerFileTemplatesList()
        {
            InitializeComponent();

            // Both start at 1, so the paging commands stay disabled until a search reports more
            // than one page.
            TotalPages = 1;
            CurrentPage = 1;
            // The session lookup is skipped in the XAML designer.
            if (!DesignerProperties.GetIsInDesignMode(this))
                CurrentSession = ClientSessionHelper.CurrentSession;

            // SetCurrentValue gives each instance its own empty list, since the registered default
            // is null, without replacing a binding or local value set in XAML.
            this.SetCurrentValue(AllowedTypeNamesProperty, new List<string>());
            this.SetCurrentValue(TemplateFileStorageItemsProperty, new List<FileViewModel>());
        }

        #region full properties

        public int TotalPages
        {
            get
            {
                return _TotalPages;
            }
            set
            {
                // Assigning the same value raises no PropertyChanged notification.
                if (_TotalPages == value)
                    return;
                _TotalPages = value;
                RaisePropertyChanged("TotalPages");
            }
        }

        public int CurrentPage
        {
            get
            {
                return _CurrentPage;
            }
            set
            {
                if (_CurrentPage == value)
                    return;
                _CurrentPage = value;
                RaisePropertyChanged("CurrentPage");
            }
        }

        public string SearchText
        {
            get
            {
                return (string)GetValue(SearchTextProperty);
            }
            set
            {
                SetValue(SearchTextProperty, value);
            }
        }

        /// <summary>
        /// Holds the SearchText that was sent with the most recent request, which can differ from
        /// SearchText once the user types again.
        /// </summary>
        public string LastSearchText
        {
            get
            {
                return _LastSearchText;
            }
            set
            {
                if (_LastSearchText == value)
                    return;
                _LastSearchText = value;
                RaisePropertyChanged("LastSearchText");
            }
        }

        public List<string> AllowedTypeNames
        {
            get
            {
                return (List<string>)this.GetValue(AllowedTypeNamesProperty);
            }

            set
            {
                this.SetValue(AllowedTypeNamesProperty, value);
            }
        }

        public List<FileViewModel> TemplateFileStorageItems
        {
            get
            {
                return (List<FileViewModel>)this.GetValue(TemplateFileStorageItemsProperty);
            }

            set
            {
                this.SetValue(TemplateFileStorageItemsProperty, value);
            }
        }

        public bool IsSearching
        {
            get
            {
                return (bool)this.GetValue(IsSearchingProperty);
            }

            set
            {
                this.SetValue(IsSearchingProperty, value);
            }
        }

        #endregion

        #region Update

        /// <summary>
        /// The page number is 1-based. Its range is held by the NextPage and PreviousPage
        /// CanExecute checks, not here.
        /// </summary>
        public void Update(int pageNumber = 1)
        {
            try
            {
                if (this.AllowedTypeNames?.Any() == true)
                {
                    // The type names are copied, so later changes to AllowedTypeNames do not
                    // affect a request already sent.
                    var typeFilters = new ObservableCollection<string>(AllowedTypeNames);
                    // This requests templates only, includes subfolders, and asks for pages of 12
                    // results.
                    var searchAttributesParam = new SearchAttributesParam(_uniqueControlID)
                    {
                        SearchText = this.SearchText,
                        TypeFilters = typeFilters,
                        SearchCompleted = OnSearchCompleted,
                        SearchFailed = this.OnSearchFailed,
                        IncludeSubFolders = true,
                        CurrentPage = pageNumber,
                        OrderByFolderName = false,
                        SearchRecentItems = false,
                        TemplateFilter = Shared.Storage.TemplateFilterEnum.TemplatesOnly,
                        PageSizeOverride = 12,
                    };

                    // These flags are set before the event is raised. If a handler completed
                    // synchronously and IsSearching were set afterwards, it would stay true and
                    // lock the commands. CurrentPage moves to the requested page before any
                    // results arrive.
                    IsSearching = true;
                    CurrentPage = pageNumber;
                    LastSearchText = SearchText;
                    this.RaiseEvent(new ResonanceEvents.SearchRoutedEventArgs(ResonanceEvents.RequestSearchEvent, searchAttributesParam));
                }
            }
            catch (Exception ex)
            {
                // Resetting the flag here keeps a failed request from leaving the commands
                // disabled.
                IsSearching = false;
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        #endregion

        #region OnSearchCompleted

        /// <summary>
        /// Results are sorted by Name, and each item's StorageItem is cast to FileStorageItem. If a
        /// cast fails, the exception is reported and the previous list stays in place.
        /// </summary>
        public void OnSearchCompleted(ObservableCollection<SearchResultItemViewModel> searchResults, int totalPages, int totalNumberOfFiles)
        {
            try
            {
                // TotalPages is updated even when searchResults is null, and a null result set
                // becomes an empty list.
                this.TotalPages = totalPages;
                if (searchResults != null)
                {
                    this.TemplateFileStorageItems = new List<FileViewModel>(searchResults.OrderBy(result => result.Name).Select(
                        result => new FileViewModel((Shared.Storage.FileStorageItem)result.StorageItem)));
                }
                else
                {
                    this.TemplateFileStorageItems = new List<FileViewModel>();
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
            finally
            {
                // IsSearching and the page counts are not routed through the command system, so
                // CanExecute is re-queried here to re-enable the buttons.
                CommandManager.InvalidateRequerySuggested();
                IsSearching = false;
            }
        }

        #endregion

        #region OnSearchFailed

        /// <summary>
        /// Throwing inside the try sends both cases to one reporting path. A UserException is
        /// passed on as it is, and any other exception is wrapped as a storage search error.
        /// </summary>
        private void OnSearchFailed(Exception ex)
        {
            try
            {
                if (ex is Shared.Exceptions.UserException)
                    throw ex;
                else
                    throw Client.Exceptions.StorageUserException.ErrorOccurredWhileSearchingForItems(ex);
            }
            catch (Exception exc)
            {
                AppMessageExceptionHandler.HandleUIException(exc, "UI Policy");
            }
            finally
            {
                // The flag is cleared whatever the outcome, so the commands become available
                // again.
                IsSearching = false;
            }
        }

        #endregion

        #region Control_NavigateToLocalItem

        /// <summary>
        /// Called when we select a search result to navigate to a local item.
        /// </summary>
        /// <param name="storageItem">
        /// The selected storage item.
        /// </param>
        private void Control_NavigateToLocalItem(Shared.Storage.FileStorageItem storageItem)
        {
            try
            {
                if (storageItem != null)
                {
                    // The control walks up to the nearest IClientPage ancestor. If none exists,
                    // the call does nothing.
                    DependencyObject clientPage =
                        UIHelper.GetParentByType(this, typeof(IClientPage));

                    var currentPage = clientPage as IClientPage;
                    if (currentPage != null)
                    {
                        // The createFromTemplate flag is passed to the navigation host along with
                        // the selected file.
                        var extraStates = new Dictionary<string, object>()
                        {
                            { "createFromTemplate", true },
                        };

                        ClientSessionHelper.ClientPageHost.NavigateToFile(
                            storageItem,
                            null,
                            extraStates,
                            currentPage);
                    }
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        #endregion

        #region CommandBinding events

        /// <summary>
        /// Commands are marked handled only when they are enabled. Otherwise the query keeps
        /// routing and the command reports as disabled unless another binding enables it.
        /// </summary>
        private void CommandBinding_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            try
            {
                if (e.Command == ResonanceCommands.StartSearch)
                {
                    if (!this.IsSearching)
                    {
                        e.CanExecute = true;
                        e.Handled = true;
                    }
                }
                else if (e.Command == ResonanceCommands.CancelSearch)
                {
                    if (!this.IsSearching)
                    {
                        e.CanExecute = true;
                        e.Handled = true;
                    }
                }
                else if (e.Command == ResonanceCommands.NextPage)
                {
                    // For example, with TotalPages 3 and CurrentPage 3, NextPage is disabled and
                    // PreviousPage is enabled. With TotalPages 1, both are disabled.
                    if (TotalPages > 1 && CurrentPage < TotalPages && !this.IsSearching)
                    {
                        e.CanExecute = true;
                        e.Handled = true;
                    }
                }
                else if (e.Command == ResonanceCommands.PreviousPage)
                {
                    if (TotalPages > 1 && CurrentPage > 1 && !this.IsSearching)
                    {
                        e.CanExecute = true;
                        e.Handled = true;
                    }
                }
                else if (e.Command == ResonanceCommands.NavigateToLocalItem)
                {
                    // Navigation does not depend on IsSearching, and this case leaves Handled
                    // unset, unlike the search and paging cases.
                    if (e.Parameter is Shared.Storage.FileStorageItem)
                    {
                        e.CanExecute = true;
                    }
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        private void CommandBinding_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                if (e.Command == ResonanceCommands.StartSearch)
                {
                    Update();
                }
                else if (e.Command == ResonanceCommands.CancelSearch)
                {
                    // Cancel clears the text and then searches again from page 1, which restores
                    // the unfiltered template list.
                    this.SetCurrentValue(SearchTextProperty, "");
                    Update();
                }
                else if (e.Command == ResonanceCommands.NextPage)
                {
                    // For example, if CurrentPage is 2, NextPage requests page 3 and PreviousPage
                    // requests page 1.
                    Update(CurrentPage + 1);
                }
                else if (e.Command == ResonanceCommands.PreviousPage)
                {
                    Update(CurrentPage - 1);
                }
                else if (e.Command == ResonanceCommands.NavigateToLocalItem)
                {
                    // The cast relies on CanExecute having accepted only FileStorageItem
                    // parameters.
                    Control_NavigateToLocalItem((Shared.Storage.FileStorageItem)e.Parameter);
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        #endregion

        #region PropertyChanged

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// This raises change notifications for TotalPages, CurrentPage and LastSearchText, which
        /// are plain properties rather than dependency properties.
        /// </summary>
        protected void RaisePropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        #endregion
    }
}
