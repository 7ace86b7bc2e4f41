/*
 * Holds one WebDAV resource from a listing, lookup or search; the connector builds its folder and
 * file items from these fields.
 */
using System;

namespace PelneRex.Resonance.WebDAV;

public class Item
{
    public string? Href { get; set; }

    public DateTime? CreationDate { get; set; }

    public string? Etag { get; set; }

    public bool IsHidden { get; set; }

    public bool IsCollection { get; set; }

    public string? ContentType { get; set; }

    public DateTime? LastModified { get; set; }

    public string? DisplayName { get; set; }

    public long? ContentLength { get; set; }
}
