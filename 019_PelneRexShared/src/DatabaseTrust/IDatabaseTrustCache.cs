/*
 * Fills the caller's MemoryStream with a database's health data and returns a bool result.
 */
using System;
using System.IO;

namespace PelneRex.Shared.DatabaseTrust;

public interface IDatabaseTrustCache
{
    Boolean GetDatabaseHealthStream(string clientID, int inSituDatabaseID, MemoryStream outputStream);
}
