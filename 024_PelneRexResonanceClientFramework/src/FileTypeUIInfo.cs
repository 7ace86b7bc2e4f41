/*
 * Describes how one file type appears in the client UI: its names, icons, flags for where its
 * designer may open, placeholder options and navigation options. The constructor fills defaults so
 * callers set only what differs. Open and design navigation are resolved on each read by looking
 * up their option names in NavigationOptions, and IsDesignNavigationOptionDefault picks which one
 * is the default. CanNavigate checks the user against NavigationPermissions, combined as all or
 * any.
 */
using PelneRex.Client.Globalization;
using PelneRex.Shared.ClientAccess;
using PelneRex.Shared.Security;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;

namespace PelneRex.Resonance.ClientFramework
{
    using Client = global::PelneRex.Client;
    /// <summary>
    /// Contains user interface elements associated with a particular file type name.
    /// </summary>
    [DebuggerDisplay("{FileTypeName}")]
    public class FileTypeUIInfo
    {
        /// <summary>
        /// Creates the info with no navigation permission, so CanNavigate allows every user until
        /// permissions are added.
        /// </summary>
        public FileTypeUIInfo(string fileTypeName)
            : this(fileTypeName, null)
        {
        }

        /// <summary>
        /// The localized name starts as the raw file type name until a caller replaces it.
        /// </summary>
        public FileTypeUIInfo(string fileTypeName, string navigationPermission)
        {
            this.FileTypeName = fileTypeName;
            this.LocalizedFileTypeName = fileTypeName;
            this.NavigationOptions = new List<FileTypeNavigationOption>();
            // With RequireAll as the default, a user must hold every listed permission unless the
            // requirement is changed to RequireAny.
            this.NavigationPermissionsRequirement = PermissionsRequirement.RequireAll;
            this.NavigationPermissions = new List<string>();
            this.SupportedDatabaseModes = new List<ClientDatabaseMode> { ClientDatabaseMode.SQL, ClientDatabaseMode.NoSQL, ClientDatabaseMode.NoSQLWithSQLAux };
            this.IsNavigationVisible = true;
            this.SubTypeIconImages = new Dictionary<string, string>();
            this.CanOpenFromFileSystemDialog = false;
            this.CanOpenPreviousVersion = false;
            this.CanPopOut = false;
            this.DesignerSupportsMultipleItems = false;
            this.DesignerSupportsCreateAndLinkItem = false;
            this.CanHaveAssociatedJobs = false;
            this.IsDesignNavigationOptionDefault = true;
            this.PlaceholderOptions = new List<FileTypePlaceholderOption>();
            this.IsVisibleInFileSystem = false;
            this.IsEnabled = true;
            // The category defaults to the shared General localized string.
            this.LocalizedCategory = Client.Globalization.Shared.General;
            // Unlike FileTypeNavigationOption, an empty string is skipped here as well as null.
            if (!string.IsNullOrEmpty(navigationPermission))
            {
                this.NavigationPermissions.Add(navigationPermission);
            }
        }

        // Identity properties.
        public string FileTypeName { get; set; }
        public string LocalizedFileTypeName { get; set; }
        public string LocalizedCategory { get; set; }
        public bool IsEnabled { get; set; }

        // Image name for designer associated with the file type.
        public string IconImage { get; set; }

        // Image name for designer associated with the file type, for any files which should display a different image.
        public string AltIconImage { get; set; }

        // Image name of the icon to display when a file is a template.
        public string TemplateIconImage { get; set; }

        // Sub types, if any, to display icons for.
        public Dictionary<string, string> SubTypeIconImages { get; private set; }

        // Flags indicating where and how the designer for the file type should show in the user interface.
        public bool IsAddedToRecentItems { get; set; }
        public bool IsVisibleInFileSystem { get; set; }
        public bool CanOpenFromFileSystemDialog { get; set; }
        public bool CanOpenPreviousVersion { get; set; }
        public bool CanPopOut { get; set; }
        public bool DesignerSupportsMultipleItems { get; set; }
        public bool DesignerSupportsCreateAndLinkItem { get; set; }
        /// <summary>
        /// IsCreatePlaceholderSupported and IsAddedToRecentItems are not set by the constructor, so
        /// they start false.
        /// </summary>
        public bool IsCreatePlaceholderSupported { get; set; }
        public List<FileTypePlaceholderOption> PlaceholderOptions { get; set; }
        public bool CanHaveAssociatedJobs { get; set; }
        public bool IsNavigationVisible { get; set; }
        /// <summary>
        /// Left as Guid.Empty unless a caller assigns one.
        /// </summary>
        public Guid NavigationID { get; set; }
        public string NavigationName { get; set; }
        public string NavigationDescription { get; set; }
        public string NavigationIconImage { get; set; }
        public List<string> NavigationPermissions { get; private set; }
        /// <summary>
        /// Only RequireAny changes the check in CanNavigate; any other value requires all
        /// permissions.
        /// </summary>
        public PermissionsRequirement NavigationPermissionsRequirement { get; set; }
        public List<ClientDatabaseMode> SupportedDatabaseModes { get; set; }
        public string PrimaryNavigationOptionName { get; set; }
        public string OpenNavigationOptionName { get; set; }
        public string DesignNavigationOptionName { get; set; }
        /// <summary>
        /// True by default, so DefaultNavigationOption returns the design option unless this is
        /// cleared.
        /// </summary>
        public bool IsDesignNavigationOptionDefault { get; set; }

        // Options for navigating to the designer.
        public FileTypeNavigationOption OpenNavigationOption
        {
            get
            {
                return GetNavigationOption(this.OpenNavigationOptionName);
            }
        }
        public FileTypeNavigationOption DesignNavigationOption
        {
            get
            {
                return GetNavigationOption(this.DesignNavigationOptionName);
            }
        }
        /// <summary>
        /// Returns null when the chosen option name is unset or matches no entry in
        /// NavigationOptions.
        /// </summary>
        public FileTypeNavigationOption DefaultNavigationOption
        {
            get
            {
                if (this.IsDesignNavigationOptionDefault)
                {
                    return this.DesignNavigationOption;
                }
                else
                {
                    return this.OpenNavigationOption;
                }
            }
        }
        /// <summary>
        /// The reference is fixed after construction, but callers add options to the list itself.
        /// </summary>
        public List<FileTypeNavigationOption> NavigationOptions { get; }


        /// <summary>
        /// A null or empty permission list allows navigation without consulting the user;
        /// otherwise, with permissions [A, B] under RequireAny, a user holding only B may navigate.
        /// </summary>
        public bool CanNavigate(User user)
        {
            if (this.NavigationPermissions != null && this.NavigationPermissions.Any())
            {
                if (this.NavigationPermissionsRequirement == PermissionsRequirement.RequireAny)
                {
                    return user.HasAnyPermissions(this.NavigationPermissions);
                }
                return user.HasAllPermissions(this.NavigationPermissions);
            }
            return true;
        }

        /// <summary>
        /// Matches names case-insensitively with the invariant culture and returns the first match,
        /// so a duplicate name later in the list is never returned.
        /// </summary>
        public FileTypeNavigationOption GetNavigationOption(string name)
        {
            if (!string.IsNullOrEmpty(name))
            {
                return this.NavigationOptions.Where(navOption => navOption.Name.Equals(name, StringComparison.InvariantCultureIgnoreCase)).FirstOrDefault();
            }
            else
            {
                // An empty or null name returns null without searching, the same result as no
                // match.
                return null;
            }
        }
    }
}
