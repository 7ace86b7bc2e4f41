using PelneRex.Resonance.QueryGenerator;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.Validation;
using System;
using System.Linq;
using System.Collections.Generic;
using PelneRex.Shared.Globalization;
using PelneRex.Shared;
using System.Collections.Specialized;

namespace PelneRex.Resonance.Process.DataIntake.FileDefinition
{
  /// <summary>
  /// A definition for a datafile.
  /// </summary>
  public class FileSchema : SerializorBase
  {
    /// <summary>
    /// Backing fields for the serialized schema; most setters ignore a value equal to the current
    /// one.
    /// </summary>
    FileInstance _parentFileInstance;
    bool _isAnalysisRequired;
    LoadStrategy _strategy;
    FileFieldCollection _fields;
    string _customTableName;
    string _tablePrefix;
    string _tablePrefixTemp;
    bool _overrideTablePrefix;

    /// <summary>
    /// The file instance which contains this schema.
    /// </summary>
    [ParentSerializorObject]
    public FileInstance ParentFileInstance
    {
      get
      {
        return _parentFileInstance;
      }
      set
      {
        if (_parentFileInstance == value)
          return;

        _parentFileInstance = value;
        RaisePropertyChanged("ParentFileInstance");
      }
    }

    /// <summary>
    /// Whether or not the schema contains enough complete information to skip analysis.
    /// </summary>
    [SerializorProperty("iar", Order = 11)]
    public bool IsAnalysisRequired
    {
      get
      {
        return _isAnalysisRequired;
      }
      set
      {
        if (_isAnalysisRequired == value)
          return;

        _isAnalysisRequired = value;
        RaisePropertyChanged("IsAnalysisRequired");
      }
    }

    /// <summary>
    /// The load strategy when loading into tables.
    /// </summary>
    [SerializorProperty("ls")]
    public LoadStrategy Strategy
    {
      get
      {
        return _strategy;
      }
      set
      {
        if (_strategy == value)
          return;

        _strategy = value;
        RaisePropertyChanged("Strategy");
        // The load strategy decides whether key fields are required or forbidden, so validation is
        // refreshed.
        ValidationStateChanged();
      }
    }

    /// <summary>
    /// The fields to be loaded.
    /// </summary>
    [SerializorProperty("fields", Order = 10)]
    public FileFieldCollection Fields
    {
      get
      {
        return _fields;
      }
      set
      {
        if (_fields == value)
          return;

        // The handler and parent link are removed from the old collection first so it no longer
        // reports edits against this schema.
        if (_fields != null)
        {
          _fields.CollectionChanged -= _Fields_CollectionChanged;
          foreach (var @field in _fields)
          {
            @field.ParentSchema = null;
          }
        }

        _fields = value;

        if (_fields != null)
        {
          // Every field in the new collection is re-parented; later additions are re-parented by
          // the collection handler.
          _fields.CollectionChanged += _Fields_CollectionChanged;
          foreach (var @field in _fields)
          {
            @field.ParentSchema = this;
          }
        }

        RaisePropertyChanged("Fields");
      }
    }

    public override void PropogateSaveStatus()
    {
      base.PropogateSaveStatus();

      // Assumes Fields is not null; the constructor always assigns a collection.
      foreach (FileField field in _fields)
      {
        field.PropogateSaveStatus();
      }
    }

    /// <summary>
    /// The custom table name.
    /// </summary>
    [SerializorProperty("tn")]
    public string CustomTableName
    {
      get
      {
        return _customTableName;
      }
      set
      {
        if (_customTableName == value)
          return;

        _customTableName = value;
        RaisePropertyChanged("CustomTableName");
        ValidationStateChanged();
      }
    }

    /// <summary>
    /// The table prefix.
    /// </summary>
    [SerializorProperty("tP")]
    public string TablePrefix
    {
      get
      {
        return _tablePrefix;
      }
      set
      {
        if (_tablePrefix == value)
          return;

        _tablePrefix = value;
        RaisePropertyChanged("TablePrefix");
        ValidationStateChanged();
      }
    }
    /// <summary>
    /// Whether or not to override any existing table prefix on the file.
    /// </summary>
    [SerializorProperty("otP")]
    public bool OverrideTablePrefix
    {
      get
      {
        return _overrideTablePrefix;
      }
      set
      {
        if (_overrideTablePrefix == value)
          return;

        _overrideTablePrefix = value;
        RaisePropertyChanged("OverrideTablePrefix");
      }
    }

