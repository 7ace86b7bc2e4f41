/*
 * Abstract base for Facebook social plugins, adding a serialized plugin name with change
 * notification, an overridable content-resource hook, an abstract HTML generator and a helper that
 * maps an enum value to its Description label.
 */
using PelneRex.Resonance.Process.Interactions.Offers;
using PelneRex.Shared.Serialization;
using System;
using System.ComponentModel;
using System.Reflection;

namespace PelneRex.Resonance.Interactions.Channels.Facebook.SocialPlugins
{
    public abstract class SocialPluginBase
        : SerializorBase
        , ISocialPlugin
    {
        private string _pluginName;

        #region Serialization Tags

        [SerializorProperty("pN")]
        public string PluginName
        {
            get
            {
                return this._pluginName;
            }
            set
            {
                // Casting to object makes this a reference comparison, so an equal string held in
                // a different instance still counts as a change and raises the event.
                if (this._pluginName == (object)value)
                {
                    return;
                }
                this._pluginName = value;
                this.RaisePropertyChanged("PluginName");
            }
        }
        #endregion

        #region Functions

        public virtual ImageContentResource CreateContentResource()
        {
            return null;
        }

        public static string GetEnumDescription(Enum value)
        {
            // Looks up the enum's field by name; a value with no named member, such as
            // (CommentsOrderBy)7, gives a null field and no attributes, so the fallback returns 7.
            FieldInfo fi = value.GetType().GetField(value.ToString());

            DescriptionAttribute[] attributes = (DescriptionAttribute[])fi?.GetCustomAttributes(typeof(DescriptionAttribute), false);

            if (attributes != null && attributes.Length > 0)
            {
                return attributes[0].Description;
            }
            else
            {
                return value.ToString();
            }
        }
        #endregion

        public abstract PelneRex.Resonance.Process.Interactions.Offers.HTMLContent GenerateHtml();
    }
}
