/*
 * Parses a mail-merge formatting call such as Name(a,b%2Cc) into its function name and positional
 * parameters, here 0 = a and 1 = b,c, with %2C standing for a literal comma inside a parameter.
 */
namespace PelneRex.Resonance.ChannelPlugins.LuxSci.MailMerge
{
    public sealed record CustomFormattingFunc
    {
        private readonly Dictionary<int, string> _parameters = new();

        public const string EncodedCommaValue = "%2C";

        public CustomFormattingFunc(string funcDefinition, string targetContentType)
        {
            FunctionDefinition = funcDefinition;
            TargetContentType = targetContentType;

            if (!string.IsNullOrEmpty(funcDefinition) && funcDefinition.Length > 0)
            {
                var openIndex = funcDefinition.IndexOf('(');
                // A missing '(' or one at position 0 leaves FunctionName unset and Parameters
                // empty. Only the whole argument list is trimmed, so F(a, b) stores " b" with its
                // leading space.
                if (openIndex > 0)
                {
                    FunctionName = funcDefinition.Substring(0, openIndex);
                    var values = funcDefinition.Remove(0, FunctionName.Length).Trim().TrimStart('(').TrimEnd(')').Split(',');
                    for (var i = 0; i < values.Length; i++)
                    {
                        Parameters.Add(i, values[i].Replace(EncodedCommaValue, ","));
                    }
                }
            }
        }

        public string FunctionName { get; }

        public string FunctionDefinition { get; }

        public string TargetContentType { get; }

        public Dictionary<int, string> Parameters => _parameters;
    }
}
