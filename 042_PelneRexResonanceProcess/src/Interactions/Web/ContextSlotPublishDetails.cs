/*
 * Plain data holder pairing a publish ID with an object's ID, type, name and content path.
 */
using System;

namespace PelneRex.Resonance.Process.Interactions.Web
{
    public class ContextSlotPublishDetails
    {
        public Guid PublishID { get; set; }

        public Guid ObjectID { get; set; }

        public string ObjectType { get; set; }

        public string ObjectName { get; set; }

        public string ContentPath { get; set; }
    }
}
