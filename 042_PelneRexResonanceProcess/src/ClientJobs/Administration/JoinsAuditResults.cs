/*
 * Holds one string result under the serialised key "res", raising a change notification only when
 * the value differs. Paging is not supported, so every page request gets back this same object.
 */
using Newtonsoft.Json;
using PelneRex.Resonance.ClientJobs;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.Validation;

namespace PelneRex.Resonance.Process.ClientJobs.Administration;

public class JoinsAuditResults(): SerializorBase, IClientJobResults
{
    private string _results;
    [SerializorProperty("res")]
    public string Results
    {
        get => this._results;
        set
        {
            if (this._results == value)
            {
                return;
            }
            this._results = value;
            this.RaisePropertyChanged(nameof(Results));
        }
    }

    public bool IsPagingSupported => false;

    /// <summary>
    /// Both arguments are ignored, so every page number returns the full result.
    /// </summary>
    public IClientJobResults GetResultsForPage(string opsConnection, int pageNumber)
    {
        return this;
    }
}
