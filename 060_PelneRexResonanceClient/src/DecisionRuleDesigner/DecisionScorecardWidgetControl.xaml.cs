/*
 * Edits the weights of an attached decision scorecard inside a designer widget. Users can add
 * blank weights by command, remove them, pick rules into them, and drop rules onto the weights
 * list. The control reaches the scorecard through AttachedScorecard and changes its Weights
 * collection directly. Rules picked in a weight's chooser or dropped on the list are first checked
 * with the scorecard's CanAddRule, and a rejected rule leaves a warning in the status bar.
 * Command, drag and menu handlers pass failures to the shared UI exception handler rather than
 * throwing.
 */
using Microsoft.Win32;
using PelneRex.Client.Exceptions;
using PelneRex.Client.Globalization;
using PelneRex.Resonance.ClientFramework;
using PelneRex.Resonance.ClientFramework.Controls;
using PelneRex.Resonance.ClientFramework.DecisionRuleDesigner;
using PelneRex.Resonance.ClientFramework.Helpers;
using static PelneRex.Resonance.ClientFramework.ResonanceEvents;
using PelneRex.Resonance.ClientFramework.Widgets;
using PelneRex.Resonance.Decisions;
using PelneRex.Resonance.SelectionRules;
using PelneRex.Shared;
using PelneRex.Shared.Personalization;
using PelneRex.Shared.Plugins;
using PelneRex.Shared.Serialization;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;

namespace PelneRex.Resonance.Client.DecisionRuleDesigner
{
  [ResonancePlugin("af1123d1-3e71-42fe-b66e-5ed6e967ef4b", Title = "Decision Scorecard", Description = "Provide weightings for realtime decisions, then leverage the results to make content decisions", IsAdministrationRequired = false, Type = "DecisionRulePanel", XAMLFileName = "pack://application:,,,/PelneRex.Client;component/DecisionRuleDesigner/DecisionScorecardWidgetControl.xaml", UserInterfaceObjectType = "PelneRex.Resonance.Decisions.DecisionScorecard, PelneRex.Resonance.Common", Icon = "pack://application:,,,/PelneRex.Client;component/images/scorecard_64.png")]
  public partial class DecisionScorecardWidgetControl : WidgetControl
  {
    public DecisionScorecardWidgetControl()
    {
      InitializeComponent();
      // Registers for the chooser's routed BeforeChosenItemChanged event on this control, so a
      // choice made in a chooser inside it reaches OnBeforeChosenItemChanged before the choice
      // takes effect.
      this.AddHandler(SerializorChooser.BeforeChosenItemChangedEvent, new CancelSerializorObjectRoutedEventHandler(this.OnBeforeChosenItemChanged));
    }

    /// <summary>
    /// Returns null when nothing is attached or the attached object is not a DecisionScorecard, so
    /// callers must check it or use the null-conditional form.
    /// </summary>
    public DecisionScorecard? AttachedScorecard
    {
      get
      {
        if (this.AttachedObject is DecisionScorecard ds)
        {
          return ds;
        }

        return null;
      }
    }

    public override ISerializor CreateNewObjectInstance()
    {
      return new DecisionScorecard();
    }

    public override IWidget CreateNewWidgetInstance()
    {
      return new DecisionScorecardWidget();
    }

    public override Type ObjectType
    {
      get
      {
        return typeof(DecisionScorecard);
      }
    }

    public override string DisplayName
    {
      get
      {
        return PelneRex.Client.Globalization.Shared.DecisionScorecard;
      }
    }

    /// <summary>
    /// Pushes any widget change up to the parent panel. Unlike the UI handlers below, failures are
    /// wrapped with context and rethrown instead of being shown.
    /// </summary>
    protected override void OnWidgetChanged()
    {
      try
      {
        base.OnWidgetChanged();

        this.ForceParentPanelUpdate(true);
      }
      catch (Exception ex)
      {
        throw new DecisionRuleDesignerPelneRexException("Failed to handle a change in the Widget for the Scorecard widget", ex);
      }
    }

    protected override void OnWidgetPropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
      try
      {
        base.OnWidgetPropertyChanged(sender, e);

        // Only a change to the derived size forces the parent panel update. Other property changes
        // go no further than the base handling.
        if (e.PropertyName == "DerivedWidgetSize")
        {
          this.ForceParentPanelUpdate(true);
        }
      }
      catch (Exception ex)
      {
        throw new DecisionRuleDesignerPelneRexException("Failed to handle a property change in the Widget for the Scorecard widget", ex);
      }
    }

