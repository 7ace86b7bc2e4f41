/*
 * Returns a new list of 23 Twilio fulfillment state definitions on each call. Nine outbound
 * message-status states come first, then thirteen inbound keyword states, then one survey-response
 * keyword state. Each entry takes its ID from TwilioFulfillmentStateIds. Its DBFieldName is the
 * exact ordinal key used for that state in the name-to-GUID maps there.
 */
using Strings = PelneRex.Plugins.Globalization.Shared;
using PelneRex.Resonance.Process.Interactions;
using System.Collections.Generic;

namespace PelneRex.Resonance.Interactions.Channels.Twilio.StateTracking;

/// <summary>
/// Builds the plugin's typed <see cref="ChannelFulfillmentState"/> list. State GUIDs are
/// declared in <see cref="TwilioFulfillmentStateIds"/>.
/// </summary>
public static class TwilioFulfillmentStateFactory
{
    /// <summary>
    /// Must stay identical, including case, to the "SurveyResponse" key in InboundStateIdsByName,
    /// because that map compares keys ordinally.
    /// </summary>
    public const string SurveyResponseDbFieldName = "SurveyResponse";
    /// <summary>
    /// Display name for the survey state; unlike most names below, it is a fixed English string and
    /// not taken from the Strings resources.
    /// </summary>
    public const string SurveyResponseStateName = "Survey Response";

