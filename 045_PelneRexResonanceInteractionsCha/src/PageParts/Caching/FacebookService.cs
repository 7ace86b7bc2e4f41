/*
 * Wraps one channel and calls a method on its broadcast instance by name through reflection,
 * returning the raw JSON string that the method gives back. Calls are throttled: after a call gets
 * through, further calls within one minute are refused unless the args ask for a forced invoke.
 */
using System;
using System.Linq;
using PelneRex.Resonance.Process.Interactions.Channels;

namespace PelneRex.Resonance.Interactions.Channels.Facebook.PageParts.Caching;

internal sealed class FacebookService
{
    private DateTime? _callTimeStamp;
    private FacebookService(IChannel channel)
    {
        Channel = channel;
    }

    public IChannel Channel { get; }
    /// <summary>
    /// Returns false only when throttled. Otherwise it returns true even when no broadcast instance
    /// or no matching method was found, and rawJSon then stays null.
    /// </summary>
    public bool TryCall(FacebookServiceArgsInfo argsInfo, out string rawJSon)
    {
        rawJSon = null;
        
        if (!argsInfo.IsForceInvoke && !IsAllowedCallGraphAPI())
        {
            return false;
        }

        try
        {
            IBroadcastInstance broadcast = null;
            if (Channel is ChannelFacebookBroadcast broadcastFacebook)
            {
                broadcast = broadcastFacebook.GetBroadcastInstance();
            }
            else if (Channel is ChannelFacebook channelFacebook)
            {
                broadcast = channelFacebook.GetBroadcastInstance();
            }

            if (broadcast != null)
            {
                Type[] parametersType = null;
                // With null or empty Parameters nothing is invoked.
                if (argsInfo.Parameters != null && argsInfo.Parameters.Length > 0)
                {
                    parametersType = [.. argsInfo.Parameters.Select(p => p.GetType())];
                }

                if (parametersType != null)
                {
                    // The method is looked up by its name and by the runtime types of the supplied
                    // arguments.
                    System.Reflection.MethodInfo mi = broadcast.GetType().GetMethod(argsInfo.MethodName, parametersType);
                    rawJSon = mi?.Invoke(broadcast, argsInfo.Parameters) as string;
                }
            }

            // The timestamp is set only when no exception occurred, and it starts the one-minute
            // wait.
            _callTimeStamp = DateTime.Now;
        }
        catch (Exception ex)
        {
            // Reflection wraps the invoked method's exception in an inner one, which is rethrown
            // here; an exception with no inner one is swallowed, and the method still returns
            // true.
            if (ex.InnerException != null)
            {
                throw ex.InnerException;
            }
        }

        return true;
    }

    public static FacebookService Create(IChannel channel) => new(channel);

    /// <summary>
    /// Example: 30 seconds after the last call this returns false; at 61 seconds it returns true
    /// and clears the timestamp until TryCall sets it again.
    /// </summary>
    private bool IsAllowedCallGraphAPI()
    {
        if (!_callTimeStamp.HasValue)
        {
            return true;
        }

        bool allowed = (DateTime.Now - _callTimeStamp.Value).TotalMinutes >= 1;
        if (allowed)
        {
            _callTimeStamp = null;
        }

        return allowed;
    }
}
