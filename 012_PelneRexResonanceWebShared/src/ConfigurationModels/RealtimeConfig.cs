/*
 * Root of the configuration tree that ConfigurationHelper.Configuration holds statically. The
 * constructor fills every top-level section with a new default object or empty list and sets IsSet
 * to false. The file also defines the listener queue entries and the limits for visitor and device
 * ID checks.
 */
using System.Collections.Generic;

namespace PelneRex.Resonance.Web.Shared.ConfigurationModels
{
    /// <summary>
    /// A class to configure the entire NORTALIAWeb
    /// </summary>
    public class RealtimeConfig
    {
        #region -- Constructor --
        public RealtimeConfig()
        {
            this.NORTALIAVersion = string.Empty;

            // GetCacheHelper reads AppSettings.NORTALIAClientID and the visitor ID encryption
            // reads HashVisitorID. If this were null, the first would return a bare CacheHelper
            // and the second would return IDs unchanged.
            this.AppSettings = new ApplicationSettingsConfig();
            this.Queues = new QueuesConfig();
            this.IdentitySettings = new IdentitySettingsConfig();
            this.CacheSettings = new CacheSettingsConfig();
            // Because both lists start empty, a new instance yields empty lists from
            // GetProductRecommendationLookups and GetPluginFactories instead of logged errors.
            this.ProductRecommendations = new List<ProductRecommendationsConfig>();
            this.Plugins = new List<PluginConfig>();
            
            this.IsSet = false;

            this.BasicAuthenticationRequireToken = new BasicAuthenticationConfig();

            this.VisitorViews = new List<VisitorViewConfig>();

            this.QueueListenerConfiguration = new List<QueueListenerConfiguration>();

            this.GeolocationSettings = new GeolocationConfigSettings();

            this.IDValidationSettings = new InputValidationConfig();
        }

        #endregion
        #region -- Public Properties --
        public bool IsSet { get; set; }        
        
        public string NORTALIAVersion { get; set; }

        public ApplicationSettingsConfig AppSettings { get; set; }

        public QueuesConfig Queues { get; set; }

        public IdentitySettingsConfig IdentitySettings { get; set; }

        public CacheSettingsConfig CacheSettings { get; set; }

        public List<ProductRecommendationsConfig> ProductRecommendations { get; set; }
        
        public List<PluginConfig> Plugins { get; set; }

        public BasicAuthenticationConfig BasicAuthenticationRequireToken { get; set; }

        public List<VisitorViewConfig> VisitorViews { get; set; }

        public List<QueueListenerConfiguration> QueueListenerConfiguration { get; set; }

        public GeolocationConfigSettings GeolocationSettings { get; set; }

        public InputValidationConfig IDValidationSettings { get; set; }

        #endregion

        
    }
    
    
    

    #region -- NORTALIAListener --

    /// <summary>
    /// Has no constructor defaults, so Parameters and RepeaterParameters stay null unless set.
    /// </summary>
    public class QueueListenerConfiguration
    {
        public string Name { get; set; }

        public string SendAddressParameter { get; set; }

        public List<string> Parameters { get; set; }

        public List<string> RepeaterParameters { get; set; }
    }

    #endregion

    #region -- NORTALIAWeb Data Validation Settings --

    /// <summary>
    /// Visitor and device ID validation both start enabled, each with its own
    /// StringValidationConfig.
    /// </summary>
    public class InputValidationConfig
    {
        #region -- Constructor --
        public InputValidationConfig()
        {
            EnableVisitorIDValidation = true;
            EnableDeviceIDValidation = true;
            VisitorID = new StringValidationConfig();
            DeviceID = new StringValidationConfig();
        }
        #endregion

        public bool EnableVisitorIDValidation { get; set; }

        public StringValidationConfig VisitorID { get; set; }

        public bool EnableDeviceIDValidation { get; set; }

        public StringValidationConfig DeviceID { get; set; }
    }

    /// <summary>
    /// By default these limits describe IDs of 1 to 36 characters made of letters, digits and the
    /// eight punctuation marks in PermittedCharacters.
    /// </summary>
    public class StringValidationConfig
    {
        public StringValidationConfig()
        {
            MinimumLength = 1;
            MaximumLength = 36;
            EnableLetters = true;
            EnableNumbers = true;
            PermittedCharacters = new char[] { '-', '_', '/', '.', '@', '#', '&', '?' };
        }

        public int MinimumLength { get; set; }

        public int MaximumLength { get; set; }

        public bool EnableLetters { get; set; }

        public bool EnableNumbers { get; set; }

        public char[] PermittedCharacters { get; set; }
    }

    #endregion
}
