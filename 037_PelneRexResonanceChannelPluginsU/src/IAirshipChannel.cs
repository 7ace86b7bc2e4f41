/*
 * Settings an Airship channel supplies to AirshipApiProvider, which reads them when created.
 */
using System;
using PelneRex.Shared.Serialization;

namespace PelneRex.Resonance.ChannelPlugins.UrbanAirship
{
    public interface IAirshipChannel
    {
        Guid ID { get; }

        string BaseUrl { get; set; }
        string AppKey { get; set; }
        /// <summary>
        /// Stored encrypted; the provider decrypts it to form the Basic token.
        /// </summary>
        PasswordEncryptor AppMasterSecret { get; set; }
        string VersionSyntax { get; set; }
    }
}
