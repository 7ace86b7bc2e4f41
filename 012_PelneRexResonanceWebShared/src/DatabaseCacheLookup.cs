/*
 * Plain data record for one lookup: a Guid identifier, a string value and three boolean flags.
 */
using System;

namespace PelneRex.Resonance.Web.Shared
{
   public class DatabaseCacheLookup
   {
      public Guid LookupID { get; set; }
      public string LookupValue { get; set; }
      public bool IsCachedTable { get; set; }
      public bool IsAlwaysRefreshFromDB { get; set; }

      public bool IsSmartRule { get; set; }
   }
}
