using System.ComponentModel;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.Validation;

namespace PelneRex.Resonance.Process.Triggers
{
    /// <summary>
    /// Defines the contract for a recurrence scheduler, which uses a large number of schedule options for organising timing intervals (DateTime).
    /// </summary>
    public interface IRecurrencePattern : ISerializor, IValidation, IPersistanceObject, INotifyPropertyChanged, IFileMetaAssociation
    {

        /// <summary>
        /// Calculate the next fire time.
        /// </summary>
        /// <param name="triggerStartDate">Salient trigger start time. This may be a max value if a fire time was previously hit and it is (for example) recurring every Nth second.</param>
        /// <param name="lastFired">Last fire time if it occured.</param>
        /// <param name="clientTimezoneInfoID">It it required to know the timezone of the underlying customer to work out times in an abstracted way, in particular for retrieving info from the database for example if a trigger looks for the Nth Monday.</param>
        /// <returns></returns>
        DateTime GetNextFiringTime(DateTime triggerStartDate, DateTime? lastFired, string clientTimezoneInfoID);

        /// <summary>
        /// ClientTimeZone, which actually stores the TimeZoneInfo ID for the chosen clients time zone, for which the recurrence should occur on a correct busines receipt time basis. Eg 11am to 8pm at the customers location.
        /// </summary>
        string ClientTimeZone { get; set; }

        /// <summary>
        /// Returns true if this trigger must be fired manually. There is currently no supported configuration to make a trigger schedule based upon a Never cycle... setting. At this point that configuration is
        /// accomplished by having this behaviour.
        /// </summary>
        bool IsManualOnly { get; }

        /// <summary>
        /// The owner of this recurrence pattern.
        /// </summary>
        IInteractionWorkflowProperty Parent { get; set; }

    }
}
