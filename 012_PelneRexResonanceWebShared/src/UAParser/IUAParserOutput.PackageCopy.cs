/*
 * Exposes a raw string alongside OS, device and user-agent values, all read-only.
 */
namespace UAParser
{
    public interface IUAParserOutput
    {
        string String { get; }
        OS OS { get; }
        Device Device { get; }
        UserAgent UA { get; }
    }
}
