/*
 * Generates the HTML and JavaScript a page needs for the Facebook login button in OwnerButton. The
 * start-of-body insert loads the Facebook JavaScript SDK asynchronously, initializes it with the
 * button's app ID and checks login status, calling requestFBParam for a connected visitor. The
 * end-of-body insert defines requestFBParam, which collects the data edges allowed by the button's
 * permissions and passes them with the API address, client ID, page ID and reloadPage to
 * CacheFBParam. Both methods return an empty string when there is no owner button.
 */
using PelneRex.Resonance.Process.Interactions.Offers;
using PelneRex.Resonance.Process.Interactions.WebAnalytics;
using PelneRex.Shared;
using PelneRex.Shared.Serialization;
using System;
using System.Collections.Generic;
using System.Text;
using PelneRex.Resonance.Process.Interactions.Web;

namespace PelneRex.Resonance.Interactions.Channels.Facebook.LoginButtonInsert
{
    public class FacebookLoginCodeInsert
        : WebPageCodeInsertBase
    {
        public FacebookLoginButtonInsert OwnerButton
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

                StringBuilder code = new StringBuilder(128);

                // Container element the Facebook SDK expects on the page, written before the
                // loader script.
                code.AppendLine("<div id='fb-root'></div>");

                //javascript snippet for Facebook logins
                string script = "js.src = 'http://connect.facebook.net/en_US/all.js';";

                // This null check runs before the ID is defaulted to 0 further down, so only pages
                // that have a published ID get the protocol-relative source, which follows the
                // page's own scheme.
                if (pagePublishedID != null)
                {
                    script = "js.src = '//connect.facebook.net/en_US/all.js';";
                }

                // Collects an optional else branch that is appended straight after the connected
                // check inside the getLoginStatus callback; it must begin with else to attach to
                // that if, and stays empty when neither tracking nor reload applies.
                StringBuilder dynamicCodeBuilder = new StringBuilder(128);
                
                // With tracking on and a realtime API address configured, the not-connected branch
                // reports Facebook_Is_Logged_In as false to that API; without the address, control
                // falls to the reload-only branch.
                if (isDynamicContentTrackingEnabled && configSettings.ContainsKey("RealtimeAPIAddress"))
                {
                    string apiAddress = InteractionAPIService.GetAPIServiceAddress((string)configSettings["RealtimeAPIAddress"]);

                    if(pagePublishedID == null)
                    {
                        pagePublishedID = 0;
                    }

                    dynamicCodeBuilder.AppendLine("else{");                    
                    dynamicCodeBuilder.AppendLine($"submitVisitorParameter('{apiAddress}', 'Facebook_Is_Logged_In', 'false', '{clientID.ToString()}', '{pagePublishedID.Value}');");                    
                    
                    // Only the not-connected branch sets reloadPage to true; the connected branch
                    // resets it to false.
                    if (this.OwnerButton.IsReloadPageOnLoginEnabled)
                    {
                        dynamicCodeBuilder.AppendLine("reloadPage = true;");
                    }

                    dynamicCodeBuilder.AppendLine("}");

                }                
                else  if(this.OwnerButton.IsReloadPageOnLoginEnabled)
                {
                    dynamicCodeBuilder.AppendLine("else{");
                    dynamicCodeBuilder.AppendLine("reloadPage = true;");
                    dynamicCodeBuilder.AppendLine("}");
                }

                code.AppendLine("<script>");
                // Declared at page scope so both this callback and requestFBParam from the
                // end-of-body script can read it; it starts false.
                code.AppendLine("var reloadPage = false;");
                code.AppendLine("window.fbAsyncInit = function() {");
                code.AppendLine("FB.init({");
                code.AppendLine($"    appId      : '{this.OwnerButton.AppID}',");
                code.AppendLine("  status     : true, ");
                code.AppendLine("  cookie     : true, ");
                code.AppendLine("  xfbml      : true  ");
                code.AppendLine("});");
                code.AppendLine("");

                if (this.OwnerButton.IsReloadPageOnLoginEnabled)
                {
                    // With reload enabled, the getLoginStatus call that follows is emitted as the
                    // right-hand side of a currentStatus assignment, because the next lines
                    // continue the same statement.
                    code.AppendLine("var currentStatus = ");
                    code.AppendLine("");
                }                

                code.AppendLine("FB.getLoginStatus(function(response) {");
                code.AppendLine("if (response.status === 'connected') {");                
                // requestFBParam is defined by the script that GetEndBodyCodeInsert emits at the
                // end of the body.
                code.AppendLine("requestFBParam();");
                code.AppendLine("reloadPage = false;");
                code.AppendLine("}");
                code.Append(dynamicCodeBuilder);
                code.AppendLine("});");
                code.AppendLine("};");
                code.AppendLine("");
                code.AppendLine("(function(d){");
                // Standard async loader: it stops if an element with id facebook-jssdk already
                // exists, so a second loader using that id, such as the social plugin insert's,
                // does nothing.
                code.AppendLine("var js, id = 'facebook-jssdk', ref = d.getElementsByTagName('script')[0];");
                code.AppendLine("if (d.getElementById(id)) {return;}");
                code.AppendLine("js = d.createElement('script'); js.id = id; js.async = true;");
                code.AppendLine(script);
                code.AppendLine("ref.parentNode.insertBefore(js, ref);");
                code.AppendLine("}(document));");
                code.AppendLine("</script>");

                return code.ToString();
            }
            catch (Exception ex)
            {
                // Logs the error, then rethrows with throw; so the original stack trace reaches
                // the caller.
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        public override string GetEndBodyCodeInsert(IWebAdaptor webAdaptor, string pageTitle, Dictionary<string, object> configSettings, HTMLContent bodyContent, int? pagePublishedID, Guid clientID, string contentFolder, bool isDynamicContentTrackingEnabled, bool disableWebTracking)
        {
            try
            {
                if (this.OwnerButton == null)
                {
                    return string.Empty;
                }

                // Only an explicit true continues; any other value returns an empty insert.
                if (this.OwnerButton.IsDynamicContentActivated != true)
                {
                    return string.Empty;
                }

                if (!configSettings.ContainsKey("RealtimeAPIAddress"))
                {
                    return string.Empty;
                }

                string apiAddress = InteractionAPIService.GetAPIServiceAddress((string)configSettings["RealtimeAPIAddress"]);

                if (pagePublishedID == null)
                {
                    pagePublishedID = 0;
                }

                StringBuilder code = new StringBuilder(128);

                code.AppendLine("<script>");
                code.AppendLine("function requestFBParam(){");
                code.AppendLine("var edges = new Array();");

                // Advances only when a permission maps to an edge, keeping the JavaScript array
                // indices contiguous. Example: permissions user_likes, email, USER_EVENTS give
                // edges[0] = '{"likes"}' and edges[1] = '{"events"}', and email is skipped.
                int permissionCounter = 0;

                foreach (FacebookPermission perm in this.OwnerButton.LoginPermissions)
                {
                    // Blank names are skipped, and the four recognized names are matched ignoring
                    // case.
                    if (!string.IsNullOrWhiteSpace(perm.PermissionName))
                    {
                        if (perm.PermissionName.Equals("user_activities", StringComparison.InvariantCultureIgnoreCase))
                        {
                            code.AppendLine($"edges[{permissionCounter}] = '{{\"activities\"}}';");
                            permissionCounter++;
                        }
                        else if (perm.PermissionName.Equals("user_events", StringComparison.InvariantCultureIgnoreCase))
                        {
                            code.AppendLine($"edges[{permissionCounter}] = '{{\"events\"}}';");
                            permissionCounter++;
                        }
                        else if (perm.PermissionName.Equals("user_interests", StringComparison.InvariantCultureIgnoreCase))
                        {
                            code.AppendLine($"edges[{permissionCounter}] = '{{\"interests\"}}';");
                            permissionCounter++;
                        }
                        else if (perm.PermissionName.Equals("user_likes", StringComparison.InvariantCultureIgnoreCase))
                        {
                            code.AppendLine($"edges[{permissionCounter}] = '{{\"likes\"}}';");
                            permissionCounter++;
                        }
                    }
                }

                code.AppendLine($"CacheFBParam(FB, '{apiAddress}', '{clientID.ToString()}', '{pagePublishedID.Value}', edges, reloadPage);");
                code.AppendLine("}");
                code.AppendLine("</script>");

                return code.ToString();
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }
    }
}
