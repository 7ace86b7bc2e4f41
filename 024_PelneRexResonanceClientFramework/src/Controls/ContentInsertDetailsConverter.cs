/*
 * Turns an embedded content insert into display values for WPF bindings, with the converter
 * parameter naming which value to produce. It first tests the linked object's type name against a
 * fixed list of system types. It then looks that name up among the registered client plugins.
 * Permission flags, an icon and a title come from the plugin when one is registered, and fixed
 * fallbacks when none is. Social-forward inserts get their title and description built from their
 * channel. Conversion only runs one way.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows.Data;
using PelneRex.Resonance.Process.Interactions.Offers;
using PelneRex.Shared.Exceptions;
using System.Windows;

namespace PelneRex.Resonance.ClientFramework.Controls
{
    [ValueConversion(typeof(EmbeddedObject), typeof(object))]
    public class ContentInsertDetailsConverter : IValueConverter
    {
        /// <summary>
        /// Type names counted as system inserts; the Contains check against them is an exact,
        /// case-sensitive string match.
        /// </summary>
        public static List<string> SystemTypeNames = new List<string>()
        {
            "Attribute",
            "Link",
            "Asset",
            "Smart Asset",
            "Web Slot"
        };

        /// <summary>
        /// Returns value unchanged when the parameter is not a string, when value is not an
        /// EmbeddedObject, or when it has no linked object, so the binding sees its source as is.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter,
                              CultureInfo culture)
        {
            var propertyName = parameter as string;
            if (propertyName != null)
            {
                var p = value as EmbeddedObject;
                if (p != null && p.LinkedObject != null)
                {
                    var linkedObject = p.LinkedObject;

                    switch (propertyName)
                    {
                        // Checked before the plugin lookup, so this answer holds whether or not a
                        // plugin is registered for the type.
                        case "isSystemInsert":
                            return SystemTypeNames.Contains(linkedObject.TypeName);
                    }

                    // The type name is the key into the plugin registry; a registered plugin takes
                    // the branch below, and an unregistered type takes the fixed fallbacks.
                    if (ClientPlugins.ContentInsertInfoList.ContainsKey(linkedObject.TypeName))
                    {
                        var plugin = ClientPlugins.ContentInsertInfoList[linkedObject.TypeName];

                        switch (propertyName)
                        {
                            // Chooser and info bullet are mutually exclusive; the hidden chooser
                            // keeps its layout space, while the collapsed info bullet does not.
                            case "chooserVisibility":
                                return plugin.IsChooserAllowed ? Visibility.Visible : Visibility.Hidden;
                            case "infoBulletVisibility":
                                return plugin.IsChooserAllowed ? Visibility.Collapsed : Visibility.Visible;
                            case "editObjectVisibility":
                                return plugin.IsEditAllowed ? Visibility.Visible : Visibility.Collapsed;
                            case "viewFileInfoVisibility":
                                return plugin.IsViewFileInfoAllowed ? Visibility.Visible : Visibility.Collapsed;
                            case "icon":
                                return plugin.Icon;
                            case "title":
                                {
                                    // Social-forward inserts override the plugin title with their
                                    // channel, e.g. a channel whose ToString is "Mail" yields
                                    // "Forward to Mail button".
                                    var s = linkedObject as ForwardToSocialInsert;
                                    if (s != null)
                                    {
                                        var channel = s.SocialChannel.ToString();
                                        return "Forward to " + channel + " button";
                                    }
                                    else
                                    {
                                        return plugin.Title;
                                    }
                                }
                            case "description":
                                {
                                    var s = linkedObject as ForwardToSocialInsert;
                                    if (s != null)
                                    {
                                        var channel = s.SocialChannel.ToString();
                                        // The wording depends on whether the whole content or one
                                        // cell is shared.
                                        if (!s.IsEntireContentShared)
                                        {
                                            return "Sharing specific cell to " + channel;
                                        }
                                        else
                                        {
                                            return "Sharing entire content to " + channel;
                                        }
                                    }
                                    else
                                    {
                                        // Non-social inserts have no description, so a bound text
                                        // shows nothing.
                                        return null;
                                    }
                                }
                        }
                    }
                    else
                    {
                        // Fallbacks for types with no registered plugin; a parameter not listed
                        // here, such as "description", falls through and returns the original
                        // value.
                        switch (propertyName)
                        {
                            case "chooserVisibility":
                                return Visibility.Hidden;
                            case "infoBulletVisibility":
                                return Visibility.Visible;
                            case "editObjectVisibility":
                                return Visibility.Collapsed;
                            case "viewFileInfoVisibility":
                                return Visibility.Collapsed;
                            case "icon":
                                return "/PelneRex.Client;component/images/info_64.png";
                            case "title":
                                return "Unknown element";
                            case "isSystemInsert":
                                return false;
                        }
                    }
                }
            }

            return value;
        }

        /// <summary>
        /// Always throws, so bindings using this converter must be one-way.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter,
                                  CultureInfo culture)
        {
            throw PelneRexException.NotSupportedException("ConvertBack");
        }
    }
}
