/*
 * One comment entry read from XML: the author id, text, like count and a Unix-seconds timestamp.
 * From these it derives the author profile, the local creation time and a localized label for how
 * long ago the comment was made.
 */
using System;
using System.Xml.Serialization;

namespace PelneRex.Resonance.Interactions.Channels.Facebook.PageParts.ViewModels
{
    using PelneRex.Resonance.Interactions.Channels.Facebook.PageParts.Helpers;
    using PelneRex.Plugins.Globalization;

    [Serializable()]
    public class CommentList
    {
        #region Public Properties

        [XmlElement("fromid")]
        public long FromId { get; set; }

        /// <summary>
        /// Looked up on every read through FacebookHelper.GetProfile; when that returns null, an
        /// empty Profile is returned so bindings always get an object.
        /// </summary>
        public Profile FromProfile
        {
            get { return FacebookHelper.GetProfile(FromId) ?? new Profile(); }
        }

        [XmlElement("id")]
        public string Id { get; set; }

        [XmlElement("text")]
        public string Text { get; set; }

        [XmlElement("likes")]
        public int Likes { get; set; }

        [XmlElement("time")]
        public long Time { get; set; }

        /// <summary>
        /// Time counts seconds since the Unix epoch, so 86400 gives one day after it; the result is
        /// converted to local time.
        /// </summary>
        public DateTime Created
        {
            get
            {
                DateTime dateCreated = new DateTime(1970, 1, 1, 0, 0, 0, 0);
                DateTime localCreated = dateCreated.AddSeconds(Time).ToLocalTime();
                return localCreated;
            }
        }

        /// <summary>
        /// Each check overwrites the text, so the last matching rule wins. The checks use TimeSpan
        /// components (Seconds 0–59, Minutes 0–59, Hours 0–23), not totals.
        /// </summary>
        public string CreatedDateDisplay 
        {
            get
            {
                var displayText = string.Empty;
                var ts = DateTime.Now - Created;
                if (ts.Seconds > 0)
                {
                    displayText =
                        string.Format("{0} {1}", ts.Seconds, Shared.SecondsAgo);
                }

                if (ts.Minutes > 0)
                {
                    displayText =
                    string.Format("{0} {1}", ts.Minutes, Shared.MinuteAgo);
                }

                if (ts.Minutes > 1)
                {
                    displayText =
                        string.Format("{0} {1}", ts.Minutes, Shared.MinutesAgo);
                }

                if (ts.Hours > 0)
                {
                    displayText =
                        string.Format("{0} {1}", ts.Hours, Shared.HourAgo);
                }

                if (ts.Hours > 1)
                {
                    displayText =
                        string.Format("{0} {1}", ts.Hours, Shared.HoursAgo);
                }

                // For example, an age of 1 day and 5 hours first produces the hours text, which
                // this then replaces with YesterdayAt and the time of day.
                if (ts.Days == 1)
                {
                    displayText =
                        string.Format("{0} {1}", Shared.YesterdayAt, Created.TimeOfDay);
                }

                if (ts.Days > 1)
                {
                    displayText =
                        string.Format("{0} {1}", ts.Days, Shared.DaysAgo);
                }
                
                // Ages of 32 to 62 days give "1" with MonthAgo.
                if (ts.Days > 31)
                {
                    displayText =
                        string.Format("{0} {1}", "1", Shared.MonthAgo);
                }

                if (ts.Days > 62)
                {
                    // Months are counted as 31 days each and the remainder is dropped: 70 days
                    // gives 70 / 31 = 2, so "2" with MonthsAgo.
                    long months = Math.DivRem(ts.Days, 31, out int rem);
                    displayText =
                        string.Format("{0} {1}", months, Shared.MonthsAgo);
                }

                // The label is empty when the age is under one second or the timestamp lies in the
                // future, because every component is then zero or negative.
                return displayText;
            }
        }

        #endregion
    }
}
