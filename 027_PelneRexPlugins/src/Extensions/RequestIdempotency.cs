/*
 * Marks whether a request is idempotent; Idempotent is the default, zero.
 */
namespace PelneRex.Plugins.Extensions;

public enum RequestIdempotency
{
    Idempotent,
    NonIdempotent
}
