/*
 * Summarises one published object's results across its breakdown items. It gives the total value
 * and a goal conversion rate, and it can return a merged day-by-day series with gaps filled in.
 * The last update date is stored as separate year, month and day integers, which LastUpdateDate
 * combines back into a date. Clone deep-copies the result items, and GetDailyBreakdown builds new
 * merged items instead of changing the breakdown items' own daily values.
 */
using Newtonsoft.Json;
using PelneRex.Shared;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Runtime.Serialization;

namespace PelneRex.Resonance.Process.Interactions.Web
{
    [DataContract]
    public class PublishedResultSummary
    {
        public PublishedResultSummary()
        {
            this.ResultItems = new List<PublishedResultBreakdownItem>();
            // Uses local time, and only the date part is kept.
            this.SetUpdateDate(DateTime.Now);
            this.IsGoal = false;
        }

        [DataMember]
        public Guid ResultTypeID { get; set; }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public PublishedObjectType PublishObjectType { get; set; }

        public bool IsDynamicContent
        {
            get
            {
                return (PublishObjectType == PublishedObjectType.RealtimeDecision
                    || PublishObjectType == PublishedObjectType.GoalDrivenContent
                    || PublishObjectType == PublishedObjectType.InboundMessageSlot);
            }
        }

        [DataMember]
        public string ResultCategory { get; set; }

        public decimal TotalValue
        {
            get
            {
                var total = (decimal)0;
                // DataContractSerializer does not run the constructor, so ResultItems can be null
                // after deserialization; this check returns 0 in that case.
                if (ResultItems != null)
                {
                    foreach (var item in this.ResultItems)
                    {
                        total += item.TotalValue;
                    }
                }
                return total;
            }
        }

        public decimal? GoalConversionRate
        {
            get
            {
                // Only items whose TotalGoalUniverse has a value count, in both the numerator and
                // the denominator. For example, values 5 and 3 with universes 20 and 10 give 8/30
                // ≈ 0.267. A zero denominator, or no items with a universe, gives null rather than
                // a division by zero.
                var achieved = (decimal)0;
                var total = (decimal)0;
                if (ResultItems != null)
                {
                    foreach (var item in this.ResultItems)
                    {
                        if (item.TotalGoalUniverse != null)
                        {
                            achieved += item.TotalValue;
                            total += item.TotalGoalUniverse.Value;
                        }
                    }
                }
                if (total == 0)
                {
                    return null;
                }
                return achieved / total;
            }
        }

        [DataMember]
        public bool IsGoal { get; set; }

        [DataMember]
        public int LastUpdateYear { get; set; }

        [DataMember]
        public int LastUpdateMonth { get; set; }

        [DataMember]
        public int LastUpdateDay { get; set; }

        public PublishedResultSummary Clone()
        {
            // The constructor first sets the date to now and creates an empty list. The
            // initializer then overwrites the date fields with this instance's values.
            var clone = new PublishedResultSummary()
            {
                IsGoal = this.IsGoal,
                LastUpdateDay = this.LastUpdateDay,
                LastUpdateMonth = this.LastUpdateMonth,
                LastUpdateYear = this.LastUpdateYear,
                Name = this.Name,
                PublishObjectType = this.PublishObjectType,
                ResultCategory = this.ResultCategory,
                ResultTypeID = this.ResultTypeID,
            };
            foreach (var item in this.ResultItems)
            {
                clone.ResultItems.Add(item.Clone());
            }

            return clone;
        }

        public void SetUpdateDate(DateTime update)
        {
            LastUpdateYear = update.Year;
            LastUpdateMonth = update.Month;
            LastUpdateDay = update.Day;
        }

        public DateTime LastUpdateDate
        {
            get
            {
                // Throws ArgumentOutOfRangeException if the three fields do not form a valid date,
                // for example when they are all 0.
                return new DateTime(LastUpdateYear, LastUpdateMonth, LastUpdateDay);
            }
        }

        [DataMember]
        public List<PublishedResultBreakdownItem> ResultItems { get; set; }

