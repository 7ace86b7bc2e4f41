/*
 * Models a web offer template that is published as one landing page with numbered slots, and
 * builds the HTML and JavaScript that page needs. Slots live in an observed ordered collection.
 * Adding a slot makes this template its parent and, when its key is not positive, gives it the
 * next key after the current maximum. Removing a slot clears its parent, and every collection
 * change marks the template edited and revalidates it. The publish ID, landing page name and slot
 * keys go into the web channel adapter added by SetOfferContext and into the generated scripts,
 * where the cookies ctid and k plus a slot key choose which published file each div loads.
 * CreateDeveloperResources returns the cookie script and the div-loading script together,
 * GetLandingPageBodyScript calls into those functions, and CreateHTMLHelp lists test links that
 * set the same URL parameters.
 */
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.Process.Interactions.Channels;
using PelneRex.Resonance.Process.Interactions.WebAnalytics;
using PelneRex.Resonance.Process.Interactions.Workflow;
using PelneRex.Resonance.Shared;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using PelneRex.Shared.Globalization;
using PelneRex.Shared.Order;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.SessionStorage;
using PelneRex.Shared.Validation;
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Text;

namespace PelneRex.Resonance.Process.Interactions.Offers
{
    /// <summary>
    /// A dynamic web template.
    /// </summary>
    public class WebTemplate : OfferTemplateBase
    {
        /// <summary>
        /// Created in the constructor and again by ResetID, and copied into each WebChannelAdapter
        /// that SetOfferContext adds, so the adapter carries this template's publish identity.
        /// </summary>
        private Guid _PublishID;
        private WebPublishSiteMap _PublishSiteMap;
        private WebPublishFolder _PublishFolder;
        private string _LandingPageName;
        /// <summary>
        /// Replaced only through the WebSlots property, so the CollectionChanged handler stays
        /// attached to whichever collection is current.
        /// </summary>
        private OrderedCollection<WebSlot> _WebSlots;

        /// <summary>
        /// Create a new instance.
        /// </summary>
        public WebTemplate()
        {
            this._PublishID = Guid.NewGuid();
            // Assigned through the property rather than the field so the collection-changed
            // handler is attached from the start.
            this.WebSlots = new OrderedCollection<WebSlot>();
        }

        /// <summary>
        /// Name of this offer type.
        /// </summary>
        public override string TypeName
        {
            get
            {
                return "Web Content";
            }
        }

        /// <summary>
        /// This type of channel.
        /// </summary>
        public override DeliveryTypes DeliveryType
        {
            get
            {
                return DeliveryTypes.DirectNonFulfillment;
            }
        }

        /// <summary>
        /// The name of the way to deliver this type of offer.
        /// </summary>
        public override string DeliveryMethod
        {
            get
            {
                return "Web";
            }
        }

        /// <summary>
        /// The unique ID of this publish.
        /// </summary>
        [SerializorProperty("pID")]
        public Guid PublishID
        {
            get
            {
                return this._PublishID;
            }
            set
            {
                if (this._PublishID != value)
                {
                    this._PublishID = value;
                    this.RaisePropertyChanged(nameof(PublishID));
                }
            }
        }

        /// <summary>
        /// Add web adapters to the interaction, so that the interaction will output the parameters required when publishing this web page.
        /// </summary>
        /// <param name="context"></param>
        /// <param name="channel"></param>
        public override void SetOfferContext(OfferContext context, IChannel channel)
        {
            // An adapter is added only once per landing page: if the context already holds a
            // WebChannelAdapter whose WebSiteURL equals the landing page name, nothing more is
            // done.
            bool wasAdded = context.WebAdapters.Where(adpt => adpt is WebChannelAdapter && adpt.WebSiteURL == this._LandingPageName).Any();

            if (!wasAdded)
            {
                // Needs a non-null landing page name. The extension test ignores case, so
                // 'offers.HTML' is kept as it is, while 'offers' becomes 'offers.htm' and
                // 'offers.aspx' becomes 'offers.aspx.htm'.
                string url = this._LandingPageName;
                if (!url.ToLower().EndsWith(".htm") && !url.ToLower().EndsWith(".html"))
                {
                    url = $"{url}.htm";
                }
                var adpt = new WebChannelAdapter()
                {
                    PublishID = this._PublishID,
                    WebSiteURL = url,
                };
                context.WebAdapters.Add(adpt);
            }
        }

