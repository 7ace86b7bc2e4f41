/*
 * Holds string constants, internal to this assembly, each equal to its own member name.
 */
using System.ComponentModel;

namespace PelneRex.Resonance.ChannelPlugins.Marigold.Commands
{
    /// <summary>
    /// Localizable(false) marks these strings as fixed identifiers that localization tools should
    /// leave untranslated.
    /// </summary>
    [Localizable(false)]
    internal static class RoutedCommandParameterNames
    {
        public const string DatabaseEntity = "DatabaseEntity";
        public const string PropertyMap = "PropertyMap";
        public const string BatchImportFolder = "BatchImportFolder";
        public const string SenderProfile = "SenderProfile";
        public const string HostedImageFolder = "HostedImageFolder";
        public const string FtpLocation = "FtpLocation";
    }
}
