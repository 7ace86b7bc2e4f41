using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using PelneRex.Client.Exceptions;
using PelneRex.Resonance.ClientFramework;
using PelneRex.Resonance.ClientFramework.Execution;
using PelneRex.Resonance.ClientJobs;
using PelneRex.Resonance.Process.ClientJobs;
using PelneRex.Shared.ContentManagement;
using PelneRex.Shared.Exceptions;
using PelneRex.Shared.Storage;
using StorageItemDialog = PelneRex.Resonance.ClientFramework.Storage.StorageItemDialog;

namespace PelneRex.Resonance.Client
{
    using Shared = PelneRex.Client.Globalization.Shared;

    /// <summary>
    /// The file system commands that the storage dialog hands to the main window: each submits the client
    /// job that does the work (its job view model downloads, uploads or saves on the client's side).
    /// </summary>
    public partial class ResonanceCommandHandler
    {
        /// <summary>Downloads an external content file to a file on disk that the user chooses.</summary>
        private void Control_DownloadContentManagementFile(ExecutedRoutedEventArgs e)
        {
            var file = (ContentManagementFileItem)e.Parameter;
            var dialog = new global::Microsoft.Win32.SaveFileDialog { Title = Shared.DownloadExternalContentFile, FileName = file.FileName };
            if (dialog.ShowDialog(Application.Current.MainWindow) != true)
            {
                return;
            }

            RunJob(file.ID, new ClientFileDownloadDefinition
            {
                Name = string.Format(Shared.DownloadWithFormat, file.FileName),
                Description = string.Format(Shared.DownloadsFromAnEcpLocationWithFormat, file.FileName),
                SourceContentManagementFile = file,
            }, ResonanceCommandHandlerUserException.FailedToCreateJobToDownloadSelectedFileFromExternalContentProvider, job => ((ClientFileDownloadJobViewModel)job).ExportFilePath = dialog.FileName);
        }

        /// <summary>Uploads a file on disk that the user chooses into an external content folder.</summary>
        private void Control_UploadToContentManagementFolder(ExecutedRoutedEventArgs e)
        {
            var folder = (ContentManagementFolderItem)e.Parameter;
            var dialog = new global::Microsoft.Win32.OpenFileDialog { Title = Shared.ChooseFileToUpload };
            if (dialog.ShowDialog(Application.Current.MainWindow) != true)
            {
                return;
            }

            RunJob(folder.ID, new ClientFileUploadJobDefinition
            {
                Name = Shared.UploadFileToEcp,
                Description = string.Format(Shared.UploadsToExternalFolderWithFormat, folder.Name),
                DestinationFolder = folder,
                SourceFileName = dialog.FileName,
                DestinationFileName = Path.GetFileName(dialog.FileName),
            }, ResonanceCommandHandlerUserException.FailedToCreateJobToUploadSelectedFileToExternalContentProvider);
        }

        /// <summary>Saves an external content file as a digital asset in a folder of the file system that the user chooses.</summary>
        private void Control_ConvertContentManagementFileToDigitalAsset(ExecutedRoutedEventArgs e)
        {
            var file = (ContentManagementFileItem)e.Parameter;
            if (ChooseFolder(string.Format(Shared.SaveAsDigitalAssetWithFormat, file.FileName), false) is FolderStorageItem folder)
            {
                RunJob(file.ID, new DownloadExternalContentToAssetDefinition
                {
                    Name = Shared.DownloadAssetFromEcp,
                    Description = string.Format(Shared.DownloadFromExternalFolderWithFormat, file.FileName),
                    FileToDownload = file.GetExternalFileObject(),
                    DestinationFolderID = folder.ID,
                    DestinationFileName = file.FileName,
                }, ResonanceCommandHandlerUserException.FailedToSaveSelectedFileAsADigitalAsset);
            }
        }

        /// <summary>Saves a digital asset (its file) in an external content folder that the user chooses.</summary>
        private void Control_ConvertDigitalAssetToContentManagementFile(ExecutedRoutedEventArgs e)
        {
            var asset = (FileStorageItem)e.Parameter;
            if (ChooseFolder(Shared.ChooseExternalFolder, true) is FolderStorageItem folder)
            {
                RunJob(asset.ID, new UploadAssetToExternalContentDefinition
                {
                    Name = Shared.UploadAssetToEcp,
                    Description = string.Format(Shared.UploadsToExternalFolderWithFormat, folder.Name),
                    ExternalFolder = folder as ContentManagementFolderItem,
                    FileID = asset.ID,
                    FileNameIncludingExtension = asset.Name,
                }, ResonanceCommandHandlerUserException.FailedToSaveSelectedDigitalAssetAsFileOnSelectedExternalContentProvider);
            }
        }