    /// <summary>
    /// Temporary table prefix used by the file options dialog.
    /// </summary>
    [SerializorProperty("tpT")]
    public string TablePrefixTemp
    {
      get
      {
        return _tablePrefixTemp;
      }
      set
      {
        if (_tablePrefixTemp == value)
          return;

        _tablePrefixTemp = value;
        // A non-empty temporary prefix is copied into the real prefix directly, bypassing
        // TablePrefix's notification and validation.
        if (!string.IsNullOrEmpty(value) && _tablePrefix != value)
          _tablePrefix = value;

        RaisePropertyChanged("TablePrefixTemp");
      }
    }

    protected override void AfterObjectDeserialization()
    {
      base.AfterObjectDeserialization();

      // Older saved schemas without a prefix fall back to "UD" for both the real and temporary
      // prefix.
      if (string.IsNullOrEmpty(_tablePrefix))
        _tablePrefix = "UD";
      if (string.IsNullOrEmpty(_tablePrefixTemp))
        _tablePrefixTemp = "UD";
    }

    /// <summary>
    /// The full table name.
    /// </summary>
    public string TableName
    {
      get
      {
        // With no custom name and prefix "UD", the result is "UD_UnnamedTable".
        string betterName = string.IsNullOrEmpty(_customTableName) ? "UnnamedTable" : _customTableName;

        // The prefix is added only when missing, so "UD_Sales" stays as is while "Sales" becomes
        // "UD_Sales".
        if (!betterName.StartsWith(TablePrefix + "_"))
          betterName = TablePrefix + "_" + betterName;

        // Illegal characters are stripped after trimming, so the returned name may differ from the
        // configured one.
        return QueryGeneratorHelper.RemoveIllegalCharacters(betterName.Trim());
      }
    }

