using System.Threading.Tasks;
using System.Xml.Linq;
using System;
using System.Collections.Generic;
using System.Linq;

namespace PelneRex.Resonance.Web.Shared
{
   public class EmbeddedWebDecision 
   {
      /// <summary>
      /// Defaults to "RuleIsPassed" when there is no "op" attribute; only the first child element
      /// becomes the embedded decision and any further children are ignored.
      /// </summary>
      public EmbeddedWebDecision(XElement elemDecision)
      {

         EvaluationMode = "RuleIsPassed";
         if(elemDecision.Attribute("op")!=null)
         {
            EvaluationMode = elemDecision.Attribute("op").Value;
         }
         // The modes that evaluate the rule as it stands (a referenced rule, the main rule, per
         // row, when its branch is taken) are read as "RuleIsPassed".
         if (EvaluationMode is "ReferenceRule" or "EvaluateAsMain" or "PerRow" or "WhenBranchTaken")
            EvaluationMode = "RuleIsPassed";

         if ( elemDecision.Elements().Any() )
         {
            EmbeddedDecision = new WebDecision(elemDecision.Elements().First());
         } 
      }

      #region Properties

      public string EvaluationMode { get; set; } // Rule is passed or not passed ("RuleIsPassed" / "RuleIsNotPassed")
      public WebDecision EmbeddedDecision { get; set; }

      #endregion

      #region Methods

      public async Task<bool> IsPassedAsync(WebVisitor visitor, WebEventsWrapper events, Dictionary<string, double> scorecardResults, DateTime currentUserTime, Dictionary<string, bool> embeddedDecisions)
      {
         // With no embedded decision the rule fails in both modes, so an empty element never
         // passes, even under "RuleIsNotPassed".
         if ( EmbeddedDecision == null )
            return false;

         // determine if the rule is passed or not passed
         var embeddedResult = await EmbeddedDecision.IsPassedAsync(visitor, events, scorecardResults, currentUserTime, embeddedDecisions).ConfigureAwait(false);

         // Any mode other than "RuleIsPassed" (case-insensitive) acts as negation, so a misspelt
         // mode inverts the result.
         if ( EvaluationMode.Equals("RuleIsPassed", StringComparison.InvariantCultureIgnoreCase) )
         {
            if ( !embeddedResult )
               return false;
         }
         else
         {
            if ( embeddedResult )
               return false;
         }

         return true;
      }

      #endregion

      /// <summary>
      /// Synchronous counterpart of IsPassedAsync for a cache table row; it applies the same
      /// missing-decision and mode rules.
      /// </summary>
      public bool EvaluateNestedTransationalDatabaseDecisionRule(WebVisitor visitor, WebEventsWrapper eventsWrapper, Dictionary<string, double> scorecardResults, DateTime? currentUserTime, CacheTableRow cacheTableRow, int i)
      {
         if ( EmbeddedDecision == null )
            return false;

         // determine if the rule is passed or not passed
         var embeddedResult = EmbeddedDecision.EvaluateNestedTransationalDatabaseDecisionRule(visitor, eventsWrapper, scorecardResults, currentUserTime, cacheTableRow, i);

         if ( EvaluationMode.Equals("RuleIsPassed", StringComparison.InvariantCultureIgnoreCase) )
         {
            if ( !embeddedResult )
               return false;
         }
         else
         {
            if ( embeddedResult )
               return false;
         }

         return true;
      }
   }
}
