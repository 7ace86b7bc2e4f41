/*
 * Holds the settings for reading a fixed-width file as serializable properties, then turns them
 * into an analyzer or a flat-file input block. Each property setter returns early when the value
 * is unchanged and otherwise stores it and calls RaisePropertyChanged with its name.
 * LongestLineLength and SkipLines also call ValidationStateChanged. GetAnalyzer hands this whole
 * object to a new FileAnalyzerFixedWidth. GetDataSourceBlock instead builds its block from the
 * schema passed in, and does not read RecordSize, LineBreak or the other settings held here.
 */
using PelneRex.Resonance.Process.DataIntake.Analysis;
using PelneRex.Resonance.Process.DataIntake.CodeGenerator.DataManagement;
using PelneRex.Resonance.Process.DataIntake.CodeGenerator.DataManagement.Blocks;
using PelneRex.Shared.Serialization;
using System.Collections.ObjectModel;

namespace PelneRex.Resonance.Process.DataIntake.FileDefinition
{

  /// <summary>
  /// A class to view and modify fixed width options
  /// </summary>
  public class FileOptionsFixedWidth : FileOptionsBase
  {
    int _RecordSize;
    int _Rows;
    int _DataOffset;
    bool _AllowShortLines;
    string _LineBreak;
    int _LongestLineLength;
    bool _TrimFields;
    int _SkipLines;

    /// <summary>
    /// Constructor
    /// </summary>
    public FileOptionsFixedWidth()
    {

      // Defaults go through the setters, so each one that differs from the field's default raises
      // a notification. Properties not set here keep their defaults, so SkipLines, DataOffset and
      // RecordSize start at 0 and TrimFields starts false.
      this.AllowShortLines = true;
      this.LineBreak = "\n";
      this.Encoding = "ANSI";

    }
    /// <summary>
    /// Type name
    /// </summary>
    public override string TypeName
    {
      get
      {
        return "Fixed Width";
      }
    }
    /// <summary>
    /// Record size
    /// </summary>
    [SerializorProperty("recordSize")]
    public int RecordSize
    {
      get
      {
        return this._RecordSize;
      }
      set
      {
        // The equality guard keeps repeated assignments of the same value from raising
        // notifications. Every setter in this class uses the same pattern.
        if (this._RecordSize == value)
          return;
        this._RecordSize = value;
        this.RaisePropertyChanged("RecordSize");
      }
    }
    /// <summary>
    /// Number of rows
    /// </summary>
    [SerializorProperty("rows")]
    public int Rows
    {
      get
      {
        return this._Rows;
      }
      set
      {
        if (this._Rows == value)
          return;
        this._Rows = value;
        this.RaisePropertyChanged("Rows");
      }
    }
    /// <summary>
    /// Data offset
    /// </summary>
    [SerializorProperty("dataOffset")]
    public int DataOffset
    {
      get
      {
        return this._DataOffset;
      }
      set
      {
        if (this._DataOffset == value)
          return;
        this._DataOffset = value;
        this.RaisePropertyChanged("DataOffset");
      }
    }
    /// <summary>
    /// Allow short lines
    /// </summary>
    [SerializorProperty("allowShortLines")]
    public bool AllowShortLines
    {
      get
      {
        return this._AllowShortLines;
      }
      set
      {
        if (this._AllowShortLines == value)
          return;
        this._AllowShortLines = value;
        this.RaisePropertyChanged("AllowShortLines");
      }
    }
    /// <summary>
    /// Line break
    /// </summary>
    [SerializorProperty("lineBreak")]
    public string LineBreak
    {
      get
      {
        return this._LineBreak;
      }
      set
      {
        // C# string equality compares by value, so assigning a different string instance with the
        // same characters raises nothing.
        if (this._LineBreak == value)
          return;
        this._LineBreak = value;
        this.RaisePropertyChanged("LineBreak");
      }
    }
    /// <summary>
    /// Longest line length
    /// </summary>
    [SerializorProperty("longestLineLength", Order = 2)]
    public int LongestLineLength
    {
      get
      {
        return this._LongestLineLength;
      }
      set
      {
        if (this._LongestLineLength == value)
          return;
        this._LongestLineLength = value;
        this.RaisePropertyChanged("LongestLineLength");
        // Unlike most setters here, this one also calls ValidationStateChanged after the change
        // notification.
        this.ValidationStateChanged();
      }
    }
    /// <summary>
    /// Trim fields
    /// </summary>
    [SerializorProperty("trimFields")]
    public bool TrimFields
    {
      get
      {
        return this._TrimFields;
      }
      set
      {
        if (this._TrimFields == value)
          return;
        this._TrimFields = value;
        this.RaisePropertyChanged("TrimFields");
      }
    }
    /// <summary>
    /// Skip lines
    /// </summary>
    [SerializorProperty("skipLines", Order = 2)]
    public int SkipLines
    {
      get
      {
        return this._SkipLines;
      }
      set
      {
        if (this._SkipLines == value)
          return;
        this._SkipLines = value;
        this.RaisePropertyChanged("SkipLines");
        ValidationStateChanged();
      }
    }
    /// <summary>
    /// Generates the file analyzer to analyze using these specific fixed width options.
    /// </summary>
    /// <returns></returns>
    public override IFileAnalyzer GetAnalyzer()
    {
      FileAnalyzerFixedWidth fileAnalyzerFixedWidth = new FileAnalyzerFixedWidth();
      // The analyzer is initialized with this options object before it is returned, so callers
      // receive it ready to use.
      fileAnalyzerFixedWidth.Initialize(this);
      return fileAnalyzerFixedWidth;
    }
    /// <summary>
    /// Generates a datasource block for the specific fixed width options and schema.
    /// </summary>
    /// <param name="fileName">The full file name (including path).</param>
    /// <param name="schema">The schema.</param>
    /// <returns>DataSource block</returns>
    public override BlockInput GetDataSourceBlock(string fileName, FileSchema schema)
    {
      BlockFlatFileInput obj = new BlockFlatFileInput();
      obj.Notes = string.Format("This FlatFile Source Created Automaticall by Data Intake");
      // A zero limit is paired with UseRecordLimit false, so the block reads the file without a
      // record cap.
      obj.RecordLimit = 0;
      obj.UseRecordLimit = false;
      obj.UseSchema = false;
      obj.DataFile = fileName;
      obj.InputSchema = schema;
      obj.Fields = new ObservableCollection<DataManagementDataType>();
      // Record termination is fixed to "eol" and does not take this object's LineBreak value.
      obj.RecordTermination = "eol";
      // Fields are added in schema order, and block fields line up with schema fields by index. A
      // null schema or a null Fields collection throws here.
      for (int index = 0; index < schema.Fields.Count; ++index)
      {
        FileField field = schema.Fields[index];

        obj.Fields.Add(new DataManagementDataType(field, false));

        // The block's RecordSize grows by each field's Width. For example, widths 5, 10 and 3 add
        // 18 to whatever RecordSize the new block starts with.
        obj.RecordSize += field.Width;

      }
      return obj;
    }
  }
}
