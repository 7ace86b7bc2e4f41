/*
 * Shapes of a database health report. The database, its tables and their columns share a name,
 * last and next update times, an optional trust index and an automation state through
 * DatabaseHealthObject. The database also lists trust index bands, each giving a level with a
 * minimum and maximum value.
 */
using System;
using System.Collections.Generic;

namespace PelneRex.Resonance.Web.Shared.ModelService.Models.InSitu
{
    public class DatabaseHealth : DatabaseHealthObject
    {
        public List<TableHealth> tables { get; set; }
        public List<TrustIndex> trustIndexLevels { get; set; }
    }

    public class TableHealth : DatabaseHealthObject
    {
        /// <summary>
        /// Columns use the base type because they carry only the shared health fields.
        /// </summary>
        public List<DatabaseHealthObject> columns { get; set; }
    }

    public class TrustIndex
    {
        public TrustIndexLevel level { get; set; }
        public int minValue { get; set; }
        public int maxValue { get; set; }
    }

    public class DatabaseHealthObject
    {
        public string name { get; set; }
        public DateTime? lastUpdatedDate { get; set; }
        public DateTime? nextUpdateDate { get; set; }
        public int? trustIndex { get; set; }
        public AutomationState? automationState { get; set; }
    }
}
