/*
 * Holds two lists, database cache lookups and decision model details; each starts empty, so
 * callers can add entries without a null check.
 */
using PelneRex.Resonance.Web.Shared.Decisions;
using System.Collections.Generic;

namespace PelneRex.Resonance.Web.Shared
{
   public class DataFetchRequirements
   {
      #region Properties

      public List<DatabaseCacheLookup> CALLookups { get; set; } = new List<DatabaseCacheLookup>();
      public List<ModelDetails> DecisionModelDetails { get; set; } = new List<ModelDetails>();

      #endregion
   }
}
