/*
 * Builds the decision attributes an orchestration rule offers, based on the smart asset assigned
 * to it, and keeps existing attributes linked to that asset. Assigning FileAsset moves the OnSave
 * subscription to the new asset, relinks content and message-history attributes, re-runs
 * validation and then pushes the same asset into nested orchestration groups.
 * GetChannelAvailableAttributes builds a category tree whose leaves carry ContentAttribute XML
 * flags, and CreateNewDecisionAttribute reads those flags back to configure the attribute it
 * creates. After PropertiesXML is loaded, message-history attributes are relinked to the message
 * list, and ValidationIssues adds an issue when the asset is not enabled for realtime dynamic use.
 */
namespace PelneRex.Resonance.Process.Interactions
{
    using PelneRex.Resonance.Decisions;
    using PelneRex.Resonance.Process.Interactions.Web;
    using PelneRex.Resonance.Process.Messages;
    using PelneRex.Shared;
    using PelneRex.Shared.SessionStorage;
    using PelneRex.Shared.Globalization;
    using PelneRex.Shared.Serialization;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Xml.Linq;

    /// <summary>
    /// Defines a decision rule which can be used in interactions to make a decision based
    /// on information from the visitor's device.
    /// </summary>
    public class OrchestrationDecisionRule : DecisionRuleBase
    {
        /// <summary>
        /// Backing field for FileAsset; whatever it holds is the asset whose OnSave event this rule
        /// is subscribed to, so it should only change through the setter, which keeps the
        /// subscription in step.
        /// </summary>
        private ISmartAsset _fileAsset;
        /// <summary>
        /// Serialized under the key "dynC" and marked dynamic, so the asset reference is stored
        /// with the rule rather than only at runtime.
        /// </summary>
        [SerializorProperty("dynC", IsDynamic = true)]
        public ISmartAsset FileAsset
        {
            get
            {
                return this._fileAsset;
            }
            set
            {
                // Reassigning the same asset returns early, so the handler is never added twice
                // and relinking, validation and propagation are not repeated for a no-op.
                if(_fileAsset == value)
                {
                    return;
                }

                if (_fileAsset != null)
                {
                    // The old asset's handler is removed, so its saves no longer reach this rule.
                    _fileAsset.OnSave -= new EventHandler(_DynamicContent_OnSave);
                }

                // The field is set before RaisePropertyChanged, so listeners that read FileAsset
                // during the notification already see the new asset.
                _fileAsset = value;
                this.RaisePropertyChanged("FileAsset");
                if (_fileAsset != null)
                {
                    // Subscribing to the new asset routes its saves to _DynamicContent_OnSave,
                    // which re-runs validation for this rule.
                    _fileAsset.OnSave += new EventHandler(_DynamicContent_OnSave);
                }

                // File selection changing can change whether or not content attributes
                // are available, which means we need to relink to the file in each
                // attribute.
                if(this.DecisionItems != null)
                {
                    foreach(var a in this.DecisionItems)
                    {
                        // Content attributes are relinked whatever the new asset is; other items
                        // are only considered for message history when the new asset is a
                        // MessageListInbound, otherwise message-history attributes keep the list
                        // they already had.
                        var c = a as DecisionAttributeContent;
                        if (c != null)
                        {
                            // Re-establish the dynamic content.
                            c.ForcePropertyChange("DynamicContentFileName", false);
                        }
                        else
                        {
                            var m = this._fileAsset as MessageListInbound;
                            if(m != null)
                            {
                                var mh = a as DecisionAttributeMessageHistory;
                                if(mh != null)
                                {
                                    // Update.
                                    if(mh.IsUsingCurrentList == false)
                                    {
                                        mh.SetMessageList(m);
                                    }
                                }
                            }
                        }
                    }
                }

                // Validation runs after relinking, so ValidationIssues sees the new asset and its
                // IsRealtimeDynamicEnabled state.
                this.ValidationStateChanged();

                // Propagation comes last, so nested groups receive the asset only after this rule
                // has finished updating; each nested setter then repeats the same sequence for its
                // own items.
                this.PropogateChangesToNestedGroups();
            }
        }

