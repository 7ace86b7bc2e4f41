/*
 * Marks a class with plugin metadata that is read through its properties. The constructor stores
 * the identifier string as given, without parsing it. It sets IsEnabledByDefault to true and the
 * other flags to false. Title and Description prefer a localized value: when the matching key is
 * not blank, LocalizedStringValue is used with that key and the stored text is ignored.
 */
using System;

namespace PelneRex.Shared.Plugins
{
    /// <summary>
    /// This attribute is used to declare resonance plugins.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class ResonancePlugin : LocalizableAttribute
    {
        /// <summary>
        /// Backing text returned when no localization key is set.
        /// </summary>
        string _title = String.Empty;
        string _description = String.Empty;

        public ResonancePlugin(string guidID)
        {
            ID=guidID;
            IsAdministrationRequired=false;
            IsOperationsRequired=false;
            Icon=String.Empty;
            IsEnabledByDefault=true;
            UserInterfaceObjectType = null;
            IsDocumentDatabaseEnabled=false;
        }

        public string ID { get; set;}

        public string Title
        {
            get
            {
                // A whitespace-only key counts as absent, so the plain title is returned.
                if (!String.IsNullOrWhiteSpace(TitleKey))
                    return LocalizedStringValue(TitleKey);
                return _title;
            }
            set
            {
                _title=value;
            }
        }

        public string TitleKey { get; set;}

        public string Description
        {
            get
            {
                if (!String.IsNullOrWhiteSpace(DescriptionKey))
                    return LocalizedStringValue(DescriptionKey);
                return _description;
            }
            set
            {
                _description=value;
            }
        }

        public string DescriptionKey { get; set;}

        public bool IsAdministrationRequired { get; set; }
        public bool IsOperationsRequired { get; set; }

        public string Type { get; set; }
        public string XAMLFileName { get; set; }
        public string Icon { get; set; }
        public bool IsEnabledByDefault { get; set; }
        public string UserInterfaceObjectType { get; set;}
        public bool IsDocumentDatabaseEnabled { get; set; }

    }
}
