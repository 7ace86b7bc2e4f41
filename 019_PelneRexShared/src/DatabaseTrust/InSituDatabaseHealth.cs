using System.IO;
using Newtonsoft.Json;

namespace PelneRex.Shared.DatabaseTrust;

/// <summary>
/// Health information of a whole database (its trust index and the level that index falls in), as the
/// trust index download (GET api/FileStream/Catalog/{databaseID}/TrustIndex) streams it in JSON.
/// </summary>
public class InSituDatabaseHealth : InSituHealthObject
{
    /// <summary>
    /// Reads the health from the whole of a downloaded stream (rewound first: callers hand it over at its end).
    /// </summary>
    public static InSituDatabaseHealth FromStream(Stream stream)
    {
        stream.Position = 0;
        using (var reader = new StreamReader(stream, leaveOpen: true))
        {
            return JsonConvert.DeserializeObject<InSituDatabaseHealth>(reader.ReadToEnd());
        }
    }
}
