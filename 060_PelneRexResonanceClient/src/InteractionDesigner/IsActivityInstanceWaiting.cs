/*
 * Maps a result load state to a waiting flag, for example to drive a busy indicator. Only
 * EmulateComplete gives false; every other state, null, and values of any other type give true.
 */
using System;
using System.Windows.Data;
using PelneRex.Resonance.ClientFramework.ViewModels;
using PelneRex.Shared.Exceptions;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Globalization;

namespace PelneRex.Resonance.Client.InteractionDesigner
{
    [ValueConversion(typeof(ResultLoadState), typeof(bool))]
    public class IsActivityInstanceWaiting : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // The type test comes before the cast, so a null or foreign value never throws and
            // simply counts as still waiting.
            if (value is ResultLoadState
                && (ResultLoadState)value == ResultLoadState.EmulateComplete)
            {
                return false;
            }

            return true;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw PelneRexException.NotSupportedException("ConvertBack");
        }
    }
}
