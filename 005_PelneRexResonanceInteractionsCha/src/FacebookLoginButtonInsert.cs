/*
 * Provides a Facebook Login button for web pages. In publish mode GenerateHTML writes an
 * fb-login-button div whose data attributes come from the stored settings and the permission list.
 * Otherwise it embeds a preview image from ImageResource and gives it alt text. The permission
 * collection is observed: added permissions get Button pointing back to this insert, removed ones
 * are detached, and every change propagates edit status and triggers revalidation.
 * GetWebPageCodeInsert supplies a companion code insert linked to this button, and
 * ValidationIssues checks the app ID, the photo row count and the permission names.
 */
using PelneRex.Plugins.Globalization;
using PelneRex.Plugins.Validation;
using PelneRex.Resonance.Process.Interactions.Offers;
using PelneRex.Resonance.Process.Interactions.WebAnalytics;
using PelneRex.Shared;
using PelneRex.Shared.ContentManagement;
using PelneRex.Shared.Serialization;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;
using System.Xml.Linq;
using static PelneRex.Plugins.Globalization.Shared;

namespace PelneRex.Resonance.Interactions.Channels.Facebook
{
    /// <summary>
    /// In email content this produces the Facebook Login button
    /// http://developers.facebook.com/plugins/login-button
    /// </summary>
    public class FacebookLoginButtonInsert : ContentInsertBase
    {
        public override string TypeName
        {
            get
            {
                return "FacebookLoginButton";
            }
        }

        /// <summary>
        /// The setter signals a validation change because ValidationIssues requires a non-blank
        /// AppID of at most 100 characters.
        /// </summary>
        private string _appID;
        [SerializorProperty("aID")]
        public string AppID
        {
            get
            {
                return this._appID;
            }
            set
            {
                if (this._appID != value)
                {
                    this._appID = value;
                    this.RaisePropertyChanged("AppID");
                    this.ValidationStateChanged();
                }
            }
        }

        private bool _showFaces;
        [SerializorProperty("sFc")]
        public bool ShowFaces
        {
            get { return this._showFaces; }
            set
            {
                if (this._showFaces != value)
                {
                    this._showFaces = value;
                    this.RaisePropertyChanged("ShowFaces");
                }
            }
        }
        /// <summary>
        /// Emitted as data-max-rows. Validation accepts 1 to 10, and the constructor default is 1.
        /// </summary>
        private int _maxNumberRowsOfPhoto;
        [SerializorProperty("mNRP")]
        public int MaxNumberRowsOfPhoto
        {
            get { return this._maxNumberRowsOfPhoto; }
            set
            {
                if (this._maxNumberRowsOfPhoto != value)
                {
                    this._maxNumberRowsOfPhoto = value;
                    this.RaisePropertyChanged("MaxNumberRowsOfPhoto");
                }
            }
        }
        /// <summary>
        /// Rendered as the lowercased enum name in data-size, so the default Medium becomes
        /// "medium".
        /// </summary>
        private PelneRex.Resonance.Interactions.Channels.Facebook.LoginButtonInsert.FacebookLoginButtonSize _buttonSize;
        [SerializorProperty("bS")]
        public PelneRex.Resonance.Interactions.Channels.Facebook.LoginButtonInsert.FacebookLoginButtonSize ButtonSize
        {
            get { return _buttonSize; }
            set
            {
                if (this._buttonSize != value)
                {
                    this._buttonSize = value;
                    this.RaisePropertyChanged("ButtonSize");
                }
            }
        }
        private bool _showLogoutButton;
        [SerializorProperty("sLB")]
        public bool ShowLogoutButton
        {
            get { return _showLogoutButton; }
            set
            {
                if (this._showLogoutButton != value)
                {
                    this._showLogoutButton = value;
                    this.RaisePropertyChanged("ShowLogoutButton");
                }
            }
        }
        /// <summary>
        /// Moves the CollectionChanged handler from the old collection to the new one, so only the
        /// current collection drives Button links and revalidation. Items already inside a newly
        /// assigned collection do not get Button set, because the handler only sees changes made
        /// after it subscribes.
        /// </summary>
        private ObservableCollection<PelneRex.Resonance.Interactions.Channels.Facebook.LoginButtonInsert.FacebookPermission> _loginPermissions;
        [SerializorProperty("lPS")]
        public ObservableCollection<PelneRex.Resonance.Interactions.Channels.Facebook.LoginButtonInsert.FacebookPermission> LoginPermissions
        {
            get
            {
                return this._loginPermissions;
            }
            set
            {
                if (this._loginPermissions != value)
                {
                    // Disconnect from old observable collection.
                    if (this._loginPermissions != null)
                    {
                        this._loginPermissions.CollectionChanged -= _LoginPermissions_CollectionChanged;
                    }

                    // Set new value.
                    this._loginPermissions = value;
                    
                    // Connect to new observable collection.
                    if (this._loginPermissions != null)
                    {
                        this._loginPermissions.CollectionChanged += _LoginPermissions_CollectionChanged;
                    }

                    this.RaisePropertyChanged("LoginPermissions");
                }
            }
        }
        private bool _isReloadPageOnLoginEnabled;
        [SerializorProperty("iRLPOE")]
        public bool IsReloadPageOnLoginEnabled
        {
            get { return _isReloadPageOnLoginEnabled; }
            set
            {
                if (this._isReloadPageOnLoginEnabled != value)
                {
                    this._isReloadPageOnLoginEnabled = value;
                    this.RaisePropertyChanged("IsReloadPageOnLoginEnabled");
                }
            }
        }

