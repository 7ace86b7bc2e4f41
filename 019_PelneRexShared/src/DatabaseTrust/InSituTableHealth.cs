namespace PelneRex.Shared.DatabaseTrust;

/// <summary>
/// Health information of a database table; counts toward a database trust summary.
/// </summary>
public class InSituTableHealth : InSituHealthObject
{
}
