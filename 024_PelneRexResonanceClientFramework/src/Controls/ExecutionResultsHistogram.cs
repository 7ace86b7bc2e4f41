/*
 * Turns a list of executions into items for a histogram-style list. Assigning ExecutionResults
 * triggers a rebuild that stores the longest duration in seconds in MaxDuration. The rebuild also
 * publishes ChartItemsSource, which is null placeholders padding the list up to MinResultsToChart
 * followed by the executions in TriggerTime order. A null list clears both values. A failure
 * during the rebuild is wrapped in a ControlPelneRexException, which the static change callback
 * then catches and passes to the UI exception handler.
 */
using PelneRex.Client.Exceptions;
using PelneRex.Resonance.Process.Interactions.Lists;
using PelneRex.Shared;
using System.Windows;
using System.Windows.Controls;

namespace PelneRex.Resonance.ClientFramework.Controls;

public class ExecutionResultsHistogram : ListBox
{
    /// <summary>
    /// This is the only property with a change callback, so only assigning a new list rebuilds the
    /// items; changing the existing list in place does not.
    /// </summary>
    public static readonly DependencyProperty ExecutionResultsProperty = DependencyProperty.Register(
        "ExecutionResults",
        typeof(List<ListSynchExecution>),
        typeof(ExecutionResultsHistogram),
        new PropertyMetadata(null, OnExecutionResultsChanged));

    public static readonly DependencyProperty ChartItemsSourceProperty = DependencyProperty.Register(
        "ChartItemsSource",
        typeof(List<object>),
        typeof(ExecutionResultsHistogram),
        new PropertyMetadata(null));

    /// <summary>
    /// Longest execution duration in seconds, recomputed on each rebuild; 0 when the list is null
    /// or empty.
    /// </summary>
    public static readonly DependencyProperty MaxDurationProperty = DependencyProperty.Register(
        "MaxDuration",
        typeof(double),
        typeof(ExecutionResultsHistogram),
        new PropertyMetadata(0.0));

    public static readonly DependencyProperty BarWidthProperty = DependencyProperty.Register(
        "BarWidth",
        typeof(double),
        typeof(ExecutionResultsHistogram),
        new PropertyMetadata(12.0));

    /// <summary>
    /// Lists shorter than this count are padded at the front with null items so the chart always
    /// has at least this many slots.
    /// </summary>
    public static readonly DependencyProperty MinResultsToChartProperty = DependencyProperty.Register(
        "MinResultsToChart",
        typeof(int),
        typeof(ExecutionResultsHistogram),
        new PropertyMetadata(12));

    public static readonly DependencyProperty PaletteNameProperty = DependencyProperty.Register(
        "PaletteName",
        typeof(string),
        typeof(ExecutionResultsHistogram),
        new PropertyMetadata("Rainbow"));

    public static readonly DependencyProperty DummyResultsProperty = DependencyProperty.Register(
        "DummyResults",
        typeof(List<ListSynchExecution>),
        typeof(ExecutionResultsHistogram),
        new PropertyMetadata(null));

    /// <summary>
    /// Makes WPF look up the control's default style by this type rather than the ListBox style.
    /// </summary>
    static ExecutionResultsHistogram()
    {
        DefaultStyleKeyProperty.OverrideMetadata(typeof(ExecutionResultsHistogram), new FrameworkPropertyMetadata(typeof(ExecutionResultsHistogram)));
    }

    public List<object>? ChartItemsSource
    {
        get
        {
            return (List<object>?)GetValue(ChartItemsSourceProperty);
        }
        set
        {
            SetValue(ChartItemsSourceProperty, value);
        }
    }

    public List<ListSynchExecution>? ExecutionResults
    {
        get
        {
            return (List<ListSynchExecution>?)GetValue(ExecutionResultsProperty);
        }
        set
        {
            SetValue(ExecutionResultsProperty, value);
        }
    }

    public List<ListSynchExecution>? DummyResults
    {
        get
        {
            return (List<ListSynchExecution>?)GetValue(DummyResultsProperty);
        }
        set
        {
            SetValue(DummyResultsProperty, value);
        }
    }

    public int MinResultsToChart
    {
        get
        {
            return (int)GetValue(MinResultsToChartProperty);
        }
        set
        {
            SetValue(MinResultsToChartProperty, value);
        }
    }

    public string PaletteName
    {
        get
        {
            return (string)GetValue(PaletteNameProperty);
        }
        set
        {
            SetValue(PaletteNameProperty, value);
        }
    }

    public double MaxDuration
    {
        get
        {
            return (double)GetValue(MaxDurationProperty);
        }
        set
        {
            SetValue(MaxDurationProperty, value);
        }
    }

    public double BarWidth
    {
        get
        {
            return (double)GetValue(BarWidthProperty);
        }
        set
        {
            SetValue(BarWidthProperty, value);
        }
    }

    /// <summary>
    /// The static callback routes the change to the instance and catches any exception, including
    /// the wrapped one thrown by the rebuild.
    /// </summary>
    private static void OnExecutionResultsChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
    {
        try
        {
            if (sender is ExecutionResultsHistogram erh)
            {
                erh.OnExecutionResultsChanged();
            }
        }
        catch (Exception e1)
        {
            // UI is not critical, may fail out if the window HWND is torn down before we process a
            // status update. Drop the exception.
            AppMessageExceptionHandler.HandleUIException(e1, "UI Policy");
        }
    }

    /// <summary>
    /// Recomputes MaxDuration first and then replaces ChartItemsSource with a freshly built list
    /// rather than editing the old one.
    /// </summary>
    private void OnExecutionResultsChanged()
    {
        try
        {
            if (ExecutionResults != null)
            {
                // The Any check is needed because Max throws on an empty sequence. SetCurrentValue
                // changes the value without replacing any binding set on the property.
                SetCurrentValue(MaxDurationProperty, ExecutionResults.Any()
                    ? (double)ExecutionResults.Max((aR) => aR.Duration.TotalSeconds)
                    : 0.0);

                List<object> newItems = new();
                // Example: MinResultsToChart 12 with 5 results gives 7 nulls then 5 executions, 12
                // items in all; with 20 results the padding is max(0, -8) = 0.
                int i = Math.Max(0, MinResultsToChart - ExecutionResults.Count);
                // The post-decrement runs the loop exactly i times.
                while (i-- > 0)
                {
                    newItems.Add(null!);
                }

                // OrderBy sorts ascending by TriggerTime and is stable, so executions with equal
                // trigger times keep their input order after the padding.
                foreach (var execution in ExecutionResults.OrderBy(execution => execution.TriggerTime))
                {
                    newItems.Add(execution!);
                }


                SetCurrentValue(ChartItemsSourceProperty, newItems);
            }
            else
            {
                SetCurrentValue(MaxDurationProperty, 0.0);
                // Clearing to null, rather than an empty list, leaves the chart with no items at
                // all, not even placeholders.
                SetCurrentValue(ChartItemsSourceProperty, null!);
            }
        }
        catch (Exception ex)
        {
            // Wrapping keeps the original exception as the inner exception for the handler in the
            // static callback.
            throw new ControlPelneRexException("Failed to update the ExecutionResultsHistogram with new results", ex);
        }
    }
}
