/*
 * Holds a job's results for serialization: a list of error messages, a JSON text of vectorised
 * attributes and a success flag. Each raises a change notification when set to a new value. Paging
 * is not supported, so GetResultsForPage hands back this same object for any page.
 */
using System.Collections.Generic;
using PelneRex.Resonance.ClientJobs;
using PelneRex.Shared.Serialization;

namespace PelneRex.Resonance.Process.ClientJobs.Administration;

public class UpdateModelAttributesJobResults : SerializorBase, IClientJobResults
    {
        private List<string> _errorMessages;
        private string _vectorisedAttributesJson;
        private bool _hasUpdatedSuccessfully;

        public UpdateModelAttributesJobResults()
        {
            // Starts with an empty list, so ErrorMessages is not null unless a caller assigns
            // null.
            ErrorMessages = [];
        }

        [SerializorProperty("err")]
        public List<string> ErrorMessages
        {
            get => _errorMessages;
            set
            {
                // Compares references, so assigning a different list with the same contents still
                // raises the notification.
                if (ReferenceEquals(_errorMessages, value))
                {
                    return;
                }

                _errorMessages = value;
                RaisePropertyChanged(nameof(ErrorMessages));
            }
        }

        [SerializorProperty("vecAttrJson")]
        public string VectorisedAttributesJson
        {
            get => _vectorisedAttributesJson;
            set
            {
                if (_vectorisedAttributesJson == value) {
                    return;
                }

                _vectorisedAttributesJson = value;
                RaisePropertyChanged(nameof(VectorisedAttributesJson));
            }
        }

        [SerializorProperty("hUS")]
        public bool HasUpdatedSuccessfully
        {
            get => _hasUpdatedSuccessfully;
            set
            {
                if (_hasUpdatedSuccessfully == value) {
                    return;
                }

                _hasUpdatedSuccessfully = value;
                RaisePropertyChanged(nameof(HasUpdatedSuccessfully));
            }
        }

        public bool IsPagingSupported => false;

        public IClientJobResults GetResultsForPage(string opsConnection, int pageNumber)
        {
            return this;
        }
    }
