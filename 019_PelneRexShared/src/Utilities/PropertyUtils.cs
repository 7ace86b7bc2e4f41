/*
 * Reflection helpers that set one property with type conversion, or copy matching properties
 * between two objects. CopyProperties pairs properties by name and passes each value through
 * SetPropertyValue, so every copied value is converted to the destination property's type. Errors
 * are rethrown wrapped in PelneRexMiscellaneousException.
 */
using System;
using System.Reflection;
using PelneRex.Shared.Exceptions;

namespace PelneRex.Shared.Utilities;

public class PropertyUtils
{
    public static void SetPropertyValue(PropertyInfo pi, object instance, object? propertyValue)
    {
        try
        {
            // Null is written as it is, with no conversion.
            if (propertyValue == null)
            {
                pi.SetValue(instance, null, null);
            }
            else if (pi.PropertyType.GetGenericArguments() != null && pi.PropertyType.GetGenericArguments().Length > 0 && pi.PropertyType.GetGenericTypeDefinition().Equals(typeof(Nullable<>)))
            {
                // For a Nullable<T> property the value is converted to T, so a string "42" stored
                // into an int? property becomes 42. Other generic types such as List<int> fall to
                // the plain conversion below.
                var property = pi.PropertyType.GetGenericArguments()[0];

                pi.SetValue(instance, Convert.ChangeType(propertyValue, property), null);
            }
            else
            {
                pi.SetValue(instance, Convert.ChangeType(propertyValue, pi.PropertyType), null);
            }
        }
        catch (Exception ex)
        {
            // Any conversion or set failure is rethrown with the value, the property name and the
            // target type attached.
            throw PelneRexMiscellaneousException.CouldNotConvertToPropertyOfType(ex, propertyValue, pi.Name, pi.PropertyType);
        }
    }

    /// <summary>
    /// Copies every public property whose name also exists as a writable property on the destination;
    /// properties missing or get-only there are skipped, and the first failure stops the copy.
    /// </summary>
    public static void CopyProperties(object sourceObject, object destObject)
    {
        try
        {
            var srcProp = sourceObject.GetType().GetProperties();
            PropertyInfo[] objProps = destObject.GetType().GetProperties();

            foreach (var item in srcProp)
            {
                PropertyInfo? propToSet = destObject.GetType().GetProperty(item.Name);
                if (propToSet != null && propToSet.CanWrite)
                {
                    try
                    {
                        SetPropertyValue(propToSet, destObject, item.GetValue(sourceObject, null));
                    }
                    catch (Exception ex)
                    {
                        // A failure here is wrapped with the property name, then wrapped again by
                        // the outer catch.
                        throw PelneRexMiscellaneousException.FailedTopCopyPropertyFromSourceObjectToDestinationObject(ex, item.Name);
                    }
                }
            }
        }
        catch (Exception ex)
        {
            throw PelneRexMiscellaneousException.FailedToCopyThePropertiesFromTheSourceObjectToTheDestinationObject(ex);
        }
    }
}
