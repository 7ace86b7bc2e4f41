/*
 * Converts a list of browser page descriptions to and from XML, with one PageInfo element per page
 * carrying five string attributes. FromXML reads every PageInfo element under the root, and GetXML
 * writes them back under a BrowserPages root as one unformatted string. Each method wraps any
 * failure in a client exception and rethrows it.
 */
using PelneRex.Client.Exceptions;
using PelneRex.Resonance.ClientFramework.Helpers;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Xml.Linq;

namespace PelneRex.Resonance.ClientFramework
{
    public class BrowserPages : List<BrowserPage>
    {
        [Localizable(false)]
        public static BrowserPages FromXML(string xml)
        {
            try
            {
                var tasks = new BrowserPages();
                var doc = XElement.Parse(xml);
                // Descendants matches PageInfo elements at any depth and ignores the root's name.
                // A missing attribute leaves the matching property null rather than failing the
                // load.
                var databaseInfo = doc
                    .Descendants("PageInfo")
                    .Select(item => new BrowserPage
                    {
                        SidebarTaskTitle = item.Attribute("taskTitle")?.Value,
                        SidebarTaskDescription = item.Attribute("taskDescription")?.Value,
                        PageTitle = item.Attribute("pageTitle")?.Value,
                        StartPageURL = item.Attribute("startPageURL")?.Value,
                        HomePageURL = item.Attribute("homePageURL")?.Value,
                    });
                foreach (var info in databaseInfo)
                {
                    tasks.Add(info);
                }
                return tasks;
            }
            catch (Exception ex)
            {
                throw ClientPelneRexException.FailedToLoadRecentSearchesFromXml(ex);
            }
        }

        public string GetXML()
        {
            try
            {
                // The XAttribute constructor throws on a null value, so every page needs all five
                // properties set. A single null property fails the whole call with the wrapped
                // exception.
                var tasksXml = this.Select(item =>
                {
                    return new XElement("PageInfo", new[]
                    {
                        new XAttribute("taskTitle", item.SidebarTaskTitle),
                        new XAttribute("taskDescription", item.SidebarTaskDescription),
                        new XAttribute("pageTitle", item.PageTitle),
                        new XAttribute("startPageURL", item.StartPageURL),
                        new XAttribute("homePageURL", item.HomePageURL),
                    });
                });
                var x = new XElement("BrowserPages", tasksXml);
                // DisableFormatting writes no indentation or line breaks, so one page comes out as
                // a single line holding a BrowserPages element that contains one PageInfo element.
                return x.ToString(SaveOptions.DisableFormatting);
            }
            catch (Exception ex)
            {
                throw ClientPelneRexException.FailedToReturnXmlForBrowserPages(ex);
            }
        }
    }

    public class BrowserPage
    {
        public string SidebarTaskTitle { get; set; }
        public string SidebarTaskDescription { get; set; }
        public string PageTitle { get; set; }
        public string StartPageURL { get; set; }
        public string HomePageURL { get; set; }
    }
}
