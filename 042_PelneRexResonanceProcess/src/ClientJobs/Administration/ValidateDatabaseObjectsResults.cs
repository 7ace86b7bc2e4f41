/*
 * Serializable result holding the list of database-object issues found by a validation job. The
 * setter raises a change notification only for a different list reference, and paging is not
 * supported, so every page request returns this same object.
 */
using PelneRex.Resonance.ClientJobs;
using PelneRex.Shared.Serialization;
using System.Collections.Generic;

namespace PelneRex.Resonance.Process.ClientJobs.Administration;

public class ValidateDatabaseObjectsResults : SerializorBase, IClientJobResults
    {
        private List<string> _issues;

        [SerializorProperty("iss")]
        public List<string> Issues
        {
            get => _issues;
            set
            {
                if (ReferenceEquals(_issues, value))
                {
                    return;
                }

                _issues = value;
                RaisePropertyChanged(nameof(Issues));
            }
        }

        public IClientJobResults GetResultsForPage(string opsConnection, int pageNumber)
        {
            return this;
        }

        public bool IsPagingSupported => false;
    }
