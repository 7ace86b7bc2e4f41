/*
 * Holds the settings for calling an external service from a channel: the endpoint in either HTTP
 * POST or EVBEBEX mode, extra headers and optional OAuth2 credentials. Each setter raises a change
 * notification only when the value differs. Both header collections report item changes through
 * one shared handler that propagates edit status and refreshes validation. Secrets live in
 * PasswordEncryptor objects whose Parent is kept pointing at this instance. ValidationIssues reads
 * the backing fields and returns messages, with the checks chosen by the service type.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;
using PelneRex.Shared;
using PelneRex.Shared.Globalization;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.Validation;

namespace PelneRex.Resonance.Process.Interactions.Channels
{
    /// <summary>
    /// Web service settings for a normal <see cref="Channel" />
    /// </summary>
    public class WebService : SerializorBase
    {
        #region Constructors

        /// <summary>
        /// Defaults to HTTP POST with OAuth2 off and the Password grant type, so a new instance
        /// reports only the missing URL.
        /// </summary>
        public WebService()
        {
            // Assigning through the properties rather than the fields hooks the shared
            // CollectionChanged handler. It also leaves both lists non-null for the validation
            // checks that enumerate them.
            Headers = new ObservableCollection<ServiceHeaders>();
            AdditionalAuthFields = new ObservableCollection<ServiceHeaders>();
            _externalServiceType = ServiceType.HttpPost;
            _enableOAuth2 = false;
            _grantType = OAuthGrantType.Password;
        }

        #endregion

        #region Fields
        private string _externalServiceURL;
        private ServiceType _externalServiceType;
        private int _externalServiceEVBEBEXPort;
        private string _externalServiceEVBEBEXMethodName;
        private ObservableCollection<ServiceHeaders> _headers;

        private bool _enableOAuth2;
        private OAuthGrantType _grantType;
        private string _authenticationServerURI;
        private string _clientID;
        /// <summary>
        /// Both secret fields stay null until they are first read or set, because the getters
        /// create them lazily.
        /// </summary>
        private PasswordEncryptor _clientSecret;
        private string _userName;
        private PasswordEncryptor _password;
        private string _authenticationScope;
        private ObservableCollection<ServiceHeaders> _additionalAuthFields;

        #endregion

        #region Properties

        /// <summary>
        /// Marked as the parent link for the serializer; nothing in this class assigns it.
        /// </summary>
        [ParentSerializorObject]
        public ISerializor Parent { get; set; }

        /// <summary>
        /// Gets or sets the external service URL. This is passed to HTTP web services, to the QString parameter of a remote procedure, or the Direction input parameter to a remote procedure, depending on the value of <see cref="ExternalServiceType"/>.
        /// </summary>
        [SerializorProperty("eURL")]
        public string ExternalServiceURL
        {
            get
            {
                return _externalServiceURL;
            }
            set
            {
                // Every setter follows this pattern: an equal value returns early, so a no-op
                // assignment raises no PropertyChanged.
                if (_externalServiceURL == value)
                {
                    return;
                }
                _externalServiceURL = value;
                RaisePropertyChanged("ExternalServiceURL");
            }
        }

        /// <summary>
        /// Gets or sets the type of the external service.
        /// </summary>
        [SerializorProperty("eST")]
        public ServiceType ExternalServiceType
        {
            get
            {
                return _externalServiceType;
            }
            set
            {
                if (_externalServiceType == value)
                {
                    return;
                }
                _externalServiceType = value;
                RaisePropertyChanged("ExternalServiceType");
            }
        }

        /// <summary>
        /// Gets or sets the external service EVBEBEX port to use when connecting via remote procedure mode.
        /// </summary>
        [SerializorProperty("eSRP")]
        public int ExternalServiceEVBEBEXPort
        {
            get
            {
                return _externalServiceEVBEBEXPort;
            }
            set
            {
                if (_externalServiceEVBEBEXPort == value)
                {
                    return;
                }
                _externalServiceEVBEBEXPort = value;
                RaisePropertyChanged("ExternalServiceEVBEBEXPort");
            }
        }

        /// <summary>
        /// Gets or sets the name of the EVBEBEX method. This is passed to specified web service URL when connecting via remote procedure mode.
        /// </summary>
        [SerializorProperty("eSRMN")]
        public string ExternalServiceEVBEBEXMethodName
        {
            get
            {
                return _externalServiceEVBEBEXMethodName;
            }
            set
            {
                if (_externalServiceEVBEBEXMethodName == value)
                {
                    return;
                }
                _externalServiceEVBEBEXMethodName = value;
                RaisePropertyChanged("ExternalServiceEVBEBEXMethodName");
            }
        }

        /// <summary>
        /// Gets or sets a list of additional headers to send to the web service.
        /// </summary>
        [SerializorProperty("hdr")]
        public ObservableCollection<ServiceHeaders> Headers
        {
            get
            {
                return _headers;
            }
            set
            {
                if (_headers == value)
                {
                    return;
                }
                // The old collection is unhooked before the swap so its later changes no longer
                // mark this object as edited. The new one is hooked so its additions and removals
                // do.
                if (_headers != null)
                {
                    _headers.CollectionChanged -= _Headers_CollectionChanged;
                }
                _headers = value;
                if (_headers != null)
                {
                    _headers.CollectionChanged += _Headers_CollectionChanged;
                }
                RaisePropertyChanged("Headers");
            }
        }

        [SerializorProperty("eOA")]
        public bool EnableOAuth2
        {
            get
            {
                return _enableOAuth2;
            }
            set
            {
                if (_enableOAuth2 == value)
                {
                    return;
                }
                _enableOAuth2 = value;
                RaisePropertyChanged("EnableOAuth2");
            }
        }

        [SerializorProperty("gTyp")]
        public OAuthGrantType GrantType
        {
            get
            {
                return _grantType;
            }
            set
            {
                if (_grantType == value)
                {
                    return;
                }
                _grantType = value;
                RaisePropertyChanged("GrantType");
            }
        }

        [SerializorProperty("aSU")]
        public string AuthenticationServerURI
        {
            get
            {
                return _authenticationServerURI;
            }
            set
            {
                if (_authenticationServerURI == value)
                {
                    return;
                }
                _authenticationServerURI = value;
                RaisePropertyChanged("AuthenticationServerURI");
            }
        }

        /// <summary>
        /// This client ID is not checked by ValidationIssues, and neither are ClientSecret and
        /// AuthenticationScope.
        /// </summary>
        [SerializorProperty("clID")]
        public string ClientID
        {
            get
            {
                return _clientID;
            }
            set
            {
                if (_clientID == value)
                {
                    return;
                }
                _clientID = value;
                RaisePropertyChanged("ClientID");
            }
        }

        /// <summary>
        /// Serialized under clS as a PasswordEncryptor object rather than a plain string.
        /// </summary>
        [SerializorProperty("clS")]
        public PasswordEncryptor ClientSecret
        {
            get
            {
                // Created on first read with Parent set, so this getter never returns null even
                // though the setter accepts null.
                if (_clientSecret == null)
                {
                    _clientSecret = new PasswordEncryptor
                    {
                        Parent = this
                    };
                }
                return _clientSecret;
            }
            set
            {
                if (_clientSecret == value)
                {
                    return;
                }
                // Detaching the old encryptor's Parent before attaching the new one leaves only
                // the current secret linked to this object.
                if (_clientSecret != null)
                {
                    _clientSecret.Parent = null;
                }
                _clientSecret = value;
                if (_clientSecret != null)
                {
                    _clientSecret.Parent = this;
                }
                RaisePropertyChanged("ClientSecret");
            }
        }

        [SerializorProperty("usN")]
        public string UserName
        {
            get
            {
                return _userName;
            }
            set
            {
                if (_userName == value)
                {
                    return;
                }
                _userName = value;
                RaisePropertyChanged("UserName");
            }
        }

        [SerializorProperty("pwd")]
        public PasswordEncryptor Password
        {
            get
            {
                // Uses the same lazy creation as ClientSecret. ValidationIssues reads the field
                // instead, so a password never read or set is still null there and is reported as
                // missing.
                if (_password == null)
                {
                    _password = new PasswordEncryptor
                    {
                        Parent = this
                    };
                }
                return _password;
            }
            set
            {
                if (_password == value)
                {
                    return;
                }
                if (_password != null)
                {
                    _password.Parent = null;
                }
                _password = value;
                if (_password != null)
                {
                    _password.Parent = this;
                }
                RaisePropertyChanged("Password");
            }
        }

        [SerializorProperty("aSc")]
        public string AuthenticationScope
        {
            get
            {
                return _authenticationScope;
            }
            set
            {
                if (_authenticationScope == value)
                {
                    return;
                }
                _authenticationScope = value;
                RaisePropertyChanged("AuthenticationScope");
            }
        }

        [SerializorProperty("aAF")]
        public ObservableCollection<ServiceHeaders> AdditionalAuthFields
        {
            get
            {
                return _additionalAuthFields;
            }
            set
            {
                if (_additionalAuthFields == value)
                {
                    return;
                }
                if (_additionalAuthFields != null)
                {
                    // The auth field list shares the headers' handler, so edits to either
                    // collection trigger the same edit and validation updates.
                    _additionalAuthFields.CollectionChanged -= _Headers_CollectionChanged;
                }
                _additionalAuthFields = value;
                if (_additionalAuthFields != null)
                {
                    _additionalAuthFields.CollectionChanged += _Headers_CollectionChanged;
                }
                RaisePropertyChanged("AdditionalAuthFields");
            }
        }

        #endregion

        #region Event Handlers

        /// <summary>
        /// Fires on any add, remove, replace, move or reset in Headers or AdditionalAuthFields. It
        /// does not fire when an existing item's own Value changes.
        /// </summary>
        private void _Headers_CollectionChanged(object? sender, NotifyCollectionChangedEventArgs e)
        {
            PropogateEditStatus();
            ValidationStateChanged();
        }

        #endregion

        /// <summary>
        /// Validation issues for the web service definition.
        /// </summary>
        public override List<string> ValidationIssues
        {
            // Rebuilt on every read from the backing fields; an empty list means no issues were
            // found.
            get
            {
                var output = new List<string>();

                // The URL is required for every service type, including types that reach the
                // default branch.
                if (String.IsNullOrEmpty(_externalServiceURL))
                {
                    output.Add((string)ValidationIssue.PleaseProvideAURLForPostExecutionProcessing());
                }

                // Only HttpPost and EVBEBEX add type-specific checks; any other ServiceType gets
                // just the URL and header checks.
                switch (_externalServiceType)
                {
                    case ServiceType.HttpPost:
                        // OAuth2 settings are only checked for HTTP POST. With EVBEBEX they are
                        // ignored, even when EnableOAuth2 is set.
                        if (_enableOAuth2)
                        {
                            if (string.IsNullOrWhiteSpace(_authenticationServerURI))
                            {
                                output.Add("Please provide the authentication server URI");
                            }
                            // Username and password are required only for the Password grant.
                            // Other grant types need just the server URI and valid auth fields.
                            if (_grantType == OAuthGrantType.Password)
                            {
                                if (string.IsNullOrWhiteSpace(_userName))
                                {
                                    output.Add("Please provide the authentication username");
                                }
                                // The null-conditional covers a password encryptor that was never
                                // created, which counts the same as an empty encrypted value.
                                if (string.IsNullOrWhiteSpace(_password?.EncryptedPassword))
                                {
                                    output.Add("Please provide the authentication password");
                                }
                            }
                            // Each additional auth field needs a non-blank name and value; any
                            // number of bad entries adds this message once.
                            if (_additionalAuthFields.Any(a => string.IsNullOrWhiteSpace(a.Name) || string.IsNullOrWhiteSpace(a.Value)))
                            {
                                output.Add("Please ensure all additional auth fields have both a name and value");
                            }
                            // Names are compared after lower-casing, so "Scope" and "scope" count
                            // as duplicates. Entries with null names fall into one group, so two
                            // of them also fail here.
                            if (_additionalAuthFields.GroupBy(a => a.Name?.ToLower()).Any(a => a.Count() > 1))
                            {
                                output.Add("Please ensure all additional auth fields have a unique name");
                            }
                        }
                        break;
                    case ServiceType.EVBEBEX:
                        // An empty method name is reported instead of the length check, while a
                        // name of 1001 characters fails the else branch.
                        if (string.IsNullOrWhiteSpace(ExternalServiceEVBEBEXMethodName))
                        {
                            output.Add((string)ValidationIssue.PleaseConfigureThePostExecutionServiceName());
                        }
                        else if (_externalServiceEVBEBEXMethodName.Length > 1000)
                        {
                            output.Add((string)ValidationIssue.TheMaximumLengthOfThePostExecutionServiceNameIs1000Characters());
                        }

                        // Zero, negative values and anything above 99999 are rejected, so 1 and
                        // 99999 pass and 100000 fails; the port is not checked in HTTP POST mode.
                        if (_externalServiceEVBEBEXPort <= 0)
                        {
                            output.Add((string)ValidationIssue.ThePostExecutionServicePortMustBeGreaterThanZero());
                        }
                        else if (_externalServiceEVBEBEXPort > 99999)
                        {
                            output.Add((string)ValidationIssue.ThePostExecutionServicePortMustBeLessThan99999());
                        }
                        break;
                    default:
                        // All good.
                        break;
                }

                // Header checks apply to every service type and use the same blank-value and
                // case-insensitive uniqueness rules as the auth fields, so "Accept" and "ACCEPT"
                // clash.
                if (_headers.Any(a => string.IsNullOrWhiteSpace(a.Name) || string.IsNullOrWhiteSpace(a.Value)))
                {
                    output.Add("Please ensure all headers have both a name and value");
                }
                if (_headers.GroupBy(a => a.Name?.ToLower()).Any(a => a.Count() > 1))
                {
                    output.Add("Please ensure all headers have a unique name");
                }

                return output;
            }
        }
    }
}