        /// <summary>Exports files and folders (a list of IDs, or one) to a folder on disk that the user chooses.</summary>
        private void Control_ExportFiles(ExecutedRoutedEventArgs e)
        {
            var ids = e.Parameter as List<Guid> ?? new List<Guid> { (Guid)e.Parameter };
            using var dialog = new System.Windows.Forms.FolderBrowserDialog { UseDescriptionForTitle = true, ShowNewFolderButton = true, Description = Shared.ChooseFolderToWhichToSaveExportedFilesfolders };
            if (dialog.ShowDialog() != System.Windows.Forms.DialogResult.OK || string.IsNullOrEmpty(dialog.SelectedPath))
            {
                return;
            }

            var definition = new StorageItemExportJobDefinition
            {
                Name = string.Format(Shared.ExportFilesfoldersWithFormat, ids.Count),
                Description = string.Format(Shared.ExportFilesfoldersFromServerWithFormat, ids.Count),
                StorageItemIDs = ids,
            };
            RunJob(definition.ID, definition, ResonanceCommandHandlerUserException.FailedToCreateAndScheduleJobToExportAndDownloadSelectedFilesFolders, job => ((StorageItemExportJobViewModel)job).DestinationPath = dialog.SelectedPath);
        }

        /// <summary>Imports the files on disk that the storage dialog lists into the file system.</summary>
        private void Control_ImportFiles(ExecutedRoutedEventArgs e)
        {
            var parameter = (ImportFilesCommandParameter)e.Parameter;
            var definition = new StorageItemImportJobDefinition
            {
                Name = Shared.ImportFiles,
                Description = string.Format(Shared.ImportFilesIntoFileSystemWithFormat, parameter.SourceFileNames.Count),
                SourceFolder = Path.GetDirectoryName(parameter.SourceFileNames.FirstOrDefault() ?? string.Empty),
                SourceFileNames = parameter.SourceFileNames,
                ModifiedFileExistsBehavior = parameter.ModifiedFileExistsBehavior,
                PreviousVersionFileExistsBehavior = parameter.PreviousVersionFileExistsBehavior,
            };
            RunJob(definition.ID, definition, ResonanceCommandHandlerUserException.FailedToImportSelectedFilesIntoFileSystem);
        }

        /// <summary>Copies files and folders to the other clients the storage dialog's panel ticked.</summary>
        private void Control_CopyFilesToAnotherClient(ExecutedRoutedEventArgs e)
        {
            var parameter = (CopyToAnotherClientCommandParameter)e.Parameter;
            var definition = new StorageItemExternalCopyJobDefinition
            {
                Name = Shared.CopyFilesToOtherClients,
                Description = string.Format(Shared.CopyFilesfoldersToClientsWithFormat, string.Join(", ", parameter.DestinationClientDetails.Values)),
                StorageItemIDs = parameter.StorageItemIDs,
                DestinationClientIDs = parameter.DestinationClientDetails.Keys.ToList(),
                ModifiedFileExistsBehavior = parameter.ModifiedFileExistsBehavior,
                PreviousVersionFileExistsBehavior = parameter.PreviousVersionFileExistsBehavior,
            };
            RunJob(definition.ID, definition, ResonanceCommandHandlerUserException.FailedToCopySelectedFilesToSelectedClient);
        }

        /// <summary>A folder the user chooses in the storage dialog (with external content folders when asked), or null.</summary>
        private FolderStorageItem? ChooseFolder(string title, bool allowExternalFolders)
        {
            var dialog = new StorageItemDialog(_currentSession, StorageItemDialog.StorageItemDialogMode.OpenFolder)
            {
                Title = title,
                AllowExternalFiles = allowExternalFolders,
                Owner = Application.Current.MainWindow,
            };
            return dialog.ShowDialog() == true ? dialog.ChosenFolder : null;
        }

        /// <summary>
        /// Submits a valid job definition (its validation issues are shown otherwise) and hands the job's view model
        /// to <paramref name="submitted"/>; a failure other than a user's is reported through <paramref name="failed"/>.
        /// </summary>
        private void RunJob(Guid objectID, IClientJobDefinition definition, Func<Exception, ResonanceCommandHandlerUserException> failed, Action<IClientJobViewModel>? submitted = null)
        {
            if (definition is PelneRex.Shared.Validation.IValidation validation && !validation.IsValid)
            {
                throw ResonanceCommandHandlerUserException.WithMessage(string.Join(Environment.NewLine, validation.ValidationIssues));
            }

            try
            {
                var job = _currentSession.ClientJobService.SubmitJob(objectID, definition, showJobs: true);
                submitted?.Invoke(job);
            }
            catch (UserException)
            {
                throw;
            }
            catch (Exception ex)
            {
                throw failed(ex);
            }
        }
    }
}
