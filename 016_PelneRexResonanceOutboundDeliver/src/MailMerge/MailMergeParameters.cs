/*
 * This file defines the mail-merge data model. CustomFormattingFunc parses a definition like
 * Name(a,b) into a function name and indexed parameters. DataSourceRow holds one row of
 * ContentData fields and hands a single formatting-function list to all of them.
 * MailMergeParameters carries a run's rows, templates, channel and options.
 * ReformatAttributeNameWithTag wraps a name in the channel's tags the same way ContentData builds
 * EncodedFieldName, which lets a tagged name serve as a function's first parameter.
 */
using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.Process.Dataflow.ProcessInstance;
using System;
using System.Collections.Generic;
using System.Linq;

namespace PelneRex.Resonance.OutboundDelivery.MailMerge
{
    public sealed record MailMergeTemplate
    {
        public string Content { get; set; }
        public string OutputContentType { get; set; }
    }

    public class CustomFormattingFunc
    {
        /// <summary>
        /// Since the definition is split on every comma, a literal comma inside a parameter is
        /// written as %2C and decoded back after the split.
        /// </summary>
        public const string EncodedCommaValue = "%2C";
        public string FunctionName { get; }
        public string FunctionDefinition { get; }
        public string TargetContentType { get; }
        public Dictionary<int, string> Parameters { get; } = new Dictionary<int, string>();
        public CustomFormattingFunc(string funcDefinition, string targetContentType)
        {
            this.FunctionDefinition = funcDefinition;
            this.TargetContentType = targetContentType;

            // A null or empty definition leaves FunctionName null and Parameters empty.
            if (!string.IsNullOrEmpty(funcDefinition) && funcDefinition.Length > 0)
            {
                var bracktStartIndex = funcDefinition.IndexOf('(');
                if (bracktStartIndex < 0)
                {
                    // With no bracket, the whole text becomes the name, and the split of the empty
                    // remainder yields one empty parameter at index 0.
                    bracktStartIndex = funcDefinition.Length;
                }
                // A definition starting with ( gets no name and no parameters.
                if (bracktStartIndex != 0)
                {
                    this.FunctionName = funcDefinition.Substring(0, bracktStartIndex);
                    // For example, Custom_FormatCurrency2([[Amt]],en-US,2) gives parameters
                    // 0=[[Amt]], 1=en-US and 2=2. Spaces around commas are kept inside each
                    // parameter.
                    var parameters = funcDefinition.Remove(0, this.FunctionName.Length).Trim().TrimStart('(').TrimEnd(')').Split(',');
                    for (int i = 0; i < parameters.Length; i++)
                    {
                        this.Parameters.Add(i, parameters[i]?.Replace(CustomFormattingFunc.EncodedCommaValue, ","));
                    }
                }
            }
        }
    }

    public class DataSourceRow : PersonalizeContentCachedRecord
    {
        public DataSourceRow(List<ContentData> data) : this(data, false)
        {
        }

        /// <summary>
        /// The same list is also passed to the PersonalizeContentCachedRecord base constructor.
        /// </summary>
        public DataSourceRow(List<ContentData> data, bool isSeed) : base(data)
        {
            this.Data = data;
            this.IsSeed = isSeed;
        }

        public List<MailMergeTemplate> TemplateFiles { get; set; }

        public bool IsSeed { get; }

        public List<ContentData> Data { get; }

        public bool IsSetFormattingFunctions { get; private set; } = false;

        /// <summary>
        /// A null or empty list returns early, leaving every field and IsSetFormattingFunctions
        /// unchanged.
        /// </summary>
        public void SetReformattingFunctions(List<CustomFormattingFunc> reformattingFunctions)
        {
            if (reformattingFunctions?.Any() != true)
            {
                return;
            }

            foreach (var row in this.Data)
            {
                row.SetReformattingFunctions(reformattingFunctions);
            }

            this.IsSetFormattingFunctions = true;
        }

    }

    public class MailMergeParameters : IPersonalizeContentConfigurationOptions
    {

        #region Properties
        public List<DataSourceRow> DataSource { get; set; }
        public IEnumerable<CustomFormattingFunc> FormattingFunctions { get; set; }
        public List<MailMergeTemplate> TemplateFiles { get; set; }
        public IEnumerable<PersonalizeContentTemplate> Templates { get; set; }
        public string MailMergePath { get; set; }
        public string TemplateDescriptorFile { get; set; }
        public int ChannelExecutionID { get; set; }
        public string ChannelName { get; set; }
        public IAttribute RpContactIdAttribute { get; set; }
        public OutboundDeliveryOffer OutboundTemplate { get; set; }
        public ChannelOutboundDelivery Channel { get; set; }
        public List<string> TableAssetsAttributeNames { get; set; }
        public string ClientID { get; set; }
        public bool IsTest { get; set; }
        public int BatchCount { get; set; }
        #endregion

        /// <summary>
        /// Channel must be set before this is called, because it reads Channel.StartTag and
        /// Channel.EndTag.
        /// </summary>
        public string ReformatAttributeNameWithTag(string name)
        {
            name = this.Channel.StartTag
                   + name
                   + this.Channel.EndTag;
            return name;
        }
    }
}
