/*
 * Parses an inline CSS declaration string into a map from normalized property name to raw value,
 * lets callers add a property only when it is absent, and writes the map back out as a declaration
 * string. Names are trimmed and lower-cased both when parsing and in AddIfNotExists, so lookups
 * match regardless of case or spacing, while values are kept exactly as written. Every public
 * member logs any exception through LoggerHelper and rethrows it.
 */
using PelneRex.Shared;
using PelneRex.Shared.Serialization;
using System;
using System.Collections.Generic;

namespace PelneRex.Resonance.Process.Interactions.Offers
{
    public class CSSStyleHelper
    {
        /// <summary>
        /// Values are null for entries written without a colon or with nothing after it;
        /// GetCSSString then emits the name alone.
        /// </summary>
        private readonly Dictionary<string, string?> _styles;

        public CSSStyleHelper(string style)
        {
            try
            {
                _styles = [];
                if (!string.IsNullOrWhiteSpace(style))
                {
                    string[] styleParams = style.Split(';');
                    foreach (string styleParam in styleParams)
                    {
                        if (!string.IsNullOrWhiteSpace(styleParam))
                        {
                            int firstColon = styleParam.IndexOf(':');
                            // A colon at position 0, as in ":red", leaves no name, so the whole
                            // piece is dropped.
                            if (firstColon != 0)
                            {
                                if (firstColon < 0)
                                {
                                    string param = styleParam.Trim().ToLower();
                                    if (!string.IsNullOrWhiteSpace(param))
                                    {
                                        _styles[param] = null;
                                    }
                                }
                                else
                                {
                                    var param = styleParam[..firstColon].Trim().ToLower();
                                    if (!string.IsNullOrWhiteSpace(param))
                                    {
                                        string? value = null;
                                        // For "color:" the colon is the last character, so the
                                        // value stays null; for "color: red" the value is " red",
                                        // leading space included.
                                        if (styleParam.Length > firstColon + 1)
                                        {
                                            value = styleParam[(firstColon + 1)..];
                                        }

                                        // Indexer assignment means a repeated name keeps its last
                                        // value: "color:red;color:blue" stores "blue".
                                        _styles[param] = value;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        public bool AddIfNotExists(string param, string? value)
        {
            try
            {
                if (param == null)
                {
                    return false;
                }
                // Uses the same normalization as the constructor, so "Padding" is treated as
                // present when the style already holds "padding".
                param = param.Trim().ToLower();
                if (_styles.ContainsKey(param))
                {
                    return false;
                }

                _styles[param] = value;
                return true;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }


        public string GetCSSString()
        {
            try
            {
                var sb = new System.Text.StringBuilder(128);
                foreach (var style in _styles)
                {
                    sb.Append(style.Key);
                    if (style.Value != null)
                    {
                        sb.Append(':');
                        sb.Append(style.Value);
                    }

                    // Each entry ends with "; ", so a parsed "Color: red;border" comes out as
                    // "color: red; border; ".
                    sb.Append("; ");
                }
                return sb.ToString();
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }
    }
}
