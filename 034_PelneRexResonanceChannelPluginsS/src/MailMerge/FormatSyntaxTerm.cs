namespace PelneRex.Resonance.ChannelPlugins.SendGrid.MailMerge;

/// <summary>
/// Terms of the Custom_Format* syntax written into mail-merge templates, for example
/// Custom_FormatCurrency(%%Amount%%,#.00): the parameters are separated by commas, and a comma
/// inside a parameter is written as %2C (CustomFormattingFunc.EncodedCommaValue).
/// </summary>
public static class FormatSyntaxTerm
{
    public const char FormatFunctionParameterSeparator = ',';
}