        /// <summary>
        /// An Add sets each new permission's Button to this insert, and a Remove clears it. Other
        /// actions, such as Replace or the Reset raised by Clear, leave Button links as they are.
        /// Every action still propagates edit status and triggers revalidation.
        /// </summary>
        private void _LoginPermissions_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.Action == NotifyCollectionChangedAction.Add)
            {
                foreach (PelneRex.Resonance.Interactions.Channels.Facebook.LoginButtonInsert.FacebookPermission perm in e.NewItems)
                {
                    perm.Button = this;
                }
            }
            else if (e.Action == NotifyCollectionChangedAction.Remove)
            {
                foreach (PelneRex.Resonance.Interactions.Channels.Facebook.LoginButtonInsert.FacebookPermission perm in e.OldItems)
                {
                    perm.Button = null;
                }
            }
            this.PropogateEditStatus();
            this.ValidationStateChanged();
        }

        /// <summary>
        /// Most defaults are written to fields, so no notifications are raised for them.
        /// LoginPermissions is assigned through the property, which subscribes the handler before
        /// the six permissions are added. As a result, each default permission gets Button set to
        /// this insert.
        /// </summary>
        public FacebookLoginButtonInsert()
            : base()
        {
            // Defaults.
            this._maxNumberRowsOfPhoto = 1;
            this._buttonSize = PelneRex.Resonance.Interactions.Channels.Facebook.LoginButtonInsert.FacebookLoginButtonSize.Medium;
            this._showFaces = false;
            this.LoginFunction = string.Empty;
            this._isReloadPageOnLoginEnabled = false;
            this.LoginPermissions = new ObservableCollection<PelneRex.Resonance.Interactions.Channels.Facebook.LoginButtonInsert.FacebookPermission>();
            this._loginPermissions.Add(new PelneRex.Resonance.Interactions.Channels.Facebook.LoginButtonInsert.FacebookPermission { PermissionName = "email" });
            this._loginPermissions.Add(new PelneRex.Resonance.Interactions.Channels.Facebook.LoginButtonInsert.FacebookPermission { PermissionName = "user_birthday" });
            this._loginPermissions.Add(new PelneRex.Resonance.Interactions.Channels.Facebook.LoginButtonInsert.FacebookPermission { PermissionName = "user_events" });
            this._loginPermissions.Add(new PelneRex.Resonance.Interactions.Channels.Facebook.LoginButtonInsert.FacebookPermission { PermissionName = "user_hometown" });
            this._loginPermissions.Add(new PelneRex.Resonance.Interactions.Channels.Facebook.LoginButtonInsert.FacebookPermission { PermissionName = "user_likes" });
            this._loginPermissions.Add(new PelneRex.Resonance.Interactions.Channels.Facebook.LoginButtonInsert.FacebookPermission { PermissionName = "user_location" });
        }

        /// <summary>
        /// Returns a preview image only outside publish mode and returns null in publish mode. A
        /// new instance is created on each read, but its ID is fixed, which lets the preview path
        /// in GenerateHTML find the embedded object again by that ID.
        /// </summary>
        public override IDigitalContent ImageResource
        {
            get
            {
                if (!this.IsInPublishMode)
                {
                    return new ImageContentResource
                    {
                        ID = new Guid("380d3596-f093-4a3e-82f4-281f303c027a"),
                        ResourcePath = "PelneRex.Resonance.Interactions.Channels.Facebook.images",
                        ResourceName = "social_facebook_login.PNG",
                        ResourceAssembly = this.GetType().Assembly.GetName().Name,
                        ImageFormat = ImageAssetFormat.png
                    };
                }
                return null;
            }
        }

        public string LoginFunction { get; set; }

        /// <summary>
        /// Each call creates a new code insert whose OwnerButton points back to this button.
        /// </summary>
        public override IWebPageCodeInsert GetWebPageCodeInsert()
        {
            return new LoginButtonInsert.FacebookLoginCodeInsert()
            {
                OwnerButton = this
            };
        }

        /// <summary>
        /// Any exception is logged and then rethrown with a bare throw, which keeps the original
        /// stack trace.
        /// </summary>
        public override HTMLContent GenerateHTML()
        {
            try
            {
                if (this.IsInPublishMode)
                {
                    // Figure out the login callback function.
                    string onLoginFunction = string.Empty;
                    // The onlogin attribute is added only when dynamic content is activated. It
                    // calls requestFBParam, a function not defined in this class.
                    if (this.IsDynamicContentActivated) onLoginFunction = " onlogin=\"requestFBParam()\"";

                    // Figure out permissions.
                    string permissions = string.Empty;
                    // data-scope is omitted when the list is empty. Permissions email and
                    // user_likes give data-scope="email,user_likes" in list order.
                    if (_loginPermissions.Any())
                    {
                        permissions = " data-scope=\"" + string.Join(",", _loginPermissions.Select(p => p.PermissionName).ToArray()) + "\"";
                    }

                    HTMLContent con = new HTMLContent();
                    // bool.ToString returns "True" or "False", so lowercasing yields "true" or
                    // "false". With the defaults this gives data-max-rows="1" data-size="medium"
                    // data-show-faces="false" data-auto-logout-link="false", followed by the six
                    // default permissions.
                    con.Content = $"<div class=\"fb-login-button\" data-max-rows=\"{_maxNumberRowsOfPhoto}\" data-size=\"{_buttonSize.ToString().ToLower()}\" data-show-faces=\"{_showFaces.ToString().ToLower()}\" data-auto-logout-link=\"{_showLogoutButton.ToString().ToLower()}\"{onLoginFunction}{permissions}></div>";
                    con.IsRawHTML = true;
                    return con;
                }
                else
                {
                    HTMLContent previewCon = new HTMLContent
                    {
                        IsRawHTML = true,
                    };
                    // Outside publish mode ImageResource is non-null, so it can be embedded
                    // directly here.
                    var resource = this.ImageResource;
                    previewCon.Content = previewCon.EmbedObject(resource, false);
                    // Looks the embedded object up by the resource ID. The null-conditional access
                    // and the as-cast mean alt text is set only when an image format is found.
                    var image = previewCon.EmbeddedObjects.GetEmbeddedObject(resource.ID)?.ContentFormat as ImageContentFormat;
                    if (image != null)
                    {
                        // The alt text is the shared localized string brought in by the static
                        // using.
                        image.AltText = PreviewImageOnlyButtonAppearanceWillDifferBasedOnSettingsWhenPublished;
                    }
                    return previewCon;
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        public override bool IsHTMLGenerationSupported
        {
            get
            {
                return true;
            }
        }

        public override bool IsShareContentButton
        {
            get
            {
                return false;
            }
        }

        public override bool IsValidInEmail
        {
            get
            {
                return false;
            }
        }

        public override bool IsValidInWebPage
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Only one login button is permitted on a web page.
        /// </summary>
        public override bool AreMultiplePerWebPagePermitted
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Supporting dynamic content is what allows IsDynamicContentActivated to add the onlogin
        /// callback in GenerateHTML.
        /// </summary>
        public override bool IsDynamicContentSupported
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Adds each kind of issue at most once, however many permissions fail the same check. A
        /// photo row count of 0 or 11 is flagged.
        /// </summary>
        public override List<string> ValidationIssues
        {
            get
            {
                var issues = base.ValidationIssues;

                if (string.IsNullOrWhiteSpace(_appID))
                {
                    issues.Add(PluginValidationIssue.NoAppIdHasBeenProvided());
                }
                else if (_appID.Length > 100)
                {
                    issues.Add(PluginValidationIssue.AppIdCannotExceed100Characters());
                }

                if (_maxNumberRowsOfPhoto <= 0 || _maxNumberRowsOfPhoto > 10)
                {
                    issues.Add(PluginValidationIssue.MaximumNumberOfPhotoRowsShouldBeBetween1And10());
                }

                // Ensure login permissions are ok.
                if (this._loginPermissions.Where(perm => string.IsNullOrWhiteSpace(perm.PermissionName)).Any())
                    issues.Add(PluginValidationIssue.EnsureEachPermissionNameIsPopulated());
                // For a null name the ?. comparison yields false, so null names are counted only
                // by the blank-name check above.
                if (this._loginPermissions.Where(perm => perm.PermissionName?.Length > 100).Any())
                    issues.Add(PluginValidationIssue.PermissionNameCanBeNoMoreThan100CharactersInLength());
                // Duplicates are found case-insensitively, and null names are skipped. For
                // example, "Email" and "email" are grouped under "email" and reported as
                // duplicates.
                var permDupes = this._loginPermissions.Where(node => node.PermissionName != null).GroupBy(node => node.PermissionName.ToLower()).Where(nodeG => nodeG.Count() > 1).Select(nodeG => nodeG.Key);
                if (permDupes.Any())
                    issues.Add(PluginValidationIssue.LoginPermissionListContainsDuplicates());

                return issues;
            }
        }
    }
}
