/*
 * Turns a flat list of RowInfo records into category view models, each holding
 * CategoryItemViewModel children and, for rows with a breakdown, one further level of nested
 * items. ConvertToCategories sorts rows by Category then Key, groups them by Category, builds one
 * CategoryViewModel per group in that order, and rethrows any failure during conversion as a
 * ViewModelPelneRexException. Settable properties raise PropertyChanged only when their value
 * changes. CommonTag mirrors Tag so a binding searching upward finds the same property name on
 * either a category or its items.
 */
using PelneRex.Client.Exceptions;
using System;
using System.Collections.ObjectModel;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using PelneRex.Resonance.Process.Base.ProcessInstance;

namespace PelneRex.Resonance.ClientFramework.ViewModels
{
    /// <summary>
    /// ViewModel for a category/group of category item view models.
    /// </summary>
    public class CategoryViewModel : INotifyPropertyChanged
    {
        #region FIELDS

        private bool _isSelected;
        private string _name;
        private object _imageSource;
        private object _tag;
        private ObservableCollection<ICategoryItemViewModel> _items;

        #endregion

        #region CONSTRUCTOR

        /// <summary>
        /// Items is created up front because ConvertToCategories adds children to it straight after
        /// construction.
        /// </summary>
        public CategoryViewModel()
        {
            Items = new ObservableCollection<ICategoryItemViewModel>();
        }

        #endregion

        #region PROPERTIES

        public bool IsSelected
        {
            get
            {
                return _isSelected;
            }

            set
            {
                if (_isSelected == value)
                {
                    return;
                }

                _isSelected = value;
                RaisePropertyChanged(nameof(IsSelected));
            }
        }

        public string Name
        {
            get
            {
                return _name;
            }

            set
            {
                if (_name == value)
                {
                    return;
                }

                _name = value;
                RaisePropertyChanged(nameof(Name));
            }
        }

        public object ImageSource
        {
            get
            {
                return _imageSource;
            }

            set
            {
                if (_imageSource == value)
                {
                    return;
                }

                _imageSource = value;
                RaisePropertyChanged(nameof(ImageSource));
            }
        }

        /// <summary>
        /// An optional Tag that can be assigned to this view model by the dynamic form
        /// generator, so that you can invoke operations when the user clicks on a category
        /// item child view model.
        /// </summary>
        public object Tag
        {
            get
            {
                return _tag;
            }
            set
            {
                if (_tag == value)
                {
                    return;
                }

                _tag = value;
                RaisePropertyChanged(nameof(Tag));
                // Items whose ParentViewModel is this category read this same Tag through their
                // own CommonTag.
                RaisePropertyChanged(nameof(CommonTag));
            }
        }

        /// <summary>
        /// This is done to allow us to find the tag as a result of search-up binding
        /// across a CategoryItemViewModel and CategoryViewModel.
        /// </summary>
        public object CommonTag
        {
            get
            {
                return Tag;
            }
        }

        public ObservableCollection<ICategoryItemViewModel> Items
        {
            get
            {
                return _items;
            }

            set
            {
                if (_items == value)
                {
                    return;
                }

                _items = value;
                RaisePropertyChanged(nameof(Items));
            }
        }

        #endregion

        #region STATIC METHODS

        /// <summary>
        /// An empty input yields an empty list; a null input fails inside OrderBy and reaches the
        /// caller as the wrapped exception.
        /// </summary>
        public static List<CategoryViewModel> ConvertToCategories(List<RowInfo> rowInfoList)
        {
            try
            {
                var categoriesViewModel = new List<CategoryViewModel>();
                // Sorting before grouping fixes both orders, because GroupBy keeps first-seen key
                // order and row order within each key: rows (B,y), (A,z), (A,x) give category A
                // with items x then z, followed by category B with y.
                var categoryOrder = rowInfoList.OrderBy(rowInfo => rowInfo.Category)
                                     .ThenBy(rowInfo => rowInfo.Key)
                                     .GroupBy(rowInfo => rowInfo.Category);

                foreach (var rowInfoGroup in categoryOrder)
                {
                    if (rowInfoGroup.Any())
                    {
                        // All rows in a group share the key, so the first row's Category names the
                        // category.
                        var categoryViewModel = new CategoryViewModel()
                        {
                            Name = rowInfoGroup.FirstOrDefault()?.Category
                        };

                        foreach (var rowInfo in rowInfoGroup)
                        {
                            // No ParentViewModel is assigned here, so the item's CommonTag falls
                            // back to its own Tag unless a caller sets the parent later.
                            var childViewModel = new CategoryItemViewModel(rowInfo);
                            if (rowInfo.Breakdown != null && rowInfo.Breakdown.Any())
                            {
                                // Breakdown rows become children of this item only; a breakdown
                                // row's own Breakdown is never read, so nesting stops at one
                                // level.
                                foreach (var breakdown in rowInfo.Breakdown)
                                {
                                    childViewModel.Items.Add(new CategoryItemViewModel(breakdown));
                                }
                            }
                            categoryViewModel.Items.Add(childViewModel);
                        }

                        categoriesViewModel.Add(categoryViewModel);
                    }
                }

                return categoriesViewModel;
            }
            catch (Exception ex)
            {
                // Any failure, from a null list to a property getter that throws, is rethrown as
                // the exception this factory builds from ex.
                throw ViewModelPelneRexException.FailedToConvertRowInfoListIntoListOfCategoryViewModels(ex);
            }
        }

        #endregion

        #region INotifyPropertyChanged Members

        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        #endregion
    }
}
