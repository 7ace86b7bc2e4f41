/*
 * A serializable object that holds only a template name and reports no validation issues.
 */
using System;
using System.Collections.Generic;
using PelneRex.Shared.Serialization;

namespace PelneRex.Resonance.Interactions.Channels.Facebook
{
    public class FacebookStandardPost : SerializorBase
    {
        private String _templateName;

        public String TemplateName
        {
            get
            {
                return _templateName;
            }
            set
            {
                // The comparison is by reference, so assigning an equal string held in a different
                // instance still stores it and raises the notification.
                if (!ReferenceEquals(_templateName, value))
                {
                    _templateName = value;
                    RaisePropertyChanged("TemplateName");
                }
            }
        }

        public override List<String> ValidationIssues
        {
            get
            {
                // A fresh empty list is returned on every read, so callers may add to it without
                // affecting later reads.
                return new List<String>();
            }
        }
    }
}
