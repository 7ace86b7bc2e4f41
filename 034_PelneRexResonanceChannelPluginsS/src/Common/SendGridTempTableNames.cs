/*
 * Holds two prefixes for temporary table names. Both end in an underscore, which keeps any
 * appended suffix apart from the prefix.
 */
namespace PelneRex.Resonance.ChannelPlugins.SendGrid.Common;

public static class SendGridTempTableNames
{
    public const string SendGridEventsTempTableName = "NORTALIA_SendGridEvents_temp_";
    public const string SendGridStatesTempTableName = "NORTALIA_SendGridTempStates_";
}