    public override List<string> ValidationIssues
    {
      get
      {
        List<string> list = base.ValidationIssues;

        // Validate the table name.
        if (String.IsNullOrEmpty(CustomTableName))
          list.Add(ValidationIssue.NoTableNameHasBeenConfigured());
        else if (QueryGeneratorHelper.HasIllegalCharacters(CustomTableName))
          list.Add(ValidationIssue.TableNameContainsIllegalCharacters());
        else if (CustomTableName.Length > 50)
          list.Add(ValidationIssue.TableNameExceedsTheMaximumLengthOf50Characters());

        // Validate the table prefix.
        if (String.IsNullOrEmpty(TablePrefix))
          list.Add(ValidationIssue.NoTablePrefixHasBeenConfigured());
        else if (QueryGeneratorHelper.HasIllegalCharacters(TablePrefix))
          list.Add(ValidationIssue.TablePrefixContainsIllegalCharacters());
        else if (TablePrefix.Length > 5)
          list.Add(ValidationIssue.TablePrefixExceedsTheMaximumlengthOf5Characters());
        
        // Without a field collection only the table name and prefix checks apply.
        if (Fields == null)
          return list;

        // Validate the Field names.
        var duplicateDisplayNames = from @field in Fields
                                    group @field by @field.DisplayName into grp
                                    where grp.Count() > 1
                             select grp.Key;
        // Database name duplicates are checked only when display names are all distinct, so at
        // most one duplicate issue is reported.
        if (duplicateDisplayNames.Any())
        {
          list.Add(ValidationIssue.FileCannotHaveMultipleFieldsWithTheSameName());
        }
        else
        {
          var duplicateDatabaseNames = from @field in Fields
                                group @field by @field.DatabaseName into grp
                                where grp.Count() > 1
                                select grp.Key;

          if (duplicateDatabaseNames.Any())
          {
            list.Add(ValidationIssue.FileCannotHaveMultipleFieldsWithTheSameColumnName());
          }
        }

        // Reserved column names are compared ignoring case and only for fields that are loaded.
        var reservedFieldsUsed = from @field in Fields
                                 where _reserverFields.Exists(s => string.Equals(s, @field.DisplayName, StringComparison.InvariantCultureIgnoreCase)) && !@field.IsExcluded
                                 select @field.DisplayName;
        var reservedFieldsUsedList = reservedFieldsUsed.ToList();       
        if (reservedFieldsUsedList.Any())
        {
          foreach (var fieldName in reservedFieldsUsedList)
          {
            list.Add(ValidationIssue.FieldFieldNameIsAReservedWord(fieldName));
          }
        }

        // Validate the Fields.
        List<string> reservedWords = QueryGeneratorHelper.ReservedWords;
        foreach (FileField @field in Fields)
        {
          // Fields without a display name are reported under a shared placeholder name.
          string name = PelneRex.Shared.Globalization.Shared.UnnamedFieldString;
          if (!String.IsNullOrEmpty(@field.DisplayName))
          {
            name = @field.DisplayName;
            // The reserved word check upper-cases the name, so the reserved list is matched in
            // upper case.
            if (reservedWords.Contains(name.ToUpper()))
              list.Add(ValidationIssue.FieldFieldNameIsAReservedWord(name));
          }

          foreach (string message in @field.ValidationIssues)
            list.Add(ValidationIssue.FieldIssue(name, message));
        }

        // Validate the Schema.
        switch (Strategy)
        {
          case LoadStrategy.InsertNewIgnoreDupes:
          case LoadStrategy.InsertNewUpdateExisting:
          case LoadStrategy.UpdateOnly:
            // Key-based strategies need at least one loaded key field to match existing rows.
            if (!Fields.Where(@field => @field.IsKey && !@field.IsExcluded).Any())
              list.Add(ValidationIssue.NoKeyHasBeenSelectedWithAnInsertOnlyOrUpdateLoadStrategy());
            break;
          case LoadStrategy.AlwaysInsert:
            // Always-insert does not match existing rows, so any loaded key field is reported.
            if (Fields.Where(@field => @field.IsKey && !@field.IsExcluded).Any())
              list.Add(ValidationIssue.AKeyHasBeenSelectedWithAnAlwaysInsertLoadStrategy());
            break;
          case LoadStrategy.DeleteInsert:
            if (!Fields.Where(@field => @field.IsKey && !@field.IsExcluded).Any())
              list.Add(ValidationIssue.NoKeyHasBeenSelectedWithDeleteInsertLoadStrategy());
            break;
          // CompleteRefresh has no key rule.
          default:
            break;
        }

        // A file with a single column must load that column.
        if (Fields.Count == 1 && Fields[0].IsExcluded)
        {
          list.Add(ValidationIssue.CannotExcludeFieldFromSingleColumnFile());
        }

        int keyCount = Fields.Where(@field => @field.IsDistributionKey).Count();
        // At most four distribution key fields are allowed; excluded fields still count here.
        if (keyCount > 4)
        {
          list.Add(ValidationIssue.MaximumNumberOfDistributionKeysAllowed());
        }

        return list;
      }
    }

    /// <summary>
    /// Names the loader treats as reserved; user fields with these names are reported unless
    /// excluded.
    /// </summary>
    private List<string> _reserverFields = new List<string> { "SEQ_NUM", "Brand_DT", "JobID", "Brand_File" };

    /// <summary>
    /// Constructor.
    /// </summary>
    public FileSchema()
    {
      Fields = new FileFieldCollection();
      // New schemas default to inserting new rows and updating existing ones.
      Strategy = LoadStrategy.InsertNewUpdateExisting;
    }

    /// <summary>
    /// This event handles marking the DataFile as having been modified when any changes are made to the collection.
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    void _Fields_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
    {
      // Any add, remove or reorder marks the schema as edited; only added items need re-parenting.
      PropogateEditStatus();

      if (e.Action == NotifyCollectionChangedAction.Add && e.NewItems != null)
      {
        foreach (FileField column in e.NewItems)
          column.ParentSchema = this;
      }
    }

    public void ExpandStringFieldWidth()
    {
      // Change all the string widths.
      foreach (FileField field in Fields)
      {
        if (field.Type == FileField.FieldType.String)
        {
          // Widths are expanded first, then fixed-width fields are capped so size and max length
          // never exceed the column width.
          field.ExpandFieldWidth();

          if (field.IsFixedWidth)
          {
            field.Size = Math.Min(field.Size, field.Width);
            field.MaxLength = Math.Min(field.MaxLength, field.Width);
          }
        }
      }
    }

