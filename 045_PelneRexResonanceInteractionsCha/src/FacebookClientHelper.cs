using PelneRex.Plugins.Exceptions;
using PelneRex.Plugins.Globalization;
using PelneRex.Resonance.Interactions.Channels.Facebook;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using SC = System.Collections.Specialized;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Threading;


namespace PelneRex.Resonance.Interactions.Channels.Facebook
{
    internal static class FacebookClientHelper
    {
       
        /// <summary>
        /// Authorize the facebook channel
        /// </summary>
        /// <param name="channel"></param>
        public static void AuthorizeFacebook(IChannelFacebook channel)
        {
            try
            {
                using (var process = new System.Diagnostics.Process())
                {
                    // Shell execute is needed to open a URL through the default browser rather
                    // than running it as a program.
                    process.StartInfo.UseShellExecute = true;
                    process.StartInfo.FileName = channel.GetAuthenticationUrl();
                    process.Start();
                }

                // These flags are set only after the browser launched; if the launch throws, the
                // exception is logged and rethrown and the flags stay unchanged.
                channel.IsRequestingAccessToken = true;
                channel.IsOfflineAuthentication = false;
            }
            catch (Exception exc)
            {
                LoggerHelper.HandleException(exc, "Business Error");
                throw;
            }

        }

        /// <summary>
        /// Helper method to get all child object of one type of visual object
        /// </summary>
        /// <typeparam name="T">Type of child</typeparam>
        /// <param name="depObj">Parent visual object</param>
        /// <returns>All child object of the same type</returns>
        private static IEnumerable<T> FindVisualChildren<T>(DependencyObject depObj) where T : DependencyObject
        {
            if (depObj != null)
            {
                for (int i = 0; i < VisualTreeHelper.GetChildrenCount(depObj); i++)
                {
                    DependencyObject child = VisualTreeHelper.GetChild(depObj, i);
                    if (child != null && child is T)
                    {
                        yield return (T)child;
                    }

                    foreach (T childOfChild in FindVisualChildren<T>(child))
                    {
                        yield return childOfChild;
                    }
                }
            }
        }

        /// <summary>
        /// Get the first direct child of one type of visual object
        /// </summary>
        /// <typeparam name="TChildItem">Type of child</typeparam>
        /// <param name="obj">parent visual object</param>
        /// <returns>First child</returns>
        public static TChildItem FindVisualChild<TChildItem>(DependencyObject obj) where TChildItem : DependencyObject
        {
            foreach (TChildItem child in FindVisualChildren<TChildItem>(obj))
            {
                return child;
            }

            return null;
        }
    }
}
