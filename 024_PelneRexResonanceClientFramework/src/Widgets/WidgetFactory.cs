/*
 * Turns a stored serializable object into the widget that shows or edits it, after checking the
 * current user's design permissions. The constructor reads the analysis panel and decision rule
 * plugin lists and the resolution levels and database tables from the session once, and every
 * CreateWidget call reuses them. CreateWidget branches on the object's type: selection rules get a
 * new SelectionRuleWidget, analysis panels are returned as their own widget, and decision rules
 * and scorecards get a widget built by their plugin. A missing permission or an unsupported type
 * always ends in a PageUserException, never a null result.
 */
using PelneRex.Client.Exceptions;
using PelneRex.Resonance.ClientFramework.Helpers;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.Decisions;
using PelneRex.Shared.Personalization;
using PelneRex.Shared.Plugins;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.Storage;
using System;
using System.Collections.Generic;
using System.Linq;

namespace PelneRex.Resonance.ClientFramework.Widgets
{
    public class WidgetFactory
    {
        private readonly ClientSession CurrentSession;
        private readonly ResolutionLevels ResolutionLevels;
        private readonly DatabaseTableCollection DatabaseTables;
        private readonly List<PluginInfo> AnalysisPanelPlugins;
        private readonly List<PluginInfo> DecisionRulePlugins;

        public WidgetFactory(ClientSession currentSession)
        {
            this.CurrentSession = currentSession;
            this.AnalysisPanelPlugins = ClientPluginHelper.GetPlugins(this.CurrentSession, "AnalysisPanelDesigner");
            this.DecisionRulePlugins = ClientPluginHelper.GetPlugins(this.CurrentSession, "DecisionRulePanel");
            this.ResolutionLevels = (ResolutionLevels)this.CurrentSession.GetObjectCollection(typeof(ResolutionLevels), false);
            this.DatabaseTables = (DatabaseTableCollection)this.CurrentSession.GetObjectCollection(typeof(DatabaseTableCollection), false);
        }

        public IWidget CreateWidget(ISerializor serializorObject)
        {
            if (serializorObject is SelectionRules.SelectionRule)
            {
                if (CurrentSession.CurrentUser.HasPermission("Selection Rule - Standard - Design"))
                {
                    // Every selection rule widget built by this factory shares the same resolution
                    // levels collection; the rule is attached by reference.
                    var widget = new SelectionRuleWidget()
                    {
                        AttachedObject = serializorObject,
                        ResolutionLevels = this.ResolutionLevels,
                        CommonDatabaseTables = this.DatabaseTables.GetCommonTables(),
                    };

                    return widget;
                }
                else
                {
                    throw PageUserException.YouDoNotHavePermissionToOpenSelectionRules();
                }
            }
            else if (serializorObject is Analyze.IAnalysisPanel)
            {
                if (CurrentSession.CurrentUser.HasPermission("Analysis Panel - Design"))
                {
                    // A panel type is supported only when some plugin names exactly its runtime
                    // type; Type.GetType gives null for a name it cannot resolve, so such a plugin
                    // never matches, and subclasses of a listed type do not match either.
                    var supported = AnalysisPanelPlugins.Any(pluginInfo =>
                        !string.IsNullOrEmpty(pluginInfo.UserInterfaceObjectType) &&
                        Type.GetType(pluginInfo.UserInterfaceObjectType) == serializorObject.GetType());
                    if (supported)
                    {
                        // The analysis panel object is itself the widget, so it is returned as is
                        // and no AttachedObject is set.
                        return (IWidget)serializorObject;
                    }
                    else
                    {
                        throw PageUserException.TypeOfAnalysisPanelIsNotSupported();
                    }
                }
                else
                {
                    throw PageUserException.YouDoNotHavePermissionToOpenAnalysisPanels();
                }
            }
            else if (serializorObject is IDecisionRule ||
                serializorObject is DecisionScorecard)
            {
                // Document database decisions need the Basic or the NoSQL selection rule
                // permission according to IsSQLRule; every other decision rule or scorecard needs
                // the realtime decision permission.
                if (((serializorObject is DocumentDatabaseDecision) &&
                    (serializorObject as DocumentDatabaseDecision).IsSQLRule &&
                    CurrentSession.CurrentUser.HasPermission("Selection Rule - Basic - Design"))
                    || ((serializorObject is DocumentDatabaseDecision) &&
                    !(serializorObject as DocumentDatabaseDecision).IsSQLRule &&
                    CurrentSession.CurrentUser.HasPermission("Selection Rule - NoSQL - Design"))
                    || (!(serializorObject is DocumentDatabaseDecision) &&
                        CurrentSession.CurrentUser.HasPermission("Realtime Decision - Design")))
                {
                    // The first plugin whose UI object type equals the object's exact runtime type
                    // supplies the widget; later matches are ignored.
                    var pluginInfo = DecisionRulePlugins.Where(pluginInfo =>
                        !string.IsNullOrEmpty(pluginInfo.UserInterfaceObjectType) &&
                        Type.GetType(pluginInfo.UserInterfaceObjectType) == serializorObject.GetType()).FirstOrDefault();
                    if (pluginInfo != null)
                    {
                        // The loaded control acts as a factory, creating a fresh widget that the
                        // stored object is then attached to.
                        var widgetControl = ClientPluginHelper.LoadPlugin<IWidgetControl>(pluginInfo);
                        var widget = widgetControl.CreateNewWidgetInstance();
                        widget.AttachedObject = serializorObject;
                        return widget;
                    }
                    else
                    {
                        throw PageUserException.ThisRealtimeDecisionTypeIsNotSupported();
                    }
                }
                else
                {
                    // The denial message mirrors the three-way permission check above, so the user
                    // sees which permission is missing.
                    var documentDecision = serializorObject as DocumentDatabaseDecision;
                    if (documentDecision != null)
                    {
                        if (documentDecision.IsSQLRule)
                        {
                            throw new PageUserException("You do not have permission to open Basic Selection Rules");
                        }
                        else
                        {
                            throw new PageUserException("You do not have permission to open NoSQL Selection Rules");
                        }
                    }
                    else
                    {
                        throw PageUserException.YouDoNotHavePermissionToOpenRealtimeDecisions();
                    }
                }
            }
            else
            {
                // Any other serializable type has no widget.
                throw PageUserException.TypeOfItemIsNotSupported();
            }
        }
    }
}