    /// <summary>
    /// Gets a version of this file schema that will allow any of the possible input in this file schema, including disallowing integer types.
    /// </summary>
    /// <returns></returns>
    public FileSchema GetLessRestrictiveSchema()
    {
      // Works on a serialized copy, so this schema's fields are left unchanged.
      var lessRestrictive = (FileSchema)CopySerializorObject();
      
      // The fixed-width flag is copied explicitly because the copied collection does not carry it.
      lessRestrictive.Fields.IsFixedWidth = Fields.IsFixedWidth;

      foreach (var field in lessRestrictive.Fields)
      {
        if (field.Type == FileField.FieldType.Integer)
        {
          // Integers are kept only when the name ends in a count, price, amount or number suffix
          // and has no leading zeroes; for example, "ZIP" becomes a string while "ITEM_CNT" stays
          // an integer.
          if (field.LeadingZeroes
            || (!field.DisplayName.ToUpper().EndsWith("CNT")
              && !field.DisplayName.ToUpper().EndsWith("COUNT")
              && !field.DisplayName.ToUpper().EndsWith("PRICE")
              && !field.DisplayName.ToUpper().EndsWith("AMOUNT")
              && !field.DisplayName.ToUpper().EndsWith("NUMBER")
              && !field.DisplayName.ToUpper().EndsWith("AMT")))
          {
            // Make all ints into string and that will preserve the values.
            field.Type = FileField.FieldType.String;
            // Some strings cannot currently resize down, this is the least restrictive state.
            field.Size = field.MaxLength;
            // Converted fields skip the unknown-type check, keeping the size taken from MaxLength.
            continue;
          }
        }

        if(!field.IsFieldTypeKnown)
        {
          // A complete analysis was not performed, we cannot assume this is even a number and can only preserve it as a string of max 64 characters.
          field.Type = FileField.FieldType.String;
          // Fields with an unknown type become strings of 64 characters, the widest value this
          // method assumes.
          field.Size = 64;
          field.MaxLength = 64;
        }
      }

      //Finally, expand all strings so that we don't load oversized values:
      lessRestrictive.ExpandStringFieldWidth();

      return lessRestrictive;
    }

    /// <summary>
    /// Given a new schema, compare it with the original to determine whether it is compatible.
    /// </summary>
    /// <param name="existingSchema">The new schema with which to compare the original.</param>
    /// <returns></returns>
    public CompareResults CompareSchema(FileSchema existingSchema)
    {
      List<CompareResults> results = new List<CompareResults>();

      // Fields are paired by position up to the shorter list, so extra trailing fields on either
      // side are not compared.
      for (int i = 0; i <= (new int[] { Fields.Count, existingSchema.Fields.Count }).Min() - 1; ++i)
      {
        CompareResults result;

        Fields[i].CompareField(existingSchema.Fields[i], out result);

        results.Add(result);
      }

      //If any field cannot be mapped to the existing table then we need to extend the entire table and let it migrate with the updated schema:
      if (results.Any(x => x == CompareResults.RequiresExtension))
      {
        return CompareResults.RequiresExtension;
      }

      //If any field requires a type upgrade then we need to apply automatic type conversions when the data is loaded:
      if (results.Any(x => x == CompareResults.LargeEnoughTypeConversions))
      {
        return CompareResults.LargeEnoughTypeConversions;
      }

      //If any field requires a size upgrade but the types are compatible then we need to extend it and let it migrate with the updated schema:
      if (results.Any(x => x == CompareResults.LargeEnoughNoTypeConversions))
      {
        return CompareResults.LargeEnoughNoTypeConversions;
      }

      //At this point all fields are the exact same, similar, or being resized:
      if (!results.All(x => x == CompareResults.ExactMatch))
      {
        //If the fields are not yet quite a match then we cannot proceed until the user handles those fields:
        return CompareResults.Incompatible;
      }

      return CompareResults.ExactMatch;
    }

    /// <summary>
    /// Determines whether a field name is unique in the current schema
    /// </summary>
    /// <param name="fieldName">The field name to validate.</param>
    /// <returns>A value indicating whether the field name is unique.</returns>
    public bool IsFieldNameUnique(string fieldName)
    {
      // Comparison is case-insensitive through ToUpper; a field with a null display name would
      // throw here.
      return !Fields.Where(field => field.DisplayName.ToUpper() == fieldName.ToUpper()).Any();
    }