        /// <summary>
        /// The site map where the web content will be published to.
        /// </summary>
        [SerializorProperty("pbS", Order = 10, IsUpdatableFromSession = true)]
        public WebPublishSiteMap WebPublishSiteMap
        {
            get
            {
                return this._PublishSiteMap;
            }
            set
            {
                // Only a real change raises PropertyChanged and a revalidation, because
                // ValidationIssues reports a missing site map.
                if (this._PublishSiteMap != value)
                {
                    this._PublishSiteMap = value;
                    this.RaisePropertyChanged(nameof(WebPublishSiteMap));
                    this.ValidationStateChanged();
                }
            }
        }

        /// <summary>
        /// The folder where the landing page will be published to.
        /// </summary>
        [SerializorProperty("pbF", Order = 11, ResetIDEnabled = false)]
        public WebPublishFolder PublishFolder
        {
            get
            {
                return this._PublishFolder;
            }
            set
            {
                // A missing folder is a validation issue, and CreateHTMLHelp needs the folder to
                // build the test URL, so a change re-runs validation.
                if (this._PublishFolder != value)
                {
                    this._PublishFolder = value;
                    this.RaisePropertyChanged(nameof(PublishFolder));
                    this.ValidationStateChanged();
                }
            }
        }

        /// <summary>
        /// The name of the page where the dynamic content is aggregated.
        /// </summary>
        [SerializorProperty("lpN")]
        public string LandingPageName
        {
            get
            {
                return this._LandingPageName;
            }
            set
            {
                // The name feeds the adapter URL, the test links and the chain of landing page
                // checks in ValidationIssues, so each change triggers revalidation.
                if (this._LandingPageName != value)
                {
                    this._LandingPageName = value;
                    this.RaisePropertyChanged(nameof(LandingPageName));
                    this.ValidationStateChanged();
                }
            }
        }

        /// <summary>
        /// Web slots.
        /// </summary>
        [SerializorProperty("wS", PropogateSaveStatus = true)]
        public OrderedCollection<WebSlot> WebSlots
        {
            get
            {
                return this._WebSlots;
            }
            set
            {
                if (this._WebSlots != value)
                {
                    // The handler is removed from the outgoing collection before the swap, so
                    // later edits to it no longer set parents or keys on this template. Slots
                    // already inside the incoming collection get no parent or key here; only later
                    // Add events do that.
                    if (this._WebSlots != null)
                        this._WebSlots.CollectionChanged -= this._WebSlots_CollectionChanged;
                    this._WebSlots = value;
                    if (this._WebSlots != null)
                        this._WebSlots.CollectionChanged += this._WebSlots_CollectionChanged;
                    this.RaisePropertyChanged(nameof(WebSlots));
                }
            }
        }

        private void _WebSlots_CollectionChanged(object? sender, NotifyCollectionChangedEventArgs e)
        {
            // Only Add and Remove touch the slots themselves. Other actions, such as Replace or
            // Reset, fall through to the edit and validation notices without changing parents or
            // keys.
            if (e.Action == NotifyCollectionChangedAction.Add)
            {
                foreach (var item in e.NewItems!.OfType<WebSlot>())
                {
                    item.ParentTemplate = this;

                    // A key of zero or less means the slot has none yet. The new key is one above
                    // the highest key in the collection, and gaps are not reused: with keys 2 and
                    // 5 a new slot gets 6. If every key is zero or less, the slot gets 1.
                    if (item.Key <= 0)
                    {
                        item.Key = this._WebSlots.Select(ws => ws.Key).Max();
                        if (item.Key <= 0)
                        {
                            item.Key = 1;
                        }
                        else
                        {
                            item.Key++;
                        }
                    }
                }
            }
            else if (e.Action == NotifyCollectionChangedAction.Remove)
            {
                foreach (var item in e.OldItems!.OfType<WebSlot>())
                {
                    // A removed slot no longer points back at this template.
                    item.ParentTemplate = null;
                }
            }

            // Runs for every collection action, so any slot change marks the template as edited
            // and re-evaluates the slot-related validation issues.
            this.PropogateEditStatus();
            this.ValidationStateChanged();
        }

        /// <summary>
        /// Reset the ID of this instance and all child instances.
        /// </summary>
        public override void ResetID()
        {
            // The base reset runs first. A fresh PublishID is then assigned through the property
            // so PropertyChanged fires for it. Adapters built earlier keep the old Guid value they
            // were given.
            base.ResetID();

            this.PublishID = Guid.NewGuid();
        }

