/*
 * Returns what a workflow diagnostic job produced: the instance ID it ran for, the GUID of the
 * folder the zip was published under, and the zip's file name. The folder ID and file name
 * together locate the zip in the file output writer's store. Each value is serialized under a
 * short key and raises a notification only when it changes. Paging is not supported, so every page
 * request returns this instance.
 */
using PelneRex.Shared.Serialization;
using System;
using PelneRex.Resonance.ClientJobs;

namespace PelneRex.Resonance.Process.ClientJobs
{
    public class WorkflowDiagnosticJobResults : SerializorBase, IClientJobResults
    {
        private int _WorkflowAssociationInstanceID;
        /// <summary>
        /// Holds Guid.Empty until the job assigns the published folder's ID.
        /// </summary>
        private Guid _ExportFolderID;
        private string _ZipFileName;

        [SerializorProperty("wAID")]
        public int WorkflowAssociationInstanceID
        {
            get
            {
                return _WorkflowAssociationInstanceID;
            }
            set
            {
                if (_WorkflowAssociationInstanceID == value)
                {
                    return;
                }
                _WorkflowAssociationInstanceID = value;
                RaisePropertyChanged(nameof(WorkflowAssociationInstanceID));
            }
        }

        [SerializorProperty("eFID")]
        public Guid ExportFolderID
        {
            get
            {
                return _ExportFolderID;
            }
            set
            {
                if (_ExportFolderID == value)
                {
                    return;
                }
                _ExportFolderID = value;
                RaisePropertyChanged(nameof(ExportFolderID));
            }
        }

        [SerializorProperty("eSFNs")]
        public string ZipFileName
        {
            get
            {
                return _ZipFileName;
            }
            set
            {
                if (_ZipFileName == value)
                {
                    return;
                }
                _ZipFileName = value;
                RaisePropertyChanged(nameof(ZipFileName));
            }
        }

        public bool IsPagingSupported => false;

        public IClientJobResults GetResultsForPage(string opsConnection, int pageNumber)
        {
            return this;
        }
    }
}
