/*
 * Resolves plugin settings by name from the operational database and caches each result in a
 * MemoryCache owned by the instance. Every property calls GetValue with its own name and a
 * fallback, so reading one may query again once its entry expires. A failed lookup yields the
 * fallback, and the fallback is then cached like a real value.
 */
using PelneRex.Shared.Configuration;
using System;
using System.Runtime.Caching;
using System.Configuration;

namespace PelneRex.Plugins.Configuration
{
    public class PluginClusterSettings : IPluginClusterSettings
    {
        public virtual TValue GetValue<TValue>(string parameterName, TValue defaultValue, CacheTime cacheTime = CacheTime.FiveMinutes)
        {
            // The key holds only the name, not TValue, so asking for one name as two types makes
            // the cached object fail the type check and be re-read and replaced.
            var cacheKey = "PluginClusterKey--" + parameterName;
            // CacheTime.None is 0, so it skips both the cache read and the write.
            if (cacheTime > 0)
            {
                var cachedValue = SettingsMemoryCache[cacheKey];
                // A missing entry comes back as null and fails this check, as does an entry of
                // another type.
                if (cachedValue is TValue)
                {
                    return (TValue)cachedValue;
                }
            }

            // This runs outside the try, so a missing connection string fails to the caller
            // instead of giving defaultValue.
            var operationalDbConnectionString =
                ConfigurationManager.ConnectionStrings["OperationalDatabase"].ConnectionString;
            TValue value;
            try
            {
                value = ConfigurationHelper.GetValue<TValue>(operationalDbConnectionString, parameterName);
            }
            catch
            {
                // Any exception from the lookup is swallowed here.
                value = defaultValue;
            }
            if (cacheTime > 0)
            {
                // Expiry is absolute: with FiveMinutes (300), an entry set at 10:00:00 expires at
                // 10:05:00 however often it is read.
                SettingsMemoryCache.Set(cacheKey, value, DateTimeOffset.Now.AddSeconds((int)cacheTime));
            }
            return value;
        }

        // ReSharper disable InconsistentNaming
        public string AmazonSesEmailMetricsFolderPath => GetValue("AmazonSesEmailMetricsFolderPath", @"C:\temp\PelneRex\AmazonSesCallbackService");
        public string AmazonSesExternalContentProviderSettings => GetValue("AmazonSesExternalContentProviderSettings", string.Empty);
        public string DotMailerExternalDynamicContentSharedFolderPath => GetValue("DotMailerExternalDynamicContentSharedFolderPath", @"C:\temp\PelneRex\dotdigital");
        public string DynUnsubscribeTempFolderPath => GetValue("DynUnsubscribeTempFolderPath", @"C:\temp\PelneRex\DynUnsubscribe");
        public string FacebookDataFileFolderPath => GetValue("FacebookDataFileFolderPath", @"C:\temp\PelneRex\Facebook Offline Event\");
        public string GoogleAdsCustomerMatchDataFileFolderPath => GetValue("GoogleAdsCustomerMatchDataFileFolderPath", @"C:\temp\PelneRex\Google Ads Customer Match\");
        public string InstillerProcessEventFolderPathFormat => GetValue("InstillerProcessEventFolderPathFormat", @"C:\temp\PelneRex\Instiller\{0}\Processed");
        public string MessenteDataFileFolderPath => GetValue("MessenteDataFileFolderPath", @"C:\temp\PelneRex\Messente\");
        public string MobileConnectDataFileFolderPath => GetValue("MobileConnectDataFileFolderPath", @"C:\temp\PelneRex\MobileConnect\");
        public string mPulseSmsMetricsFolderPath => GetValue("mPulseSmsMetricsFolderPath", @"C:\temp\PelneRex\mPulseCallbackService");
        public string OutboundDeliveryEventFolderPath => GetValue("OutboundDeliveryEventFolderPath", @"C:\temp\PelneRex\OutboundDeliveryCallbackService");
        public string SendGridEmailMetricsFolderPath => GetValue("SendGridEmailMetricsFolderPath", @"C:\temp\PelneRex\SendGridCallbackService");
        public string SendGridWebAPIExternalContentProviderSettings => GetValue("SendGridWebAPIExternalContentProviderSettings", string.Empty);
        public string SilverpopDataFileFolderPath => GetValue("SilverpopDataFileFolderPath", @"C:\temp\PelneRex\IBM Marketing Cloud\");
        /// <summary>
        /// A composite format string with three arguments, the third taking a custom date and time
        /// pattern.
        /// </summary>
        public string SparkPostSaveEventFolderPathFormat => GetValue("SparkPostSaveEventFolderPathFormat", @"C:\temp\PelneRex\SparkPost\{0:N}\Processed\{1:N}\{2:yyyy-MM-ddThh_mm_ss}");
        public string UrbanAirshipDataFileFolderPath => GetValue("UrbanAirshipDataFileFolderPath", @"C:\temp\PelneRex\UrbanAirship");
        // ReSharper restore InconsistentNaming
        protected MemoryCache SettingsMemoryCache { get; } = new MemoryCache("PluginClusterSettings");
    }
}
