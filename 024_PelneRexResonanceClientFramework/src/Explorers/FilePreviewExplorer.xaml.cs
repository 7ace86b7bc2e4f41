/*
 * Shows a preview window for an import file, with a raw text view of its first lines and a grid of
 * parsed rows whose columns are built in code. The caller passes the path to the constructor and
 * sets Columns, Rows and MaxNumberOfRows before the window loads. thisWindow_Loaded then fills
 * FileText from the file and builds the grid from Columns and Rows, and Refresh rebuilds only the
 * grid. FileText raises PropertyChanged itself because it is a plain property, while the other
 * inputs are dependency properties. Window size is restored on construction and saved on close
 * under the key FilePreviewExplorer.
 */
using PelneRex.Client.Exceptions;
using PelneRex.Resonance.ClientFramework.Converters;
using PelneRex.Resonance.ClientFramework.Helpers;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.Process.Dataflow;
using PelneRex.Shared;
using PelneRex.Shared.Serialization;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Runtime.CompilerServices;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Media;

using WpfApplication = System.Windows.Application;

namespace PelneRex.Resonance.ClientFramework.Explorers
{
    using TextBlock = System.Windows.Controls.TextBlock;
    /// <summary>
    /// Interaction logic for FilePreviewExplorer.xaml
    /// </summary>
    public partial class FilePreviewExplorer : Window, INotifyPropertyChanged
    {
        #region Constructors
    
        /// <summary>
        /// The path is stored before InitializeComponent, and the owner is settled here too.
        /// </summary>
        public FilePreviewExplorer(string filePath)
        {
            this.FilePath = filePath;
            // Falls back to the application's main window as owner, which Window_Closed later
            // refocuses.
            if (this.Owner == null)
                this.Owner = WpfApplication.Current.MainWindow;
                
            // Initialize Component
            InitializeComponent();
            
            // Apply Saved Window Size:
            UIHelper.ApplySavedWindowSize("FilePreviewExplorer", this, false);
        }

        #endregion

        #region Dependency Properties

        public static readonly DependencyProperty ColumnsProperty = DependencyProperty.Register("Columns", typeof(List<DataImportColumn>), typeof(FilePreviewExplorer), new PropertyMetadata(null));

        public List<DataImportColumn> Columns
        {
            get { return(List<DataImportColumn>)GetValue(ColumnsProperty); }
            set { SetValue(ColumnsProperty, value); }
        }

        public static readonly DependencyProperty RowsProperty = DependencyProperty.Register("Rows", typeof(List<DataImportRow>), typeof(FilePreviewExplorer), new PropertyMetadata(null));

        public List<DataImportRow> Rows
        {
            get { return (List<DataImportRow>)GetValue(RowsProperty); }
            set { SetValue(RowsProperty, value); }
        }

        public static readonly DependencyProperty FilePathProperty = DependencyProperty.Register("FilePath", typeof(string), typeof(FilePreviewExplorer), new PropertyMetadata(null));

        public string FilePath
        {
            get { return (string)GetValue(FilePathProperty); }
            set { SetValue(FilePathProperty, value); }
        }

        /// <summary>
        /// Registered with the default int value as its default. It caps
        /// how many file lines ApplyFilePreviewText copies into the preview text.
        /// </summary>
        public static readonly DependencyProperty MaxNumberOfRowsProperty = DependencyProperty.Register("MaxNumberOfRows", typeof(int), typeof(FilePreviewExplorer), new PropertyMetadata(default(int)));

        /// <summary>
        /// With the default of 0, the first line read already fails the count check in
        /// ApplyFilePreviewText, so FileText ends up empty until a positive cap is set before
        /// loading.
        /// </summary>
        public int MaxNumberOfRows
        {
            get { return (int)GetValue(MaxNumberOfRowsProperty); }
            set { SetValue(MaxNumberOfRowsProperty, value); }
        }
        #endregion

        #region Non Dependency Properties

        /// <summary>
        /// Held in a plain field and announced through INotifyPropertyChanged rather than stored as
        /// a dependency property.
        /// </summary>
        private string? _fileText; // Non-Dependency Property

