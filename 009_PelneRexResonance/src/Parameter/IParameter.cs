using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Shared.Order;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.Storage;
using System;
using System.Linq;

namespace PelneRex.Resonance.Parameter
{
    /// <summary>
    /// Parameter with its type, whether it is required, and where its value comes from.
    /// </summary>
    public interface IParameter:IMetadataListItem,IOrderedObject
    {
        #region Public Methods
        
        /// <summary>
        /// Declared data type of the value.
        /// </summary>
        ColumnDataType DataType { get; set; }

        bool IsRequired { get; set; }
        //if the parameter is system default or needs to be shipped with our product
        bool IsDefault { get; }
        //is parameter is user defined like which co could i belong to
        bool IsUserDefined { get; set; }

        /// <summary>
        /// The category of the parameter for the UI demarcation
        /// </summary>
        string Category { get; set; }

        /// <summary>
        /// Parent (ie source) collection of which we get parameters
        /// </summary>
        IParameterListBasic ParentCollection { get; set; }

        /// <summary>
        /// Wiki Page reference for this IParameter
        /// </summary>
        Guid? WikiPageID { get; set; }

        /// <summary>
        /// length of the parameter
        /// </summary>
        int Length { get; set; }

        /// <summary>
        /// create a clone of this param
        /// </summary>
        /// <returns></returns>
        IParameter Clone();
        /// <summary>
        /// determines if null value will be passed to param
        /// </summary>
        bool AllowNullValues { get; set; }

        /// <summary>
        /// get set the serializor value of the parameter.
        /// </summary>
        object SerializorValue { get; set; }

        /// <summary>
        /// Returns whether the value associated with the parameter should be assigned from a default value
        /// </summary>
        bool UseDefaultValue { get; set; }
        /// <summary>
        /// Returns whether the value associated with the parameter should be assigned from the user's variable
        /// </summary>
        bool UseSystemVariable { get; set; }
        #endregion
    }
}
