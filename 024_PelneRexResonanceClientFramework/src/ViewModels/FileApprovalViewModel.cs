/*
 * Wraps a stored file for an approval list and looks up its approval details from the file-type
 * approvers each time a different file is set. Name and Description are copied from the file only
 * once, in the constructor.
 */
using PelneRex.Shared.Storage;
using System;

namespace PelneRex.Resonance.ClientFramework.ViewModels
{
    /// <summary>
    /// This class contains methods and properties related to file approval
    /// </summary>
    public class FileApprovalViewModel : ExtendedListItemViewModel
    {
        #region Fields
        private FileStorageItem _fileStorageItem;
        private ApprovalDetails _approvalDetails;
        #endregion
        #region Constructors
        /// <summary>
        /// Initializes an instance of FileApprovalViewModel
        /// </summary>
        /// <param name="file">The storage file</param>
        public FileApprovalViewModel(FileStorageItem file)
        {
            FileStorageItem = file;
            // The constructor reads file.Name, so it needs a non-null file even though the
            // FileStorageItem setter accepts null; a later file change does not update Name or
            // Description.
            Name = file.Name;
            Description = file.Description;
        }
        #endregion
        #region Properties
        /// <summary>
        /// Gets or sets the instance of the source storage item
        /// </summary>
        public FileStorageItem FileStorageItem
        {
            get { return _fileStorageItem; }
            set
            {
                if (_fileStorageItem != value)
                {
                    _fileStorageItem = value;

                    if (_fileStorageItem != null)
                    {
                        try
                        {
                            // A failing lookup is reported through HandleUIException and leaves
                            // ApprovalDetails null, so the setter does not throw.
                            ApprovalDetails = ClientPlugins.FileTypeApprovers.GetApprovalDetails(_fileStorageItem);
                        }
                        catch (Exception e)
                        {
                            ApprovalDetails = null;

                            PelneRex.Shared.AppMessageExceptionHandler.HandleUIException(e);
                        }
                    }
                    else
                    {
                        ApprovalDetails = null;
                    }

                    // Raised after ApprovalDetails has been updated, so listeners to
                    // FileStorageItem see the matching details.
                    RaisePropertyChanged("FileStorageItem");
                }
            }
        }

        /// <summary>
        /// Gets or sets the approval details
        /// </summary>
        public ApprovalDetails ApprovalDetails
        {
            get
            {
                return _approvalDetails;
            }
            private set
            {
                if (_approvalDetails != value)
                {
                    _approvalDetails = value;
                    RaisePropertyChanged("ApprovalDetails");
                }
            }
        }
        #endregion
    }
}
