/*
 * Parses a formatting call such as Custom_FormatDateTime(%%D%%,yyyy-MM-dd) into a function name
 * and numbered arguments, keeping the target content type. EmailData uses these to format field
 * values.
 */
using System;
using System.Collections.Generic;

namespace PelneRex.Resonance.ChannelPlugins.Acoustic.MailMerge
{
    public sealed class CustomFormattingFunc
    {
        public const string EncodedCommaValue = "%2C";
        public Dictionary<int, string> Parameters { get; } = new Dictionary<int, string>();

        public CustomFormattingFunc(string funcDefinition,string targetContentType)
        {
            FunctionDefinition = funcDefinition;
            TargetContentType = targetContentType;
            if (!string.IsNullOrEmpty(funcDefinition) && funcDefinition.Length > 0)
            {
                // The call needs a name before the parenthesis. A missing '(' or a leading '('
                // gives -1 or 0, so FunctionName stays null and Parameters stays empty.
                var paramStartIndex = funcDefinition.IndexOf('(');
                if (paramStartIndex > 0)
                {
                    FunctionName = funcDefinition.Substring(0, paramStartIndex);
                    var paramsContainer = funcDefinition.Remove(0, FunctionName.Length).Trim();

                    //Remove parantheses and split argument
                    var functionArgs = paramsContainer.TrimStart('(').TrimEnd(')').Split(',');

                    for (var p = 0; p < functionArgs.Length; p++)
                    {
                        //Comma inside quote should not be encoded
                        Parameters.Add(p,functionArgs[p]?.Replace(EncodedCommaValue, ",")); 
                    }
                }
            }
        }

        public string FunctionName { get; }
        public string FunctionDefinition { get; }
        public string TargetContentType { get; }
    }
}
