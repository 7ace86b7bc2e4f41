/*
 * Holds the workflow type names and builds the standard set of system parameters. It also reads
 * the stored, serialized details of an interaction to report each workflow association with its
 * id, name and trigger kind. The details XML is searched through typ elements, which hold type
 * names keyed by ix, shr elements keyed by ix, and obj elements that point at a type through tIx.
 * GetWorkflowDetailsForInteraction uses GetAllObjElementsForType to find the association objects.
 * It then follows each association's p/trig to a shr entry, and that entry's obj tIx to a typ, to
 * name the trigger. Every failure is logged and rethrown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PelneRex.Shared;
using PelneRex.Shared.DataModels;
using PelneRex.Shared.Storage;
using System.Xml.Linq;

namespace PelneRex.Resonance.Interactions
{
    public class InteractionHelper
    {
        /// <summary>
        /// WorkflowType_Interaction is compared with the stored file's Type to decide whether a
        /// file is an interaction at all.
        /// </summary>
        public const string WorkflowType_Interaction = "Interaction";
        public const string WorkflowType_AudienceTest = "Audience Test";
        public const string WorkflowType_AudienceSnapshot = "Audience Snapshot";
        public const string WorkflowType_DataSynch = "Data Synch";

        /// <summary>
        /// Returns a new list of 'system parameters': the workflow wave, the workflow start time and the date/time parts.
        /// </summary>
        public static MetaItems SystemParameters
        {
            get
            {
                // A new collection is built on every read, so callers can change the result
                // without affecting other callers. It holds 12 items: the wave, the start time,
                // then 10 date/time parts in a fixed order.
                MetaItems systemParameters = new MetaItems();

                systemParameters.Add(new MetaItemWorkflowWave());
                systemParameters.Add(new MetaItemWorkflowStartTime());

                // Date/Time parameters
                systemParameters.Add(new MetaItemDateTime("Day", MetaItemDateTime.eDateFormat.Day));
                systemParameters.Add(new MetaItemDateTime("DayOfWeek", MetaItemDateTime.eDateFormat.DayString));
                systemParameters.Add(new MetaItemDateTime("DayOfYear", MetaItemDateTime.eDateFormat.DayOfTheYear));
                systemParameters.Add(new MetaItemDateTime("DayName", MetaItemDateTime.eDateFormat.DayString));
                systemParameters.Add(new MetaItemDateTime("Month", MetaItemDateTime.eDateFormat.Month));
                systemParameters.Add(new MetaItemDateTime("MonthName", MetaItemDateTime.eDateFormat.MonthString));
                systemParameters.Add(new MetaItemDateTime("Year2", MetaItemDateTime.eDateFormat.Year2Digit));
                systemParameters.Add(new MetaItemDateTime("Year4", MetaItemDateTime.eDateFormat.Year4Digit));
                systemParameters.Add(new MetaItemDateTime("Hour", MetaItemDateTime.eDateFormat.Hour));
                systemParameters.Add(new MetaItemDateTime("Minute", MetaItemDateTime.eDateFormat.Minute));

                return systemParameters;
            }
        }

        /// <summary>
        /// Method returns a list of workflow details that are associate with the interaction.
        /// </summary>
        public static List<InteractionWorkflowInfo> GetWorkflowDetailsForInteraction(string opsConnection, Guid interactionID)
        {
            try
            {
                List<InteractionWorkflowInfo> associations = new List<InteractionWorkflowInfo>();

                // Loads the latest stored version of the interaction through a context built from
                // the given connection string.
                StorageDataContext context = new StorageDataContext(opsConnection);
                PelneRex.Shared.DataModels.Client.File interactionFile = context.GetLatest(interactionID, false, false, false, false);
                // A missing file, or a file of any other workflow type, yields an empty list
                // instead of an error.
                if (interactionFile == null || interactionFile.Type != InteractionHelper.WorkflowType_Interaction)
                {
                    return associations;
                }

                // Parses the serialized Details text into XML, so type, shared and object entries
                // can be looked up by index.
                var details = ContextHelper.ConvertStringtoXML(interactionFile.Details);

                // The type name must equal a typ element's text exactly, or no associations are
                // found.
                var allAssociationObjs = GetAllObjElementsForType(details, "PelneRex.Resonance.Interactions.WorkflowAssociation");

                foreach (var association in allAssociationObjs)
                {
                    InteractionWorkflowInfo info = new InteractionWorkflowInfo();

                    // A missing or unparsable id attribute leaves WorkflowAssocationID as
                    // Guid.Empty.
                    Guid associationID = Guid.Empty;
                    if (association.Attribute("id") != null
                        && Guid.TryParse(association.Attribute("id").Value, out associationID))
                    {
                        info.WorkflowAssocationID = associationID;
                    }

                    if (association.Attribute("name") != null)
                    {
                        info.Name = association.Attribute("name").Value;
                    }

                    // Resolves the trigger in three hops: p/trig gives a shr ix, that shr's obj
                    // gives a tIx, and that tIx names a typ. For example, trig="3" leads to shr
                    // ix="3", whose obj tIx="7" leads to typ ix="7", whose text is the trigger
                    // class. If any hop is missing, TriggerType stays null.
                    if (association.Element("p") != null && association.Element("p").Attribute("trig") != null)
                    {
                        string trigIx = association.Element("p").Attribute("trig").Value;

                        XElement trigger = details.Elements("shr").Where(elem => elem.Attribute("ix") != null && elem.Attribute("ix").Value == trigIx).FirstOrDefault();

                        if (trigger != null && trigger.Element("obj") != null && trigger.Element("obj").Attribute("tIx") != null)
                        {
                            string trigTypeIx = trigger.Element("obj").Attribute("tIx").Value;

                            XElement trigType = details.Elements("typ").Where(elem => elem.Attribute("ix") != null && elem.Attribute("ix").Value == trigTypeIx).FirstOrDefault();

                            if (trigType != null)
                            {
                                // Only these five trigger class names map to a label; any other
                                // type name leaves TriggerType null.
                                if (trigType.Value == "PelneRex.Resonance.Process.Triggers.TriggerManual")
                                {
                                    info.TriggerType = "Manual";
                                }
                                else if (trigType.Value == "PelneRex.Resonance.Process.Triggers.TriggerScheduleOnce")
                                {
                                    info.TriggerType = "Scheduled";
                                }
                                else if (trigType.Value == "PelneRex.Resonance.Process.Triggers.TriggerRecurrence")
                                {
                                    info.TriggerType = "Recurring";
                                }
                                else if (trigType.Value == "PelneRex.Resonance.Process.Triggers.TriggerOperational")
                                {
                                    info.TriggerType = "Queue Listener";
                                }
                                else if (trigType.Value == "PelneRex.Resonance.Process.Triggers.TriggerActivityState")
                                {
                                    info.TriggerType = "Activity State";
                                }
                            }
                        }
                    }

                    // Every association found is added, even when its id, name or trigger could
                    // not be resolved.
                    associations.Add(info);
                }
                return associations;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        #region Private Worker Methods

        /// <summary>
        /// Returns a list of XElements given a details XElement and a 'type' string. This method basically gets all obj elements that point at the type object..
        /// </summary>
        private static List<XElement> GetAllObjElementsForType(XElement details, string type)
        {
            // Finds the first typ element whose text equals the type name, and reads its ix as the
            // index that obj elements refer to.
            try
            {
                XElement typeElem = details.Elements("typ").Where(elem => elem.Value == type).FirstOrDefault();
                if (typeElem == null || typeElem.Attribute("ix") == null)
                {
                    // No matching typ element, or one without an ix, means no object of that type
                    // can be referenced, so the result is empty.
                    return new List<XElement>();
                }
                string typeIndex = typeElem.Attribute("ix").Value;

                // Descendants searches the whole tree, so obj elements nested at any depth with a
                // matching tIx are returned, in document order.
                return details.Descendants("obj").Where(elem => elem.Attribute("tIx") != null && elem.Attribute("tIx").Value == typeIndex).ToList();
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        #endregion

    }

    /// <summary>
    /// Class represents the details of the workflow that is attached to an interaction.
    /// </summary>
    [System.Runtime.Serialization.DataContract()]
    public class InteractionWorkflowInfo
    {
        /// <summary>
        /// Only the three members marked DataMember take part in data contract serialization of
        /// this class.
        /// </summary>
        [System.Runtime.Serialization.DataMember()]
        public Guid WorkflowAssocationID { get; set; }

        [System.Runtime.Serialization.DataMember()]
        public string Name { get; set; }

        [System.Runtime.Serialization.DataMember()]
        public string TriggerType { get; set; }
    }
}