    public static IReadOnlyList<ChannelFulfillmentState> BuildChannelSpecificStates()
    {
        // Entries are appended in a fixed order: outbound first, then inbound keywords, then the
        // survey state.
        var result = new List<ChannelFulfillmentState>();

        // Outbound message-status states.
        result.Add(new ChannelFulfillmentState { Name = Strings.Queued, DBFieldName = "Queued", ID = TwilioFulfillmentStateIds.Queued, StateType = eFulfillmentStateType.NotFailed });
        // Sent is marked Terminal, like Delivered and Read, while Queued is the only outbound
        // state marked NotFailed.
        result.Add(new ChannelFulfillmentState { Name = Strings.Sent, DBFieldName = "Sent", ID = TwilioFulfillmentStateIds.Sent, StateType = eFulfillmentStateType.Terminal });
        result.Add(new ChannelFulfillmentState { Name = Strings.Delivered, DBFieldName = "Delivered", ID = TwilioFulfillmentStateIds.Delivered, StateType = eFulfillmentStateType.Terminal });
        // The name "Read" is hard-coded here, and so are "Canceled" and "Revoke" below, instead of
        // coming from Strings.
        result.Add(new ChannelFulfillmentState { Name = "Read", DBFieldName = "Read", ID = TwilioFulfillmentStateIds.Read, StateType = eFulfillmentStateType.Terminal });
        // Undelivered, Failed, Canceled and InvalidNumber are the four entries typed
        // NegativeEndState.
        result.Add(new ChannelFulfillmentState { Name = Strings.Undelivered, DBFieldName = "Undelivered", ID = TwilioFulfillmentStateIds.Undelivered, StateType = eFulfillmentStateType.NegativeEndState });
        result.Add(new ChannelFulfillmentState { Name = Strings.Failed, DBFieldName = "Failed", ID = TwilioFulfillmentStateIds.Failed, StateType = eFulfillmentStateType.NegativeEndState });
        result.Add(new ChannelFulfillmentState { Name = "Canceled", DBFieldName = "Canceled", ID = TwilioFulfillmentStateIds.Canceled, StateType = eFulfillmentStateType.NegativeEndState });
        // The DBFieldName contains a space; "Mobile Originated" is the key in
        // InboundStateIdsByName, even though this state is listed with the outbound ones here.
        result.Add(new ChannelFulfillmentState { Name = Strings.MobileOriginated, DBFieldName = "Mobile Originated", ID = TwilioFulfillmentStateIds.MobileOriginated, StateType = eFulfillmentStateType.Terminal });
        // The DBFieldName is singular, "InvalidNumber", to match the OutboundStateIdsByName key,
        // while the Strings entry and GUID member are plural.
        result.Add(new ChannelFulfillmentState { Name = Strings.InvalidNumbers, DBFieldName = "InvalidNumber", ID = TwilioFulfillmentStateIds.InvalidNumbers, StateType = eFulfillmentStateType.NegativeEndState });

        // Inbound keyword states.
        result.Add(new ChannelFulfillmentState { Name = Strings.Stop, DBFieldName = "Stop", ID = TwilioFulfillmentStateIds.Stop, StateType = eFulfillmentStateType.NotFailed });
        // Every inbound keyword entry from here through Info is typed NotFailed.
        result.Add(new ChannelFulfillmentState { Name = Strings.StopAll, DBFieldName = "StopAll", ID = TwilioFulfillmentStateIds.StopAll, StateType = eFulfillmentStateType.NotFailed });
        result.Add(new ChannelFulfillmentState { Name = Strings.Unsubscribe, DBFieldName = "Unsubscribe", ID = TwilioFulfillmentStateIds.Unsubscribe, StateType = eFulfillmentStateType.NotFailed });
        result.Add(new ChannelFulfillmentState { Name = Strings.Cancel, DBFieldName = "Cancel", ID = TwilioFulfillmentStateIds.Cancel, StateType = eFulfillmentStateType.NotFailed });
        result.Add(new ChannelFulfillmentState { Name = Strings.End, DBFieldName = "End", ID = TwilioFulfillmentStateIds.End, StateType = eFulfillmentStateType.NotFailed });
        result.Add(new ChannelFulfillmentState { Name = Strings.Quit, DBFieldName = "Quit", ID = TwilioFulfillmentStateIds.Quit, StateType = eFulfillmentStateType.NotFailed });
        result.Add(new ChannelFulfillmentState { Name = Strings.OptOut, DBFieldName = "OptOut", ID = TwilioFulfillmentStateIds.OptOut, StateType = eFulfillmentStateType.NotFailed });
        // Revoke keeps an English literal name like Read and Canceled.
        result.Add(new ChannelFulfillmentState { Name = "Revoke", DBFieldName = "Revoke", ID = TwilioFulfillmentStateIds.Revoke, StateType = eFulfillmentStateType.NotFailed });
        result.Add(new ChannelFulfillmentState { Name = Strings.Start, DBFieldName = "Start", ID = TwilioFulfillmentStateIds.Start, StateType = eFulfillmentStateType.NotFailed });
        result.Add(new ChannelFulfillmentState { Name = Strings.Yes, DBFieldName = "Yes", ID = TwilioFulfillmentStateIds.Yes, StateType = eFulfillmentStateType.NotFailed });
        result.Add(new ChannelFulfillmentState { Name = Strings.Unstop, DBFieldName = "Unstop", ID = TwilioFulfillmentStateIds.Unstop, StateType = eFulfillmentStateType.NotFailed });
        result.Add(new ChannelFulfillmentState { Name = Strings.Help, DBFieldName = "Help", ID = TwilioFulfillmentStateIds.Help, StateType = eFulfillmentStateType.NotFailed });
        // The Info GUID also appears in InboundStateIdsByName under "Info", so a lookup by
        // DBFieldName resolves to this same ID.
        result.Add(new ChannelFulfillmentState { Name = Strings.Info, DBFieldName = "Info", ID = TwilioFulfillmentStateIds.Info, StateType = eFulfillmentStateType.NotFailed });
        // The numeric survey response keyword state.
        result.Add(new PelneRex.Resonance.Process.Interactions.Offers.SMSKeywordFulfillmentState { Name = SurveyResponseStateName, DBFieldName = SurveyResponseDbFieldName, ID = TwilioFulfillmentStateIds.SurveyResponse, Description = Strings.EventFiredWhenSurveyResponded });

        // The list holds 23 entries: nine outbound, thirteen keyword and one survey.
        return result;
    }
}
