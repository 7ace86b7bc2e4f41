/*
 * Maps an EncryptionFileType to a readable label for one-way display. Only Pgp yields the PGP
 * description. Every other input, including null or a value of another type, falls through to the
 * GPG description. ConvertBack always throws a not-supported exception.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using PelneRex.Resonance.ChannelPlugins.ExactTarget.ExactTargetClient;
using PelneRex.Shared.Exceptions;

namespace PelneRex.Resonance.ChannelPlugins.ExactTarget.Converters;

public class EncryptionFileTypeConverter : IValueConverter
{
    public const string PgpDescription = "Pretty Good Privacy (PGP)";
    public const string GpgDescription = "Gnu Privacy Guard (GPG)";

    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
        if (value is EncryptionFileType && (EncryptionFileType)value == EncryptionFileType.Pgp)
        {
            return PgpDescription;
        }
        else
        {
            return GpgDescription;
        }
    }

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
    {
        throw PelneRexException.NotSupportedException(nameof(ConvertBack));
    }
}