        /// <summary>
        /// Merges the DailyValues of all breakdown items into one item per DateID, summing the
        /// totals and daily values. When there is more than one date, it returns a continuous
        /// day-by-day list from the first date to the last.
        /// </summary>
        public List<PublishedResultItem> GetDailyBreakdown()
        {
            try
            {
                var allDailyItems = new List<PublishedResultItem>();

                foreach (var breakdownItem in this.ResultItems)
                {
                    foreach (var resultItem in breakdownItem.DailyValues)
                    {
                        var existing = allDailyItems.Where(item => item.DateID == resultItem.DateID).FirstOrDefault();
                        if (existing == null)
                        {
                            allDailyItems.Add(new PublishedResultItem()
                            {
                                DailyValue = resultItem.DailyValue,
                                TotalValue = resultItem.TotalValue,
                                DateID = resultItem.DateID,
                                Detail = String.Empty,
                                Name = Name,
                                ResultDate = resultItem.LastUpdateDate,
                                ResultTypeID = ResultTypeID,
                                IsGoal = resultItem.IsGoal,
                                DailyGoalUniverse = resultItem.DailyGoalUniverse,
                                TotalGoalUniverse = resultItem.TotalGoalUniverse,
                            });
                        }
                        else
                        {
                            existing.TotalValue += resultItem.TotalValue;
                            existing.DailyValue += resultItem.DailyValue;
                            // Goal universes are summed only when the first item seen for that
                            // date was a goal. ResultDate keeps the latest update across the
                            // merged items.
                            if (existing.IsGoal)
                            {
                                existing.TotalGoalUniverse = existing.TotalGoalUniverse + resultItem.TotalGoalUniverse;
                                existing.DailyGoalUniverse = existing.DailyGoalUniverse + resultItem.DailyGoalUniverse;
                            }
                            if (resultItem.LastUpdateDate >= existing.ResultDate)
                            {
                                existing.ResultDate = resultItem.LastUpdateDate;
                            }
                        }
                    }
                }

                // Interpolate missing results.
                if (allDailyItems.Count > 1)
                {
                    var filledItems = new List<PublishedResultItem>();
                    var firstItem = allDailyItems.OrderBy(item => item.DateID).First();
                    var lastItem = allDailyItems.OrderBy(item => item.DateID).Last();
                    filledItems.Add(firstItem);
                    var rollingValue = firstItem.TotalValue;
                    var nextDate = DateTime.ParseExact(firstItem.DateID.ToString(), "yyyyMMdd", CultureInfo.InvariantCulture).AddDays(1);
                    var nextID = Int32.Parse(nextDate.ToString("yyyyMMdd"));
                    // The walk is capped at 1000 days. If the span is longer, the days after the
                    // cap are left out, and the last item's total is based on the running sum at
                    // the cutoff.
                    for (int i = 0; i < 1000 && nextID != lastItem.DateID; i++)
                    {
                        var interpolatedItem = allDailyItems.Where(item => item.DateID == nextID).FirstOrDefault();
                        if (interpolatedItem == null)
                        {
                            interpolatedItem = new PublishedResultItem()
                            {
                                DailyValue = 0,
                                DateID = nextID,
                                Detail = String.Empty,
                                Name = Name,
                                ResultDate = nextDate,
                                ResultTypeID = ResultTypeID,
                                IsGoal = this.IsGoal,
                                DailyGoalUniverse = 0,
                                TotalGoalUniverse = 0,
                            };
                        }
                        else
                        {
                            rollingValue += interpolatedItem.DailyValue;
                        }
                        interpolatedItem.TotalValue = rollingValue;
                        filledItems.Add(interpolatedItem);
                        nextDate = nextDate.AddDays(1);
                        nextID = Int32.Parse(nextDate.ToString("yyyyMMdd"));
                    }
                    // The last date is added after the loop because the loop stops just before
                    // reaching it.
                    lastItem.TotalValue = rollingValue + lastItem.DailyValue;
                    filledItems.Add(lastItem);
                    return filledItems;
                }
                else
                {
                    return allDailyItems;
                }
            }
            catch (Exception ex)
            {
                // Logs the exception and rethrows it with "throw;", which keeps the original stack
                // trace.
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }
    }
}
