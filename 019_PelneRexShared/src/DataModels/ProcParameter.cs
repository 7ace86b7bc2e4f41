/*
 * Holds a parameter's name, value and System.Data DbType as settable properties.
 */
using System.Data;

namespace PelneRex.Shared.DataModels;

public class ProcParameter
{
  /// <summary>
  /// Sets all three properties at once; value is stored as given.
  /// </summary>
  public ProcParameter(string name, object value, DbType databaseType)
  {
    this.Name = name;
    this.Value = value;
    this.DatabaseType = databaseType;
  }

  public string Name { get; set; }
  public object Value { get; set; }
  public DbType DatabaseType { get; set; }

}