        /// <summary>
        /// Re-runs validation whenever the subscribed asset raises OnSave, so the issue list
        /// reflects the asset's current state instead of the state at assignment.
        /// </summary>
        private void _DynamicContent_OnSave(object? sender, EventArgs e)
        {
            this.ValidationStateChanged();
        }

        public override string SubTypeName
        {
            get
            {
                return "Orchestration";
            }
        }

        /// <summary>
        /// Returns a fresh, empty instance of this rule type; no fields such as the file asset are
        /// copied here.
        /// </summary>
        protected override IDecisionRule CreateClone()
        {
            return new OrchestrationDecisionRule();
        }

        /// <summary>
        /// Gives every nested orchestration group the same asset as this rule, recursing through
        /// the whole tree; it does nothing while deserializing or when there are no decision items.
        /// </summary>
        protected void PropogateChangesToNestedGroups()
        {
            if (!this.IsDeserializing && this.DecisionItems != null)
            {
                // The filter keeps only DecisionRuleAssociation items that are groups wrapping an
                // OrchestrationDecisionRule, which is why the null-forgiving casts in the Select
                // cannot fail.
                foreach (OrchestrationDecisionRule ka in this.DecisionItems
                    .Where(i =>
                    {
                        var da = i as DecisionRuleAssociation;
                        return da != null &&
                            da.IsGroup &&
                            da.DecisionRule is OrchestrationDecisionRule;
                    })
                    .Select(i => ((i as DecisionRuleAssociation)!.DecisionRule as OrchestrationDecisionRule)!))
                {
                    ka.FileAsset = this._fileAsset;
                    // The explicit recursive call matters: if a child already holds this asset its
                    // setter returns early and never propagates, so without this line
                    // grandchildren could keep an older asset.
                    ka.PropogateChangesToNestedGroups();
                }
            }
        }

