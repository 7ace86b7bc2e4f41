/*
 * Persists the resolution key override through the shared-object list. GetSharedObjects registers
 * the key. PropertiesXML stores the key's list index under "rko" and the external flag under
 * "xrko". On read, the flag is restored first because the override's handling depends on it.
 * UpdateFromSessionObjects swaps in the session's version of the key silently before the base
 * update runs.
 */
using System;
using System.Collections.Generic;
using System.Xml.Linq;

using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.Process.Base;
using PelneRex.Resonance.Process.Base.ProcessInstance;
using PelneRex.Resonance.Process.Dataflow.ProcessBlock;
using PelneRex.Resonance.Process.Dataflow.ProcessInstance;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.SessionStorage;

namespace PelneRex.Resonance.Process.Dataflow
{
    public partial class DataflowTemplate
    {
        #region Overrides

        public override void GetSharedObjects(SharedSerializedObjectList objects, Dictionary<string, object> param, bool isTopObject)
        {
            base.GetSharedObjects(objects, param, isTopObject);

            if (_resolutionKeyOverride != null)
            {
                // The key's own shared objects are registered before the key itself.
                ResolutionKeyOverride.GetSharedObjects(objects, new Dictionary<string, object>(), false);
                objects.AddObject(_resolutionKeyOverride, new Dictionary<string, object>(), false);
            }
        }

        public override void UpdateFromSessionObjects(SessionObjects cloud)
        {
            try
            {
                // A silent set keeps the loaded external flag and raises no property change.
                // Errors are logged and rethrown.
                this.SilentSetResultionKeyOverride(cloud.GetUpdate(ResolutionKeyOverride) as DatabaseKey);
                base.UpdateFromSessionObjects(cloud);
            }
            catch (Exception ex)
            {
                PelneRex.Shared.LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        protected override XElement PropertiesXML
        {
            get
            {
                var el = base.PropertiesXML;

                el.SetAttributeValue("xrko", IsExternalResolutionKeyOverride.ToString());
                if (_resolutionKeyOverride != null)
                {
                    // The index comes from the shared list, so the key must have been registered
                    // by GetSharedObjects.
                    el.SetAttributeValue("rko", _SharedObjects.GetIndex(_resolutionKeyOverride).ToString());
                }

                return el;
            }
            set
            {
                base.PropertiesXML = value;

                // A missing or unparsable "xrko" leaves the flag false.
                IsExternalResolutionKeyOverride = false;
                if (value.Attribute("xrko") != null && bool.TryParse(value.Attribute("xrko").Value, out var xrko))
                {
                    IsExternalResolutionKeyOverride = xrko;
                }
                if (value.Attribute("rko") != null)
                {
                    // Written to the field directly, so blocks are not notified and the external
                    // flag is not recomputed.
                    _resolutionKeyOverride = _SharedObjects.GetObject(Convert.ToInt32(value.Attribute("rko").Value)) as DatabaseKey;
                    // A non-external override whose column is missing from the source table gets
                    // that column added as Binary, so the attribute stays tied to the table.
                    if (ResolutionKeyOverride != null && !IsExternalResolutionKeyOverride)
                    {
                        if (SourceTable.GetColumn(ResolutionKeyOverride.DatabaseColumnName) == null)
                        {
                            // add it to the source table if we have an override to it. We assume that it's a meta attribute and should put
                            // it into the actual source table; without that, we "lose" it entirely and it just becomes a text attribute.
                            SourceTable.AddColumn(ResolutionKeyOverride.DatabaseColumnName, DatabaseObjects.ColumnDataType.Binary, 0);
                        }
                    }
                }
                else
                {
                    // With no "rko" attribute, any previous override is cleared.
                    _resolutionKeyOverride = null;
                }
            }
        }

        #endregion
    }
}
