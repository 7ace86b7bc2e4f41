/*
 * Maps between a database Guid and the matching `Database` object in `AvailableDatabases`, so a
 * binding can hold an ID while the control shows a `Database`. `AvailableDatabases` must be filled
 * before the binding evaluates, or `Convert` yields null.
 */
using PelneRex.Resonance.DatabaseObjects;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows.Data;

namespace PelneRex.Resonance.Client.AdministrationPages
{
    [ValueConversion(typeof(Guid), typeof(Database))]
    public class DatabaseIDConverter : IValueConverter
    {
        public List<Database> AvailableDatabases { get; set; }

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value is Guid && AvailableDatabases != null)
            {
                // No match gives null. With duplicate IDs, the first entry in list order wins.
                return AvailableDatabases.Where(database => database.ID == (Guid)value).FirstOrDefault();
            }
            return null;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value is Database)
            {
                return ((Database)value).ID;
            }
            // Any value that is not a `Database`, including null, returns null rather than an
            // empty Guid.
            return null;
        }
    }
}
