/*
 * Turns a free-text query into filter criteria on a document-database selection rule. It asks an
 * NLP provider for a JSON array that describes attributes, then maps each entry onto a decision
 * attribute. Execute validates the job definition, loads and initialises the provider, and either
 * generates a fresh answer or refines an earlier conversation. It then keeps the bracketed JSON
 * payload and cuts it into one string per object. Each object is matched against the rule's
 * available attributes, converted by attribute kind and placed through AddDecisionAttributeToRule,
 * which gathers attributes that share a parent object into one group. Problems with single entries
 * become messages on the results instead of aborting the job, and the changed rule, the raw
 * response and any chat reply are returned together.
 */
using Newtonsoft.Json;
using PelneRex.Resonance.ClientJobs;
using PelneRex.Resonance.DatabaseMapping;
using PelneRex.Resonance.Decisions;
using PelneRex.Resonance.SelectionRules;
using PelneRex.Resonance.Web.Shared.Plugins;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using PelneRex.Shared.Serialization;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using PelneRex.Resonance.Process.NaturalLanguageProcessing;
using PelneRex.Resonance.Process.Interactions;
using PelneRex.Resonance.AI;

namespace PelneRex.Resonance.Process.ClientJobs
{
    /// <summary>
    /// Holds no state of its own beyond JobDefinition. Execute builds new results on every call and
    /// changes the selection rule taken from the definition in place.
    /// </summary>
    public class SelectionRuleNLPJob : ClientJobBase
    {
        /// <summary>
        /// The JobDefinition for the NLP operation.
        /// </summary>
        public SelectionRuleNLPJobDefinition JobDefinition { get; set; }