        /// <summary>
        /// Builds the attribute menu: a "Smart Asset Result" category, an optional "Message
        /// History" category, "Offer" and "Selection Rule". decisionNode is only used as their
        /// Parent and is never added to the returned list.
        /// </summary>
        protected override List<DecisionAttributeFactoryItem> GetChannelAvailableAttributes(ISessionPropertyHelper session)
        {
            var result = new List<DecisionAttributeFactoryItem>();

            var decisionNode = new DecisionAttributeFactoryItem()
            {
                Name = this.Name,
                ParameterNameOverride = string.Empty,
                ID = Guid.Empty,
                ItemType = FactoryItemType.Category,
                IsCategory = true,
                Children = new List<DecisionAttributeFactoryItem>()
            };

            var isAvailableRandomAttributes = new DecisionAttributeFactoryItem()
            {
                Name = "Smart Asset Result",
                ParameterNameOverride = string.Empty,
                ID = Guid.Empty,
                ItemType = FactoryItemType.Category,
                IsCategory = true,
                Children = new List<DecisionAttributeFactoryItem>(),
                Parent = decisionNode
            };
            result.Add(isAvailableRandomAttributes);

            // No asset or a message list gives the four context-based items; otherwise the asset
            // must implement IWebDynamicContent for file-based items, and an asset that is neither
            // leaves the category without children.
            if (this._fileAsset == null || this._fileAsset is MessageListInbound)
            {
                {
                    // Each ContentAttribute element is a set of flags that
                    // CreateNewDecisionAttribute checks by presence only: isContext turns on
                    // UseContext, isResultIndex selects the numeric index criterion instead of
                    // text, and isImpressionCount turns on impression counting.
                    var cancelKisno = new XElement("ContentAttribute");
                    cancelKisno.SetAttributeValue("isContext", "1");
                    cancelKisno.SetAttributeValue("isResultIndex", "1");
                    var newDecisionItem = new DecisionAttributeFactoryItem()
                    {
                        Name = "Context and most recent Content Index",
                        Description = "Base result on context and the most recent content index result",
                        ItemType = FactoryItemType.DynamicContent,
                        CustomDetails = cancelKisno,
                        Parent = isAvailableRandomAttributes
                    };
                    isAvailableRandomAttributes.Children.Add(newDecisionItem);
                }
                {
                    // Without isResultIndex this item gets the text criterion; its
                    // PreDefinedValues list is empty because there is no file whose cached text
                    // could be listed.
                    var cancelKisno = new XElement("ContentAttribute");
                    cancelKisno.SetAttributeValue("isContext", "1");
                    var newDecisionItem = new DecisionAttributeFactoryItem()
                    {
                        Name = "Context and most recent Content Text",
                        Description = "Base result on context and the most recent cached content text",
                        ItemType = FactoryItemType.DynamicContent,
                        CustomDetails = cancelKisno,
                        PreDefinedValues = new List<string>(),
                        Parent = isAvailableRandomAttributes
                    };
                    isAvailableRandomAttributes.Children.Add(newDecisionItem);
                }
                {
                    // The order in which flags are set has no effect; this item ends up with
                    // context, numeric index and impression counting all enabled.
                    var cancelKisno = new XElement("ContentAttribute");
                    cancelKisno.SetAttributeValue("isResultIndex", "1");
                    cancelKisno.SetAttributeValue("isContext", "1");
                    cancelKisno.SetAttributeValue("isImpressionCount", "1");
                    isAvailableRandomAttributes.Children.Add(new DecisionAttributeFactoryItem()
                    {
                        Name = "Context and impression count of Content Indexes",
                        Description = "Base result on context and the impression counts of content indexes",
                        ItemType = FactoryItemType.DynamicContent,
                        CustomDetails = cancelKisno,
                        Parent = isAvailableRandomAttributes
                    });
                }
                {
                    // Context plus impression count without isResultIndex gives a text criterion
                    // that counts impressions.
                    var cancelKisno = new XElement("ContentAttribute");
                    cancelKisno.SetAttributeValue("isImpressionCount", "1");
                    cancelKisno.SetAttributeValue("isContext", "1");
                    isAvailableRandomAttributes.Children.Add(new DecisionAttributeFactoryItem()
                    {
                        Name = "Context and impression count of Content Text",
                        Description = "Base result on context and the impression counts of cached content text",
                        ItemType = FactoryItemType.DynamicContent,
                        PreDefinedValues = new List<string>(),
                        CustomDetails = cancelKisno,
                        Parent = isAvailableRandomAttributes
                    });
                }
            }
            else
            {
                var dynamic = this._fileAsset as IWebDynamicContent;
                if (dynamic != null)
                {
                    // Add the direct attributes for this file being referenced.
                    {
                        // No isContext flag here, so attributes created from file-based items have
                        // UseContext set to false.
                        var cancelKisno = new XElement("ContentAttribute");
                        cancelKisno.SetAttributeValue("isResultIndex", "1");
                        isAvailableRandomAttributes.Children.Add(new DecisionAttributeFactoryItem()
                        {
                            Name = "File and most recent Content Index",
                            Description = "Base result on specific digital asset and the most recent content index",
                            ItemType = FactoryItemType.DynamicContent,
                            CustomDetails = cancelKisno,
                            Parent = isAvailableRandomAttributes
                        });
                    }
                    // The asset fills this list with its cached text values; when it stays empty,
                    // both text-based file items are left out, because a text criterion would have
                    // nothing to choose from.
                    var cache = new List<string>();
                    dynamic.AddCacheTextDecisionStrings(cache);
                    if (cache.Any())
                    {
                        // This item has no CustomDetails, so CreateNewDecisionAttribute sees no
                        // flags: UseContext false, a text criterion and no impression counting.
                        isAvailableRandomAttributes.Children.Add(new DecisionAttributeFactoryItem()
                        {
                            Name = "File and most recent Content Text",
                            Description = "Base result on specific digital asset and the most recent cached content text",
                            ItemType = FactoryItemType.DynamicContent,
                            PreDefinedValues = cache.ToList(),
                            Parent = isAvailableRandomAttributes
                        });
                    }
                    {
                        var cancelKisno = new XElement("ContentAttribute");
                        cancelKisno.SetAttributeValue("isResultIndex", "1");
                        cancelKisno.SetAttributeValue("isImpressionCount", "1");
                        isAvailableRandomAttributes.Children.Add(new DecisionAttributeFactoryItem()
                        {
                            Name = "File and impression count of Content Indexes",
                            Description = "Base result on specific digital asset and the impression counts of content indexes",
                            ItemType = FactoryItemType.DynamicContent,
                            CustomDetails = cancelKisno,
                            Parent = isAvailableRandomAttributes
                        });
                    }
                    // Repeats the cache check so the impression-count text item appears only
                    // alongside the plain text item.
                    if (cache.Any())
                    {
                        var cancelKisno = new XElement("ContentAttribute");
                        cancelKisno.SetAttributeValue("isImpressionCount", "1");
                        isAvailableRandomAttributes.Children.Add(new DecisionAttributeFactoryItem()
                        {
                            Name = "File and impression count of Content Text",
                            Description = "Base result on specific digital asset and the impression counts of cached content text",
                            ItemType = FactoryItemType.DynamicContent,
                            PreDefinedValues = cache.ToList(),
                            CustomDetails = cancelKisno,
                            Parent = isAvailableRandomAttributes
                        });
                    }
                }
            }           

            // If our file is a message list, show the message history attribute here.
            if (this._fileAsset is MessageListInbound)
            {
                // The message history category only exists for message-list assets, matching the
                // relinking done in the FileAsset setter and PropertiesXML.
                var message = new DecisionAttributeFactoryItem()
                {
                    Name = "Message History",
                    ParameterNameOverride = string.Empty,
                    ID = Guid.Empty,
                    ItemType = FactoryItemType.Category,
                    IsCategory = true,
                    Children = new List<DecisionAttributeFactoryItem>(),
                    Parent = decisionNode
                };
                result.Add(message);

                // Both message history items share the same ID and differ only in the
                // isImpressionCount flag, which CreateNewDecisionAttribute turns into
                // EnableImpressionsOperator.
                message.Children.Add(new DecisionAttributeFactoryItem()
                {
                    Name = "Message History",
                    Description = "Message history rule based on which messages have been viewed",
                    ID = new Guid("24bf7751-d5b0-49af-9706-13dcfac7a628"),
                    ItemType = FactoryItemType.MessageHistory,
                    Parent = message
                });
                {
                    var xmlDetails = new XElement("ContentAttribute");
                    xmlDetails.SetAttributeValue("isImpressionCount", "1");
                    message.Children.Add(new DecisionAttributeFactoryItem()
                    {
                        Name = "Message History with Impression Count",
                        Description = "Message history rule based on how many times messages has been viewed",
                        ID = new Guid("24bf7751-d5b0-49af-9706-13dcfac7a628"),
                        ItemType = FactoryItemType.MessageHistory,
                        Parent = message,
                        CustomDetails = xmlDetails
                    });
                }
            }

            var offerNode = new DecisionAttributeFactoryItem()
            {
                Name = "Offer",
                ParameterNameOverride = string.Empty,
                ID = Guid.Empty,
                ItemType = FactoryItemType.Category,
                IsCategory = true,
                Children = new List<DecisionAttributeFactoryItem>(),
                Parent = decisionNode
            };
            result.Add(offerNode);

            // Both lists default to empty when there is no session, so the channel and
            // delivery-method items never get null PreDefinedValues.
            List<string> channelnames = new List<string>();
            List<string> deliveryMethods = new List<string>();

            if (session != null)
            {
                channelnames = session.GetChannelNames();
                deliveryMethods = session.GetChannelDeliveryMethods();
            }

            //offer name
            offerNode.Children.Add(
                new DecisionAttributeFactoryItem()
                {
                    Name = Shared.OfferName,
                    Description = Shared.NameOfTheOfferTemplateUsedToExecuteAnOfferActivityReceivedByAWebsiteVisitor,
                    ID = new Guid("3af5025d-00d4-4989-a253-964b748c0bbc"),
                    ItemType = FactoryItemType.DecisionAttributeOfferInformation,
                    Parent = offerNode
                });

            //channel name
            offerNode.Children.Add(
                new DecisionAttributeFactoryItem()
                {
                    Name = Shared.ChannelName,
                    Description = Shared.NameOfTheChannelThroughWhichAnOfferDeliveredToAWebsiteVisitor,
                    ID = new Guid("e7e53585-c7a8-4a78-a911-b449b0ec800b"),
                    ItemType = FactoryItemType.DecisionAttributeOfferInformation,
                    Parent = offerNode,
                    PreDefinedValues = channelnames
                });

            //interaction name
            offerNode.Children.Add(
                new DecisionAttributeFactoryItem()
                {
                    Name = Shared.InteractionName,
                    Description = Shared.NameOfTheInteractionInWhichAnOfferReceivedByAWebsiteVisitorWasExecuted,
                    ID = new Guid("ffe6de99-5f18-4eab-89e1-ed450244709a"),
                    ItemType = FactoryItemType.DecisionAttributeOfferInformation,
                    Parent = offerNode
                });

            //offer activity name
            offerNode.Children.Add(
                new DecisionAttributeFactoryItem()
                {
                    Name = Shared.OfferActivityName,
                    Description = Shared.NameOfTheInteractionWorkflowOfferActivityThatExecutedAnOfferReceivedByAWebsiteVisitor,
                    ID = new Guid("0638c250-60e7-4788-9212-f256cf90bf94"),
                    ItemType = FactoryItemType.DecisionAttributeOfferInformation,
                    Parent = offerNode
                });

            //delivery method
            offerNode.Children.Add(
                new DecisionAttributeFactoryItem()
                {
                    Name = Shared.DeliveryMethod,
                    Description = Shared.DeliveryMethodByWhichOfferReceivedByAWebsiteVisitorWasFulfilled,                    
                    ID = new Guid("3f9f9758-4d76-4baf-9a75-35a72b0406a9"),
                    ItemType = FactoryItemType.DecisionAttributeOfferInformation,
                    Parent = offerNode,
                    PreDefinedValues = deliveryMethods
                });


            var vistorSegmentNode = new DecisionAttributeFactoryItem()
            {
                Name = "Selection Rule",
                ParameterNameOverride = string.Empty,
                ID = Guid.Empty,
                ItemType = FactoryItemType.Category,
                IsCategory = true,
                Children = new List<DecisionAttributeFactoryItem>(),
                Parent = decisionNode
            };
            result.Add(vistorSegmentNode);

            // A single selection-rule attribute sits under its own category.
            vistorSegmentNode.Children.Add(
               new DecisionAttributeFactoryItem()
               {
                   Name = Shared.SelectionRule,
                   Description = Shared.IsNotTargetedBySelectionRule,
                   ID = new Guid("D0BCFD3A-2F5B-4CEE-B3D6-A34501F4C7E7"),
                   ItemType = FactoryItemType.SelectionRule,
                   Parent = vistorSegmentNode
               });

            // The result holds three categories, or four when the asset is a message list, in this
            // order: Smart Asset Result, Message History, Offer, Selection Rule.
            return result;
        }

