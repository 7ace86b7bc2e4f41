/*
 * Serializable user account whose setters call RaisePropertyChanged only when a value actually
 * changes, so listeners get one notification per real change. Times are stored in UTC. The
 * LastActivityDate, LastLoginDate and LockoutEndDate getters convert them to local time, and the
 * UTC setters also notify those derived names. Permissions feeds the case-insensitive
 * HasPermission, HasAllPermissions and HasAnyPermissions checks, which wrap any failure in a
 * PelneRexMiscellaneousException. Copy builds a detached instance with fresh group and permission
 * collections. ValidationIssues rebuilds its list on each read and IsValid counts it, so
 * validation reflects the current field values.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using System.Collections.ObjectModel;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.Validation;
using PelneRex.Shared.SessionStorage;
using PelneRex.Shared.Exceptions;
using PelneRex.Shared.ClientAccess;
using System.Text.RegularExpressions;
using PelneRex.Shared.Storage;

namespace PelneRex.Shared.Security
{
    [DataContract]
    public class User : PersistanceObjectBase, IExtensibleDataObject, IValidation
    {
        #region Private properties
        private Guid _id;
        private string _username;
        private string _email;
        private string _displayName;
        private string _primaryRole;
        private ObservableCollection<string> _groups;
        private ObservableCollection<string> _permissions;
        private ObservableCollection<ClientFullDetails> _clients;
        private DateTime _creationDate;
        private bool _isApproved;
        private DateTime _lastActivityDateUtc;
        private DateTime _lastLoginDateUtc;
        private bool _emailConfirmed;
        private bool _isClusterAdmin;
        private DateTime? _lockoutEndDateUtc;
        private bool _lockoutEnabled;
        private string _phoneNumber;
        private bool _phoneNumberConfirmed;
        private int _accessFailedCount;
        private string _notificationEmail;
        private bool _IsExternal;
        #endregion

        #region Constructors

        /// <summary>
        /// Leaves LinkedNodes, Groups and Permissions null, starts Clients as an empty collection,
        /// and marks the instance as Added for persistence.
        /// </summary>
        public User()
        {
            Clients = new ObservableCollection<ClientFullDetails>();
            PersistanceState = ePersistanceState.Added;
        }

        /// <summary>
        /// Does the same as the parameterless constructor, and also sets the ID and names and gives
        /// LinkedNodes an empty list. Copy relies on this constructor for that starting state.
        /// </summary>
        public User(Guid id, string username, string displayName)
        {
            ID = id;
            Username = username;
            DisplayName = displayName;
            Clients = new ObservableCollection<ClientFullDetails>();
            LinkedNodes = new List<OrganizationNodeSearchItem>();
            PersistanceState = ePersistanceState.Added;
        }

        #endregion

        #region Public properties

        /// <summary>
        /// Order values fix the member order in the serialized contract; orders 8 and 12 are not
        /// used by any member.
        /// </summary>
        [DataMember(Order = 0)]
        public Guid ID
        {
            get
            {
                return _id;
            }
            set
            {
                // Each setter in this class compares before assigning, so assigning the current
                // value again raises nothing.
                if (_id != value)
                {
                    _id = value;
                    RaisePropertyChanged("ID");
                }
            }
        }

        [DataMember(Order = 1)]
        public string Username
        {
            get
            {
                return _username;
            }
            set
            {
                if (_username != value)
                {
                    _username = value;
                    RaisePropertyChanged("Username");
                }
            }
        }

        [DataMember(Order = 2)]
        public string DisplayName
        {
            get
            {
                return _displayName;
            }
            set
            {
                if (_displayName != value)
                {
                    _displayName = value;
                    RaisePropertyChanged("DisplayName");
                }
            }
        }

        [DataMember(Order = 3)]
        public string PrimaryRole
        {
            get
            {
                return _primaryRole;
            }
            set
            {
                if (_primaryRole != value)
                {
                    _primaryRole = value;
                    RaisePropertyChanged("PrimaryRole");
                }
            }
        }
        
        [DataMember(Order = 4)]
        public string Email
        {
            get
            {
                return _email;
            }
            set
            {
                if (_email != value)
                {
                    _email = value;
                    RaisePropertyChanged("Email");
                }
            }
        }

        [DataMember(Order = 5)]
        public bool EmailConfirmed
        {
            get
            {
                return _emailConfirmed;
            }
            set
            {
                if (_emailConfirmed != value)
                {
                    _emailConfirmed = value;
                    RaisePropertyChanged(nameof(EmailConfirmed));
                }
            }
        }

        [DataMember(Order = 6)]
        public DateTime CreationDate
        {
            get
            {
                return _creationDate;
            }
            set
            {
                if (_creationDate != value)
                {
                    _creationDate = value;
                    RaisePropertyChanged("CreationDate");
                }
            }
        }

        [DataMember(Order = 7)]
        public bool IsApproved
        {
            get
            {
                return _isApproved;
            }
            set
            {
                if (_isApproved != value)
                {
                    _isApproved = value;
                    RaisePropertyChanged("IsApproved");
                }
            }
        }

        /// <summary>
        /// This is not a data member. It is derived from the stored UTC value on each read, so it
        /// is not serialized and has no setter.
        /// </summary>
        public DateTime LastActivityDate { get { return _lastActivityDateUtc.ToLocalTime(); } }

        [DataMember(Order = 9)]
        public DateTime LastActivityDateUtc
        {
            get
            {
                return _lastActivityDateUtc;
            }
            set
            {
                if (_lastActivityDateUtc != value)
                {
                    _lastActivityDateUtc = value;
                    // Both names are raised because LastActivityDate is computed from this field.
                    RaisePropertyChanged("LastActivityDate");
                    RaisePropertyChanged("LastActivityDateUtc");
                }
            }
        }

        [DataMember(Order = 10)]
        public bool IsClusterAdmin
        {
            get
            {
                return _isClusterAdmin;
            }
            set
            {
                if (_isClusterAdmin != value)
                {
                    _isClusterAdmin = value;
                    RaisePropertyChanged("IsClusterAdmin");
                }
            }
        }

        public DateTime LastLoginDate { get { return _lastLoginDateUtc.ToLocalTime(); } }

        [DataMember(Order = 11)]
        public DateTime LastLoginDateUtc
        {
            get
            {
                return _lastLoginDateUtc;
            }
            set
            {
                if (_lastLoginDateUtc != value)
                {
                    _lastLoginDateUtc = value;
                    RaisePropertyChanged("LastLoginDate");
                    RaisePropertyChanged(this, "LastLoginDateUtc", false);
                }
            }
        }

        [DataMember(Order = 13)]
        public DateTime? LockoutEndDateUtc
        {
            get
            {
                return _lockoutEndDateUtc;
            }
            set
            {
                // This is a lifted nullable comparison, so a move between null and a date counts
                // as a change.
                if (_lockoutEndDateUtc != value)
                {
                    _lockoutEndDateUtc = value;
                    // LockoutEndDate and IsLockedOut are both derived from this value, so their
                    // names are raised as well.
                    RaisePropertyChanged("LockoutEndDateUtc");
                    RaisePropertyChanged("LockoutEndDate");
                    RaisePropertyChanged("IsLockedOut");
                }
            }
        }

        public DateTime? LockoutEndDate { get { return LockoutEndDateUtc?.ToLocalTime(); } }

        [DataMember(Order = 14)]
        public bool LockoutEnabled
        {
            get
            {
                return _lockoutEnabled;
            }
            set
            {
                if (_lockoutEnabled != value)
                {
                    _lockoutEnabled = value;
                    RaisePropertyChanged("LockoutEnabled");
                }
            }
        }

        public bool IsLockedOut
        {
            get
            {
                // The user is locked only while an end time exists and lies in the future;
                // LockoutEnabled is not consulted. With an end five minutes ahead this is true,
                // and with a null or past end it is false. The result depends on the clock, so no
                // notification fires when the end time simply passes.
                return LockoutEndDateUtc.HasValue && DateTime.UtcNow < LockoutEndDateUtc.Value;
            }
        }

        [DataMember(Order = 15)]
        public string PhoneNumber
        {
            get
            {
                return _phoneNumber;
            }
            set
            {
                if (_phoneNumber != value)
                {
                    _phoneNumber = value;
                    RaisePropertyChanged("PhoneNumber");
                }
            }
        }

        [DataMember(Order = 16)]
        public bool PhoneNumberConfirmed
        {
            get
            {
                return _phoneNumberConfirmed;
            }
            set
            {
                if (_phoneNumberConfirmed != value)
                {
                    _phoneNumberConfirmed = value;
                    RaisePropertyChanged("PhoneNumberConfirmed");
                }
            }
        }

        [DataMember(Order = 17)]
        public int AccessFailedCount
        {
            get
            {
                return _accessFailedCount;
            }
            set
            {
                if (_accessFailedCount != value)
                {
                    _accessFailedCount = value;
                    RaisePropertyChanged("AccessFailedCount");
                }
            }
        }

        [DataMember(Order = 18)]
        public ObservableCollection<string> Groups
        {
            get
            {
                return _groups;
            }
            set
            {
                if (_groups != value)
                {
                    _groups = value;
                    RaisePropertyChanged("Groups");
                }
            }
        }

        [DataMember(Order = 19)]
        public ObservableCollection<string> Permissions
        {
            get
            {
                return _permissions;
            }
            set
            {
                if (_permissions != value)
                {
                    _permissions = value;
                    RaisePropertyChanged("Permissions");
                }
            }
        }

        /// <summary>
        /// Not a data member, and unlike the other collections it raises no notification. Both
        /// constructors set it to an empty collection.
        /// </summary>
        public ObservableCollection<ClientFullDetails> Clients
        {
            get
            {
                return _clients;
            }
            set
            {
                if (_clients != value)
                {
                    _clients = value;
                }
            }
        }

        /// <summary>
        /// Auto-property with no change notification. It stays null after the parameterless
        /// constructor.
        /// </summary>
        [DataMember(Order = 20)]
        public List<OrganizationNodeSearchItem> LinkedNodes { get; set; }

        [DataMember(Order = 21)]
        public string NotificationEmail
        {
            get
            {
                return _notificationEmail;
            }
            set
            {
                if (_notificationEmail != value)
                {
                    _notificationEmail = value;
                    RaisePropertyChanged("NotificationEmail");
                }
            }
        }

        [DataMember(Order = 22)]
        public bool IsExternal
        {
            get
            {
                return _IsExternal;
            }
            set
            {
                if (_IsExternal != value)
                {
                    _IsExternal = value;
                    RaisePropertyChanged("IsExternal");
                }
            }
        }

        /// <summary>
        /// Holds members not known to this contract, so they survive a deserialize-then-serialize
        /// round trip through IExtensibleDataObject.
        /// </summary>
        public ExtensionDataObject ExtensionData { get; set; }

        /// <summary>
        /// Exposes the inherited PersistanceState as a data member, so the persistence state is
        /// part of the serialized form.
        /// </summary>
        [DataMember(Order = 23)]
        public ePersistanceState SerializedPersistanceState { get => PersistanceState; set => PersistanceState = value; }

        #endregion

        #region Public methods

        /// <summary>
        /// Matches case-insensitively by lowercasing both sides, and returns false when Permissions
        /// is null. A null permissionName or a null entry throws inside the try, and that exception
        /// is rethrown wrapped, carrying the requested name.
        /// </summary>
        public bool HasPermission(string permissionName)
        {
            try
            {
                if (Permissions != null)
                {
                    return Permissions.Where(permission => permissionName.ToLower() == permission.ToLower()).Any();
                }
                return false;
            }
            catch (Exception e)
            {
                throw PelneRexMiscellaneousException.FailedToDetermineIfUserHasPermission(e, permissionName);
            }
        }

        /// <summary>
        /// Every requested name must appear in Permissions, ignoring case. A null Permissions gives
        /// false, and any exception is rethrown wrapped.
        /// </summary>
        public bool HasAllPermissions(List<string> permissionNames)
        {
            try
            {
                if (Permissions != null)
                {
                    // Requested names are lowercased and de-duplicated first, so
                    // ["Read","READ","Write"] counts as two names. With Permissions
                    // ["read","Write"] both names match, the counts are 2 and 2, and the result is
                    // true. An empty request list gives 0 == 0 and returns true, but only when
                    // Permissions is not null.
                    var lowerPermissionNames = permissionNames.Select(permissionName => permissionName.ToLower()).Distinct();
                    var mutualPermissions = Permissions.Where(permission => lowerPermissionNames.Contains(permission.ToLower())).Distinct();
                    return mutualPermissions.Count() == lowerPermissionNames.Count();
                }
                return false;
            }
            catch (Exception e)
            {
                throw PelneRexMiscellaneousException.FailedToDetermineIfUserHasAllOfProvidedPermissions(e);
            }
        }

        public bool HasAnyPermissions(List<string> permissionNames)
        {
            try
            {
                if (Permissions != null)
                {
                    // Returns true as soon as one held permission matches a requested name,
                    // ignoring case. An empty request list or a null Permissions gives false.
                    var lowerPermissionNames = permissionNames.Select(permissionName => permissionName.ToLower()).Distinct();
                    return Permissions.Where(permission => lowerPermissionNames.Contains(permission.ToLower())).Any();
                }
                return false;
            }
            catch (Exception e)
            {
                throw PelneRexMiscellaneousException.FailedToDetermineIfUserHasAnyOfProvidedPermissions(e);
            }
        }

        /// <summary>
        /// Groups and Permissions get new collections holding the same strings, and a null source
        /// becomes an empty collection, so the copy never has them null. PrimaryRole, ExtensionData
        /// and the source's persistence state are not carried over. The copy starts as Added, with
        /// empty Clients and LinkedNodes from the constructor.
        /// </summary>
        public User Copy()
        {
            User newUser = new User(ID, Username, DisplayName)
            {
                IsApproved = IsApproved,
                Email = Email,
                EmailConfirmed = EmailConfirmed,
                PhoneNumber = PhoneNumber,
                PhoneNumberConfirmed = PhoneNumberConfirmed,
                LastActivityDateUtc = _lastActivityDateUtc,
                LastLoginDateUtc = _lastLoginDateUtc,
                LockoutEnabled = LockoutEnabled,
                LockoutEndDateUtc = LockoutEndDateUtc,
                AccessFailedCount = AccessFailedCount,
                CreationDate = CreationDate,
                NotificationEmail = NotificationEmail,
                IsClusterAdmin = IsClusterAdmin,
                IsExternal = IsExternal
            };

            if (Groups != null)
            {
                newUser.Groups = new ObservableCollection<string>(Groups.ToList());
            }
            else
            {
                newUser.Groups = new ObservableCollection<string>();
            }

            if (Permissions != null)
            {
                newUser.Permissions = new ObservableCollection<string>(Permissions.ToList());
            }
            else
            {
                newUser.Permissions = new ObservableCollection<string>();
            }

            return newUser;
        }

        #endregion

        #region IValidation implementation

        /// <summary>
        /// Recomputes every rule through ValidationIssues on each read, and the user is valid only
        /// when that list is empty.
        /// </summary>
        public bool IsValid
        {
            get
            {
                if (ValidationIssues.Count > 0)
                {
                    return false;
                }
                return true;
            }
        }

        /// <summary>
        /// This type has no warning rules: it never warns, and each read of WarningMessages returns
        /// a new empty list.
        /// </summary>
        public bool HasWarningMessages => false;

        public List<string> WarningMessages => new List<string>();        

        public List<string> ValidationIssues
        {
            get
            {
                var issues = new List<string>();

                // This is the label used in every message. An empty username is reported once and
                // then replaced with the unnamed-user label in the later messages.
                string username = Username;
                if (string.IsNullOrEmpty(Username))
                {
                    username = ValidationIssue.UnnamedUser();
                    issues.Add(ValidationIssue.UnnamedUserNoUserNameProvided());
                }
                else if (Username.Length > 256)
                {
                    // Usernames longer than 256 characters fail; exactly 256 passes.
                    issues.Add(ValidationIssue.MaximumLengthOfUsernameIs256Characters(username));
                }

                // DisplayName is optional, so only a non-null value over 256 characters is
                // reported.
                if (DisplayName != null && DisplayName.Length > 256)
                {
                    issues.Add(ValidationIssue.MaximumLengthOfUserFullNameNameIs256Characters(username));
                }

                // Email is required. The else-if chain reports at most one problem, checking in
                // order for a missing value, then more than 200 characters, then a bad format.
                if (string.IsNullOrEmpty(Email))
                {
                    issues.Add(ValidationIssue.UserEmailAddressIsMissing(username));
                }
                else if (Email.Length > 200)
                {
                    issues.Add(ValidationIssue.UserEmailAddressExceeds200CharactersInLength(username));
                }
                else if (!IsEmailAddressValid(Email))
                {
                    issues.Add(ValidationIssue.UserEmailAddressIsNotValidFormat(username));
                }

                // NotificationEmail is optional. When set, it gets the same length and format
                // checks and must differ from Email ignoring case, so the same address in other
                // letter case is rejected. Again only the first failure is reported.
                if (!string.IsNullOrEmpty(NotificationEmail))
                {
                    if (NotificationEmail.Length > 200)
                    {
                        issues.Add($"[{username}] The user notification email address exceeds 200 characters in length");
                    }
                    else if (!IsEmailAddressValid(NotificationEmail))
                    {
                        issues.Add($"[{username}] The user notification email address is not in a valid format");
                    }
                    else if (NotificationEmail.Equals(Email, StringComparison.InvariantCultureIgnoreCase))
                    {
                        issues.Add($"[{username}] The notification email address is the same as the standard email address");
                    }
                }

                return issues;
            }
        }

        /// <summary>
        /// The base version reports no session issues. Derived classes can override it to check
        /// against session objects.
        /// </summary>
        public virtual List<string> RuntimeSessionIssues(SessionObjects sessionObjects)
        {
            return new List<string>();
        }

        #endregion

        #region Private methods

        /// <summary>
        /// Uses a regex check. The local part may hold letters, digits, underscore, hyphen and dot,
        /// followed by @. Then come either dot-separated host labels or a bracketed numeric prefix,
        /// ending in two or more letters or one to three digits, with an optional closing bracket.
        /// A host with no dot, or a plus sign in the local part, fails. Null or empty input returns
        /// false before the pattern runs.
        /// </summary>
        private bool IsEmailAddressValid(string inputEmail)
        {
            if (string.IsNullOrEmpty(inputEmail))
            {
                return false;
            }

            string MatchEmailPattern =
             @"^([a-zA-Z0-9_\-\.]+)@((\[[0-9]{1,3}" +
             @"\.[0-9]{1,3}\.[0-9]{1,3}\.)|(([a-zA-Z0-9\-]+\" +
             @".)+))([a-zA-Z]{2,}|[0-9]{1,3})(\]?)$";

            Regex re = new Regex(MatchEmailPattern);
            // The pattern is anchored with ^ and $, so the whole string must match, not just a
            // substring of it.
            if (re.IsMatch(inputEmail))
            {
                return true;
            }
            return false;
        }

        #endregion
    }
}
