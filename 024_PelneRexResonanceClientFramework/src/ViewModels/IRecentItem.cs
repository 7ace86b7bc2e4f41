/*
 * Declares an entry in a recent-items list: its parent collection, name, date added, an add check
 * and XML form.
 */
using System;
using System.Xml.Linq;

namespace PelneRex.Resonance.ClientFramework.ViewModels
{
    public interface IRecentItem
    {
        RecentItems ParentItems { get; }
        string Name { get; set; }

        DateTime DateAdded { get; set; }

        bool CanAdd();
        XElement GetXML();
    }
}