        internal WebSlot AddLandingPageSlot(DynamicContent content)
        {
            try
            {
                // The new slot's Name and DivName are the same, so the div that the scripts fill
                // carries the slot name.
                string baseSlotName = "NORTALIADynSlot";

                int index = 1;
                string currentName = baseSlotName + index;

                // Slot names are numbered from 1 upward, and the first number not already used is
                // taken. With slots NORTALIADynSlot1 and NORTALIADynSlot2 the new slot becomes NORTALIADynSlot3;
                // a gap such as a missing NORTALIADynSlot2 is filled first.
                while (this._WebSlots.Where(slot => slot.Name == currentName).Any())
                {
                    index++;
                    currentName = baseSlotName + index;
                }

                // Key is not set here. Adding the slot to the collection raises the handler, which
                // sets ParentTemplate and assigns the next key when Key is not positive.
                var newSlot = new WebSlot()
                {
                    Name = currentName,
                    DivName = currentName,
                    Content = content,
                };

                this._WebSlots.Add(newSlot);
                return newSlot;
            }
            catch (Exception e)
            {
                // The error is logged and rethrown with a bare throw, which keeps the original
                // stack trace. CreateDeveloperResources, CreateHTMLHelp and
                // UpdateFromSessionObjects follow the same pattern.
                LoggerHelper.HandleException(e, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Creates the developer resources for the landing page.
        /// </summary>
        /// <param name="contentID"></param>
        /// <returns></returns>
        public WebChannelResources CreateDeveloperResources(int contentID, string externalPublishURL)
        {
            try
            {
                // Pairs the cookie script, which stores ctid and the per-slot k values taken from
                // the URL, with the script that loads each slot's published file into its div. The
                // loader reads those cookies as soon as it runs, so the cookie script needs to
                // have run before it on the page.
                return new WebChannelResources()
                {
                    SetCookieScript = GetSetCookieScript(contentID),
                    MapContentScript = CreateLoadHTMLScript(externalPublishURL),
                };
            }
            catch (Exception e)
            {
                LoggerHelper.HandleException(e, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Generate the body script for the landing page.
        /// </summary>
        /// <param name="contentID"></param>
        /// <returns></returns>
        public string GetLandingPageBodyScript(int contentID, string contentFolder, int? pageInstanceID, string server, Guid? clientID)
        {
            if (!String.IsNullOrEmpty(server))
            {
                server = server.TrimEnd('/').ToLower();
                server = server.Replace("http://", "");
                server = server.Replace("https://", "");
            }
            // A missing client ID is replaced by Guid.Empty so the later clientID.ToString()
            // always has a value to write.
            if (!clientID.HasValue)
            {
                clientID = Guid.Empty;
            }

            // Builds a comma-separated list of quoted slot keys in collection order: keys 1 and 3
            // give "1","3".
            StringBuilder contentKeysList = new StringBuilder(128);
            foreach (WebSlot slot in this._WebSlots)
            {
                if (contentKeysList.Length > 0) contentKeysList.Append(",");

                contentKeysList.Append(String.Format("\"{0}\"", slot.Key.ToString()));
            }

            StringBuilder sb = new StringBuilder(128);
            sb.AppendLine("<script type=\"text/javascript\">");
            sb.AppendLine("	//Web offer set");
            // Calls the function that GetSetCookieScript defines, with the same 30-day cookie
            // lifespan. For content ID 42 and keys 1 and 3 this writes
            // setNORTALIAWebOfferParams(42, ["1","3"], 30);. The tab characters inside the
            // literals only indent the generated script.
            sb.AppendLine(String.Format("	setNORTALIAWebOfferParams({0}, [{1}], 30);", contentID, contentKeysList));

            foreach (WebSlot slot in this._WebSlots)
            {
                // Dynamic content without real-time generation gets the seven-argument call, which
                // carries the page instance ID, the content's PublishID, the server and the client
                // ID. Every other slot, including one with no content, gets the three-argument
                // form with only div, key and folder. The folder is written with a '/' appended.
                if (slot.Content is DynamicContent && !(slot.Content as DynamicContent).IsRealtimeDynamicEnabled)
                {
                    // Set to 0 on the first such slot and left at 0 for later ones, so a null page
                    // instance ID is written as 0.
                    if (pageInstanceID == null)
                        pageInstanceID = 0;
                    sb.AppendLine(String.Format("	loadNORTALIADiv('{0}', '{1}', '{2}/', '{3}', '{4}', '{5}', '{6}');", slot.DivName, slot.Key, contentFolder, pageInstanceID.Value, (slot.Content as DynamicContent).PublishID.ToString(), server, clientID.ToString()));
                }
                else
                {
                    sb.AppendLine(String.Format("	loadNORTALIADiv('{0}', '{1}', '{2}/');", slot.DivName, slot.Key, contentFolder));
                }
            }

            sb.AppendLine("</script>");

            return sb.ToString();
        }

        /// <summary>
        /// Get the cookies script.
        /// </summary>
        /// <returns></returns>
        private string GetSetCookieScript(int contentID)
        {
            // The same quoted key list as in the body script, here placed inside new Array(...).
            // Quoting means a single key gives a one-element array, whereas a lone number passed
            // to new Array would set the array's length instead. With no slots this becomes new
            // Array(), and only ctid is set.
            StringBuilder contentKeysList = new StringBuilder(128);
            foreach (WebSlot slot in this._WebSlots)
            {
                if (contentKeysList.Length > 0) contentKeysList.Append(",");

                contentKeysList.Append(String.Format("\"{0}\"", slot.Key.ToString()));
            }

            StringBuilder sb = new StringBuilder(128);
            sb.AppendLine("<script type=\"text/javascript\">");
            sb.AppendLine("");
            sb.AppendLine("	//array of content keys that have been published");
            sb.AppendLine($"	var contentKeys = new Array({contentKeysList});");
            sb.AppendLine("");
            sb.AppendLine("	//Default content id is used when no other content id is found in URL");
            // The default content ID is written as a JavaScript string. It is used only when
            // neither the URL nor an existing cookie supplies ctid.
            sb.AppendLine(String.Format("	var defaultContentID = \"{0}\";", contentID.ToString()));
            sb.AppendLine("");
            sb.AppendLine("	//Lifespan in days of the cookie");
            sb.AppendLine("	var cookiesLifeSpan = 30;");
            sb.AppendLine("");
            sb.AppendLine("	//Sets the cookies with the NORTALIA URL parameters");
            sb.AppendLine("	setNORTALIAWebOfferParams(defaultContentID, contentKeys, cookiesLifeSpan);");
            sb.AppendLine("");
            sb.AppendLine("	function setNORTALIAWebOfferParams(defaultContentID, contentKeys, cookiesLifeSpan) {");
            // A URL parameter always wins: ctid or kN in the query string overwrites the cookie. A
            // missing parameter leaves an existing cookie alone and creates one only when none
            // exists, holding the default ID, or "0" for a slot key. For example, ?ctid=7&k3=12
            // sets ctid to 7 and k3 to 12, while k1 keeps its old value or becomes 0.
            sb.AppendLine("		var urlParams = getNORTALIAParamUrlVars();");
            sb.AppendLine("");
            sb.AppendLine("		//set the content id cookie");
            sb.AppendLine("		var contentID = urlParams[\"ctid\"];");
            sb.AppendLine("		if (contentID == undefined) {");
            sb.AppendLine("			//check if cookie is already there");
            sb.AppendLine("			if (getCookie(\"ctid\") == undefined) {");
            sb.AppendLine("				setCookie(\"ctid\", defaultContentID, cookiesLifeSpan);");
            sb.AppendLine("			}");
            sb.AppendLine("		}");
            sb.AppendLine("		else {");
            sb.AppendLine("			setCookie(\"ctid\", contentID, cookiesLifeSpan);");
            sb.AppendLine("		}");
            sb.AppendLine("");
            sb.AppendLine("		//set the content key cookies");
            sb.AppendLine("		for (var i = 0; i < contentKeys.length; i++) {");
            sb.AppendLine("			var keyParam = \"k\" + contentKeys[i];");
            sb.AppendLine("			var keyValue = urlParams[keyParam];");
            sb.AppendLine("			if (keyValue == undefined) {");
            sb.AppendLine("				if (getCookie(keyParam) == undefined) {");
            sb.AppendLine("					setCookie(keyParam, \"0\", cookiesLifeSpan);");
            sb.AppendLine("				}");
            sb.AppendLine("			}");
            sb.AppendLine("			else {");
            sb.AppendLine("				setCookie(keyParam, keyValue, cookiesLifeSpan);");
            sb.AppendLine("			}");
            sb.AppendLine("		}");
            sb.AppendLine("	}");
            sb.AppendLine("");
            sb.AppendLine("	//Get the required parameters from the URL");
            sb.AppendLine("	function getNORTALIAParamUrlVars() {");
            sb.AppendLine("		var vars = {};");
            // The regex walks every ?name=value or &name=value pair in the full href and records
            // it in vars. Replace is used only for its callback. Values are taken as they appear,
            // without URL decoding, and a repeated name keeps its last value.
            sb.AppendLine("		var parts = window.location.href.replace(/[?&]+([^=&]+)=([^&]*)/gi, function (m, key, value) {");
            sb.AppendLine("			vars[key] = value;");
            sb.AppendLine("		});");
            sb.AppendLine("		return vars;");
            sb.AppendLine("	}");
            sb.AppendLine("");
            sb.AppendLine("	//Set cookie value function");
            sb.AppendLine("	function setCookie(c_name, value, exdays) {");
            sb.AppendLine("		var exdate = new Date();");
            sb.AppendLine("		exdate.setDate(exdate.getDate() + exdays);");
            // The value is escape()d here and unescape()d in getCookie, so the pair round-trips.
            // The expiry is exdays days from now, written in UTC.
            sb.AppendLine("		var c_value = escape(value) + ((exdays == null) ? \"\" : \"; expires=\" + exdate.toUTCString());");
            sb.AppendLine("		document.cookie = c_name + \"=\" + c_value;");
            sb.AppendLine("	}");
            sb.AppendLine("");
            sb.AppendLine("	//Get cookie value function");
            sb.AppendLine("	function getCookie(c_name) {");
            // Splits document.cookie on ';', trims each name and returns the unescaped value of
            // the first exact match. When no cookie matches, the function ends without a return
            // and yields undefined, which the callers test for.
            sb.AppendLine("		var i, x, y, ARRcookies = document.cookie.split(\";\");");
            sb.AppendLine("		for (i = 0; i < ARRcookies.length; i++) {");
            sb.AppendLine("			x = ARRcookies[i].substr(0, ARRcookies[i].indexOf(\"=\"));");
            sb.AppendLine("			y = ARRcookies[i].substr(ARRcookies[i].indexOf(\"=\") + 1);");
            sb.AppendLine("			x = x.replace(/^\\s+|\\s+$/g, \"\");");
            sb.AppendLine("			if (x == c_name) {");
            sb.AppendLine("				return unescape(y);");
            sb.AppendLine("			}");
            sb.AppendLine("		}");
            sb.AppendLine("	}");
            sb.AppendLine("</script>");

            return sb.ToString();
        }

        /// <summary>
        /// Creates a scrip that will create iframes with the content.
        /// </summary>
        /// <param name="externalPublishURL"></param>
        /// <returns></returns>
        private string CreateIFrameScript(string externalPublishURL)
        {
            if (!externalPublishURL.EndsWith('/'))
            {
                externalPublishURL = $"{externalPublishURL}/";
            }

            StringBuilder sb = new StringBuilder(128);
            sb.AppendLine("<script type=\"text/javascript\">");
            sb.AppendLine("");
            sb.AppendLine("	//address of the NORTALIA published content");
            sb.AppendLine($"	var address = \"{externalPublishURL}\";");
            sb.AppendLine("");
            sb.AppendLine("	//Map the divs to the content keys");
            foreach (WebSlot slot in this._WebSlots)
            {
                sb.AppendLine($"	setNORTALIAFrame(\"{slot.DivName}\", \"{slot.Key.ToString()}\", address);");
            }
            sb.AppendLine("");
            sb.AppendLine("	//sets the div with an iframe the loads the relevant content");
            sb.AppendLine("	function setNORTALIAFrame(divName, key, address) {");
            sb.AppendLine("		var el = document.createElement(\"iframe\");");
            sb.AppendLine("		el.setAttribute('src', getWebChannelLink(key, address));");
            sb.AppendLine("		el.setAttribute('frameborder', '0');");
            sb.AppendLine("		el.setAttribute('width', '100%');");
            sb.AppendLine("		el.setAttribute('height', '100%');");
            sb.AppendLine("		document.getElementById(divName).appendChild(el);");
            sb.AppendLine("	}");
            sb.AppendLine("");
            sb.AppendLine("	//build the URL");
            sb.AppendLine("	function getWebChannelLink(key, address) {");
            sb.AppendLine("		var contentID = getCookie(\"ctid\");");
            sb.AppendLine("		var keyValue = getCookie(\"k\" + key);");
            sb.AppendLine("		return address + contentID + \"/\" + key + \"/\" + keyValue + \".htm\";");
            sb.AppendLine("	}");
            sb.AppendLine("");
            sb.AppendLine("	//Get cookie value function");
            sb.AppendLine("	function getCookie(c_name) {");
            sb.AppendLine("		var i, x, y, ARRcookies = document.cookie.split(\";\");");
            sb.AppendLine("		for (i = 0; i < ARRcookies.length; i++) {");
            sb.AppendLine("			x = ARRcookies[i].substr(0, ARRcookies[i].indexOf(\"=\"));");
            sb.AppendLine("			y = ARRcookies[i].substr(ARRcookies[i].indexOf(\"=\") + 1);");
            sb.AppendLine("			x = x.replace(/^\\s+|\\s+$/g, \"\");");
            sb.AppendLine("			if (x == c_name) {");
            sb.AppendLine("				return unescape(y);");
            sb.AppendLine("			}");
            sb.AppendLine("		}");
            sb.AppendLine("	}");
            sb.AppendLine("</script>");

            return sb.ToString();
        }

        /// <summary>
        /// Create a script that will load the html for this landing page.
        /// </summary>
        /// <param name="externalPublishURL"></param>
        /// <returns></returns>
        private string CreateLoadHTMLScript(string externalPublishURL)
        {
            if (!externalPublishURL.EndsWith('/'))
            {
                externalPublishURL = $"{externalPublishURL}/";
            }

            StringBuilder sb = new StringBuilder(128);
            sb.AppendLine("<script type=\"text/javascript\">");
            sb.AppendLine("");
            sb.AppendLine("	//address of the NORTALIA published content");
            sb.AppendLine($"	var address = \"{externalPublishURL}\";");
            sb.AppendLine("");
            sb.AppendLine("	//Map the divs to the content keys");
            // Writes one loadNORTALIADiv call per slot, such as
            // loadNORTALIADiv("NORTALIADynSlot1", "1", address). These calls come before the
            // function definitions in the script text. They still work because JavaScript hoists
            // function declarations within the script block.
            foreach (WebSlot slot in this._WebSlots)
            {
                sb.AppendLine($"	loadNORTALIADiv(\"{slot.DivName}\", \"{slot.Key.ToString()}\", address);");
            }
            sb.AppendLine("");
            sb.AppendLine("	//sets the div with the dynamic content");
            sb.AppendLine("	function AJAXInteraction(url, callback, divName) {");
            sb.AppendLine("");
            // AJAXInteraction is used as a constructor and makes one request object per div.
            // processRequest passes the response text to the callback only when the request has
            // completed (readyState 4) with status 200. Any other status leaves the div unchanged.
            sb.AppendLine("		var req = ajaxRequest();");
            sb.AppendLine("		req.onreadystatechange = processRequest;");
            sb.AppendLine("");
            sb.AppendLine("		//Get the ajax request object");
            sb.AppendLine("		function ajaxRequest() {");
            // ActiveX request objects are tried first, each version in turn, with its error
            // ignored. Otherwise XMLHttpRequest is used, and false is returned when neither
            // exists.
            sb.AppendLine("			var activexmodes = [\"Msxml2.XMLHTTP\", \"Microsoft.XMLHTTP\"] //activeX versions to check for in IE");
            sb.AppendLine("			if (window.ActiveXObject) { //Test for support for ActiveXObject in IE first");
            sb.AppendLine("				for (var i = 0; i < activexmodes.length; i++) {");
            sb.AppendLine("					try {");
            sb.AppendLine("						return new ActiveXObject(activexmodes[i])");
            sb.AppendLine("					}");
            sb.AppendLine("					catch (e) {");
            sb.AppendLine("						//suppress error");
            sb.AppendLine("					}");
            sb.AppendLine("				}");
            sb.AppendLine("			}");
            sb.AppendLine("			else if (window.XMLHttpRequest) // if Mozilla, Safari etc");
            sb.AppendLine("				return new XMLHttpRequest()");
            sb.AppendLine("			else");
            sb.AppendLine("				return false");
            sb.AppendLine("		}");
            sb.AppendLine("");
            sb.AppendLine("		function processRequest() {");
            sb.AppendLine("			if (req.readyState == 4) {");
            sb.AppendLine("				if (req.status == 200) {");
            sb.AppendLine("					if (callback) callback(divName, req.responseText);");
            sb.AppendLine("				}");
            sb.AppendLine("			}");
            sb.AppendLine("		}");
            sb.AppendLine("");
            sb.AppendLine("		//Load html scripts");
            sb.AppendLine("		this.doGet = function() {");
            // The GET is asynchronous (third argument true), so each div fills in whenever its own
            // response arrives, in no set order.
            sb.AppendLine("			req.open(\"GET\", url, true);");
            sb.AppendLine("			req.send(null);");
            sb.AppendLine("		}");
            sb.AppendLine("	}");
            sb.AppendLine("");
            sb.AppendLine("	//Load html for div");
            sb.AppendLine("	function loadNORTALIADiv(divName, key, address) {");
            sb.AppendLine("		var url = getWebChannelLink(key, address);");
            // The callback replaces the whole innerHTML of the element whose id is the slot's
            // DivName.
            sb.AppendLine("		var ai = new AJAXInteraction(url, function (div, responseText) { document.getElementById(div).innerHTML = responseText; }, divName);");
            sb.AppendLine("		ai.doGet();");
            sb.AppendLine("	}");
            sb.AppendLine("");
            sb.AppendLine("	//build the URL");
            sb.AppendLine("	function getWebChannelLink(key, address) {");
            sb.AppendLine("		var contentID = getCookie(\"ctid\");");
            sb.AppendLine("		var keyValue = getCookie(\"k\" + key);");
            sb.AppendLine("		return address + contentID + \"/\" + key + \"/\" + keyValue + \".htm\";");
            sb.AppendLine("	}");
            sb.AppendLine("");
            sb.AppendLine("	//Get cookie value function");
            // The same getCookie as in the cookie script. When both scripts are on one page, the
            // later declaration replaces the earlier one, with identical behavior.
            sb.AppendLine("	function getCookie(c_name) {");
            sb.AppendLine("		var i, x, y, ARRcookies = document.cookie.split(\";\");");
            sb.AppendLine("		for (i = 0; i < ARRcookies.length; i++) {");
            sb.AppendLine("			x = ARRcookies[i].substr(0, ARRcookies[i].indexOf(\"=\"));");
            sb.AppendLine("			y = ARRcookies[i].substr(ARRcookies[i].indexOf(\"=\") + 1);");
            sb.AppendLine("			x = x.replace(/^\\s+|\\s+$/g, \"\");");
            sb.AppendLine("			if (x == c_name) {");
            sb.AppendLine("				return unescape(y);");
            sb.AppendLine("			}");
            sb.AppendLine("		}");
            sb.AppendLine("	}");
            sb.AppendLine("</script>");

            return sb.ToString();
        }

        /// <summary>
        /// Create a help HTML page to assist in testing.
        /// </summary>
        /// <param name="contentID"></param>
        /// <param name="maxInstances"></param>
        /// <returns></returns>
        public string CreateHTMLHelp(int contentID, int maxInstances)
        {
            try
            {
                // Both the site map and the folder are needed to form the page URL, so the page is
                // refused before any HTML is built.
                if (this._PublishSiteMap == null || this._PublishFolder == null)
                {
                    throw InteractionsUserException.NoPublishLocationHasBeenConfigured();
                }

                StringBuilder cookieValues = new StringBuilder(128);
                foreach (WebSlot slot in this._WebSlots)
                {
                    // Every slot starts at 0, so keys 1 and 3 give the suffix &k1=0&k3=0. This
                    // suffix is the 'All defaults' query and the base for each instance link.
                    cookieValues.Append(String.Format("&k{0}=0", slot.Key.ToString()));
                }
                string cookieSet = cookieValues.ToString();


                StringBuilder sb = new StringBuilder(128);
                sb.AppendLine("<html>");
                sb.AppendLine("<head>");
                sb.AppendLine($"    <title>Test links for web offer '{this.Name}'</title>");
                sb.AppendLine("</head>");
                sb.AppendLine("<body>");

                var url = "/" + this._LandingPageName;
                if (this._PublishSiteMap != null && this._PublishFolder != null)
                {
                    // The folder URL from the site map is joined directly to the landing page
                    // name.
                    url = this._PublishSiteMap.GetFolderURL(this._PublishFolder.ID) + this._LandingPageName;
                }

                sb.AppendLine($"    <p><font size=\"2\" face=\"arial\"><a href=\"{url}\">No parameters</a></font></p>");
                sb.AppendLine($"    <p><font size=\"2\" face=\"arial\"><a href=\"{url}?ctid={contentID.ToString()}{cookieSet}\">All defaults</a></font></p>");

                foreach (WebSlot slot in this._WebSlots)
                {
                    // A slot without content produces no instance links.
                    if (slot.Content != null)
                    {
                        HTMLContent? html = null;
                        if (slot.Content is HTMLContent)
                        {
                            html = slot.Content as HTMLContent;
                        }
                        else
                        {
                            // Non-HTML content is wrapped in a raw HTML content object that embeds
                            // it, so every slot can use HTMLContent.BuildDynamicContentInstances.
                            html = new HTMLContent()
                            {
                                IsRawHTML = true,
                            };
                            html.Content = html.EmbedObject(slot.Content, false);
                        }

                        // maxInstances is passed into the build arguments, and the second output
                        // is discarded.
                        var instances = html!.BuildDynamicContentInstances(new BuildDyamicInstancesArgs(null, null, null, maxInstances), out _);
                        
                        foreach (var instance in instances)
                        {
                            // Only this slot's parameter is switched to the instance ID; the
                            // others stay 0. For slot 3 and instance 5, the suffix &k1=0&k3=0
                            // becomes &k1=0&k3=5 and the link is labelled 'Slot 3.5'. The '=' in
                            // the search text keeps k1=0 from matching inside k11=0.
                            string itemCookieSet = cookieSet.Replace(String.Format("k{0}=0", slot.Key.ToString()), String.Format("k{0}={1}", slot.Key.ToString(), instance.InstanceID.ToString()));

                            sb.AppendLine($"    <p><font size=\"2\" face=\"arial\"><a href=\"{url}?ctid={contentID.ToString()}{itemCookieSet}\">Slot {slot.Key.ToString()}.{instance.InstanceID.ToString()}</a></font></p>");
                        }
                    }
                }

                sb.AppendLine("</body>");
                sb.AppendLine("</html>");

                return sb.ToString();
            }
            catch (Exception e)
            {
                LoggerHelper.HandleException(e, "Business Error");
                throw;
            }
        }
        
        /// <summary>
        /// Update properties in this object that come from the session.
        /// </summary>
        /// <param name="cloud"></param>
        public override void UpdateFromSessionObjects(SessionObjects cloud)
        {
            // The base update runs first, so the folder lookup uses the site map as it stands
            // afterwards.
            base.UpdateFromSessionObjects(cloud);
            try
            {
                if (this._PublishSiteMap != null && this._PublishFolder != null)
                {
                    // The folder is looked up again by ID in the site map, and the result replaces
                    // the held folder, so PublishFolder refers to the site map's own instance.
                    // When the site map has no folder with that ID, the old one is kept.
                    var cloudFolder = this._PublishSiteMap.GetFolder(this._PublishFolder.ID);
                    if (cloudFolder != null)
                    {
                        this.PublishFolder = cloudFolder;
                    }
                }
            }
            catch (Exception e)
            {
                LoggerHelper.HandleException(e, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Checks whether this instance of a web offer is valid or not.
        /// Issues raised are;
        /// 1) WebPublishSiteMap not configured
        /// 2) The landing page name has not been set.
        /// 3) No slots configured
        /// 4) The DivName for a slot is entered more than once
        /// </summary>
        /// <returns></returns>
        public override List<string> ValidationIssues
        {
            get
            {
                // Starts from the base class's issues and appends this template's own.
                var issueList = base.ValidationIssues;

                var effectiveName = this.Name;
                // An empty name is replaced by a localized placeholder so each message can still
                // name the template.
                if (String.IsNullOrEmpty(this.Name))
                    effectiveName = PelneRex.Shared.Globalization.Shared.UnnamedWebTemplate;

                if (this._PublishSiteMap == null)
                {
                    issueList.Add(ValidationIssue.NoWebSiteHasBeenConfiguredForPublishing(effectiveName));
                }

                if (this._PublishFolder == null)
                {
                    issueList.Add(ValidationIssue.NoWebSiteFolderHasBeenConfiguredForPublishing(effectiveName));
                }

                // The landing page checks form one chain, so at most one landing page issue is
                // reported. The name may be missing, longer than 100 characters, lacking a '.', or
                // have a dot-separated part that is empty or that HasIllegalCharacters rejects.
                // 'offers' fails on the extension, and 'offers..htm' and '.htm' fail on an empty
                // part. 'offers.htm' passes unless a part has illegal characters.
                if (String.IsNullOrEmpty(this._LandingPageName))
                {
                    issueList.Add(ValidationIssue.TheLandingPageNameIsMissing(effectiveName));
                }
                else if (this._LandingPageName.Length > 100)
                {
                    issueList.Add(ValidationIssue.TheLandingPageNameExceeds100CharactersInLength(effectiveName));
                }
                else if (this._LandingPageName.IndexOf('.') < 0)
                {
                    // Unlike the other messages, this one does not carry the template name.
                    issueList.Add(ValidationIssue.TheLandingPageFileNameIsMissingAFileExtension());
                }
                else
                {
                    foreach (var part in this._LandingPageName.Split('.'))
                    {
                        if (String.IsNullOrEmpty(part) || QueryGenerator.QueryGeneratorHelper.HasIllegalCharacters(part))
                        {
                            issueList.Add(ValidationIssue.TheLandingPageFileNameIsNotWellFormed(effectiveName));
                            break;
                        }
                    }
                }

                if (this._WebSlots.Any())
                {
                    // Slots are grouped by DivName, and each name used more than once is reported
                    // once: divs A, A, A, B give one issue for A.
                    foreach (var issue in this._WebSlots
                        .GroupBy(slot => slot.DivName)
                        .Where(slotG => slotG.Count() > 1)
                        .Select(slotG => slotG.Key)
                        .ToList())
                    {
                        issueList.Add(ValidationIssue.TheDivNameIsReferencedMoreThanOnce(effectiveName, issue));
                    }
                }
                else
                {
                    issueList.Add(ValidationIssue.NoSlotsConfigured(effectiveName));
                }

                // Each slot's own issues are appended after the template's, whether or not any
                // DivNames clash.
                foreach (var slot in this._WebSlots)
                {
                    issueList.AddRange(slot.ValidationIssues);
                }

                return issueList;
            }
        }
    }
}
