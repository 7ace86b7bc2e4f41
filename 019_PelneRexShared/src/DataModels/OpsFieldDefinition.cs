/*
 * Plain data holder for a field's name, FieldType, nullability and length.
 */
namespace PelneRex.Shared.DataModels;

public class OpsFieldDefinition
{
  public string Name { get; set; }
  public FieldType Type { get; set; }
  public bool IsNullable { get; set; }
  public int Length { get; set; }
}
