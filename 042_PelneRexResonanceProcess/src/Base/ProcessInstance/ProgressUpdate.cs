using System;
using System.Collections.Generic;
using System.Xml.Linq;

namespace PelneRex.Resonance.Process.Base.ProcessInstance
{
    /// <summary>
    /// The progress an instance reports: its activities in the order they were added.
    /// </summary>
    public class ProgressUpdate
    {
        public List<ProgressActivity> Activities { get; set; } = new List<ProgressActivity>();

        /// <summary>
        /// The progress as XML, one "activity" element per activity.
        /// </summary>
        public XElement GetXML()
        {
            var element = new XElement("progressUpdate");
            foreach (var activity in Activities)
            {
                element.Add(new XElement("activity",
                    new XAttribute("id", activity.ID),
                    new XAttribute("name", activity.ActivityName ?? string.Empty),
                    new XAttribute("status", activity.Status),
                    new XAttribute("message", activity.Message ?? string.Empty),
                    new XAttribute("percentComplete", activity.PercentComplete)));
            }
            return element;
        }
    }
}
