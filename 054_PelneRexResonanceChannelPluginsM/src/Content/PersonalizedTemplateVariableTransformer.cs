/*
 * Rewrites the personalization placeholders for one parameter in a content string. If the
 * parameter's predefined name appears, every occurrence is replaced with its templating attribute
 * name. Otherwise each placeholder starting with "{(" plus the parameter, up to the first "}", is
 * captured and replaced with the name PersonalizedTemplateVariableTokenizer derives from it.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace PelneRex.Resonance.ChannelPlugins.Marigold.Content
{
    internal class PersonalizedTemplateVariableTransformer
    {
        public string Transform(string personalizeParameter, string content)
        {
            // this checks if it's a predefined parameter
            var initialParam = MarigoldHelper.GetPersonalizeName(personalizeParameter, "");            
            if (content.Contains(initialParam))
            {
                var preDefinedParamWithTemplateAttrName = MarigoldHelper.GetPersonalizeTemplatingAttributeName(personalizeParameter, string.Empty);
                content = content.Replace(initialParam, preDefinedParamWithTemplateAttrName);
            }
            // this checks DataTag based parameter.
            else
            {
                // Scanning uses this array and the unchanged content, and replacements run only
                // after the scan, so the indices found here stay valid.
                var contentCharArray = content.ToCharArray();

                var dataBeginTag = "{(" + personalizeParameter;
                // The search ignores case, but each later Replace matches the captured text
                // exactly, and that captured text is what was found here.
                var dataStartIndex = content.IndexOf(dataBeginTag, StringComparison.InvariantCultureIgnoreCase);
                var sbPend = dataStartIndex > -1;
                var personalizedTemplateVariables = new List<PersonalizedTemplateVariableTokenizer>();

                while (sbPend)
                {
                    var sbPersonalize = new StringBuilder(content.Substring(dataStartIndex, dataBeginTag.Length));

                    var j = dataStartIndex + dataBeginTag.Length;
                    // If no } follows, nothing is captured and j reaches the end, so the next
                    // IndexOf returns -1 and the loop stops.
                    for (; j < contentCharArray.Length; j++)
                    {
                        var nextCharToAppend = contentCharArray[j];
                        if (nextCharToAppend == '}')
                        {
                            sbPersonalize.Append(nextCharToAppend);
                            personalizedTemplateVariables.Add(new PersonalizedTemplateVariableTokenizer()
                            {
                                Length = sbPersonalize.Length,
                                Position = dataStartIndex,
                                Variable = sbPersonalize.ToString()
                            });
                            break;
                        }

                        sbPersonalize.Append(nextCharToAppend);
                    }

                    dataStartIndex = content.IndexOf(dataBeginTag, j, StringComparison.InvariantCultureIgnoreCase);
                    sbPend = dataStartIndex > -1;
                }

                foreach (var variable in personalizedTemplateVariables)
                {
                    var newVariable = variable.GetPersonalizeTemplateName();
                    // Replace changes every identical occurrence at once, so a placeholder
                    // captured twice is simply not found on its second pass.
                    content = content.Replace(variable.Variable!, newVariable);
                }
            }

            return content;
        }
    }
}
