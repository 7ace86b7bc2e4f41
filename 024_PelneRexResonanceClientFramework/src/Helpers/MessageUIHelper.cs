/*
 * Turns Message objects into strings, one at a time or as a list, in a class marked obsolete. Each
 * message yields its Code after its arguments are walked, and a failure along the way is rethrown
 * as a helper exception.
 */
using System;
using System.Collections.Generic;
using PelneRex.Client.Exceptions;
using PelneRex.Shared.Exceptions;

namespace PelneRex.Resonance.ClientFramework.Helpers
{
    [Obsolete]
    public static class MessageUIHelper
    {

        /// <summary>
        /// Keeps input order; a null list throws before any message is handled and is not wrapped.
        /// </summary>
        public static List<string> LocalizeMessages(List<Message> list)
        {
            var output = new List<string>();

            foreach (var msg in list)
            {
                output.Add(LocalizeMessage(msg));
            }

            return output;
        }

        public static string LocalizeMessage(Message msg)
        {
            try
            {
                var messageCode = msg.Code;
                var args = new List<object>();
                // Nested Message arguments are handled recursively, so a failure deep inside is
                // wrapped once per level it passes through.
                foreach (var arg in msg.Arguments)
                {
                    if (arg is Message)
                    {
                        args.Add(LocalizeMessage((Message)arg));
                    }
                    else
                    {
                        args.Add(arg);
                    }
                }
                return messageCode;
            }
            catch (Exception ex)
            {
                // A null msg fails at msg.Code inside the try and lands here, taking the branch
                // without a code.
                if (msg == null || string.IsNullOrEmpty(msg.Code))
                {
                    throw HelperPelneRexException.UnableToTranslateMessageCodeWasNullOrEmpty(ex);
                }
                else
                {
                    throw HelperPelneRexException.UnableToTranslateMessage(ex, msg.Code);
                }
            }
        }
    }
}
