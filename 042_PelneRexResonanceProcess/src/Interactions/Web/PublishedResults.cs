/*
 * Aggregates published result figures into a three-level tree: result summaries, per-detail
 * breakdowns and per-day values, with running totals and optional goal conversion rates. AddResult
 * is the single entry point that finds or creates the summary, the breakdown and the day entry for
 * a figure, and it merges figures that land on an existing day. GetFilteredResults replays stored
 * day values through AddResult into a fresh instance within a date window and then calls
 * ResetTotalCounts, because AddResult alone leaves day-level running totals unset. AddDailyZeros
 * and GetDailyBreakdown fill calendar gaps with zero-valued days so that charts get one entry per
 * day.
 */
using PelneRex.Shared;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Linq.Expressions;
using System.Runtime.Serialization;

namespace PelneRex.Resonance.Process.Interactions.Web
{
    [DataContract]
    public class PublishedResults
    {
        /// <summary>
        /// PublishedContexts starts as null rather than empty, so callers must allow for null until
        /// it is assigned; Clone turns a null list into an empty one.
        /// </summary>
        public PublishedResults()
        {
            this.Results = new List<PublishedResultSummary>();
            this.PublishedContexts = null;
        }

        public PublishedResults Clone()
        {
            // The contexts list is a new list holding the same context objects, so adding to or
            // removing from the copy does not affect this instance. Each summary is copied through
            // its own Clone.
            var results = new PublishedResults
            {
                PublishedContexts = new List<SmartAssetContextInfo>(this.PublishedContexts ?? new List<SmartAssetContextInfo>())
            };
            foreach (var item in this.Results)
            {
                results.Results.Add(item.Clone());
            }

            return results;
        }

        [DataMember]
        public List<PublishedResultSummary> Results { get; set; }
        [DataMember]
        public List<SmartAssetContextInfo> PublishedContexts { get; set; }

        /// <summary>
        /// Drops whole summaries flagged as goals. Breakdowns or day values flagged as goals under
        /// non-goal summaries are kept.
        /// </summary>
        public void RemoveGoals()
        {
            Results.RemoveAll(r => r.IsGoal);
        }

