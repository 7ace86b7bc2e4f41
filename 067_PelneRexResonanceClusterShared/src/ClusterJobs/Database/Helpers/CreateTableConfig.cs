using System.Collections.Generic;
using PelneRex.Resonance.ClusterShared.Deployment;
using System;

namespace PelneRex.Resonance.ClusterShared.ClusterJobs.Database.Helpers
{
    /// <summary>
    /// Configuration class.
    /// </summary>
    public class CreateTableConfig
    {
        /// <summary>
        /// The table we are creating.
        /// </summary> 
        public string table { get; set; }

        /// <summary>
        /// Fields we are specifying to create.
        /// </summary> 
        public List<CreateTableField> fields { get; set; }

        /// <summary>
        /// Primary key for the table
        /// </summary> 
        public KeyConstraint primaryKey { get; set; }

        /// <summary>
        /// Indexes we will apply after the table is created.
        /// </summary> 
        public List<KeyConstraint> indexes { get; set; }
    }

    /// <summary>
    /// Fields and their characteristics for table to be created.
    /// </summary>
    public class CreateTableField
    {
        /// <summary>
        /// [field] is the name of the field
        /// </summary> 
        public string field { get; set; }

        /// <summary>
        /// [type] is the dataype of the field value
        /// of type <see cref="FieldType" />.
        /// </summary> 
        public FieldType? type { get; set; }

        /// <summary>
        /// [length] is used on string and number field types.
        /// This represents the total number of characters allowed.
        /// </summary>
        public int? length { get; set; }

        /// <summary>
        /// [nullable] is whether this field allows null values
        /// </summary> 
        public bool? nullable { get; set; }

        /// <summary>
        /// [globalUniqueGuid] indicates that the table for this record is shared between
        /// many services and that the [type] is 
        /// <see cref="FieldType.Guid" />.
        /// Done to validate we use NEWSEQUENTIALID instead of NEWID.
        /// </summary>
        public bool? globalUniqueGuid { get; set; }

        /// <summary>
        /// Is this string to be of max length
        /// </summary>
        public bool? isMaxLength { get; set; }

        /// <summary>
        /// Number of digits for a number type field, to the left and right of the decimal
        /// </summary>
        public int? precision { get; set; }

        /// <summary>
        /// The digits to the right of the decimal
        /// </summary>
        public int? scale { get; set; }

        /// <summary>
        /// If we are creating the Primary Key
        /// Note: There will still needs to be an entry in the primaryKey config property
        /// </summary>
        public bool? isIdentity { get; set; }

        /// <summary>
        /// Default value of a field. Use identity for auto-increment fields.
        /// </summary>
        public object defaultValue { get; set; }

        /// <summary>
        /// Constraint to be added to field
        /// </summary>
        public string constraint { get; set; }

        /// <summary>
        /// SQLServer Reference for value specificed by [defaultValue]
        /// </summary>
        public string SQLServer { get; set; }

        /// <summary>
        /// PostgreSQL Reference for value specificed by [defaultValue]
        /// </summary>
        public string PostgreSQL { get; set; }
    }

    /// <summary>
    /// Index and primaryKey constraints where clause to produce.
    /// </summary>
    public class KeyConstraint
    {
        /// <summary>
        /// Name of the index constraint
        /// </summary>
        public string name { get; set; }

        /// <summary>
        /// Is it Clustered 
        /// </summary>
        public bool? isClustered { get; set; }

        /// <summary>
        /// Is it unique
        /// </summary>
        public bool? isUnique { get; set; }

        /// <summary>
        /// Fields that will make up the index keys
        /// </summary>
        public List<KeyField> fields { get; set; }

        /// <summary>
        /// Fields to include as non-key field included in index
        /// </summary>
        public List<string> include { get; set; }
    }

    /// <summary>
    /// Fields for the index constraint
    /// </summary> 
    public class KeyField
    {
        /// <summary>
        /// [field] the key field in the constraint
        /// </summary> 
        public string field { get; set; }

        /// <summary>
        /// Is this in Ascending order
        /// </summary>
        public bool? isAsc { get; set; }
    }
}
