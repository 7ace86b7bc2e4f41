/*
 * Fills in LocalizedName on each date time format from the client globalization resources, keyed
 * by the format's name, and leaves formats without a resource unchanged.
 */
using PelneRex.Shared.Exceptions;
using System;
using System.Collections.Generic;
using System.Resources;
using PelneRex.Client.Globalization;
using PelneRex.Resonance.Shared;

namespace PelneRex.Resonance.ClientFramework.Helpers
{
    public static class LocalizationHelper
    {
        /// <summary>
        /// This changes the localised name property of date time formats - the resources must exist in PelneRex.Client.Globalization
        /// </summary>
        /// <param name="dateTimeFormats">A list of date time formats</param>
        public static void LocalizeDateTimeFormats(List<DateTimeFormat> dateTimeFormats)
        {
            if (dateTimeFormats == null)
            {
                throw PelneRexException.ArgumentNullException(nameof(dateTimeFormats)); ;
            }

            foreach (var dateTimeFormat in dateTimeFormats)
            {
                // Formats without a name are skipped, so their LocalizedName stays as it was.
                if (!string.IsNullOrEmpty(dateTimeFormat.Name))
                {
                    // Spaces become underscores to form the resource key. Example: "Short Date"
                    // looks up "DateTimeFormat_Short_Date".
                    var resourceKeyName = $"DateTimeFormat_{dateTimeFormat.Name.Replace(' ', '_')}";

                    var localisedName = PelneRex.Client.Globalization.Shared.ResourceManager.GetString(resourceKeyName);

                    // A missing or empty resource keeps the existing localised name.
                    if (!string.IsNullOrEmpty(localisedName))
                    {
                        dateTimeFormat.LocalizedName = localisedName;
                    }
                }
            }
        }
    }
}
