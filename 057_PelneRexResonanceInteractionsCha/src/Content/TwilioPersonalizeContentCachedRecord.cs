/*
 * Builds Twilio personalisation cache rows, each keyed by an outbound phone number, from data
 * sampler rows, seeds or realtime send arguments. Each factory walks its attributes, reads the
 * contact-key column as the phone number and keeps the first value seen per field name. A sampler
 * row with a blank key is still returned but flagged invalid, and a seed with a blank key is
 * logged and dropped. A realtime send produces one row per non-blank send address, using preview
 * parameters first normalised by NormalisePreviewParameters.
 */
using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.Process.Dataflow.ProcessInstance;
using PelneRex.Resonance.Process.Interactions.Offers;
using PelneRex.Resonance.Process.Interactions.Workflow.OperationalQueue;
using PelneRex.Resonance.QueryGenerator;
using PelneRex.Resonance.Shared.Seeds;

namespace PelneRex.Resonance.Interactions.Channels.Twilio.Content;

/// <summary>
/// One realtime cache row for the Twilio content-building pipeline.
/// </summary>
public sealed class TwilioPersonalizeContentCachedRecord : PersonalizeContentCachedRecord
{
    /// <summary>
    /// Creates a cached record for <paramref name="phoneNumber" />.
    /// </summary>
    /// <param name="phoneNumber">The outbound phone number keying the cached row.</param>
    /// <param name="rpContactId">The RP contact ID, or an empty string when unavailable.</param>
    /// <param name="cachedFields">The personalisation fields captured on the row.</param>
    public TwilioPersonalizeContentCachedRecord(
        string phoneNumber,
        string rpContactId,
        IEnumerable<PersonalizeContentCacheField> cachedFields)
        : base(cachedFields)
    {
        this.PhoneNumber = phoneNumber;
        this.RpContactId = rpContactId;
    }

    /// <summary>
    /// Creates a cached record for <paramref name="phoneNumber" />, using an empty RP contact ID.
    /// </summary>
    /// <param name="phoneNumber">The outbound phone number keying the cached row.</param>
    /// <param name="cachedFields">The personalisation fields captured on the row.</param>
    public TwilioPersonalizeContentCachedRecord(
        string phoneNumber,
        IEnumerable<PersonalizeContentCacheField> cachedFields)
        : this(phoneNumber, string.Empty, cachedFields)
    {
    }

    /// <summary>
    /// The outbound phone number keying the cached row.
    /// </summary>
    public string PhoneNumber { get; }

    /// <summary>
    /// The RP contact ID for the row, or an empty string when unavailable.
    /// </summary>
    public string RpContactId { get; }

    /// <summary>
    /// The record is always returned; a blank contact key only sets InvalidRecord.
    /// </summary>
    internal static TwilioPersonalizeContentCachedRecord FromSamplerRow(
        List<OfferDataSamplerAttribute> record,
        IAttribute? instanceContactKey)
    {
        var cachedFields = new List<PersonalizeContentCacheField>();
        var invalidRecord = false;
        var phoneNumber = string.Empty;
        var rpContactId = string.Empty;

        foreach (var attribute in record)
        {
            // With a null instanceContactKey the comparison is against null, so it matches only an
            // attribute whose column name is null.
            if (string.Equals(attribute.DatabaseColumnName, instanceContactKey?.DatabaseColumnName, StringComparison.InvariantCultureIgnoreCase))
            {
                phoneNumber = attribute.Value?.ToString() ?? string.Empty;

                if (string.IsNullOrWhiteSpace(phoneNumber))
                {
                    invalidRecord = true;
                    // Breaking here stops collection, so the contact-key field and every later
                    // attribute are left out of cachedFields.
                    break;
                }
            }

            if (string.Equals(attribute.DatabaseColumnName, "RPContactID", StringComparison.InvariantCultureIgnoreCase))
            {
                rpContactId = attribute.Value?.ToString() ?? string.Empty;
            }

            // Duplicates are detected by exact, case-sensitive name here, so the first value for a
            // column wins.
            if (!cachedFields.Any(field => field.FieldName == attribute.DatabaseColumnName))
            {
                cachedFields.Add(PersonalizeContentCacheField.Create(attribute.DatabaseColumnName, attribute.Value));
            }
        }

        return new TwilioPersonalizeContentCachedRecord(phoneNumber, rpContactId, cachedFields)
        {
            InvalidRecord = invalidRecord
        };
    }

