/*
 * Parses an HTML string and returns every anchor element that has an href attribute. When there
 * are none it returns an empty array, since SelectNodes returns null on no match.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using HtmlAgilityPack;

namespace PelneRex.Plugins.Helpers
{
    public static class HtmlAgilityPackHelper
    {
        public static IList<HtmlNode> GetAllHtmlLinks(string html)
        {
            var doc = new HtmlDocument
            {
                OptionFixNestedTags = true,
                BackwardCompatibility = true,
                OptionAutoCloseOnEnd = true
            };

            doc.LoadHtml(html);

            var links = doc.DocumentNode.SelectNodes("//a[@href]")?.ToArray() ?? Array.Empty<HtmlNode>();

            return links;
        }
    }
}
