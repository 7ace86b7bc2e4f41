namespace PelneRex.Shared.DatabaseTrust;

/// <summary>
/// Health information of a database column; counts toward a database trust summary.
/// </summary>
public class InSituColumnHealth : InSituHealthObject
{
}
