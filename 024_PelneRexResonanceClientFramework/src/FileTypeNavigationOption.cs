/*
 * Describes one way to open a file type: a destination page with default parameters, or a routed
 * command to execute. Every constructor chains down to the seven-argument one, which sets the
 * defaults: visible, opening in a new tab, all three database modes, and at most one permission
 * and one default parameter.
 */
using PelneRex.Shared.ClientAccess;
using System.Collections.Generic;
using System.Windows.Controls;
using System.Windows.Input;

namespace PelneRex.Resonance.ClientFramework
{
    public class FileTypeNavigationOption
    {
        /// <summary>
        /// Uses the name as the title, with an empty icon, no parameter and no permission.
        /// </summary>
        public FileTypeNavigationOption(string name, string destinationPage)
            : this(name, name, string.Empty, destinationPage)
        {
        }

        public FileTypeNavigationOption(string name, string title, string iconImage, string destinationPage)
            : this(name, title, iconImage, destinationPage, null, null)
        {
        }

        public FileTypeNavigationOption(string name, string title, string iconImage, string destinationPage, string paramName, object paramValue)
            : this(name, title, iconImage, destinationPage, paramName, paramValue, null)
        {
        }
        /// <summary>
        /// Chains with an empty destination page, so navigation relies on the command rather than a
        /// page.
        /// </summary>
        public FileTypeNavigationOption(string name, string title, string iconImage, RoutedCommand navigationCommand, object navigationCommandParameter = null)
            : this(name, title, iconImage, string.Empty)
        {
            this.NavigationCommand = navigationCommand;
            this.NavigationCommandParameter = navigationCommandParameter;
            // Overrides the OpenInNewTab mode set by the chained constructor, so it must stay
            // after that call.
            this.NavigationMode = PageNavigationMode.ExecuteNavigationCommand;
        }

        public FileTypeNavigationOption(string name, string title, string iconImage, string destinationPage, string paramName, object paramValue, string permission)
        {
            this.Name = name;
            this.IsVisible = true;
            this.Title = title;
            this.IconImage = iconImage;
            this.DestinationPage = destinationPage;
            this.DefaultParameters = new Dictionary<string, object>();
            this.NavigationMode = PageNavigationMode.OpenInNewTab;
            this.Permissions = new List<string>();
            // Only null is skipped, so an empty string is added as a permission.
            if (permission != null)
            {
                this.Permissions.Add(permission);
            }
            // By default an option is offered in every database mode; callers narrow this list.
            this.SupportedDatabaseModes = new List<ClientDatabaseMode> { ClientDatabaseMode.SQL, ClientDatabaseMode.NoSQL, ClientDatabaseMode.NoSQLWithSQLAux };
            // A null or empty paramName adds nothing, but a null paramValue with a real name is
            // stored.
            if (!string.IsNullOrEmpty(paramName))
            {
                this.DefaultParameters.Add(paramName, paramValue);
            }
        }

        public string Name { get; private set; }

        public bool IsVisible { get; set; }

        public string Title { get; set; }

        public string IconImage { get; set; }

        public string DestinationPage { get; set; }

        public Dictionary<string, object> DefaultParameters { get; private set; }

        public PageNavigationMode NavigationMode { get; set; }

        public List<string> Permissions { get; private set; }

        public List<ClientDatabaseMode> SupportedDatabaseModes { get; set; }

        public RoutedCommand NavigationCommand { get; set; }

        public object NavigationCommandParameter { get; set; }
    }
}