    /// <summary>
    /// Does nothing when no scorecard or weight list is attached, or when the weight is not in the
    /// list. Any failure during removal is rethrown as a user-facing removal error.
    /// </summary>
    private void Control_RemoveDecisionWeight(DecisionScorecardWeight decisionWeight)
    {
      try
      {
        if (this.AttachedScorecard?.Weights != null)
        {
          if (this.AttachedScorecard.Weights.Contains(decisionWeight))
          {
            this.AttachedScorecard.Weights.Remove(decisionWeight);
          }
        }
      }
      catch (Exception ex)
      {
        throw DecisionRuleDesignerUserException.FailedToRemoveSelectedWeight(ex);
      }
    }

    /// <summary>
    /// Adding is always allowed. Removal is enabled only when the parameter is a
    /// DecisionScorecardWeight, and that check is what makes the cast in CommandBinding_Executed
    /// valid. Any other command keeps the default of not executable.
    /// </summary>
    private void CommandBinding_CanExecute(object sender, CanExecuteRoutedEventArgs e)
    {
      try
      {
        if (e.Command == ResonanceCommands.AddNewItem)
        {
          e.CanExecute = true;
        }
        else if (e.Command == ResonanceCommands.RemoveItem)
        {
          if (e.Parameter is DecisionScorecardWeight)
            e.CanExecute = true;
        }
      }
      catch (Exception ex)
      {
        AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
      }
    }

    private void CommandBinding_Executed(object sender, ExecutedRoutedEventArgs e)
    {
      try
      {
        if (e.Command == ResonanceCommands.AddNewItem)
        {
          DecisionScorecardWeight decisionWeight = new DecisionScorecardWeight();
          // Adds an empty weight with no rule yet, and assumes a scorecard is attached.
          this.AttachedScorecard!.Weights.Add(decisionWeight);
        }
        else if (e.Command == ResonanceCommands.RemoveItem)
        {
          Control_RemoveDecisionWeight((DecisionScorecardWeight)e.Parameter);
        }
      }
      catch (Exception ex)
      {
        AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
      }
    }

    /// <summary>
    /// Blocks a choice only when it is made inside a weight row (the source's DataContext is a
    /// weight) and the chosen object is a decision rule that CanAddRule rejects. In that case it
    /// sets Cancel and shows the circular-reference warning.
    /// </summary>
    private void OnBeforeChosenItemChanged(object sender, CancelSerializorObjectRoutedEventArgs e)
    {
      try
      {
        if (this.AttachedScorecard != null)
        {
          if (e.OriginalSource is FrameworkElement src)
          {
            if (src.DataContext is DecisionScorecardWeight decisionWeight)
            {
              if (e.SerializorObject is IDecisionRule decisionRule)
              {
                if (!this.AttachedScorecard.CanAddRule(decisionRule))
                {
                  UIHelper.SetWarningStatusBarText(PelneRex.Client.Globalization.Shared.ThisRuleCannotBeAddedAsItWouldCauseCircularReference);
                  e.Cancel = true;
                }
              }
            }
          }
        }
      }
      catch (Exception ex)
      {
        AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
      }
    }

    /// <summary>
    /// Accepts three drag sources. "Realtime Decision" files are accepted as a copy. "Selection
    /// Rule" files are accepted as a copy only when the carried IDatabaseRule is a
    /// DocumentDatabaseDecision. An in-memory IDecisionRule is accepted as a link. Anything else is
    /// left unhandled.
    /// </summary>
    private void DecisionWeightsListBox_CustomDragOver(object sender, ClientFramework.DecisionRuleDesigner.DragDropRoutedEventArgs e)
    {
      try
      {
        if (DragDropHelper.DataObjectContainsFileType(e.DragEventArgs.Data, "Realtime Decision"))
        {
          e.DragEventArgs.Effects = DragDropEffects.Copy;
          e.DragEventArgs.Handled = true;
        }
        else if (DragDropHelper.DataObjectContainsFileType(e.DragEventArgs.Data, "Selection Rule"))
        {
          var selectionRule_Raw = (IDatabaseRule)e.DragEventArgs.Data.GetData(typeof(IDatabaseRule));
          if (selectionRule_Raw is DocumentDatabaseDecision)
          {
            e.DragEventArgs.Effects = DragDropEffects.Copy;
            e.DragEventArgs.Handled = true;
          }
        }
        else if (e.DragEventArgs.Data.GetDataPresent(typeof(IDecisionRule)))
        {
          var decisionRule = (IDecisionRule)e.DragEventArgs.Data.GetData(typeof(IDecisionRule));
          e.DragEventArgs.Effects = DragDropEffects.Link;
          e.DragEventArgs.Handled = true;
        }
      }
      catch (Exception ex)
      {
        AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
      }
    }