        /// <summary>
        /// Executes the NLP operation against the selection rule from the job definition.
        /// </summary>
        public override ISerializor Execute(DatabaseConnectionDetails connectionDetails, string userName, int jobID)
        {
            // There are two layers of catch. Failures for a single object are caught inside the
            // loop and recorded there, so only errors from validation, provider setup, the chat
            // call or result assembly reach the handlers at the end of this method.
            try
            {
                // A null or empty query is rejected before any other work; a query of only
                // whitespace passes this check.
                if (string.IsNullOrEmpty(this.JobDefinition.Query))
                {
                    throw new UserException("Query has not been set");
                }
                if (JobDefinition.Selection == null)
                {
                    throw new UserException("Selection Rule has not been set");
                }
                // Messages are gathered in this local list and copied onto the results only at the
                // return points after the provider call. The two early returns before it leave the
                // results with their own empty list.
                var errorMessages = new List<string>();
                // Both lists start empty, so callers get non-null collections even when the job
                // returns early.
                var result = new SelectionRuleNLPJobResults
                {
                    DecisionItems = new List<IDecisionItem>(),
                    ErrorMessages = new List<string>()
                };

                // Only process DocumentDatabaseDecision (filter) rules
                if (!(JobDefinition.Selection is DocumentDatabaseDecision rule))
                {
                    // A selection that is not a DocumentDatabaseDecision yields an empty result
                    // with no Selection set and no error message.
                    return result;
                }

                // Initialize the Process-level NLP provider service
                var provider = PluginClassCreator.CreateObject<INLPProviderService>(
                    "PelneRex.Azure.Execution",
                    "PelneRex.Azure.Execution.AzureNLP.AzureProvider");
                // If the plugin creator yields null, the job also ends with an empty result and no
                // message, unlike a failed initialisation below, which throws.
                if (provider == null)
                {
                    return result;
                }

                // The provider is configured from the cluster's NLP settings and the connection's
                // client ID, and this must succeed before any chat call is made.
                if (!provider.Initialise(AppSettingsConfig.ClusterConfiguration.NLP, connectionDetails.ConnectionStrings.ClientID))
                {
                    throw new UserException(NLPProviderServiceExtensions.GetInitialisationFailureMessage(provider));
                }

                // get available shortcuts
                var availableAttributes = rule.GetAvailableRuleAttributes(new SessionPropertyHelper(this.Session));

                // do we have an existing conversation to refine from the chat UI? 
                ChatCompletionResponse chatCompletionResponse = null;
                // Whether the supplied history holds a user-role message decides the mode. With
                // none, new selection-rule JSON is generated from the query; with one or more, the
                // earlier conversation is refined. Both calls are async and are blocked on here
                // because Execute is synchronous, with ConfigureAwait(false) so the continuation
                // does not need a captured context.
                if (JobDefinition.ChatMessages.FirstOrDefault(c=>c.Role == ChatRole.User) == null)
                {
                    chatCompletionResponse =
                       provider.GenerateBasicSelectionRuleJSONAsync(this.JobDefinition.Query, this.JobDefinition.ModelIndexName, this.JobDefinition.ChatMessages).ConfigureAwait(false).GetAwaiter().GetResult();
                }
                else 
                {
                    chatCompletionResponse =
                       provider.RefineResponseJSONAsync(this.JobDefinition.Query, this.JobDefinition.ModelIndexName, this.JobDefinition.ChatMessages).ConfigureAwait(false).GetAwaiter().GetResult();
                }

                // A null response skips all mapping and records a single failure message in the
                // else branch.
                if (chatCompletionResponse != null)
                {
                    result.UserPrompt = JobDefinition.Query;
                    // The provider's content may wrap the JSON array in prose. Only the bracketed
                    // part is kept, and it is stored as the raw response on the results.
                    var content = ExtractJsonPayload(chatCompletionResponse.Content);
                    result.JsonResponse = content;
                    // The returned conversation replaces the supplied one in the results, and the
                    // assistant reply built at the end is appended to this same list.
                    result.ChatMessages = chatCompletionResponse.ChatMessages;

                    // Attributes the provider reports from its search index are joined with a
                    // comma and newline into one display string; nothing is set when there are
                    // none.
                    if (chatCompletionResponse.Attributes != null && chatCompletionResponse.Attributes.Count > 0)
                    {
                        result.SearchIndexResults = string.Join(",\n", chatCompletionResponse.Attributes.Select(x => x.ToString()));
                    }

                    // An empty payload or an empty object means there is nothing to apply. The job
                    // returns here with one failure message, and Selection stays unset on the
                    // results.
                    if (string.IsNullOrEmpty(content) || content.Trim() == "{}")
                    {
                        // Nothing to apply — return results now
                        errorMessages.Add(" - Failed to process prompt");
                        result.ErrorMessages = errorMessages;
                        return result;
                    }
                    // Each element is one object's JSON text; for example "[{a},{b}]" gives "{a}"
                    // and "{b}".
                    var jsonObjects = SplitJsonObjects(content);
                    // Collects the criterion description of every attribute that was matched and
                    // built, whether or not it got a value; these feed the chat reply.
                    var chatAttributeDescriptions = new List<string>();

                    if (jsonObjects == null || !jsonObjects.Any())
                        {
                            errorMessages.Add(" - Failed to process prompt");
                        }
                        else
                        {
                            // Holds groups created while this response is processed. It is shared
                            // by every object in the loop, so later attributes under the same
                            // parent object join a group an earlier one created.
                            var nestedGroups = new List<DecisionRuleAssociation>();

                            foreach (var jsonObject in jsonObjects)
                            {
                                // Each object has its own try, so one malformed or unmatched entry
                                // only adds a message and the remaining entries are still applied.
                                try
                                {
                                    var nlpAttribute = JsonConvert.DeserializeObject<NLPAttribute>(jsonObject);
                                    // Lookup needs a non-empty ParameterID; an entry without one
                                    // is never matched and ends in the "could not be found"
                                    // message.
                                    var attributeFactory = SearchForAttribute(availableAttributes, nlpAttribute);

                                    if (attributeFactory != null)
                                    {
                                        // The type branches below set this only when the attribute
                                        // has something to filter on. While it stays false, the
                                        // attribute is not added to the rule.
                                        var attributeValueAssigned = false;

                                        // Holds the second attribute of a date range, the only
                                        // case where one entry produces two attributes.
                                        IDecisionAttribute newDecisionAttributePlaceholder = null;

                                        // The concrete type created from the factory item selects
                                        // the branch below. A type outside the four handled ones
                                        // leaves the flag false and ends in the "Unable to find
                                        // values" message.
                                        var newDecisionAttribute = rule.CreateNewDecisionAttribute(attributeFactory);


                                        if (newDecisionAttribute is DecisionAttributeString attrString)
                                        {
                                            // An operator name the enum does not recognise is
                                            // ignored, and the attribute keeps the operator it was
                                            // created with; this Enum.TryParse overload is
                                            // case-sensitive.
                                            if (!string.IsNullOrEmpty(nlpAttribute.Operator) && Enum.TryParse(nlpAttribute.Operator, out DecisionAttributeStringOperator stringOperatorFromAI))
                                            {
                                                attrString.Operator = stringOperatorFromAI;
                                            }

                                            // Exists and NotExists test presence only, so the
                                            // attribute counts as assigned without any value.
                                            if (attrString.Operator == DecisionAttributeStringOperator.Exists ||
                                                attrString.Operator == DecisionAttributeStringOperator.NotExists)
                                            {
                                                attributeValueAssigned = true;
                                            }
                                            else if (nlpAttribute.Values != null && nlpAttribute.Values.Any())
                                            {
                                                // Whenever the list of values has at least one
                                                // entry, it takes precedence over the single Value.
                                                foreach (var value in nlpAttribute.Values)
                                                {
                                                    // Values are compared with case-sensitive string
                                                    // equality, and a value already present is not added
                                                    // again but reported. For ["A","A"], the first is
                                                    // added and the second produces the message below.
                                                    if (!attrString.Values.Where(existingValue => existingValue.Value.Equals(value)).Any())
                                                    {
                                                        attrString.Values.Add(new DecisionStringValue()
                                                        {
                                                            Value = value
                                                        });
                                                        attributeValueAssigned = true;
                                                    }
                                                    else
                                                    {
                                                        errorMessages.Add(" - Unable to find matching attribute value for '" + nlpAttribute.Name + "'");
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                // Reached only when there is no list; an empty
                                                // single value leaves the attribute unassigned.
                                                if (!string.IsNullOrEmpty(nlpAttribute.Value))
                                                {
                                                    attrString.Values.Add(new DecisionStringValue()
                                                    {
                                                        Value = nlpAttribute.Value
                                                    });
                                                    // A single value is also set as the attribute's
                                                    // Value (its only value). The list path above sets
                                                    // only the list.
                                                    attrString.Value = nlpAttribute.Value;

                                                    attributeValueAssigned = true;
                                                }
                                            }
                                            chatAttributeDescriptions.Add(attrString.CriterionDescription);
                                        }
                                        else if (newDecisionAttribute is DecisionAttributeDate attrPeriod)
                                        {
                                            // Same operator handling as for strings: an unknown
                                            // name leaves the created operator unchanged.
                                            if (!string.IsNullOrEmpty(nlpAttribute.Operator) && Enum.TryParse(nlpAttribute.Operator, out DecisionAttributeDateOperator periodOperatorFromAI))
                                            {
                                                attrPeriod.Operator = periodOperatorFromAI;
                                            }
                                            if (attrPeriod.Operator == DecisionAttributeDateOperator.Exists ||
                                                attrPeriod.Operator == DecisionAttributeDateOperator.NotExists)
                                            {
                                                attributeValueAssigned = true;
                                            }
                                            else
                                            {
                                                // The single Value wins. The list is used only when
                                                // Value is empty and the list holds exactly one
                                                // entry, so two list entries give null here and
                                                // leave the attribute unassigned.
                                                string valueToUse = string.IsNullOrEmpty(nlpAttribute.Value)
                                                    ? (nlpAttribute.Values != null && nlpAttribute.Values.Length == 1 ? nlpAttribute.Values[0] : null)
                                                    : nlpAttribute.Value;
                                                // Single sets the value under the current operator.
                                                // Range replaces the operator and may create a
                                                // second attribute. Invalid leaves the attribute
                                                // unassigned.
                                                switch (ParseNlpDateValue(valueToUse, out var singleDate, out var isAfterBound, out var isBeforeBound))
                                                {
                                                    case NlpDateParseOutcome.Single:
                                                        attrPeriod.Value = singleDate;
                                                        attributeValueAssigned = true;
                                                        break;
                                                    case NlpDateParseOutcome.Range:
                                                        // The first attribute becomes the lower bound of the
                                                        // range.
                                                        attrPeriod.Operator = DecisionAttributeDateOperator.IsAfter;
                                                        attrPeriod.Value = isAfterBound;
                                                        // A second attribute from the same factory item
                                                        // carries the upper bound. If the factory does not
                                                        // yield a date attribute again, only the lower bound
                                                        // is applied, yet the entry still counts as
                                                        // assigned.
                                                        if (rule.CreateNewDecisionAttribute(attributeFactory) is DecisionAttributeDate secondAttrPeriod)
                                                        {
                                                            // the date can be a string with a pipe like this "12-02-2025|15-02-2025", so it is converted to a date range

                                                            secondAttrPeriod.Operator = DecisionAttributeDateOperator.IsBefore;
                                                            secondAttrPeriod.Value = isBeforeBound;
                                                            newDecisionAttributePlaceholder = secondAttrPeriod;
                                                        }
                                                        attributeValueAssigned = true;
                                                        break;
                                                    default:
                                                        // An empty value adds no message here; the
                                                        // unassigned flag later produces the general "Unable
                                                        // to find values" message instead.
                                                        if (!string.IsNullOrEmpty(valueToUse))
                                                        {
                                                            errorMessages.Add($" - Unable to parse date value '{valueToUse}' for attribute '{nlpAttribute.Name}'");
                                                        }
                                                        break;
                                                }
                                            }

                                            chatAttributeDescriptions.Add(attrPeriod.CriterionDescription);
                                            // Both halves of a range are described, so the chat
                                            // reply lists each bound.
                                            if (newDecisionAttributePlaceholder != null)
                                            {
                                                chatAttributeDescriptions.Add(newDecisionAttributePlaceholder.CriterionDescription);
                                            }
                                        }
                                        else if (newDecisionAttribute is DecisionAttributeNumeric attrNum)
                                        {
                                            if (!string.IsNullOrEmpty(nlpAttribute.Operator) && Enum.TryParse(nlpAttribute.Operator, out DecisionAttributeNumericOperator numOperatorFromAI))
                                            {
                                                attrNum.Operator = numOperatorFromAI;
                                            }

                                            // As for the other kinds, Exists and NotExists need no
                                            // number.
                                            if (attrNum.Operator == DecisionAttributeNumericOperator.Exists ||
                                                attrNum.Operator == DecisionAttributeNumericOperator.NotExists)
                                            {
                                                attributeValueAssigned = true;
                                            }
                                            else if (nlpAttribute.Value != null)
                                            {
                                                // Value is tried before the list whenever it is
                                                // non-null, so an empty string here is reported as
                                                // unparsable and the list is not used.
                                                // NumberStyles.Any with the invariant culture
                                                // accepts comma thousands separators, so "1,250.5"
                                                // becomes 1250.5 whatever the server culture.
                                                if (double.TryParse(nlpAttribute.Value, NumberStyles.Any, CultureInfo.InvariantCulture, out var numericValue))
                                                {
                                                    attrNum.Value = numericValue;
                                                    attributeValueAssigned = true;
                                                }
                                                else
                                                {
                                                    errorMessages.Add($" - Unable to parse numeric value '{nlpAttribute.Value}' for attribute '{nlpAttribute.Name}'");
                                                }
                                            }
                                            else if (nlpAttribute.Values != null && nlpAttribute.Values.Any())
                                            {
                                                // Only the first list entry is used; further entries
                                                // are ignored without a message.
                                                var valueToUse = nlpAttribute.Values[0];
                                                if (double.TryParse(valueToUse, NumberStyles.Any, CultureInfo.InvariantCulture, out var numericValue))
                                                {
                                                    attrNum.Value = numericValue;
                                                    attributeValueAssigned = true;
                                                }
                                                else
                                                {
                                                    errorMessages.Add($" - Unable to parse numeric value '{valueToUse}' for attribute '{nlpAttribute.Name}'");
                                                }
                                            }
                                            chatAttributeDescriptions.Add(attrNum.CriterionDescription);
                                        }
                                        else if (newDecisionAttribute is DecisionAttributeBoolean attrBool)
                                        {
                                            // Boolean attributes always count as assigned, and the
                                            // model's IsChecked flag is copied unchanged.
                                            attrBool.IsChecked = nlpAttribute.IsChecked;
                                            attributeValueAssigned = true;

                                            chatAttributeDescriptions.Add(attrBool.CriterionDescription);

                                        }

                                        // Associate this attribute with any nested rule group for this AI result so
                                        // every attribute for the same nested object becomes one single group.
                                        if (attributeValueAssigned)
                                        {
                                            // The call decides whether the attribute joins a group
                                            // or goes onto the rule; failures inside it add their
                                            // own messages.
                                            AddDecisionAttributeToRule(
                                                rule,
                                                newDecisionAttribute as IDecisionAttribute,
                                                nestedGroups,
                                                result.DecisionItems,
                                                errorMessages);
                                            // this happens in the date situation where two rules are created for the AI response.
                                            if (newDecisionAttributePlaceholder!=null)
                                            {
                                                // The upper-bound attribute is placed after the
                                                // lower one, so it can join the group the first call
                                                // created for the same parent object.
                                                AddDecisionAttributeToRule(
                                                    rule,
                                                    newDecisionAttributePlaceholder,
                                                    nestedGroups,
                                                    result.DecisionItems,
                                                    errorMessages);
                                            }
                                        }
                                        else
                                        {
                                            errorMessages.Add(" - Unable to find values for attribute '" + newDecisionAttribute.Name + "'");
                                        }
                                    }
                                    else
                                    {
                                        // No factory item matched, and the model's name is
                                        // reported as given.
                                        errorMessages.Add(" - Attribute '" + nlpAttribute.Name + "' could not be found");
                                    }
                                }
                                catch (Exception ex) when (ex is JsonReaderException || ex is JsonSerializationException)
                                {
                                    // The object could not be deserialized, so the name is read
                                    // from the raw text with a regular expression to make the
                                    // message more specific.
                                    var attributeName = GetNameFromJsonObject(jsonObject);
                                    string executionMessage;
                                    if (!string.IsNullOrEmpty(attributeName))
                                    {
                                        executionMessage = " - Unable to process attribute '" + attributeName + "'";
                                    }
                                    else
                                    {
                                        executionMessage = " - Unable to process attribute";
                                    }
                                    // The logged exception wraps the original, so the log keeps
                                    // its stack trace while the results carry only the short
                                    // message.
                                    LoggerHelper.HandleException(new Exception(executionMessage, ex), "Business Error");
                                    errorMessages.Add(executionMessage);
                                }
                                catch (Exception ex)
                                {
                                    var attributeName = GetNameFromJsonObject(jsonObject);
                                    string executionMessage;
                                    if (!string.IsNullOrEmpty(attributeName))
                                    {
                                        // Any other failure while matching or building is reported
                                        // with that exception's own message appended.
                                        executionMessage = " - Finding attribute '" + attributeName + "' caused an error: " + ex.Message;
                                    }
                                    else
                                    {
                                        executionMessage = " - Finding attribute caused an error: " + ex.Message;
                                    }
                                    LoggerHelper.HandleException(new Exception(executionMessage, ex), "Business Error");
                                    errorMessages.Add(executionMessage);
                                }
                            }

                            // Add all nested rule groups to the result
                            foreach (var group in nestedGroups)
                            {
                                // Groups are appended only after every object has been processed.
                                // They therefore follow all ungrouped top-level items in
                                // DecisionItems, and each group appears once however many
                                // attributes it received.
                                result.DecisionItems.Add(group);
                            }
                        }
                    

                    // The rule has been changed in place by the additions above and is returned as
                    // the selection, even when some entries failed.
                    result.Selection = rule;

                    if (JobDefinition.UseChat)
                    {
                        // building the text to show in the Copilot Ui
                        var chatResponse = ChatAssistantHelper.BuildModelChatResponse(chatAttributeDescriptions, errorMessages);
                        // A blank reply adds nothing. When the response carried no message list,
                        // the null-conditional call drops the reply.
                        if (!string.IsNullOrWhiteSpace(chatResponse))
                        {
                            // add the assistant message
                            var assistantMessage = new ChatMessage(chatResponse, ChatRole.Assistant);
                            result.ChatMessages?.Add(assistantMessage);
                        }
                    }
                }
                else
                {
                    // Reached when the provider returned no response at all.
                    errorMessages.Add(" - Failed to process prompt");
                }

                // Assigned at the normal exit, so messages from every stage, including those added
                // inside the loop, reach the caller.
                result.ErrorMessages = errorMessages;

                return result;
            }
            catch (Exception ex) when (ex is JsonReaderException || ex is JsonSerializationException)
            {
                // If the response cannot be deserialized, then throw an Exception.
                throw new Exception("Failed to deserialize NLP results for prompt [" + this.JobDefinition.Query + "]", ex);
            }
            catch (Exception ex)
            {
                // Other exceptions, including the UserExceptions from validation, are logged and
                // then rethrown unchanged, which keeps the original stack trace.
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Adds a NLP-derived decision attribute to the rule. When one of the attribute's parent
        /// objects already has a group in this result, the attribute is added to that group;
        /// otherwise it is added to the rule, and a newly created association is tracked as a group.
        /// </summary>
        internal static void AddDecisionAttributeToRule(
            DocumentDatabaseDecision rule,
            IDecisionAttribute attr,
            List<DecisionRuleAssociation> nestedGroups,
            List<IDecisionItem> topLevelItems,
            List<string> errorMessages)
        {
            // The catalog is searched by parameter ID and name override. An attribute without a
            // catalog element is dropped with a message and never reaches the rule.
            var documentElement = rule.DocumentDefinition.DocumentCatalog.GetElement(attr.ParameterID, attr.ParameterNameOverride);
            if (documentElement == null)
            {
                errorMessages.Add(" - Unable to find attribute '" + attr.Name + "' in the database definition");
                return;
            }

            // Walk up the parent chain to find a container whose ID already has an association in
            // this result.
            for (var ancestor = documentElement.ParentObject; ancestor != null; ancestor = ancestor.ParentObject)
            {
                // Ancestors without an ID cannot match a group and are skipped, but the walk
                // continues to their parents.
                if (ancestor.Id == Guid.Empty)
                {
                    continue;
                }
                // The nearest ancestor that has a group wins, so the attribute joins the innermost
                // existing group. FindGroupForObject also searches groups nested inside others.
                var existingGroup = FindGroupForObject(nestedGroups, ancestor.Id);
                if (existingGroup != null)
                {
                    // The attribute goes into that group's nested decision, not onto the rule, and
                    // is not listed as a top-level item.
                    existingGroup.AddDecisionItem(attr);
                    return;
                }
            }

            // No nested context or no matching group yet — use the rule's normal path.
            var added = rule.AddDecisionItem(attr);
            // The rule's own add can return a new association, which is remembered so later
            // attributes under the same object can join it. It can also return another non-null
            // item, in which case the attribute itself is recorded as top-level. A null return
            // means the rule did not take it.
            if (added is DecisionRuleAssociation newGroup)
            {
                nestedGroups.Add(newGroup);
            }
            else if (added != null)
            {
                topLevelItems.Add(attr);
            }
            else
            {
                errorMessages.Add(" - Unable to add attribute '" + attr.Name + "' to the rule");
            }
        }

        /// <summary>
        /// Returns the rule association (group) that targets the given object ID, descending
        /// through nested groups so that grandchildren of a container still match.
        /// </summary>
        internal static DocumentDatabaseDecision FindGroupForObject(IEnumerable<IDecisionItem> items, Guid objectID)
        {
            // A null collection gives no match, which also ends recursion into a group whose
            // nested decision has no item list.
            if (items == null)
            {
                return null;
            }
            foreach (var item in items)
            {
                // Only associations that wrap a DocumentDatabaseDecision can act as groups; other
                // items are skipped.
                if (!(item is DecisionRuleAssociation group) || !(group.DecisionRule is DocumentDatabaseDecision nested))
                {
                    continue;
                }
                // The result is the nested decision, not the association that wraps it, so callers
                // add items directly into the group's rule.
                if (nested.ObjectID == objectID)
                {
                    return nested;
                }
                // The search is depth-first: a group's descendants are searched before the next
                // sibling group, and the first match reached in this order is returned.
                var deeper = FindGroupForObject(nested.DecisionItems, objectID);
                if (deeper != null)
                {
                    return deeper;
                }
            }
            return null;
        }

        /// <summary>
        /// Invalid means nothing usable, Single carries one date, and Range carries an after bound
        /// and a before bound. Out values that do not belong to the outcome stay at default.
        /// </summary>
        internal enum NlpDateParseOutcome
        {
            Invalid,
            Single,
            Range,
        }

        /// <summary>
        /// Normalises the raw value the NLP filter-rule path produces for a Date decision attribute:
        /// a pipe-separated string like "yyyy-MM-dd|yyyy-MM-dd" (inclusive both-ends), a single
        /// date-like string, or an invalid value the caller must skip.
        /// </summary>
        internal static NlpDateParseOutcome ParseNlpDateValue(
            string value, out DateTime single, out DateTime isAfterBound, out DateTime isBeforeBound)
        {
            // All outputs start at default, so every return path leaves them assigned.
            single = default;
            isAfterBound = default;
            isBeforeBound = default;

            // Null, empty or whitespace input is Invalid, and the caller adds no parse message for
            // that case.
            if (string.IsNullOrWhiteSpace(value))
            {
                return NlpDateParseOutcome.Invalid;
            }
            // Any pipe makes the value a range candidate; it never falls back to single-date
            // parsing.
            if (value.Contains('|'))
            {
                var dates = value.Split('|');
                // There must be exactly two parts and both must parse with the invariant culture.
                // Otherwise the whole value is Invalid, for example with three parts or one
                // unreadable side.
                if (dates.Length == 2
                    && DateTime.TryParse(dates[0].Trim(), CultureInfo.InvariantCulture, DateTimeStyles.None, out var rangeStart)
                    && DateTime.TryParse(dates[1].Trim(), CultureInfo.InvariantCulture, DateTimeStyles.None, out var rangeEnd))
                {
                    // The bounds are moved outward so that both named days fall inside the IsAfter
                    // and IsBefore pair the caller builds. A start of 10:30 on day A becomes
                    // 23:59:59 on the day before A. An end at any time on day B becomes midnight
                    // at the start of the day after B. Times in the input are discarded by taking
                    // the date part.
                    isAfterBound = rangeStart.Date.AddSeconds(-1);
                    isBeforeBound = rangeEnd.Date.AddDays(1);
                    return NlpDateParseOutcome.Range;
                }
                return NlpDateParseOutcome.Invalid;
            }
            // A single date keeps any time of day it carries, unlike the range bounds.
            if (DateTime.TryParse(value, CultureInfo.InvariantCulture, DateTimeStyles.None, out single))
            {
                return NlpDateParseOutcome.Single;
            }
            return NlpDateParseOutcome.Invalid;
        }

        /// <summary>
        /// Extracts the JSON array payload from a raw NLP chat message that may have an explanation
        /// prepended. Takes the substring from the first `[` to the last `]`; when there is no such
        /// pair the trimmed content is returned.
        /// </summary>
        internal static string ExtractJsonPayload(string content)
        {
            // Null, empty or whitespace content is returned unchanged, so a null stays null for
            // the emptiness check in Execute.
            if (string.IsNullOrWhiteSpace(content))
            {
                return content;
            }
            // For example, "Here you go: [{...}] Hope this helps" gives "[{...}]". With no '[' or
            // with the last ']' before the first '[', the trimmed text is returned instead.
            var openBracket = content.IndexOf('[');
            var closeBracket = content.LastIndexOf(']');
            if (openBracket < 0 || closeBracket <= openBracket)
            {
                return content.Trim();
            }
            return content.Substring(openBracket, closeBracket - openBracket + 1);
        }

        /// <summary>
        /// Cuts a JSON array text into strings for each object at "}," boundaries, without parsing
        /// it.
        /// </summary>
        private List<string> SplitJsonObjects(string jsonString)
        {
            // Trim removes every leading and trailing bracket character, then the text is cut at
            // each "},". For "[{a},{b},{c}]" this gives "{a", "{b" and "{c}".
            string[] objects = jsonString.Trim(new char[] { '[', ']' }).Split(new string[] { "}," }, StringSplitOptions.None);

            for (int i = 0; i < objects.Length; i++)
            {
                // The split removed the closing brace from every piece but the last, so it is put
                // back, giving "{a}", "{b}" and "{c}". Text with no "}," yields one piece, left as
                // is.
                if (i != objects.Length - 1)
                {
                    objects[i] += "}";
                }
            }

            return new List<string>(objects);
        }

        /// <summary>
        /// Reads the string value of a "Name" key from raw JSON text without deserializing it. It
        /// is used for error messages after deserialization has failed.
        /// </summary>
        private string GetNameFromJsonObject(string jsonString)
        {
            // Matches a case-sensitive "Name" key, optional whitespace, a colon and a
            // double-quoted value; the capture runs to the next double quote, and the first
            // occurrence in the text is used.
            Regex regex = new Regex("\"Name\"\\s*:\\s*\"([^\"]*)\"");

            Match match = regex.Match(jsonString);
            // Group 1 holds the captured value, and a missing or non-string Name gives null.
            if (match.Success && match.Groups.Count == 2)
            {
                return match.Groups[1].Value;
            }
            return null; // Returns null if "Name" key is not found or value is not a string.
        }

        /// <summary>
        /// Finds the factory item for one model entry by searching the given list and then each
        /// item's Children recursively. An entry without a non-empty ParameterID returns null
        /// without any name lookup.
        /// </summary>
        private DecisionAttributeFactoryItem SearchForAttribute(List<DecisionAttributeFactoryItem> availableAttributes, NLPAttribute nlpAttribute)
        {
            if (nlpAttribute?.ParameterID != null && nlpAttribute?.ParameterID != Guid.Empty)
            {
                // At each level the ID is tried first, then the name compared after ToLower on
                // both sides. The search descends into children only when both miss at this level.
                var attributeFoundByID = availableAttributes.FirstOrDefault(a => a.Attribute != null && a.Attribute.ID == nlpAttribute.ParameterID);
                if (attributeFoundByID == null)
                {
                    // Fall back to exact name matching
                    attributeFoundByID = availableAttributes.FirstOrDefault(a => a.Name.ToLower() == nlpAttribute.Name.ToLower());
                }
                if (attributeFoundByID == null)
                {
                    // If not found in the top-level list, search through children recursively
                    foreach (var item in availableAttributes)
                    {
                        // Children are searched in list order, and the first subtree that yields a
                        // match is returned; each recursive call repeats the ID-then-name order at
                        // its own level.
                        if (item.Children != null)
                        {
                            // Recursive search in children
                            attributeFoundByID = SearchForAttribute(item.Children, nlpAttribute);
                            if (attributeFoundByID != null)
                            {
                                return attributeFoundByID;
                            }
                        }
                    }
                }
                // Null when neither this level nor any child list matched.
                return attributeFoundByID;
            }
            return null;
        }
    }
}
