/*
 * Defines the contract for reading plugin settings by name with a fallback and a cache lifetime,
 * plus named string settings, mostly folder paths. CacheTime values are seconds:
 * PluginClusterSettings adds them to the current time as the cache expiry, and None turns caching
 * off.
 */
using System;

namespace PelneRex.Plugins.Configuration
{
    [Flags]
    public enum CacheTime
    {
        None = 0,
        OneMinute = 60,
        ThreeMinutes = 180,
        FiveMinutes = 300,
        TenMinutes = 600,
    }

    public interface IPluginClusterSettings
    {
        /// <summary>
        /// Callers get defaultValue back when the lookup throws. The default of five minutes lets
        /// repeated reads inside that window skip the lookup.
        /// </summary>
        TValue GetValue<TValue>(string parameterName, TValue defaultValue, CacheTime cacheTime = CacheTime.FiveMinutes);
        // ReSharper disable InconsistentNaming

        string AmazonSesEmailMetricsFolderPath { get; }
        string AmazonSesExternalContentProviderSettings { get; }
        string DotMailerExternalDynamicContentSharedFolderPath { get; }
        string DynUnsubscribeTempFolderPath { get; }
        string FacebookDataFileFolderPath { get; }
        string GoogleAdsCustomerMatchDataFileFolderPath { get; }
        string InstillerProcessEventFolderPathFormat { get; }
        string MessenteDataFileFolderPath { get; }
        string MobileConnectDataFileFolderPath { get; }
        string mPulseSmsMetricsFolderPath { get; }
        string OutboundDeliveryEventFolderPath { get; }
        string SendGridEmailMetricsFolderPath { get; }
        string SendGridWebAPIExternalContentProviderSettings { get; }
        string SilverpopDataFileFolderPath { get; }
        string SparkPostSaveEventFolderPathFormat { get; }
        string UrbanAirshipDataFileFolderPath { get; }
        // ReSharper restore InconsistentNaming
    }
}
