/*
 * Tracks which designers and file types are in use for telemetry. GetDesignerCollection seeds
 * every known designer from a fixed lookup table, with all of its file types marked unused.
 * GetFileType then moves the matching designer and file type from the unused to the in-use lists
 * of an AuditInfo, adding entries not found in either list. GetDesignerItem maps a type and
 * subtype to a designer, and falls back to the type name itself for unknown types. The lookup
 * table is built once and cached in a static field. Small helpers format dates and copy File
 * fields into FileAuditInfo.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Shared;
using PelneRex.Shared.Audit.Telemetry;
using PelneRex.Resonance.DatabaseMapping;
using PelneRex.Shared.ClientAccess;
using PelneRex.Shared.DataModels.Client;
using PelneRex.Shared.Storage;
using File = PelneRex.Shared.DataModels.Client.File;

namespace PelneRex.Resonance.Process.Helpers
{
    public static partial class TelemetryHelper
    {
        /// <summary>
        /// Mutates auditInfo and the designer it returns. A designer found among the unused ones is
        /// moved to the in-use list. One already in use is reused. One found in neither list is
        /// created and added as in use. The same three cases then apply to the file type inside
        /// that designer. A second call with the same type and subtype finds both already in use
        /// and changes nothing. Exceptions are passed to HandleException and rethrown.
        /// </summary>
        private static FileType GetFileType(AuditInfo auditInfo, string fileType, string fileSubType, out DesignerAudit currentDesigner)
        {
            try
            {
                DesignerFileItem designerItem = GetDesignerItem(fileType, fileSubType);
                currentDesigner = auditInfo.UnusedDesigners.FirstOrDefault(d => d.Designer == designerItem.Designer);

                if (currentDesigner != null)
                {
                    //Found a match in the list, move it to the inuse list
                    auditInfo.UnusedDesigners.Remove(currentDesigner);
                    auditInfo.InUseDesigners.Add(currentDesigner);
                }
                else
                {
                    //Is it already in the inUse collection
                    currentDesigner = auditInfo.InUseDesigners.FirstOrDefault(d => d.Designer == designerItem.Designer);
                    if (currentDesigner == null)
                    {
                        //Add the designer if it is not in the inUse or unused collection
                        currentDesigner = new DesignerAudit { Designer = designerItem.Designer };
                        auditInfo.InUseDesigners.Add(currentDesigner);
                    }
                }

                // then we are dealing with a file type
                FileType currentFileType = currentDesigner.UnusedFileTypes.FirstOrDefault(f => f.Type == fileType && ((String.IsNullOrWhiteSpace(f.SubType) && String.IsNullOrWhiteSpace(fileSubType)) || f.SubType == fileSubType));
                if (currentFileType != null)
                {
                    //Found a match in the list, move it to the inuse list
                    currentDesigner.UnusedFileTypes.Remove(currentFileType);
                    currentDesigner.InUseFileTypes.Add(currentFileType);
                }
                else
                {
                    currentFileType = currentDesigner.InUseFileTypes.FirstOrDefault(f => f.Type == fileType && ((String.IsNullOrWhiteSpace(f.SubType) && String.IsNullOrWhiteSpace(fileSubType)) || f.SubType == fileSubType));
                    if (currentFileType == null)
                    {
                        //Add the file type if it is not in the Inuse or unused collection
                        currentFileType = new FileType { Type = fileType, SubType = fileSubType };
                        currentDesigner.InUseFileTypes.Add(currentFileType);
                    }
                }
                return currentFileType;
            }
            catch (Exception ex)
            {
                ex.HandleException();
                throw;
            }
        }

        /// <summary>
        /// DateTime.MinValue stands for no date and gives an empty string. Any other date uses the
        /// general "G" pattern of the current culture.
        /// </summary>
        private static String GetDisplayDate(DateTime targetDate)
        {
            if (!targetDate.Equals(DateTime.MinValue))
            {
                return targetDate.ToString("G");
            }

            return String.Empty;
        }

        /// <summary>
        /// Groups the lookup entries by designer name in table order. For example, the four "Asset"
        /// rows become one DesignerAudit with four unused file types.
        /// </summary>
        private static List<DesignerAudit> GetDesignerCollection()
        {
            List<DesignerAudit> designers = new List<DesignerAudit>();

            foreach (DesignerFileItem item in GetFileDesignerLookup())
            {
                //we want to first group our file types in their respective designers.
                DesignerAudit currentDesigner = designers.FirstOrDefault(d => d.Designer == item.Designer);

                if (currentDesigner == null)
                {
                    currentDesigner = new DesignerAudit { Designer = item.Designer };
                    designers.Add(currentDesigner);
                }

                // add the sub type
                currentDesigner.UnusedFileTypes.Add(new FileType { Type = item.Type, SubType = item.SubType });
            }

            return designers;
        }

        /// <summary>
        /// With a blank subtype, the first entry with that type wins whatever its subtype, so
        /// "Asset" alone maps to the "Asset" designer through its "HTML" row. An unmatched pair
        /// such as type "Foo" gives a new item whose designer name is "Foo".
        /// </summary>
        private static DesignerFileItem GetDesignerItem(string type, string subtype)
        {
            List<DesignerFileItem> designers = GetFileDesignerLookup();
            DesignerFileItem designer = null;
            if (string.IsNullOrWhiteSpace(subtype))
            {
                designer = designers.FirstOrDefault(i => i.Type == type);
            }
            else
            {
                designer = designers.FirstOrDefault(i => i.Type == type && i.SubType == subtype);
            }

            if (designer == null)
            {
                designer = new DesignerFileItem { Designer = type, Type = type, SubType = subtype };
            }

            return designer;
        }

        /// <summary>
        /// Built on the first call and then returned as the same list object. Callers share it, so
        /// it must not be modified.
        /// </summary>
        private static List<DesignerFileItem> GetFileDesignerLookup()
        {
            if (_fileDesignerLookup == null)
            {
                _fileDesignerLookup = new List<DesignerFileItem>
                {
                    new DesignerFileItem{ Designer = "Asset", Type = "Asset", SubType = "HTML"},
                    new DesignerFileItem{ Designer = "Asset", Type = "Asset", SubType = "Image"},
                    new DesignerFileItem{ Designer = "Asset", Type = "Asset", SubType = "Text"},
                    new DesignerFileItem{ Designer = "Asset", Type = "Asset", SubType = "Web Form"},
                    new DesignerFileItem{ Designer = "Audience", Type = "Audience", SubType = "NoSQL Database"},
                    new DesignerFileItem{ Designer = "Audience", Type = "Audience", SubType = "Relational Database"},
                    new DesignerFileItem{ Designer = "Cell List", Type = "Cell List"},
                    new DesignerFileItem{ Designer = "Dashboards", Type = "Dashboard"},
                    new DesignerFileItem{ Designer = "Data Connectors", Type = StorageDataContext.FileType_DataConnector},
                    new DesignerFileItem{ Designer = "Export Template", Type = "Export Template"},
                    new DesignerFileItem{ Designer = "Interaction", Type = "Interaction"},
                    new DesignerFileItem{ Designer = "Landing Page", Type = "Landing Page"},
                    new DesignerFileItem{ Designer = "Model Project", Type = "Model Project", SubType = "Automated Machine Learning"},
                    new DesignerFileItem{ Designer = "Offer", Type = "Offer"},
                    new DesignerFileItem{ Designer = "Realtime Layouts", Type="Realtime Context"},
                    new DesignerFileItem{ Designer = "Rule", Type = "Realtime Decision", SubType = "Attribute list"},
                    new DesignerFileItem{ Designer = "Rule", Type = "Selection Rule", SubType = "Basic"},
                    new DesignerFileItem{ Designer = "Rule", Type = "Analysis Panel", SubType = "Chart"},
                    new DesignerFileItem{ Designer = "Rule", Type = "Analysis Panel", SubType = "Crosstab"},
                    new DesignerFileItem{ Designer = "Rule", Type = "Realtime Decision", SubType = "Database decision"},
                    new DesignerFileItem{ Designer = "Rule", Type = "Realtime Decision", SubType = "Facebook"},
                    new DesignerFileItem{ Designer = "Rule", Type = "Realtime Decision", SubType = "JSON decision"},
                    new DesignerFileItem{ Designer = "Rule", Type = "Realtime Decision", SubType = "Model score"},
                    new DesignerFileItem{ Designer = "Rule", Type = "Selection Rule", SubType = "NoSQL"},
                    new DesignerFileItem{ Designer = "Rule", Type = "Realtime Decision", SubType = "Orchestration"},
                    new DesignerFileItem{ Designer = "Rule", Type = "Analysis Panel", SubType = "Pivot Table"},
                    new DesignerFileItem{ Designer = "Rule", Type = "Selection Rule", SubType = "Standard"},
                    new DesignerFileItem{ Designer = "Rule", Type = "Analysis Panel", SubType = "Venn Diagram"},
                    new DesignerFileItem{ Designer = "Rule", Type = "Realtime Decision", SubType = "Web"},
                    new DesignerFileItem{ Designer = "Rule", Type = "Analysis Panel", SubType = "Word Cloud"},
                    new DesignerFileItem{ Designer = "Rule", Type = "Decision Scorecard"},
                    new DesignerFileItem{ Designer = "Smart Asset", Type = "Smart Asset", SubType = "Advanced"},
                    new DesignerFileItem{ Designer = "Smart Asset", Type = "Smart Asset", SubType = "Attribute"},
                    new DesignerFileItem{ Designer = "Smart Asset", Type = "Smart Asset", SubType = "Audience Segment"},
                    new DesignerFileItem{ Designer = "Smart Asset", Type = "Smart Asset", SubType = "Goal"},
                    new DesignerFileItem{ Designer = "Smart Asset", Type = "Smart Asset", SubType = "Model"},
                    new DesignerFileItem{ Designer = "Smart Asset", Type = "Smart Asset", SubType = "Recommendation"},
                    new DesignerFileItem{ Designer = "Smart Asset", Type = "Smart Asset", SubType = "Rule"},
                    new DesignerFileItem{ Designer = "Smart Asset", Type = "Smart Asset", SubType = "Table"},
                    new DesignerFileItem{ Designer = "Smart Asset", Type = "Smart Asset", SubType = "Tag"},
                    new DesignerFileItem{ Designer = "Subscription Group", Type = "Subscription Group"},
                    new DesignerFileItem{ Designer = "Wiki Page", Type = "Wiki Page"},

                };
            }
            return _fileDesignerLookup;
        }

        /// <summary>
        /// Copies name, type, subtype, and the created and modified dates and users one to one,
        /// with no conversion.
        /// </summary>
        private static FileAuditInfo FileToFileAuditInfoMapper(File file)
        {
            return new FileAuditInfo
            {
                Name = file.Name,
                Type = file.Type,
                SubType = file.SubType,
                CreatedDate = file.DateCreated,
                CreatedBy = file.CreatedBy,
                ModifiedDate = file.DateModified,
                ModifiedBy = file.ModifiedBy
            };
        }
    }
}