    /// <summary>
    /// Get a list of issues stopping the expansion of a schema into the schema.
    /// </summary>
    /// <param name="schema"></param>
    /// <returns></returns>
    public List<string> GetExpansionIssues(FileSchema schema)
    {
      List<string> issues = new List<string>();

      // Fields are matched by database name ignoring case; fields absent from this schema produce
      // no issue.
      for (int i = 0; i <= schema.Fields.Count - 1; ++i)
      {
        CompareResults result = CompareResults.Incompatible;
        bool found = false;

        for (int j = 0; j <= Fields.Count - 1; ++j)
        {
          if (string.Equals(Fields[j].DatabaseName, schema.Fields[i].DatabaseName, StringComparison.InvariantCultureIgnoreCase))
          {
            Fields[j].CompareField(schema.Fields[i], out result);
            found = true;
            break;
          }
        }

        if (found)
        {
          switch (result)
          {
            case CompareResults.Incompatible:
              issues.Add((string)ValidationIssue.FieldModificationIsIncompatibleWithFormat(schema.Fields[i].DatabaseName));
              break;
            // Both size-related results are reported as a disallowed size decrease.
            case CompareResults.LargeEnoughTypeConversions:
              issues.Add((string)ValidationIssue.FieldDecreasingOfFieldSizeIsNotAllowedWithFormat(schema.Fields[i].DatabaseName));
              break;
            case CompareResults.LargeEnoughNoTypeConversions:
              issues.Add((string)ValidationIssue.FieldDecreasingOfFieldSizeIsNotAllowedWithFormat(schema.Fields[i].DatabaseName));
              break;
            case CompareResults.PrimaryKeyNotAllowed:
              issues.Add((string)ValidationIssue.FieldTheDataTypeAndSizeOfPrimaryKeyFieldCannotBeChangedWithFormat(schema.Fields[i].DatabaseName));
              break;
          }
        }
      }
      return issues;
    }

    /// <summary>
    /// Results of a comparison between two FileSchema.
    /// </summary>
    public enum CompareResults
    {
      /// <summary>
      /// The schema are incompatible, do not process.
      /// </summary>
      Incompatible = 0,
      /// <summary>
      /// The schemas are an exact match.
      /// </summary>
      ExactMatch = 1,
      /// <summary>
      /// The schemas can be merged with automatic type conversions.
      /// </summary>
      LargeEnoughTypeConversions = 2,
      /// <summary>
      /// The schemas can be merged without automatic type conversions.
      /// </summary>
      LargeEnoughNoTypeConversions = 3,
      /// <summary>
      /// The schemas can be merged with altering of the existing table.
      /// </summary>
      RequiresExtension = 4,
      /// <summary>
      /// Primary key being modified in fields.
      /// </summary>
      PrimaryKeyNotAllowed,
    }

    /// <summary>
    /// Load strategy for a file and its related table.
    /// </summary>
    public enum LoadStrategy
    {
      /// <summary>
      /// In this scenario, the table should be always deleted prior to processing.
      /// </summary>
      CompleteRefresh = 0,
      /// <summary>
      /// In this scenario, the table should be updated where the record exists, 
      /// and inserted where it doesn't.  Only inserts are actually performed.
      /// </summary>
      /// <remarks>
      /// Old name: New
      /// </remarks>
      InsertNewIgnoreDupes,
      /// <summary>
      /// In this scenario, the table should be updated where the record exists, 
      /// and inserted where it doesn't.
      /// </summary>
      /// <remarks>
      /// Old name: Full
      /// </remarks>
      InsertNewUpdateExisting,
      /// <summary>
      /// In this scenario, the table should NOT be updated where the record exists, 
      /// and inserted where it doesn't.
      /// </summary>
      /// <remarks>
      /// Old name: Update
      /// </remarks>
      UpdateOnly,
      /// <summary>
      /// In this scenario, dedupes are allowed and all records are simply inserted.
      /// </summary>
      /// <remarks>
      /// Old name: Append
      /// </remarks>
      AlwaysInsert,

      /// <summary>
      /// Delete-insert requires at least one loaded key field, as checked in validation.
      /// </summary>
      DeleteInsert,
    }
  }
}
