/*
 * Models the inputs and intermediate messages of personalized content generation. Templates are
 * built through validating Create factories, and PersonalizeContentConfiguration pushes its
 * template list into the options object it receives, so both share one sequence. A cached record
 * holds name/value fields that are looked up without regard to case.
 * PersonalizeContentCachedRecords wraps a list of such records and derives a minimum and maximum
 * RPContactID from its first and last entries. The args and result classes carry records,
 * completion flags, errors or counts between stages.
 */
namespace PelneRex.Resonance.Process.Dataflow.ProcessInstance;

using PelneRex.Shared.Exceptions;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json.Serialization;

public class PersonalizeContentTemplate
{
    /// <summary>
    /// Guid.Parse throws a FormatException when id is not GUID text, so an id that passed the
    /// non-blank check in Create can still fail here.
    /// </summary>
    private PersonalizeContentTemplate(string groupId, string id, string tag, string source)
    {
        GroupId = groupId;
        Id = Guid.Parse(id);
        Tag = tag;
        Source = source;
    }

    /// <summary>
    /// Used for templates without a group: a fresh random Id is generated and GroupId stays null.
    /// </summary>
    private PersonalizeContentTemplate(string tag, string source)
    {
        Id = Guid.NewGuid();
        Tag = tag;
        Source = source;
    }

    public string? GroupId { get; set; }

    public Guid? Id { get; set; }

    public string Source { get; private set; }

    public string Tag { get; }

    /// <summary>
    /// Source is the only template value replaceable after construction; Tag is fixed.
    /// </summary>
    public void UpdateSource(string updatedSource) => Source = updatedSource;

    /// <summary>
    /// Rejects null, empty or whitespace-only arguments in parameter order and throws for the first
    /// bad one; Create("g", "", "t", "s") fails on id before tag or source are checked.
    /// </summary>
    public static PersonalizeContentTemplate Create(string groupId, string id, string tag, string source)
    {
        if (string.IsNullOrWhiteSpace(groupId))
        {
            throw PelneRexException.ArgumentNullException(nameof(groupId));
        }

        if (string.IsNullOrWhiteSpace(id))
        {
            throw PelneRexException.ArgumentNullException(nameof(id));
        }

        if (string.IsNullOrWhiteSpace(tag))
        {
            throw PelneRexException.ArgumentNullException(nameof(tag));
        }

        if (string.IsNullOrWhiteSpace(source))
        {
            throw PelneRexException.ArgumentNullException(nameof(source));
        }

        return new PersonalizeContentTemplate(groupId, id, tag, source);
    }

    /// <summary>
    /// Checks only tag and source; the template gets a new Guid instead of a supplied one.
    /// </summary>
    public static PersonalizeContentTemplate Create(string tag, string source)
    {
        if (string.IsNullOrWhiteSpace(tag))
        {
            throw PelneRexException.ArgumentNullException(nameof(tag));
        }

        if (string.IsNullOrWhiteSpace(source))
        {
            throw PelneRexException.ArgumentNullException(nameof(source));
        }

        return new PersonalizeContentTemplate(tag, source);
    }
}

public class PersonalizeContentConfigurationOptions : IPersonalizeContentConfigurationOptions
{
    /// <summary>
    /// Is in test mode
    /// </summary>
    public bool IsTest { get; set; }

    /// <summary>
    /// Contains data
    /// </summary>
    public IEnumerable<PersonalizeContentTemplate>? Templates { get; set; }
}

public class PersonalizeContentConfiguration
{
    /// <summary>
    /// Templates is assigned before it is copied into Options.Templates, so the caller's options
    /// instance is changed in place to point at the same sequence.
    /// </summary>
    public PersonalizeContentConfiguration(IEnumerable<PersonalizeContentTemplate> templates, IPersonalizeContentConfigurationOptions options)
    {
        Templates = templates;
        Options = options;
        Options.Templates = Templates;
    }

    public IEnumerable<PersonalizeContentTemplate> Templates { get; }

    public IPersonalizeContentConfigurationOptions Options { get; }
}

public class PersonalizeContentCachedRecord : IPersonalizeContentCachedRecord
{
    public PersonalizeContentCachedRecord(IEnumerable<IPersonalizeContentCacheField>? cachedFields)
    {
        this.CachedFields = cachedFields?.ToList();
    }

    /// <summary>
    /// Field/Fieldvalue cached columns. 
    /// </summary>
    public List<IPersonalizeContentCacheField>? CachedFields { get; }

    /// <summary>
    /// Is the record should be excluded in the content generation process
    /// </summary>
    public bool InvalidRecord { get; set; }

    public bool InvalidSender { get; set; }

    /// <summary>
    /// Appends "name=value," for each field in order, then trims commas from both ends, so fields
    /// RPContactID=7 and Code=A give "RPContactID=7,Code=A". CachedFields must be non-null here.
    /// </summary>
    public string GetRowAsString()
    {
        var sb = new System.Text.StringBuilder(128);
        foreach (var field in this.CachedFields!)
        {
            sb.Append($"{field.FieldName}={field.FieldValue},");
        }

        var value = sb.ToString();
        return value.EndsWith(',') ? value.Trim(',') : value;
    }

    /// <summary>
    /// Returns the value of the first field whose name matches under invariant-culture,
    /// case-insensitive comparison; with duplicate names the earliest wins. Returns null when
    /// nothing matches or when CachedFields is null.
    /// </summary>
    public virtual object? GetFieldValue(string name)
    {
        return this.CachedFields?.Where(f => string.Equals(f.FieldName, name, StringComparison.InvariantCultureIgnoreCase)).FirstOrDefault()?.FieldValue;
    }

