/*
 * Filter choice: all files, templates only, or non-templates only.
 */
namespace PelneRex.Shared.Storage;

public enum TemplateFilterEnum
{
    NoFilter,
    TemplatesOnly,
    NonTemplatesOnly
}
