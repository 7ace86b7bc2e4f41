/*
 * Holds the settings for reading an XML file as serializable properties, using the same setter
 * pattern as the other options classes. Each setter returns early when the value is unchanged and
 * otherwise stores it and calls RaisePropertyChanged. HeaderRow, SkipLines, XMLTables,
 * XMLDataTable and DataSource also call ValidationStateChanged. The constructor applies defaults
 * through these setters. GetAnalyzer passes this object to a new FileAnalyzerXML through
 * Initialize.
 */
using PelneRex.Resonance.Process.DataIntake.Analysis;
using PelneRex.Resonance.Process.DataIntake.CodeGenerator.DataManagement.Blocks;
using PelneRex.Shared.Serialization;
using System.Collections.ObjectModel;
using System.Data;

namespace PelneRex.Resonance.Process.DataIntake.FileDefinition
{
  internal class FileOptionsXML : FileOptionsBase
  {
    string _DefaultTable;
    bool _HeaderRow;
    bool _TrimFields;
    string _QuoteCharacters;
    bool _AllowMissingFields;
    bool _AllowNewLinesInFields;
    int _SkipLines;
    int _XMLTables;
    /// <summary>
    /// The table collection is not set by the constructor, so it stays null until it is assigned.
    /// </summary>
    ObservableCollection<DataTable> _XMLDataTable;
    /// <summary>
    /// DataSource is also left null by the constructor.
    /// </summary>
    private string _DataSource;

    public FileOptionsXML()
    {
      // Because defaults go through the setters, the calls for AllowMissingFields and
      // AllowNewLinesInFields match the field defaults of false and return without notifying.
      // HeaderRow true, SkipLines 1 and XMLTables 1 do differ from their defaults, so each of
      // those calls also triggers ValidationStateChanged during construction.
      this.HeaderRow = true;
      this.TrimFields = true;
      this.QuoteCharacters = "\"";
      this.AllowMissingFields = false;
      this.AllowNewLinesInFields = false;
      this.SkipLines = 1;
      this.XMLTables = 1;
      // DefaultTable starts as an empty string instead of null, so this assignment differs from
      // the field default and raises a notification.
      this.DefaultTable = "";
    }


    [SerializorProperty("defaulttable")]
    public string DefaultTable
    {
      get
      {
        return this._DefaultTable;
      }
      set
      {
        if (this._DefaultTable == value)
          return;
        this._DefaultTable = value;
        this.RaisePropertyChanged("DefaultTable");
      }
    }

    [SerializorProperty("headerRow", Order = 1)]
    public bool HeaderRow
    {
      get
      {
        return this._HeaderRow;
      }
      set
      {
        if (this._HeaderRow == value)
          return;
        this._HeaderRow = value;
        this.RaisePropertyChanged("HeaderRow");
        ValidationStateChanged();
      }
    }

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

    [SerializorProperty("quoteCharacters")]
    public string QuoteCharacters
    {
      get
      {
        return this._QuoteCharacters;
      }
      set
      {
        if (this._QuoteCharacters == value)
          return;
        this._QuoteCharacters = value;
        this.RaisePropertyChanged("QuoteCharacters");
      }
    }

    [SerializorProperty("allowMissingFields")]
    public bool AllowMissingFields
    {
      get
      {
        return this._AllowMissingFields;
      }
      set
      {
        if (this._AllowMissingFields == value)
          return;
        this._AllowMissingFields = value;
        this.RaisePropertyChanged("AllowMissingFields");
      }
    }

    [SerializorProperty("allowNewLinesInFields")]
    public bool AllowNewLinesInFields
    {
      get
      {
        return this._AllowNewLinesInFields;
      }
      set
      {
        if (this._AllowNewLinesInFields == value)
          return;
        this._AllowNewLinesInFields = value;
        this.RaisePropertyChanged("AllowNewLinesInFields");
      }
    }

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

    [SerializorProperty("xmltables")]
    public int XMLTables
    {
      get
      {
        return this._XMLTables;
      }
      set
      {
        if (this._XMLTables == value)
          return;
        this._XMLTables = value;
        this.RaisePropertyChanged("XMLTables");
        ValidationStateChanged();
      }
    }

    [SerializorProperty("xmldatatables")]
    public ObservableCollection<DataTable> XMLDataTable
    {
      get
      {
        return this._XMLDataTable;
      }
      set
      {
        // The comparison is by reference, so assigning a new collection with the same tables still
        // notifies and validates. Adding or removing tables inside the current collection does not
        // pass through this setter.
        if (this._XMLDataTable == value)
          return;
        this._XMLDataTable = value;
        this.RaisePropertyChanged("XMLDataTable");
        ValidationStateChanged();
      }
    }

    [SerializorProperty("datasource")]
    public string DataSource
    {
      get
      {
        return this._DataSource;
      }
      set
      {
        if (this._DataSource == value)
          return;
        this._DataSource = value;
        this.RaisePropertyChanged("DataSource");
        ValidationStateChanged();
      }
    }

    public override IFileAnalyzer GetAnalyzer()
    {
      FileAnalyzerXML fileAnalyzerXml = new FileAnalyzerXML();
      // As with the other options classes, the analyzer receives this options object through
      // Initialize before it is returned.
      fileAnalyzerXml.Initialize(this);
      return fileAnalyzerXml;
    }

    public override BlockInput GetDataSourceBlock(string fileName, FileSchema schema)
    {
      return null;
    }

  }
}