    /// <summary>
    /// Same lookup fixed to the RPContactID field, which PersonalizeContentCachedRecords uses to
    /// derive its ID range.
    /// </summary>
    public virtual object? GetRPContactIDValue()
    {
        return this.CachedFields?.Where(f => string.Equals(f.FieldName, "RPContactID", StringComparison.InvariantCultureIgnoreCase)).FirstOrDefault()?.FieldValue;
    }
}

public class PersonalizeContentCacheField : IPersonalizeContentCacheField
{
    private PersonalizeContentCacheField(string fieldName, object fieldValue)
    {
        this.FieldName = fieldName;
        this.FieldValue = fieldValue;
    }

    public string FieldName { get; }

    public object FieldValue { get; }

    /// <summary>
    /// Only the name is validated; a null fieldValue is stored as null.
    /// </summary>
    public static PersonalizeContentCacheField Create(string fieldName, object? fieldValue)
    {
        if (string.IsNullOrWhiteSpace(fieldName))
        {
            throw PelneRexException.ArgumentNullException(nameof(fieldName));
        }

        return new PersonalizeContentCacheField(fieldName, fieldValue!);
    }
}

public class PersonalizeContentCachedRecords
{
    /// <summary>
    /// A null list becomes empty, which makes both IDs zero; the range is computed once here and is
    /// not refreshed if Records changes later.
    /// </summary>
    private PersonalizeContentCachedRecords(List<IPersonalizeContentCachedRecord> records)
    {
        this.Records = records ?? [];
        this.RetrieveMinMaxRPContactID(out long min, out long max);
        this.MinRPContactID = min;
        this.MaxRPContactID = max;
    }

    public PersonalizeContentCachedRecords() { }

    /// <summary>
    /// Cached Records. 
    /// </summary>
    [JsonIgnore]
    public List<IPersonalizeContentCachedRecord>? Records { get; }

    /// <summary>
    /// Only the two IDs are serialized, under the short names mst and lst, because Records is
    /// excluded.
    /// </summary>
    [JsonPropertyName("mst")]
    public long MinRPContactID { get; set; }

    [JsonPropertyName("lst")]
    public long MaxRPContactID { get; set; }

    public static PersonalizeContentCachedRecords Create(List<IPersonalizeContentCachedRecord> records)
    {
        return new PersonalizeContentCachedRecords(records);
    }

    /// <summary>
    /// Takes the minimum from the first record and the maximum from the last without scanning the
    /// rest, so the result is a range only when records are ordered by RPContactID; IDs 5, 9, 7
    /// give min 5 and max 7. A missing or non-numeric ID leaves that bound at 0.
    /// </summary>
    private void RetrieveMinMaxRPContactID(out long min, out long max)
    {
        min = 0;
        max = 0;
        if (this.Records == null || !this.Records.Any())
        {
            return;
        }

        var rpContactIdFirst = this.Records.First()?.GetRPContactIDValue()?.ToString();

        if (long.TryParse(rpContactIdFirst, out var minvalue))
        {
            min = minvalue;
        }

        var rpContactIdLast = this.Records.Last()?.GetRPContactIDValue()?.ToString();

        if (long.TryParse(rpContactIdLast, out var maxvalue))
        {
            max = maxvalue;
        }
    }
}

internal class PersonalizeContentCachedRecordArgs
{
    private PersonalizeContentCachedRecordArgs(List<PersonalizeContentTemplate> templates, PersonalizeContentCachedRecords? cachedRecords, PersonalizeContentConfiguration config, bool isCompleted, Exception? error)
    {
        this.Templates = templates;
        this.CachedRecords = cachedRecords;
        this.Configuration = config;
        this.IsCompleted = isCompleted;
        this.Error = error;
    }

    /// <summary>
    /// Signal-only form: Templates, CachedRecords and Configuration stay null, leaving just the
    /// completion flag and error.
    /// </summary>
    private PersonalizeContentCachedRecordArgs(bool isCompleted, Exception? error = null)
    {
        this.IsCompleted = isCompleted;
        this.Error = error;
    }

    /// <summary>
    /// Pre configuration 
    /// </summary>
    public PersonalizeContentConfiguration? Configuration { get; }

    /// <summary>
    /// Records Cached. 
    /// </summary>
    public PersonalizeContentCachedRecords? CachedRecords { get; }

    public IEnumerable<PersonalizeContentTemplate>? Templates { get; }

    public bool IsCompleted { get; }

    public Exception? Error { get; }

    /// <summary>
    /// Null templates and cachedRecords pass through unchanged, so Templates and CachedRecords may
    /// be null on the result.
    /// </summary>
    public static PersonalizeContentCachedRecordArgs Create(List<PersonalizeContentTemplate>? templates, PersonalizeContentCachedRecords? cachedRecords, PersonalizeContentConfiguration config, bool isCompleted = false, Exception? error = null)
    {
        return new PersonalizeContentCachedRecordArgs(templates!, cachedRecords!, config, isCompleted, error);
    }

    public static PersonalizeContentCachedRecordArgs Create(bool isCompleted = false, Exception? exception = null)
    {
        return new PersonalizeContentCachedRecordArgs(isCompleted, exception);
    }
}

public class PersonalizeContentCachedRecordReadResult
{
    public int InvalidContact { get; set; }

    public int InvalidSender { get; set; }

    public int TotalProcessed { get; set; }

    public int TotalSkipped { get; set; }

    public bool IsTaskCompleted { get; set; }
}

internal class PersonalizeContentGenerationArgs
{
    public bool IsCompleted { get; set; }

    public Exception? Error { get; set; }
}

public class PersonalizeContentRenderedOutput
{
    public bool IsCompleted { get; set; }

    public string? Content { get; set; }

    public string? ChannelLabel { get; set; }

    public DateTime DateCreated { get; set; }

    public string? LogMessage { get; set; }
}