    internal static List<TwilioPersonalizeContentCachedRecord> FromSeeds(
        IEnumerable<Seed> seeds,
        IReadOnlyList<IAttribute> exportedAttributes,
        IAttribute? instanceContactKey,
        Action<string> logSkippedSeed)
    {
        var results = new List<TwilioPersonalizeContentCachedRecord>();

        foreach (var seed in seeds)
        {
            var phoneNumber = string.Empty;
            var cachedFields = new List<PersonalizeContentCacheField>();

            foreach (var attribute in exportedAttributes)
            {
                if (!seed.ContainsAttribute(attribute.VersionControlID, attribute.Name))
                {
                    continue;
                }

                var value = seed.GetValue(attribute);
                var attributeName = attribute.DatabaseColumnName;

                if (string.Equals(attribute.DatabaseColumnName, instanceContactKey?.DatabaseColumnName, StringComparison.InvariantCultureIgnoreCase))
                {
                    if (string.IsNullOrWhiteSpace(value?.ToString()))
                    {
                        // Breaking leaves phoneNumber empty, so the check after the loop logs and
                        // skips the whole seed.
                        break;
                    }
                    phoneNumber = value!.ToString()!;
                }

                // Unlike FromSamplerRow, duplicate names are matched case-insensitively.
                if (!cachedFields.Any(field => string.Equals(field.FieldName, attributeName, StringComparison.InvariantCultureIgnoreCase)))
                {
                    if (string.Equals(attributeName, "RPContactID", StringComparison.InvariantCultureIgnoreCase))
                    {
                        // RPContactID is stored as its string form; a null value stays null.
                        value = value?.ToString();
                    }

                    cachedFields.Add(PersonalizeContentCacheField.Create(attributeName, value));
                }
            }

            if (string.IsNullOrWhiteSpace(phoneNumber))
            {
                logSkippedSeed("Skipped seed with no contact-key value.");
                continue;
            }

            // The two-argument constructor is used, so RpContactId is empty even when an
            // RPContactID field was cached.
            results.Add(new TwilioPersonalizeContentCachedRecord(phoneNumber, cachedFields));
        }

        return results;
    }

    internal static List<TwilioPersonalizeContentCachedRecord> FromRealtimeSendArgs(
        IReadOnlyList<SendArguments> sendArgs,
        IAttribute regionAttribute,
        IReadOnlyList<IAttribute> exportedAttributes,
        bool isDocumentDatabase,
        IQueryGenerator queryGenerator)
    {
        var results = new List<TwilioPersonalizeContentCachedRecord>();

        foreach (var arg in sendArgs)
        {
            // Normalised once per send argument and shared by all of its addresses.
            var processedPreviewParameters = NormalisePreviewParameters(arg.PreviewParameters, regionAttribute, exportedAttributes);

            foreach (var sendAddress in arg.SendAddresses)
            {
                // A blank address produces no record.
                if (string.IsNullOrWhiteSpace(sendAddress))
                {
                    continue;
                }

                var previewValues = new List<PersonalizeContentCacheField>();
                foreach (var previewParameter in processedPreviewParameters)
                {
                    if (previewParameter?.Attribute != null)
                    {
                        // Document databases key fields by the raw column name; otherwise the name
                        // is reformatted through the query generator.
                        var previewAttributeName = isDocumentDatabase
                            ? previewParameter.Attribute.DatabaseColumnName
                            : previewParameter.Attribute.ReformatAttributeName(queryGenerator);

                        previewValues.Add(PersonalizeContentCacheField.Create(previewAttributeName, previewParameter.PreviewValue));
                    }
                }

                // Each address of one send gets its own field list holding the same preview
                // values, and an empty RpContactId.
                results.Add(new TwilioPersonalizeContentCachedRecord(sendAddress, previewValues));
            }
        }

        return results;
    }

    /// <summary>
    /// For example, [Region (constant) = North, Age, AGE] gives [a Region parameter bound to
    /// regionAttribute with value North, Age]. The constant is rewired, and AGE is dropped as a
    /// case-insensitive duplicate column.
    /// </summary>
    internal static List<PreviewParameter> NormalisePreviewParameters(
        List<PreviewParameter> previewParameters,
        IAttribute regionAttribute,
        IReadOnlyList<IAttribute> exportedAttributes)
    {
        var normalized = new List<PreviewParameter>();

        foreach (var previewParameter in previewParameters)
        {
            // A null parameter fails this test and is then dropped by the null-attribute check
            // below.
            if (previewParameter?.AttributeName.Equals("Region", StringComparison.InvariantCultureIgnoreCase) == true &&
                previewParameter.Attribute is AttributeConstant)
            {
                var rewired = new PreviewParameter(regionAttribute)
                {
                    PreviewValue = previewParameter.PreviewValue
                };

                // Rewired Region parameters are deduplicated by ID, so only the first one is kept.
                if (!normalized.Exists(p => p.ID.Equals(rewired.ID)))
                {
                    normalized.Add(rewired);
                }

                continue;
            }

            if (previewParameter?.Attribute == null)
            {
                continue;
            }

            // The exported attribute with the same ID replaces the parameter's own; when none
            // matches, the original attribute is kept.
            var exportAttribute = exportedAttributes.FirstOrDefault(attribute => attribute.ID.Equals(previewParameter.Attribute.ID))
                ?? previewParameter.Attribute;

            if (normalized.Any(parameter => parameter.Attribute != null
                && string.Equals(exportAttribute.DatabaseColumnName, parameter.Attribute.DatabaseColumnName, StringComparison.InvariantCultureIgnoreCase)))
            {
                continue;
            }

            // This sets Attribute on the caller's PreviewParameter object, so the input list sees
            // the change too.
            previewParameter.Attribute = exportAttribute;
            normalized.Add(previewParameter);
        }

        return normalized;
    }
}
