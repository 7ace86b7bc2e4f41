/*
 * Shows a choice between overwriting, saving anyway, saving as a new file or cancelling when a
 * save hits a conflict, with a title worded from the flags on the conflict exception. The static
 * Show overloads all funnel into one method that builds the window, applies the three Allow flags
 * and the file, makes the application's main window its owner and blocks on ShowDialog. Each
 * button handler records a FileConflictResult in ChosenResult and sets DialogResult, which closes
 * the window. Show returns ChosenResult only when the dialog result was true, and Cancel
 * otherwise.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using PelneRex.Client.Exceptions;
using PelneRex.Client.Globalization;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using PelneRex.Shared.Storage;

namespace PelneRex.Resonance.ClientFramework.Storage
{
    using Shared = PelneRex.Client.Globalization.Shared;

    public partial class FileConflictDialog : Window
    {
        /// <summary>
        /// Picks the title text from the exception, and the first matching case wins. A database
        /// column conflict shows the exception's own message. A version conflict with a known
        /// CurrentVersion uses one of two formatted messages, chosen by whether the same user made
        /// the latest change. Anything else, including a version conflict whose CurrentVersion is
        /// null, falls back to the fixed "same name already exists" text.
        /// </summary>
        public FileConflictDialog(FileConflictUserException fex)
        {
            InitializeComponent();

            if (fex.IsDatabaseColumnConflict)
            {
                this.textTitle.Text = fex.Message;
            }
            else
            {
                if (fex.IsVersionConflict && !fex.IsSameUserConflict && fex.CurrentVersion != null)
                {
                    // The four placeholders are filled in order: the version being saved, the
                    // latest version, who modified it and when.
                    this.textTitle.Text = string.Format(
                        Shared.YouAreAttemptingToSaveVersion0OfThisFileOverLatestVersion1ModifiedBy2At3WithFormat,
                        fex.CurrentVersion,
                        fex.LatestVersion,
                        fex.UserName,
                        fex.ModifiedDate);
                }
                else if (fex.IsVersionConflict && fex.IsSameUserConflict && fex.CurrentVersion != null)
                {
                    // For a same-user conflict only the two version numbers are shown.
                    this.textTitle.Text = string.Format(
                        Shared.YouAreAttemptingToSaveVersion0OfThisFileOverLatestVersionWithFormat,
                        fex.CurrentVersion,
                        fex.LatestVersion);
                }
                else
                {
                    this.textTitle.Text = Shared.FileOfThisTypeWithSameNameAlreadyExistsInThisFolder;
                }
            }
        }

        #region Dependency Properties

        /// <summary>
        /// These are registered as dependency properties, so they can be bound and set through the
        /// property system. The defaults (save-as and overwrite on, save-anyway off) apply only
        /// when nothing sets them. Show always sets all three Allow flags, and sets CurrentFile
        /// only for a non-null file.
        /// </summary>
        public static readonly DependencyProperty CurrentFileProperty = DependencyProperty.Register("CurrentFile", typeof(FileStorageItem), typeof(FileConflictDialog), new PropertyMetadata(null));

        public FileStorageItem CurrentFile
        {
            get { return (FileStorageItem)GetValue(CurrentFileProperty); }
            set { SetValue(CurrentFileProperty, value); }
        }

        public static readonly DependencyProperty AllowSaveAsProperty = DependencyProperty.Register("AllowSaveAs", typeof(bool), typeof(FileConflictDialog), new PropertyMetadata(true));

        public bool AllowSaveAs
        {
            get { return (bool)GetValue(AllowSaveAsProperty); }
            set { SetValue(AllowSaveAsProperty, value); }
        }

        public static readonly DependencyProperty AllowSaveAnywayProperty = DependencyProperty.Register("AllowSaveAnyway", typeof(bool), typeof(FileConflictDialog), new PropertyMetadata(false));

        public bool AllowSaveAnyway
        {
            get { return (bool)GetValue(AllowSaveAnywayProperty); }
            set { SetValue(AllowSaveAnywayProperty, value); }
        }

        public static readonly DependencyProperty AllowOverwriteProperty = DependencyProperty.Register("AllowOverwrite", typeof(bool), typeof(FileConflictDialog), new PropertyMetadata(true));

        public bool AllowOverwrite
        {
            get { return (bool)GetValue(AllowOverwriteProperty); }
            set { SetValue(AllowOverwriteProperty, value); }
        }

        #endregion

        #region Additional Properties

        /// <summary>
        /// This starts as Overwrite, the enum's zero value. Show reads it only after a true dialog
        /// result, and only the three non-cancel handlers produce that, each assigning this
        /// property first.
        /// </summary>
        public FileConflictResult ChosenResult { get; private set; }

        #endregion

        #region Static Methods

        public enum FileConflictResult
        {
            Overwrite,
            SaveAnyway,
            SaveAs,
            Cancel
        }

        /// <summary>
        /// Shows a file conflict dialog.
        /// </summary>
        /// <returns>Result</returns>
        public static FileConflictResult Show(FileConflictUserException fex)
        {
            // Passes no file, enables save-as and overwrite, and leaves save-anyway at its false
            // default.
            return Show(null, fex, true, true);
        }

        /// <summary>
        /// Shows a file conflict dialog.
        /// </summary>
        /// <param name="file">The file that is trying to save </param>
        /// <returns>Result</returns>
        public static FileConflictResult Show(FileStorageItem file, FileConflictUserException fex)
        {
            return Show(file, fex, true, true);
        }

        /// <summary>
        /// Shows a file conflict dialog.
        /// </summary>
        /// <param name="file">The file that is trying to save </param>
        /// <param name="allowSaveAnyway">To hide/show save anyway button</param>
        /// <returns>Result</returns>
        public static FileConflictResult Show(FileStorageItem file, FileConflictUserException fex, bool allowSaveAnyway)
        {
            // Turns off save-as and overwrite, so for example Show(file, fex, true) passes false,
            // false, true and only save-anyway stays allowed.
            return Show(file, fex, false, false, allowSaveAnyway);
        }

        /// <summary>
        /// Shows a file conflict dialog.
        /// </summary>
        /// <param name="file">The file that is trying to save </param>
        /// <param name="allowSaveAs">To hide/show save as button</param>
        /// <returns>Result</returns>
        public static FileConflictResult Show(FileStorageItem file, FileConflictUserException fex, bool allowSaveAs, bool allowOverwrite, bool allowSaveAnyway = false)
        {

            try
            {
                var dialog = new FileConflictDialog(fex)
                {
                    AllowSaveAs = allowSaveAs,
                    AllowOverwrite = allowOverwrite,
                    AllowSaveAnyway = allowSaveAnyway
                };
                // A null file leaves CurrentFile at its null default.
                if (file != null)
                {
                    dialog.CurrentFile = file;
                }
                dialog.Owner = Application.Current.MainWindow;
                // ShowDialog returns bool?. A null or false result, from the cancel button or from
                // closing the window any other way, maps to Cancel.
                if (dialog.ShowDialog().GetValueOrDefault(false))
                {
                    return dialog.ChosenResult;
                }
                else
                {
                    return FileConflictResult.Cancel;
                }
            }
            catch (Exception ex)
            {
                // Any failure, including one from the constructor, from setting the owner or from
                // showing the window, is rethrown as a storage exception built from the original.
                throw StoragePelneRexException.FailedToShowTheFileConflictDialog(ex);
            }
        }

        #endregion

        #region Event Handlers

        private void cancel_Click(object sender, RoutedEventArgs e)
        {
            this.ChosenResult = FileConflictResult.Cancel;
            // Setting DialogResult on a window opened with ShowDialog closes it and makes
            // ShowDialog return that value. False here makes Show return Cancel whatever
            // ChosenResult holds.
            DialogResult = false;
        }

        private void saveAs_Click(object sender, RoutedEventArgs e)
        {
            this.ChosenResult = FileConflictResult.SaveAs;
            // A true result makes Show return the ChosenResult assigned just before, so the
            // assignment must come first.
            DialogResult = true;
        }

        private void overwrite_Click(object sender, RoutedEventArgs e)
        {
            this.ChosenResult = FileConflictResult.Overwrite;
            DialogResult = true;
        }

        private void saveAnyway_Click(object sender, RoutedEventArgs e)
        {
            this.ChosenResult = FileConflictResult.SaveAnyway;
            DialogResult = true;
        }
        #endregion
    }
}
