/*
 * HTTP verbs for plugin requests; Get is value zero, the default.
 */
namespace PelneRex.Plugins.Enums;
public enum Method
{
    Get,
    Post,
    Put,
    Delete
}