    /// <summary>
    /// Collects the dropped rules using the same three cases as the drag-over handler and shows a
    /// wait cursor while file-based rules load. The finally block clears the cursor even when
    /// loading fails.
    /// </summary>
    private void DecisionWeightsListBox_CustomDrop(object sender, ClientFramework.DecisionRuleDesigner.DragDropRoutedEventArgs e)
    {
      try
      {
        var decisionRules = new List<IDecisionRule>();

        if (DragDropHelper.DataObjectContainsFileType(e.DragEventArgs.Data, "Realtime Decision"))
        {
          Mouse.OverrideCursor = Cursors.Wait;

          decisionRules = DragDropHelper.GetDataObjectSerializorObjects<IDecisionRule>(e.DragEventArgs.Data, "Realtime Decision");
        }
        else if (DragDropHelper.DataObjectContainsFileType(e.DragEventArgs.Data, "Selection Rule"))
        {
          Mouse.OverrideCursor = Cursors.Wait;

          decisionRules = DragDropHelper.GetDataObjectSerializorObjects<IDecisionRule>(e.DragEventArgs.Data, "Selection Rule");
        }
        else if (e.DragEventArgs.Data.GetDataPresent(typeof(IDecisionRule)))
        {
          decisionRules.Add((IDecisionRule)e.DragEventArgs.Data.GetData(typeof(IDecisionRule)));
        }

        // An empty list, for example from an unrecognised drop, leaves the event unhandled.
        if (decisionRules.Any())
        {
          var numberNotAdded = 0;
          // Each rule is checked on its own, so a drop can be partly applied. If three rules are
          // dropped and one fails CanAddRule, two weights are added and one rejection is counted.
          foreach (var decisionRule in decisionRules)
          {
            if (AttachedScorecard!.CanAddRule(decisionRule))
            {
              var newDecisionWeight = new DecisionScorecardWeight()
              {
                Rule = decisionRule
              };

              AttachedScorecard.Weights.Add(newDecisionWeight);
            }
            else
              numberNotAdded += 1;
          }

          if (numberNotAdded > 0)
          {
            // A single dropped rule gets the plain warning. Several rules get the formatted
            // message with the rejected count, which is 1 in the example above.
            if (decisionRules.Count == 1)
              UIHelper.SetWarningStatusBarText(PelneRex.Client.Globalization.Shared.ThisRuleCannotBeAddedAsItWouldCauseCircularReference);
            else
              UIHelper.SetWarningStatusBarText(String.Format(PelneRex.Client.Globalization.Shared.OfRulesDroppedCannotBeAddedAsItWouldCauseCircularReferenceWithFormat, numberNotAdded));
          }

          // Asks WPF to re-evaluate command CanExecute states, because the weights list changed
          // outside a command.
          CommandManager.InvalidateRequerySuggested();

          e.Handled = true;
        }
      }
      catch (Exception ex)
      {
        AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
      }
      finally
      {
        Mouse.OverrideCursor = null;
      }
    }

    /// <summary>
    /// Points the menu's DataContext at the selected weight so the menu's bindings see that row. It
    /// also anchors the menu to the list box and focuses the list box before the menu shows.
    /// </summary>
    private void DecisionWeightsListBox_ContextMenuOpening(object sender, ContextMenuEventArgs e)
    {
      try
      {
        if (this.decisionWeightsListBox.ContextMenu != null)
        {
          this.decisionWeightsListBox.ContextMenu.DataContext = this.decisionWeightsListBox.SelectedItem;
          this.decisionWeightsListBox.ContextMenu.PlacementTarget = this.decisionWeightsListBox;
          this.decisionWeightsListBox.ContextMenu.PlacementTarget.Focus();
        }
      }
      catch (Exception ex)
      {
        AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
      }
    }

    /// <summary>
    /// Selects the row under the right click first, so the SelectedItem read in
    /// DecisionWeightsListBox_ContextMenuOpening is the clicked row and not an earlier selection.
    /// </summary>
    private void DecisionWeightsListBox_MouseRightButtonDown(object sender, MouseButtonEventArgs e)
    {
      try
      {
        UIHelper.SelectListRow((FrameworkElement)e.OriginalSource);
      }
      catch (Exception ex)
      {
        AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
      }
    }
  }
}
