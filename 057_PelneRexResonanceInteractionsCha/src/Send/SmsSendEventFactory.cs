using System;
using System.Collections.Generic;
using PelneRex.Resonance.Interactions.Channels.Twilio.Content;
using PelneRex.Resonance.Interactions.Channels.Twilio.Models;
using PelneRex.Resonance.Interactions.Channels.Twilio.Models.Messaging.Events;
using PelneRex.Resonance.Interactions.Channels.Twilio.Models.Validation;

namespace PelneRex.Resonance.Interactions.Channels.Twilio.Send;

/// <summary>
/// The inputs every per-message build below shares — carried as one record rather than re-threaded through each
/// method.
/// </summary>
public sealed record SendChannelContext(
    Guid ClientId,
    int ChannelExecutionId,
    string? MessagingServiceSid,
    string CorrelationId,
    IReadOnlySet<string> UnsubscribeNumbers,
    bool UseTestMode,
    int Pass);

/// <summary>Builds the Twilio <see cref="SmsSendEvent"/> from a recipient.</summary>
public static class SmsSendEventFactory
{
    /// <summary>
    /// The most media URLs one message may carry; a longer list is rejected before the publish.
    /// </summary>
    const int MaxMediaUrls = 10;

    /// <summary>
    /// Builds the event for a bulk send: the stable idempotency key, the recipient's number, and whichever of
    /// the body/media or <c>ContentSid</c> representation the message carries.
    /// </summary>
    public static BuildSmsSendEventResult Build(SendChannelContext channel, TwilioMessage message)
    {
        // Media-count and number checks run before any key is built, so an over-long media list is
        // reported even when the number is also invalid.
        BuildSmsSendEventResult? rejection = RejectCommon(message);
        if (rejection is not null)
        {
            return rejection;
        }

        // Keyed by contact id and pass, so a rerun of the same pass rebuilds the same key;
        // SendResumeMarker parses the contact id back out of this form.
        return Finish(channel, message, IdempotencyKey.Build(channel.ClientId, channel.ChannelExecutionId, message.RPContactId, channel.Pass));
    }

    /// <summary>
    /// Builds the event for a realtime / one-off send, whose <paramref name="recordId"/> keeps each send's
    /// key distinct.
    /// </summary>
    public static BuildSmsSendEventResult BuildRealtime(SendChannelContext channel, TwilioMessage message, long recordId)
    {
        BuildSmsSendEventResult? rejection = RejectCommon(message);
        if (rejection is not null)
        {
            return rejection;
        }

        // The record id and the number replace the contact id, so this key carries no contact id
        // for the resume marker.
        return Finish(channel, message, IdempotencyKey.BuildRealtime(channel.ClientId, channel.ChannelExecutionId, recordId, message.PhoneNumber));
    }

    /// <summary>
    /// Builds the event for a test send, keyed by the recipient's number in its own namespace.
    /// </summary>
    public static BuildSmsSendEventResult BuildTest(SendChannelContext channel, TwilioMessage message)
    {
        BuildSmsSendEventResult? rejection = RejectCommon(message);
        if (rejection is not null)
        {
            return rejection;
        }

        return Finish(channel, message, IdempotencyKey.BuildTest(channel.ClientId, channel.ChannelExecutionId, message.PhoneNumber, channel.Pass));
    }

    /// <summary>
    /// Builds the event for a seed send, keyed by the recipient's number in its own namespace rather than by a
    /// member key.
    /// </summary>
    public static BuildSmsSendEventResult BuildSeed(SendChannelContext channel, TwilioMessage message)
    {
        BuildSmsSendEventResult? rejection = RejectCommon(message);
        if (rejection is not null)
        {
            return rejection;
        }

        return Finish(channel, message, IdempotencyKey.BuildSeed(channel.ClientId, channel.ChannelExecutionId, message.PhoneNumber, channel.Pass));
    }

    static BuildSmsSendEventResult? RejectCommon(TwilioMessage message)
    {
        // Only more than ten is rejected; a null list or exactly ten URLs passes.
        if (message.MediaUrls is { Count: > MaxMediaUrls } urls)
        {
            return new BuildSmsSendEventResult.TooManyMediaUrls(urls.Count);
        }

        // Checked before the unsubscribe list, so an invalid number that is also unsubscribed
        // counts as an invalid number.
        if (!E164Validator.IsValid(message.PhoneNumber))
        {
            return new BuildSmsSendEventResult.InvalidNumber();
        }

        return null;
    }

    static BuildSmsSendEventResult Finish(SendChannelContext channel, TwilioMessage message, BuildIdempotencyKeyResult idempotencyKey)
    {
        // A key that failed to build rejects the message before the unsubscribe check.
        if (idempotencyKey is not BuildIdempotencyKeyResult.Success successKey)
        {
            return new BuildSmsSendEventResult.InvalidIdempotencyKey();
        }

        // A number on the channel's unsubscribe list is never sent to.
        if (channel.UnsubscribeNumbers.Contains(message.PhoneNumber))
        {
            // The list lookup is an exact string match against the number as given; any difference
            // in formatting means no match.
            return new BuildSmsSendEventResult.Unsubscribed();
        }

        SmsSendEvent evt = new()
        {
            IdempotencyKey = successKey.Value.ToString(),
            To = message.PhoneNumber,
            MessagingServiceSid = channel.MessagingServiceSid,

            // Exactly one representation reaches Twilio: with a ContentSid set, the free-text body and the media
            // URLs are dropped.
            Body = message.ContentSid is not null || string.IsNullOrWhiteSpace(message.Content) ? null : message.Content,
            MediaUrls = message.ContentSid is not null ? null : message.MediaUrls,
            ContentSid = message.ContentSid,
            CorrelationId = channel.CorrelationId,
            UseTestMode = channel.UseTestMode,
        };
        return new BuildSmsSendEventResult.Success(evt);
    }
}