        /// <summary>
        /// Recomputes running totals from the day values, visiting them in LastUpdateDate order
        /// without reordering the stored list. For example, daily values 2, 3 and 4 give day totals
        /// of 2, 5 and 9, and the breakdown total ends at 9.
        /// </summary>
        public void ResetTotalCounts()
        {
            foreach (var result in this.Results)
            {
                foreach (var breakdown in result.ResultItems)
                {
                    breakdown.TotalValue = 0;
                    // Only goal breakdowns have their universe reset. For non-goal breakdowns the
                    // existing TotalGoalUniverse is left as it is.
                    if(breakdown.IsGoal)
                    {
                        breakdown.TotalGoalUniverse = 0;
                    }

                    foreach (var item in breakdown.DailyValues.OrderBy(res => res.LastUpdateDate))
                    {
                        breakdown.TotalValue += item.DailyValue;
                        item.TotalValue = breakdown.TotalValue;
                        if (breakdown.IsGoal)
                        {
                            // Days with no universe figure add nothing and keep their previous
                            // TotalGoalUniverse. If the breakdown's universe is still null here,
                            // the lifted decimal addition keeps it null.
                            if (item.DailyGoalUniverse != null)
                            {
                                breakdown.TotalGoalUniverse += item.DailyGoalUniverse.Value;
                                item.TotalGoalUniverse = breakdown.TotalGoalUniverse;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Pads every breakdown with zero-valued day entries for each calendar day from minDate up
        /// to but excluding maxDate. The DateID is the day's yyyyMMdd digits read as an integer.
        /// </summary>
        public void AddDailyZeros(DateTime minDate, DateTime maxDate)
        {
            foreach (var result in this.Results)
            {
                foreach (var breakdown in result.ResultItems)
                {
                    var date = minDate;
                    // i is the insertion position. Each filler goes right after the last existing
                    // entry that was matched, so the list stays chronological only if DailyValues
                    // was already in date order.
                    int i = 0;
                    // Fillers carry forward the totals of the nearest earlier existing day. Days
                    // before the first existing entry get totals of 0.
                    decimal lastTotal = 0;
                    decimal lastOverallTotalValue = 0;
                    while (date < maxDate)
                    {
                        var dateID = int.Parse(date.ToString("yyyyMMdd"));
                        var item = breakdown.DailyValues.Where(dailyVal => dailyVal.DateID == dateID).FirstOrDefault();
                        if (item == null)
                        {
                            // new date
                            var newItem = new PublishedResultDailyValue
                            {
                                DailyValue = 0,
                                DateID = dateID,
                                OverallTotalValue = lastOverallTotalValue,
                                TotalValue = lastTotal,
                                IsGoal = breakdown.IsGoal
                            };
                            newItem.SetUpdateDate(date);
                            breakdown.DailyValues.Insert(i, newItem);
                            i++;
                        }
                        else
                        {
                            // Moves the insertion point past this existing entry and remembers its
                            // totals for the fillers that follow it.
                            i = breakdown.DailyValues.IndexOf(item) + 1;
                            lastTotal = item.TotalValue;
                            lastOverallTotalValue = item.OverallTotalValue;
                        }

                        date = date.AddDays(1);
                    }
                }
            }
        }

        /// <summary>
        /// Records one figure for a result type, detail and day. previousValue, when given, turns a
        /// cumulative totalValue into the day's increment. For example, total 30 with previous 25
        /// records a daily value of 5. The breakdown is looked up by detail and the day entry by
        /// dateID, and each is created if missing.
        /// </summary>
        public void AddResult(Guid ID, string name, string detail, decimal totalValue, decimal? previousValue, DateTime dateUpdated, int dateID, PublishedObjectType objectType, bool isGoal, bool applyGoalUniverseCount, string resultCategory)
        {
            try
            {
                PublishedResultBreakdownItem? goalBrkdown = null;
                // The goal universe is the breakdown whose totals serve as the denominator for
                // this goal's conversion rate. It is looked up only among results already held in
                // this instance, so those results must be added before the goal.
                if (isGoal && applyGoalUniverseCount)
                {
                    switch (objectType)
                    {
                        case PublishedObjectType.OutboundOffer:
                            // determine Email Content Sent goal breakdown total
                            var resultsForEmail = this.Results.Where(resSummary => resSummary.ResultTypeID == new Guid("FDAB2F6B-8C79-4E68-9CFC-24C33704C029")).FirstOrDefault();
                            if (resultsForEmail != null)
                            {
                                goalBrkdown = resultsForEmail.ResultItems.FirstOrDefault();
                            }
                            break;
                        case PublishedObjectType.RealtimeDecision:
                        case PublishedObjectType.GoalDrivenContent:
                        case PublishedObjectType.InboundMessageSlot:
                            // determine result breakdown for Real-Time Decision
                            var resultsForEp = this.Results.Where(resSummary => !resSummary.IsGoal).FirstOrDefault();
                            if (resultsForEp != null)
                            {
                                goalBrkdown = resultsForEp.ResultItems.Where(brkdown => brkdown.BreakdownName == detail).FirstOrDefault();
                            }
                            break;
                    }
                }

                if (string.IsNullOrEmpty(detail))
                {
                    detail = name;
                }

                // Summaries are keyed by ID only. An existing summary keeps its original name,
                // object type, goal flag and category even if later calls pass different ones.
                var resultItem = this.Results.Where(resSummary => resSummary.ResultTypeID == ID).FirstOrDefault();
                var correctedDailyValue = totalValue;
                if (previousValue != null)
                {
                    correctedDailyValue = totalValue - previousValue.Value;
                }

                if (resultItem == null)
                {
                    resultItem = new PublishedResultSummary
                    {
                        ResultTypeID = ID,
                        Name = name,
                        PublishObjectType = objectType,
                        IsGoal = isGoal,
                        ResultCategory = resultCategory
                    };
                    resultItem.SetUpdateDate(dateUpdated);
                    this.Results.Add(resultItem);
                }
                else if (dateUpdated >= resultItem.LastUpdateDate)
                {
                    // we only want to update the most current date
                    resultItem.SetUpdateDate(dateUpdated);
                }

                var breakdownItem = resultItem.ResultItems.Where(brkdown => brkdown.BreakdownName == detail).FirstOrDefault();
                if (breakdownItem == null)
                {
                    // A new breakdown starts with this call's increment as its TotalValue. Later
                    // calls for the same breakdown do not add to TotalValue, and ResetTotalCounts
                    // recomputes it from the day values.
                    breakdownItem = new PublishedResultBreakdownItem
                    {
                        Name = name,
                        ResultTypeID = ID,
                        BreakdownName = detail,
                        FriendlyBreakdownName = detail,
                        TotalValue = correctedDailyValue,
                        IsGoal = isGoal
                    };
                    breakdownItem.SetUpdateDate(dateUpdated);

                    if (isGoal && goalBrkdown != null)
                    {
                        // The breakdown-level universe is copied only at creation. It is not
                        // updated by later calls for the same breakdown.
                        breakdownItem.TotalGoalUniverse = goalBrkdown.TotalValue;
                    }

                    resultItem.ResultItems.Add(breakdownItem);
                }
                else if (dateUpdated >= breakdownItem.LastUpdateDate)
                {
                    breakdownItem.SetUpdateDate(dateUpdated);
                }

                var dailyVal = breakdownItem.DailyValues.Where(bkdItem => bkdItem.DateID == dateID).FirstOrDefault();
                PublishedResultDailyValue? goalBrkdownDaily = null;
                if (goalBrkdown != null)
                {
                    goalBrkdownDaily = goalBrkdown.DailyValues.Where(bkdItem => bkdItem.DateID == dateID).FirstOrDefault();
                }

                if (dailyVal == null)
                {
                    // OverallTotalValue keeps the raw cumulative value as passed in. TotalValue is
                    // left at its default until ResetTotalCounts fills it in.
                    dailyVal = new PublishedResultDailyValue
                    {
                        DailyValue = correctedDailyValue,
                        OverallTotalValue = totalValue,
                        DateID = dateID,
                        IsGoal = isGoal
                    };
                    if (goalBrkdownDaily != null)
                    {
                        dailyVal.DailyGoalUniverse = goalBrkdownDaily.DailyValue;
                        dailyVal.TotalGoalUniverse = goalBrkdownDaily.TotalValue;
                    }

                    breakdownItem.DailyValues.Add(dailyVal);
                }
                else
                {
                    // A second figure for the same day adds to it. If the day had no universe, the
                    // lifted nullable addition keeps the universe null even when the goal
                    // breakdown has one.
                    dailyVal.DailyValue += correctedDailyValue;
                    if (goalBrkdownDaily != null)
                    {
                        dailyVal.DailyGoalUniverse = dailyVal.DailyGoalUniverse + goalBrkdownDaily.DailyValue;
                        dailyVal.TotalGoalUniverse = dailyVal.TotalGoalUniverse + goalBrkdownDaily.TotalValue;
                    }
                }

                // The day entry's update date is always overwritten, even with an older date,
                // unlike the summary and breakdown above.
                dailyVal.SetUpdateDate(dateUpdated);
            }
            catch (Exception e)
            {
                // Errors are logged and rethrown with the original stack trace, so callers still
                // see the failure.
                LoggerHelper.HandleException(e, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Builds a new instance holding only the day values whose update date falls within the
        /// optional bounds. The bounds are inclusive, and a null bound does not filter on that
        /// side. This instance is not changed.
        /// </summary>
        public PublishedResults GetFilteredResults(DateTime? minResultRange, DateTime? maxResultRange, bool applyGoalConversionRates)
        {
            try 
            { 
                var realTimeResults = new PublishedResults();
                foreach (var item in this.Results)
                {

                    foreach (var subItem in item.ResultItems)
                    {
                        // Non-goal days go first, so that within a breakdown a goal day added
                        // later can find them when it looks up its universe. Goal lookups still
                        // depend on the order of the summaries, because AddResult searches only
                        // what realTimeResults holds so far.
                        foreach (var res in subItem.DailyValues.Where(dRes => !dRes.IsGoal).OrderBy(dRes => dRes.LastUpdateDate))
                        {
                            if (minResultRange != null && res.LastUpdateDate < minResultRange.Value)
                            {
                                continue;
                            }

                            // The days are sorted by date, so the first day past the upper bound
                            // ends the pass. Earlier days below the lower bound are only skipped.
                            if (maxResultRange != null && res.LastUpdateDate > maxResultRange.Value)
                            {
                                break;
                            }

                            // Passing TotalValue minus DailyValue as the previous value makes
                            // AddResult record exactly DailyValue. For example, total 12 and daily
                            // 4 give a previous value of 8 and a recorded increment of 4.
                            var correctedDailyValue = res.TotalValue - res.DailyValue;

                            // Non-goal days never request a goal universe lookup.
                            realTimeResults.AddResult(subItem.ResultTypeID, subItem.Name, subItem.BreakdownName, res.TotalValue, correctedDailyValue, res.LastUpdateDate, res.DateID, item.PublishObjectType, item.IsGoal, false, item.ResultCategory);
                        }

                        foreach (var res in subItem.DailyValues.Where(dRes => dRes.IsGoal).OrderBy(dRes => dRes.LastUpdateDate))
                        {
                            if (minResultRange != null && res.LastUpdateDate < minResultRange.Value)
                            {
                                continue;
                            }

                            if (maxResultRange != null && res.LastUpdateDate > maxResultRange.Value)
                            {
                                break;
                            }

                            var correctedDailyValue = res.TotalValue - res.DailyValue;

                            // Only goal days use the caller's flag, which decides whether a goal
                            // universe is attached.
                            realTimeResults.AddResult(subItem.ResultTypeID, subItem.Name, subItem.BreakdownName, res.TotalValue, correctedDailyValue, res.LastUpdateDate, res.DateID, item.PublishObjectType, item.IsGoal, applyGoalConversionRates, item.ResultCategory);
                        }
                    }
                }

                // AddResult leaves day totals unset and breakdown totals at their first increment,
                // so running totals are rebuilt over the filtered days only.
                realTimeResults.ResetTotalCounts();
                return realTimeResults;
            }
            catch (Exception e)
            {
                LoggerHelper.HandleException(e, "Business Error");
                throw;
            }
        }
    }

    [DataContract]
    public class PublishedResultBreakdownItem
    {
        /// <summary>
        /// A new breakdown is stamped with the current local date until SetUpdateDate is called.
        /// </summary>
        public PublishedResultBreakdownItem()
        {
            this.DailyValues = new List<PublishedResultDailyValue>();
            this.SetUpdateDate(DateTime.Now);
        }

        [DataMember]
        public Guid ResultTypeID { get; set; }

        [DataMember]
        public string Name { get; set; }
        [DataMember]
        public string BreakdownName { get; set; }
        [DataMember]
        public string FriendlyBreakdownName { get; set; }
        [DataMember]
        public decimal TotalValue { get; set; }

        /// <summary>
        /// The update date is stored as separate year, month and day numbers. The time of day is
        /// discarded, and LastUpdateDate rebuilds midnight of that day.
        /// </summary>
        [DataMember]
        public int LastUpdateYear { get; set; }
        [DataMember]
        public int LastUpdateMonth { get; set; }
        [DataMember]
        public int LastUpdateDay { get; set; }
        [DataMember]
        public bool IsGoal { get; set; }

        /// <summary>
        /// The denominator for GoalConversionRate. It is internal, but DataMember still has
        /// DataContractSerializer include it.
        /// </summary>
        [DataMember]
        internal decimal? TotalGoalUniverse { get; set; }

        public PublishedResultBreakdownItem Clone()
        {
            var bkItem = new PublishedResultBreakdownItem
            {
                BreakdownName = this.BreakdownName,
                FriendlyBreakdownName = this.FriendlyBreakdownName,
                IsGoal = this.IsGoal,
                LastUpdateDay = this.LastUpdateDay,
                LastUpdateMonth = this.LastUpdateMonth,
                LastUpdateYear = this.LastUpdateYear,
                Name = this.Name,
                ResultTypeID = this.ResultTypeID,
                TotalGoalUniverse = this.TotalGoalUniverse,
                TotalValue = this.TotalValue
            };

            foreach (var item in this.DailyValues)
            {
                bkItem.DailyValues.Add(item.Clone());
            }

            return bkItem;
        }


        /// <summary>
        /// Returns null when there is no positive universe, which avoids division by zero. For
        /// example, a total of 25 against a universe of 100 gives 0.25.
        /// </summary>
        public decimal? GoalConversionRate
        {
            get
            {
                if (this.TotalGoalUniverse == null || this.TotalGoalUniverse <= 0)
                {
                    return null;
                }

                var currItemConv = this.TotalValue;

                return currItemConv / this.TotalGoalUniverse;
            }
        }

        public void SetUpdateDate(DateTime update)
        {
            this.LastUpdateYear = update.Year;
            this.LastUpdateMonth = update.Month;
            this.LastUpdateDay = update.Day;
        }

        public DateTime LastUpdateDate
        {
            get
            {
                return new DateTime(this.LastUpdateYear, this.LastUpdateMonth, this.LastUpdateDay);
            }
        }

        [DataMember]
        public List<PublishedResultDailyValue> DailyValues { get; set; }

        /// <summary>
        /// Flattens the day values into result items and fills every missing day between the
        /// earliest and the latest DateID. Running totals are recomputed from the earliest item's
        /// TotalValue. The new items are separate objects, so the stored day values are not
        /// modified.
        /// </summary>
        public List<PublishedResultItem> GetDailyBreakdown()
        {
            try
            {
            
                var dailyResults = new List<PublishedResultItem>();
                foreach (var item in this.DailyValues)
                {
                    dailyResults.Add(new PublishedResultItem
                    {
                        DailyValue = item.DailyValue,
                        TotalValue = item.TotalValue,
                        DateID = item.DateID,
                        Detail = this.FriendlyBreakdownName,
                        Name = this.Name,
                        ResultDate = item.LastUpdateDate,
                        ResultTypeID = this.ResultTypeID,
                        IsGoal = item.IsGoal,
                        DailyGoalUniverse = item.DailyGoalUniverse,
                        TotalGoalUniverse = item.TotalGoalUniverse
                    });
                }

                // With zero or one day there is nothing to fill, and the items keep their stored
                // totals.
                if (dailyResults.Count <= 1)
                {
                    return dailyResults;
                }

                var allResults = new List<PublishedResultItem>();

                // The first and last items are chosen by DateID, not by list position. If several
                // items share a DateID, only one of them is used as an endpoint or as a matching
                // day.
                var firstItem = dailyResults.OrderBy(item => item.DateID).First();
                var lastItem = dailyResults.OrderBy(item => item.DateID).Last();

                // each set of results starts one item after the previous date result ended.  This is because the overview model results include the lastItem date and the previous results start with the firstItem date.
                allResults.Add(firstItem);

                decimal currTotal = firstItem.TotalValue;
                var nextDate = DateTime.ParseExact(firstItem.DateID.ToString(), "yyyyMMdd", System.Globalization.CultureInfo.InvariantCulture).AddDays(1);
                var nextID = int.Parse(nextDate.ToString("yyyyMMdd"));
                // The walk goes one calendar day at a time from the day after the first item until
                // it reaches the last item's DateID, and stops after 1000 steps at most. Items
                // whose DateID is not visited on the way are left out of the output.
                for (int i = 0; nextID != lastItem.DateID && i < 1000; i++)
                {
                    var testDateItem = dailyResults.Where(item => item.DateID == nextID).FirstOrDefault();
                    // A missing day becomes a zero-valued item with an empty detail and zero goal
                    // universe figures. It carries the running total so far.
                    if (testDateItem == null)
                    {
                        testDateItem = new PublishedResultItem
                        {
                            DailyValue = 0,
                            DateID = nextID,
                            Detail = string.Empty,
                            Name = this.Name,
                            ResultDate = nextDate,
                            ResultTypeID = this.ResultTypeID,
                            IsGoal = this.IsGoal,
                            DailyGoalUniverse = 0,
                            TotalGoalUniverse = 0
                        };
                    }
                    else
                    {
                        // An existing day adds its daily value to the running total. For example,
                        // a first total of 10 and a next-day daily value of 3 give 13, a gap day
                        // stays at 13, and a last daily value of 2 ends at 15.
                        currTotal = currTotal + testDateItem.DailyValue;
                    }

                    // The running total replaces whatever TotalValue the existing item had.
                    testDateItem.TotalValue = currTotal;
                    allResults.Add(testDateItem);

                    nextDate = nextDate.AddDays(1);
                    nextID = int.Parse(nextDate.ToString("yyyyMMdd"));
                }

                // last item.
                lastItem.TotalValue = currTotal + lastItem.DailyValue;

                allResults.Add(lastItem);
                return allResults;
            }
            catch (Exception e)
            {
                LoggerHelper.HandleException(e, "Business Error");
                throw;
            }
        }


    }

    /// <summary>
    /// One day's figures within a breakdown. IsGoal and the goal universe values decide whether
    /// conversion rates can be computed.
    /// </summary>
    [DataContract]
    public class PublishedResultDailyValue
    {
        public PublishedResultDailyValue()
        {
            // A new entry is stamped with the current local date until SetUpdateDate overwrites
            // it.
            this.SetUpdateDate(DateTime.Now);
        }

        [DataMember]
        public decimal DailyValue { get; set; }
        [DataMember]
        public decimal TotalValue { get; set; }

        [DataMember]
        internal decimal? TotalGoalUniverse { get; set; }

        [DataMember]
        internal decimal? DailyGoalUniverse { get; set; }

        /// <summary>
        /// Cumulative rate, TotalValue divided by TotalGoalUniverse. It is null when the universe
        /// is missing or not positive.
        /// </summary>
        public decimal? TotalGoalConversionRate
        {
            get
            {
                if (this.TotalGoalUniverse == null || this.TotalGoalUniverse <= 0)
                {
                    return null;
                }

                var currItemConv = this.TotalValue;

                return currItemConv / this.TotalGoalUniverse;
            }
        }

        /// <summary>
        /// Same-day rate, DailyValue divided by DailyGoalUniverse. It is null under the same
        /// conditions.
        /// </summary>
        public decimal? DailyGoalConversionRate
        {
            get
            {
                if (this.DailyGoalUniverse == null || this.DailyGoalUniverse <= 0)
                {
                    return null;
                }

                var currItemConv = this.DailyValue;

                return currItemConv / this.DailyGoalUniverse;
            }
        }

        [DataMember]
        public bool IsGoal { get; set; }
        /// <summary>
        /// Holds the raw cumulative figure that AddResult received. AddDailyZeros fillers copy it
        /// from the previous existing day.
        /// </summary>
        [DataMember]
        public decimal OverallTotalValue { get; set; }
        [DataMember]
        public int DateID { get; set; }

        [DataMember]
        public int LastUpdateYear { get; set; }
        [DataMember]
        public int LastUpdateMonth { get; set; }
        [DataMember]
        public int LastUpdateDay { get; set; }

        /// <summary>
        /// Copies every field, including the internal goal universe values, and stamps the update
        /// date from the source rather than from the current time.
        /// </summary>
        public PublishedResultDailyValue Clone()
        {
            return new PublishedResultDailyValue
            {
                DailyGoalUniverse = this.DailyGoalUniverse,
                DailyValue = this.DailyValue,
                DateID = this.DateID,
                IsGoal = this.IsGoal,
                LastUpdateDay = this.LastUpdateDay,
                LastUpdateMonth = this.LastUpdateMonth,
                LastUpdateYear = this.LastUpdateYear,
                OverallTotalValue = this.OverallTotalValue,
                TotalGoalUniverse = this.TotalGoalUniverse,
                TotalValue = this.TotalValue
            };
        }

        public void SetUpdateDate(DateTime update)
        {
            this.LastUpdateYear = update.Year;
            this.LastUpdateMonth = update.Month;
            this.LastUpdateDay = update.Day;
        }

        public DateTime LastUpdateDate
        {
            get
            {
                return new DateTime(LastUpdateYear, LastUpdateMonth, LastUpdateDay);
            }
        }
    }

    /// <summary>
    /// A flattened per-day row produced by GetDailyBreakdown, combining breakdown names with the
    /// figures of one day.
    /// </summary>
    [DataContract]
    public class PublishedResultItem
    {

        /// <summary>
        /// Serialized as "_ResultDate" and kept as UTC.
        /// </summary>
        [DataMember(Name = "_ResultDate")]
        private DateTime _resultDate;

        [DataMember]
        public Guid ResultTypeID { get; set; }
        [DataMember]
        public string? Name { get; set; }

        [DataMember]
        public string? Detail { get; set; }

        [DataMember]
        public decimal DailyValue { get; set; }
        [DataMember]
        public decimal TotalValue { get; set; }

        /// <summary>
        /// Set only from within this assembly, as GetDailyBreakdown does. It is serialized despite
        /// being internal.
        /// </summary>
        [DataMember]
        internal decimal? TotalGoalUniverse { get; set; }

        [DataMember]
        internal decimal? DailyGoalUniverse { get; set; }

        /// <summary>
        /// The same null-or-non-positive guard as the day value rates, applied to the flattened
        /// copies.
        /// </summary>
        public decimal? TotalGoalConversionRate
        {
            get
            {
                if (this.TotalGoalUniverse == null || this.TotalGoalUniverse <= 0)
                {
                    return null;
                }

                var currItemConv = this.TotalValue;
    
                return currItemConv / this.TotalGoalUniverse;
            }
        }

        public decimal? DailyGoalConversionRate
        {
            get
            {
                if (this.DailyGoalUniverse == null || this.DailyGoalUniverse <= 0)
                {
                    return null;
                }

                var currItemConv = this.DailyValue;

                return currItemConv / this.DailyGoalUniverse;
            }
        }

        [DataMember]
        public bool IsGoal { get; set; }
        /// <summary>
        /// Dates without a DateTimeKind, such as those built from LastUpdateDate, are treated as
        /// local time by ToUniversalTime. Reading the value back converts it to the machine's local
        /// time, so the result depends on the server's time zone.
        /// </summary>
        public DateTime ResultDate
        {

            get
            {
                return this._resultDate.ToLocalTime();
            }
            set
            {
                this._resultDate = value.ToUniversalTime();
            }
        }

        [DataMember]
        public int DateID { get; set; }
    }
}