        /// <summary>
        /// Builds the concrete attribute for a chosen factory item: dynamic content and message
        /// history are handled here, and every other item type goes to the base class.
        /// </summary>
        public override IDecisionItem CreateNewDecisionAttribute(DecisionAttributeFactoryItem factoryItem)
        {
            try
            {
                if (factoryItem.ItemType == FactoryItemType.DynamicContent)
                {
                    var content = new DecisionAttributeContent()
                    {
                        IsUserDefined = factoryItem.IsUserDefined,
                        ParameterID = factoryItem.ID,
                        Name = factoryItem.Name,
                        Description = factoryItem.Description,
                        DaysLifetime = factoryItem.DaysLifetime,
                    };
                    // cxtName and slotName are optional; none of the flag sets built in
                    // GetChannelAvailableAttributes include them, so ContextName and
                    // ContextSlotName stay unset for those items.
                    if (factoryItem.CustomDetails != null &&
                        factoryItem.CustomDetails.Attribute("isContext") != null)
                    {
                        content.UseContext = true;
                        if (factoryItem.CustomDetails.Attribute("cxtName") != null)
                        {
                            content.ContextName = factoryItem.CustomDetails.Attribute("cxtName").Value;
                        }
                        if (factoryItem.CustomDetails.Attribute("slotName") != null)
                        {
                            content.ContextSlotName = factoryItem.CustomDetails.Attribute("slotName").Value;
                        }
                    }
                    else
                    {
                        content.UseContext = false;
                    }
                    if (factoryItem.CustomDetails != null &&
                        factoryItem.CustomDetails.Attribute("isResultIndex") != null)
                    {

                        // Index criterion: a whole number from 0 to 999 that starts as "greater
                        // than or equal to 1", so a new attribute matches any served index of 1 or
                        // more.
                        content.DecisionCriterion = new DecisionAttributeNumeric()
                        {
                            Name = "served content index",
                            Operator = DecisionAttributeNumericOperator.IsGreaterThanOrEqualTo,
                            Value = 1,
                            NumberOfDecimalPlaces = 0,
                            IsNestedDecisionAttribute = true,
                            Minimum = 0,
                            Maximum = 999,
                        };
                        content.IsSelectingOnIndex = true;
                    }
                    else
                    {
                        // Text criterion: equality against the item's predefined values (an empty
                        // list for context text, the cached text copy for file text), with strings
                        // limited to 30 characters.
                        content.DecisionCriterion = new DecisionAttributeString()
                        {
                            Name = "served content text",
                            Operator = DecisionAttributeStringOperator.IsEqualTo,
                            PredefinedValues = factoryItem.PreDefinedValues,
                            IsNestedDecisionAttribute = true,
                            MaxStringLimit = 30,
                        };
                        content.IsSelectingOnIndex = false;
                    }
                    // Impression counting is independent of the index-or-text choice; without the
                    // flag the property is never assigned here.
                    if (factoryItem.CustomDetails != null &&
                        factoryItem.CustomDetails.Attribute("isImpressionCount") != null)
                    {
                        content.IsSelectingOnImpressionCount = true;
                    }
                    return content;
                }
                else if (factoryItem.ItemType == FactoryItemType.MessageHistory)
                {
                    // The null-conditional lets the plain "Message History" item, which has no
                    // CustomDetails, produce an attribute with the impressions operator disabled;
                    // IsUserDefined is always false for these attributes.
                    return new DecisionAttributeMessageHistory()
                    {
                        IsUserDefined = false,
                        ParameterID = factoryItem.ID,
                        Name = factoryItem.Name,
                        Description = factoryItem.Description,
                        DaysLifetime = factoryItem.DaysLifetime,
                        EnableImpressionsOperator = 
                            factoryItem.CustomDetails?.Attribute("isImpressionCount") != null,
                    };
                }

                // Item types not handled above, such as offer information and selection rule, are
                // created by the base class.
                return base.CreateNewDecisionAttribute(factoryItem);
            }
            catch (Exception ex)
            {
                // The exception is logged and then rethrown, so the caller still sees the failure
                // and gets no partial attribute.
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// The getter simply passes through; only the setter adds behaviour.
        /// </summary>
        protected override XElement PropertiesXML
        {
            get
            {
                return base.PropertiesXML;
            }
            set
            {
                // The base setter runs first so DecisionItems are already loaded from the XML
                // before relinking walks them.
                base.PropertiesXML = value;

                try
                {
                    // We need to re-link the message history rules to the message list.
                    if (this.DecisionItems != null)
                    {
                        // If _fileAsset is not a MessageListInbound when this runs, nothing is
                        // relinked here; the FileAsset setter does the same relinking when an
                        // asset is assigned.
                        var mlist = this._fileAsset as MessageListInbound;
                        if (null != mlist)
                        {
                            foreach (var d in this.DecisionItems)
                            {
                                var mh = d as DecisionAttributeMessageHistory;
                                if (mh != null)
                                {
                                    // As in the FileAsset setter, attributes flagged
                                    // IsUsingCurrentList keep their own list.
                                    if (mh.IsUsingCurrentList == false)
                                    {
                                        mh.SetMessageList(mlist);
                                    }
                                }
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // A relinking failure is logged and swallowed, so the properties already
                    // loaded by the base setter stay in place and loading carries on.
                    LoggerHelper.HandleException(ex, "Business Error");
                }
            }
        }

        /// <summary>
        /// Starts from the base issues and appends one more; with a selected asset whose
        /// IsRealtimeDynamicEnabled is false, the list grows by exactly that message.
        /// </summary>
        public override List<string> ValidationIssues
        {
            get
            {
                // The asset we're using must also be enabled for realtime dynamic.
                var issues = base.ValidationIssues;
                // No asset means no extra issue, so an unassigned rule is not flagged here.
                if (this.FileAsset != null && 
                    this.FileAsset.IsRealtimeDynamicEnabled == false)
                {
                    issues.Add("The selected smart asset is not valid in this context");
                }
                return issues;
            }
        }
    }
}
