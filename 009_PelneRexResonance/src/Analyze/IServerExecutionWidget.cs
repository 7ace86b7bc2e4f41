/*
 * Declares a serializable widget that reports whether it can run on the server and runs itself
 * against a database connection and resolution, returning client job results.
 */
using PelneRex.Resonance.ClientJobs;
using PelneRex.Resonance.DatabaseMapping;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.SelectionRules;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.SessionStorage;

namespace PelneRex.Resonance.Analyze
{
    public interface IServerExecutionWidget : ISerializor
    {
        bool IsServerExecutionSupported(bool hasCustomFilter);

        /// <summary>
        /// useCache defaults to false, minutesToExpire to 120000 and throwException to false;
        /// sessionObjects may be left out and then arrives as null.
        /// </summary>
        IClientJobResults ExecuteOnServer(
            DatabaseConnectionDetails dbConnectionDetails,
            IDatabaseResolution resolution,
            IDatabaseRule additionalFilter,
            string exeKey,
            bool useCache = false,
            int minutesToExpire = 120000,
            bool throwException = false,
            SessionObjects? sessionObjects = null);

        IWidgetInfo? CachedWidgetInfo { get; }
    }
}
