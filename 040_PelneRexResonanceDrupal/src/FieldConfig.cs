/*
 * Pairs an upload directory name with the field that uploads target.
 */
namespace PelneRex.Resonance.Drupal;

public class FieldConfig
{
    public string? FileDirectory { get; set; }
    public string? FieldName { get; set; }
}