        public string? FileText
        {
            get { return _fileText; }
            set
            {
                // Skipping equal values keeps listeners from being notified when the text has not
                // changed.
                if (_fileText == value)
                {
                    return;
                }
                _fileText = value;
                RaisePropertyChanged();
            }
        }
        #endregion
        /// <summary>
        /// Name of the File
        /// </summary>
        public string FileName
        {
            get
            {
                // Only the name part is returned, so data.csv gives data; a null or empty path
                // yields an empty string.
                if (!string.IsNullOrEmpty(this.FilePath))
                {
                    return Path.GetFileNameWithoutExtension(this.FilePath);
                }
                return string.Empty;
            }
        }

        #region Event Handlers

        private void thisWindow_Loaded(object sender, RoutedEventArgs e)
        {
            // The text preview runs first and reports its own errors, so a failure reading the
            // file does not stop the grid from being built.
            this.ApplyFilePreviewText();
            this.ApplyDataToGridView();
        }
        
        private void Window_Closed(object sender, EventArgs e)
        {
            // Focus back on Parent
            if (this.Owner != null)
            {
                this.Owner.Focus();
            }

            // Save Window Size:
            UIHelper.SaveWindowSize("FilePreviewExplorer", this);

            // Cleanup:
            this.Owner = null;
        }

        #region Command Bindings
        
        
        /// <summary>
        /// Close is enabled only when its command parameter is a Window; any other command or
        /// parameter leaves CanExecute false.
        /// </summary>
        private void CommandBinding_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            try
            {
                if (e.Command == ApplicationCommands.Close)
                {
                    if (e.Parameter is Window window)
                    {
                        e.CanExecute = true;
                    }
                }
            }
            catch (Exception e1)
            {
                AppMessageExceptionHandler.HandleUIException(e1, "UI Policy");
            }
        }

