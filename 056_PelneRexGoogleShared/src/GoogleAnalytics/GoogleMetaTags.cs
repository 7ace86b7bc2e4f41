/*
 * A serializable meta tag name/value pair with change-notifying setters. Validation requires both
 * parts and limits the value to ASCII letters and digits. The checks run in order and add at most
 * one issue of their own.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using PelneRex.Plugins.Globalization;
using PelneRex.Plugins.Validation;
using PelneRex.Shared.Serialization;

namespace PelneRex.Google.Shared.GoogleAnalytics
{
    public class GoogleMetaTags : SerializorBase
    {
        private String _metaTag;
        [SerializorProperty("mt")]
        public String MetaTag
        {
            get
            {
                return _metaTag;
            }

            set
            {
                if (_metaTag == value)
                {
                    return;
                }

                _metaTag = value;
                this.RaisePropertyChanged("MetaTag");
            }
        }

        private String _value;
        [SerializorProperty("v")]
        public String Value
        {
            get
            {
                return _value;
            }

            set
            {
                if (_value == value)
                {
                    return;
                }

                _value = value;
                this.RaisePropertyChanged("Value");
            }
        }

        public override List<string> ValidationIssues
        {
            get
            {
                var issues = base.ValidationIssues;
                
                // The pattern matches any single character outside A–Z, a–z and 0–9, so IsMatch
                // being true means the value is not alphanumeric. For example, "abc1" passes while
                // "abc-1" fails.
                Regex isAlphaNumeric = new Regex("[^a-zA-Z0-9]");

                if (String.IsNullOrEmpty(this.MetaTag))
                {
                    issues.Add(PluginValidationIssue.PleaseProvideMetaTagName());
                }
                else if (String.IsNullOrEmpty(this.Value))
                {
                    issues.Add(PluginValidationIssue.PleaseProvideMetaTagValue());
                }
                else if (isAlphaNumeric.IsMatch(Value))
                {
                    issues.Add(PluginValidationIssue.MetaTagValueMustBeAlphanumericCharacters(MetaTag));
                }
                return issues;
            }
        }
    }
}
