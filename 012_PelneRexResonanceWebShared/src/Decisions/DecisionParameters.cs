/*
 * Fixed identifiers for decision parameters, grouped by prefix into web visitor data, date and
 * time, geolocation, weather, events, contact rules and orchestration. The file also holds enums
 * for preset time ranges and recommendation lookup sources. The identifiers are GUID-formatted
 * strings rather than Guid values, so matching them with string equality depends on letter case
 * and hyphenation being exactly the same.
 */
using Newtonsoft.Json.Linq;
using PelneRex.Resonance.Web.Shared.VisitorProfile;
using System.Linq;

namespace PelneRex.Resonance.Web.Shared.Decisions
{
    /// <summary>
    /// The members are const, so each value is copied into every assembly that reads it at compile
    /// time. A changed value only reaches callers once they are rebuilt.
    /// </summary>
    public static class DecisionParameters
    {
        public const string Web_PageVisitID = "9b262234-8900-4de1-b7a5-387bddc062cc";
        public const string Web_Goals = "25eeb411-8e6c-4b1f-ab0f-3aa505a9392e";
        public const string Web_Referrer = "eb68e02a-2f63-4191-8e51-c9dd56defedd";
        public const string Web_Browser = "f4d359fd-0933-4eae-a276-3d2492a05b54";
        public const string Web_BrowserVersion = "6882f14d-c643-413c-9881-2da0b55e2480";
        public const string Web_Platform = "fcefc329-b2c0-410d-826e-3501d5e3a7d0";
        public const string Web_Region = "1945768d-7970-4e6c-aa4c-91c336f784df";
        public const string Web_RegionCode = "f1cb07fb-9f09-4458-8902-4dc00e2d42f3";
        public const string Web_Language = "6930beb7-ce98-4b8a-a00b-2bfd8fe0757d";
        public const string Web_NumberOfVisits = "fe7e61b1-dfc8-492a-a452-ed727a3f0c22";
        public const string Web_MasterProfile = "85850935-3754-405c-9bb2-04b5eec22ab0";
        public const string Web_IsKnown = "168deb98-c77f-4fec-a6a3-2a0ba3cc5def";
        public const string Web_AlternativeKey = "4fb66db0-07e0-4381-8cdc-2bd32d31632b";

        /// <summary>
        /// Date and time parameters come first, followed by geolocation and weather ones. Forecast1
        /// and Forecast2 are separate identifiers, each with its own string.
        /// </summary>
        public const string Web_Datetime_DayPeriod = "a9276b2a-c027-450d-91e6-f7304813d731";
        public const string Web_Datetime_TimeOfDay = "2fbd85de-9b23-4397-b26d-02baa62f79fd";
        public const string Web_Datetime_DayOfWeek = "d14bd4bc-d6e6-483d-a20a-bccf96e469d1";
        public const string Web_Datetime_CurrentDate = "183cba98-8e2a-4e5b-bce6-540622e7f75e";
        public const string Web_Datetime_DayOfMonth = "fe84c94a-490a-415c-a73c-2fd52f41cf6b";
        public const string Web_Datetime_Month = "38c04bec-278b-4990-85a3-0d824a41cca3";
        public const string Web_Geolocation_CountryName = "c09126cb-9cfd-4a1e-be2a-a9390db9caf5";
        public const string Web_Geolocation_CountryCode = "3ff54dac-eced-4131-bbcd-440fe855f461";
        public const string Web_Geolocation_Locality = "76cad3c3-0be5-429b-9a86-0fed89f1f59f";
        public const string Web_Geolocation_Drivetime = "6126d9c6-02ca-40e9-9a50-e643a3eef457";
        public const string Web_Geolocation_Geofence = "1089592e-7181-4d28-bd8a-9d23ff0d8882";
        public const string Web_Weather_CurrentObservations = "d237b354-593c-4eb3-9ff8-64fe66054fab";
        public const string Web_Weather_Forecast1 = "f795bba6-e7ee-4b20-beb6-31a0b910864e";
        public const string Web_Weather_Forecast2 = "3321e00f-b649-4496-86f0-255d0ab1d71e";

        /// <summary>
        /// Event identifiers: one for the event itself and one for an event metric.
        /// </summary>
        public const string Web_Event = "a5a71132-0176-4e9c-802c-552fd5637841";
        public const string Web_EventMetric = "2e30727d-35d3-4419-922e-06ba01a7804e";

        public const string ContactRule_Any = "aa7989b3-6a04-47a3-9cb3-dfd5fb217f6a";
        public const string ContactRule_AudienceOutput = "c3580376-ca98-4894-9cf6-e37f86b0f952";
        public const string ContactRule_ChannelName = "54466ec5-0b0b-45a2-abb0-16a2a4107773";
        public const string ContactRule_DeliveryMethod = "7f037ad1-099e-4721-a51d-157e57c80498";
        public const string ContactRule_InteractionName = "139dd9f8-47be-4970-91dd-01383076617a";
        public const string ContactRule_ActivityName = "099aaa03-b5b9-4ed4-8883-aff3a7ef5575";
        public const string ContactRule_OfferName = "8c49f75f-77d1-4463-83c5-1a94f1dcd2d4";
        public const string ContactRule_Metadata = "2c6e65ee-536d-4bbf-930e-d4471aef500a";

        public const string Orchestration_MessageHistory = "24bf7751-d5b0-49af-9706-13dcfac7a628";
    }

    //Enumerate the preset datetime ranges that can be selected from the decision designer.
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Naming", "CA1707:Remove the underscores from type name", Justification = "<Pending>")]
    public enum PresetTimespan
    {
        /// <summary>
        /// Implicit values run from 0 for Today to 11 for NextYear, in day, week, month and year
        /// groups, each ordered this, last, next. Reordering or inserting a member shifts every
        /// later number.
        /// </summary>
        Today,
        Yesterday,
        Tomorrow,
        ThisWeek,
        LastWeek,
        NextWeek,
        ThisMonth,
        LastMonth,
        NextMonth,
        ThisYear,
        LastYear,
        NextYear
    }

    /// <summary>
    /// None and Asset are aliases, not extra members: None equals NoLookup (0) and Asset equals
    /// DatabaseTable (2), so the enum still has three distinct values. ToString on an aliased value
    /// may return either name.
    /// </summary>
    public enum RecommendLookupSource
    {
        NoLookup,
        ValueList,
        DatabaseTable,

        // Other names the callers use: no lookup, and a lookup in the asset (database) table.
        None = NoLookup,
        Asset = DatabaseTable
    }
}
