/*
 * Supplies every value of an enum type from XAML, as an array for use as an items source. The type
 * is checked when it is set: a nullable enum is validated through its underlying type, and any
 * non-enum type throws. ProvideValue then returns the underlying enum's values. For a nullable
 * type, it returns them after one extra leading element.
 */
using PelneRex.Client.Exceptions;
using System;
using System.Windows.Markup;

namespace PelneRex.Resonance.ClientFramework.Converters
{
    public class PushNotificationEnumBindingSourceExtension : MarkupExtension
    {
        private Type _enumType;

        public Type EnumType
        {
            get
            {
                return this._enumType;
            }
            set
            {
                // Setting the same type again does nothing. Null is accepted here and is only
                // rejected when a value is requested.
                if (value != this._enumType)
                {
                    if (null != value)
                    {
                        Type enumType = Nullable.GetUnderlyingType(value) ?? value;
                        if (!enumType.IsEnum)
                        {
                            throw ConverterPelneRexException.TypeMustBeForAnEnum();
                        }
                    }

                    this._enumType = value;
                }
            }
        }

        public PushNotificationEnumBindingSourceExtension() { }
        public PushNotificationEnumBindingSourceExtension(Type enumType)
        {
            this.EnumType = enumType;
        }

        public override object ProvideValue(IServiceProvider serviceProvider)
        {
            // A type must have been given, either through the constructor or the property, before
            // the extension is evaluated.
            if (null == this._enumType)
                throw ConverterPelneRexException.EnumTypeMustBeSpecified();

            Type actualEnumType = Nullable.GetUnderlyingType(this._enumType) ?? this._enumType;
            Array enumValues = Enum.GetValues(actualEnumType);

            // A plain enum type returns Enum.GetValues directly, without an extra element.
            if (actualEnumType == this._enumType)
                return enumValues;

            // For Nullable<E>, where E has members A and B, the result is [default(E), A, B]. The
            // array is typed as E, not E?, so the first slot holds E's zero value rather than
            // null.
            Array tempArray = Array.CreateInstance(actualEnumType, enumValues.Length + 1);
            enumValues.CopyTo(tempArray, 1);
            return tempArray;
        }
    }
}
