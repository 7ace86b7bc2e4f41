/*
 * Shows a set of database keys in a combo box. Assigning DatabaseLevels fires a change callback
 * that sorts the collection's default view by Name and then makes that collection the ItemsSource.
 * The static constructor registers both dependency properties before any instance exists and
 * points the default style lookup at this type. UseDefaultDatabaseKey has no change callback and
 * is simply stored as a dependency value.
 */
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Shared;
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Data;

namespace PelneRex.Resonance.ClientFramework.Controls
{
    /// <summary>
    /// A database key combo box.
    /// </summary>
    public class DatabaseKeyClassicComboBox : PopupPanelComboBox
    {
        #region Variables

        public static readonly DependencyProperty DatabaseLevelsProperty;
        public static readonly DependencyProperty UseDefaultDatabaseKeyProperty;

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes the <see cref="DatabaseKeyClassicComboBox"/> class.
        /// </summary>
        static DatabaseKeyClassicComboBox()
        {
            // Registering with OnDatabaseLevelsChanged means every new DatabaseLevels value, from
            // code or a binding, goes through the sort-and-assign step.
            DatabaseLevelsProperty =
                DependencyProperty.Register("DatabaseLevels", typeof(DatabaseKeys), typeof(DatabaseKeyClassicComboBox), new PropertyMetadata(OnDatabaseLevelsChanged));
            UseDefaultDatabaseKeyProperty =
                DependencyProperty.Register("UseDefaultDatabaseKey", typeof(DatabaseKey), typeof(DatabaseKeyClassicComboBox));

            // With this override, WPF looks up the theme style keyed by this type rather than the
            // base combo box's style.
            DefaultStyleKeyProperty.OverrideMetadata(
                typeof(DatabaseKeyClassicComboBox), new FrameworkPropertyMetadata(typeof(DatabaseKeyClassicComboBox)));
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets the default database key.
        /// </summary>
        /// <value>The default database key.</value>
        public DatabaseKey UseDefaultDatabaseKey
        {
            get { return (DatabaseKey)GetValue(UseDefaultDatabaseKeyProperty); }
            set { SetValue(UseDefaultDatabaseKeyProperty, value); }
        }

        /// <summary>
        /// Gets or sets the databaseLevels.
        /// </summary>
        /// <value>The databaseLevels.</value>
        public DatabaseKeys DatabaseLevels
        {
            get { return (DatabaseKeys)GetValue(DatabaseLevelsProperty); }
            set { SetValue(DatabaseLevelsProperty, value); }
        }

        #endregion

        #region Methods

        private static void OnDatabaseLevelsChanged(DependencyObject obj, DependencyPropertyChangedEventArgs args)
        {
            try
            {
                DatabaseKeyClassicComboBox combobox = (DatabaseKeyClassicComboBox)obj;
                DatabaseKeys newValue = (DatabaseKeys)args.NewValue;

                // The sort is placed on the collection's shared default view, so other controls
                // bound to the same collection without their own view also see it ordered by Name.
                ICollectionView view = CollectionViewSource.GetDefaultView(newValue);
                if (view != null && view.CanSort)
                {
                    // Clearing first keeps repeated assignments from stacking extra Name sorts on
                    // the same view.
                    view.SortDescriptions.Clear();
                    view.SortDescriptions.Add(new SortDescription("Name", ListSortDirection.Ascending));
                }
                combobox.ItemsSource = newValue;
            }
            catch (Exception ex)
            {
                // A failure here, such as a bad cast, is logged and not thrown, so the combo box
                // keeps its previous ItemsSource.
                LoggerHelper.HandleException(ex, "Business Error");
            }
        }

        #endregion
    }
}
