/*
 * Generates the start-of-body markup that loads the Facebook JavaScript SDK for the social plugin
 * in OwnerButton. It scans the page body's embedded objects for a Facebook login button, and only
 * when none is found does it emit the fb-root container and an asynchronous SDK loader. In every
 * other case, including a missing owner, it returns an empty string.
 */
using PelneRex.Resonance.Process.Interactions.Offers;
using PelneRex.Resonance.Process.Interactions.WebAnalytics;
using PelneRex.Shared;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace PelneRex.Resonance.Interactions.Channels.Facebook.SocialPluginInsert
{
    public class FacebookSocialPluginCodeInsert
        : WebPageCodeInsertBase
    {
        public FacebookSocialPluginInsert OwnerButton
        {
            get;
            set;
        }

        public override string GetStartBodyCodeInsert(
            IWebAdaptor webAdaptor, 
            string pageTitle, 
            Dictionary<string, object> configSettings, 
            HTMLContent bodyContent,
            int? pagePublishedID,
            Guid clientID,
            string contentFolder,
            bool isDynamicContentTrackingEnabled)
        {
            try
            {
                if (this.OwnerButton == null)
                {
                    return string.Empty;
                }

                bool isLoginButtonToBeInserted = false;
                StringBuilder code = new StringBuilder(128);

                // Keeps only embedded objects implementing IContentInsert, since only those expose
                // an EmbeddedTag to compare.
                List<IContentInsert> listOfEmbeddedContents = bodyContent.GetAllEmbeddedObjects()
                                                                         .Where(obj => obj is IContentInsert)
                                                                         .Select(obj => (IContentInsert)obj)
                                                                         .ToList();

                foreach (IContentInsert contentObj in listOfEmbeddedContents)
                {
                    // The tag is matched ignoring case, and the first match ends the scan.
                    if (string.Equals(contentObj.EmbeddedTag, "FacebookLoginButton", StringComparison.InvariantCultureIgnoreCase))
                    {
                        isLoginButtonToBeInserted = true;
                        break;
                    }
                }

                // When a login button is present nothing is emitted here; FacebookLoginCodeInsert
                // also writes fb-root and a loader with the same script id, facebook-jssdk, whose
                // existence check stops a second load.
                if (!isLoginButtonToBeInserted)
                {
                    //javascript snippet for Facebook logins
                    string script = "js.src = '//connect.facebook.net/en_US/sdk.js#xfbml=1&version=v2.3';";
                    code.AppendLine("<div id='fb-root'></div>");
                    code.AppendLine("<script>(function(d, s, id) {");
                    code.AppendLine("var js, fjs = d.getElementsByTagName(s)[0];");
                    code.AppendLine("if (d.getElementById(id)) return;");
                    code.AppendLine("js = d.createElement(s); js.id = id;");
                    code.AppendLine(script);
                    code.AppendLine("fjs.parentNode.insertBefore(js, fjs);");
                    code.AppendLine("}(document, 'script', 'facebook-jssdk'));</script>");  
                }
                
                return code.ToString();
            }
            catch (Exception ex)
            {
                // Logs the error, then rethrows with throw; so the original stack trace is kept.
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }
    }
}