        private void CommandBinding_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                if (e.Command == ApplicationCommands.Close)
                {
                    if (e.Parameter is Window window)
                    {
                        // Closes this window, not the Window passed as the parameter; the
                        // parameter only has to be a Window.
                        this.Close();
                    }
                }
            }
            catch (Exception e1)
            {
                AppMessageExceptionHandler.HandleUIException(e1, "UI Policy");
            }
        }
        #endregion
        #endregion

        /// <summary>
        /// Rebuilds only the grid from the current Columns and Rows; FileText is not reread.
        /// </summary>
        public void Refresh()
        {
            this.ApplyDataToGridView();
        }

        #region Private Methods
        
        private void ApplyFilePreviewText()
        {
            try
            {
                // A null or empty path leaves FileText as it was.
                if (!string.IsNullOrEmpty(this.FilePath))
                {
                    StringBuilder stringBuilder = new StringBuilder();
                    int count = 1;

                    using (StreamReader streamReader = new StreamReader(this.FilePath))
                    {
                        while (true)
                        {
                            string? fileLine = streamReader.ReadLine();

                            if (fileLine == null || count > this.MaxNumberOfRows)
                            {
                                break;
                            }

                            // Each comma gets a trailing space, so a,b,c shows as a, b, c,
                            // including commas inside quoted fields.
                            fileLine = fileLine.Replace(",", ", ");

                            stringBuilder.AppendLine(fileLine);

                            count++;
                        }
                    }

                    this.FileText = stringBuilder.ToString();
                }

            }
            catch (Exception e)
            {
                AppMessageExceptionHandler.HandleUIException(e, "UI Policy");
            }
        }

        private void ApplyDataToGridView()
        {
            try
            {
                // Columns are cleared on every call so Refresh does not stack a second set of
                // columns on top of the first.
                this.filePreviewGridView.Columns.Clear();
                var columns = this.Columns;
                // With null or empty Columns the grid is left without columns and ItemsSource is
                // not touched.
                if (columns != null)
                {
                    if (columns.Count > 0)
                    {
                        // index links the i-th column to Values[i] on every row, so each row's
                        // Values must be in the same order as Columns; both converters are created
                        // once and shared by all columns.
                        int index = 0;
                        ValueToDisplayValueMultiConverter valueToDisplayValueMultiConverter = new ValueToDisplayValueMultiConverter();
                        DataImportColumnDataTypeConverter dataImportColumnDataTypeConverter = new DataImportColumnDataTypeConverter { Columns = this.Columns };

                        foreach (var column in columns)
                        {
                            GridViewColumn gridViewColumn = new GridViewColumn {
                                Header = column.Name
                            };

                            MultiBinding multiBinding = new MultiBinding() {
                                Converter = valueToDisplayValueMultiConverter
                            };

                            // The cell text comes from ValueToDisplayValueMultiConverter, fed with
                            // the raw value and with the cell's ColumnID as converted by
                            // DataImportColumnDataTypeConverter, which was given the full Columns
                            // list.
                            multiBinding.Bindings.Add(new Binding("Values[" + index + "].Value"));

                            Binding dataImportColumnBinding = new Binding("Values[" + index + "].ColumnID") {
                                Converter = dataImportColumnDataTypeConverter
                            };
                            multiBinding.Bindings.Add(dataImportColumnBinding);

                            FrameworkElementFactory factory = new FrameworkElementFactory(typeof(TextBlock));
                            
                            factory.SetBinding(TextBlock.TextProperty, multiBinding);
                            factory.SetValue(TextBlock.TextTrimmingProperty, System.Windows.TextTrimming.CharacterEllipsis);

                            // Numeric columns are right-aligned; all cells trim overflowing text
                            // with an ellipsis.
                            if (column.DataType == ColumnDataType.Decimal || column.DataType == ColumnDataType.Integer)
                            {
                                factory.SetValue(TextBlock.TextAlignmentProperty, TextAlignment.Right);
                            }

                            DataTemplate cellTemplate = new DataTemplate{
                                VisualTree = factory
                            };

                            // Only non-string columns get validation styling: when a cell's
                            // IsValid is false its text turns red and its tooltip shows
                            // InvalidReason.
                            if (column.DataType != ColumnDataType.String)
                            {
                                DataTrigger dataTrigger = new DataTrigger
                                {
                                    Binding = new Binding("Values[" + index + "].IsValid"),
                                    Value = false,
                                };

                                dataTrigger.Setters.Add(new Setter(TextBlock.ForegroundProperty, Brushes.Red));
                                dataTrigger.Setters.Add(new Setter(TextBlock.ToolTipProperty, new Binding("Values[" + index + "].InvalidReason")));
                                cellTemplate.Triggers.Add(dataTrigger);
                            }

                            gridViewColumn.CellTemplate = cellTemplate;
                            gridViewColumn.Width = GetColumnWidthByDataType(column.DataType);

                            this.filePreviewGridView.Columns.Add(gridViewColumn);
                            index++;
                        }

                        // Rows are bound only after the columns exist, so each row is rendered
                        // with the new cell templates.
                        this.filePreviewListView.ItemsSource = this.Rows;
                    }
                }
            }
            catch (Exception e1)
            {
                // Unlike the text preview, failures here are wrapped and rethrown, so they reach
                // the caller of Refresh or the Loaded handler.
                throw new ExplorerPelneRexException("Failed to apply the data to the file sample viewer", e1);
            }
        }

        /// <summary>
        /// String columns get 200 units of width and every other data type 100.
        /// </summary>
        private int GetColumnWidthByDataType(ColumnDataType dataType)
        {
            if (dataType == ColumnDataType.String)
            {
                return 200;
            }
            else
            {
                return 100;
            }
        }
        #endregion
        public event PropertyChangedEventHandler? PropertyChanged;

        /// <summary>
        /// Raises the PropertyChanged event if needed.
        /// </summary>
        /// <param name="propertyName">(optional) The name of the property that
        /// changed.</param>
        protected void RaisePropertyChanged(
            [CallerMemberName]string? propertyName = null)
        {
            // The handler is copied to a local before the null check; CallerMemberName supplies
            // FileText when called from that setter.
            var handler = this.PropertyChanged;
            if (handler != null)
                handler(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
