/*
 * Designer panel for a Facebook login button insert. It tells the host which insert type it edits
 * and how to create a new one, and exposes a sorted list of permission names through
 * ExtendedPermissionList. It also handles add and remove commands against the LoginPermissions
 * collection of the insert being edited. Command handlers reach that insert through ContentInsert,
 * so they only take effect once the host has set it. Every event handler catches exceptions and
 * passes them to AppMessageExceptionHandler.HandleUIException rather than letting them propagate.
 */
using PelneRex.Resonance.ClientFramework.DigitalContent;
using PelneRex.Shared;
using PelneRex.Shared.Plugins;
using PelneRex.Shared.Serialization;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using System.Runtime.CompilerServices;
using PelneRex.Resonance.Interactions.Channels.Facebook.LoginButtonInsert;
using PelneRex.Resonance.ClientFramework.Helpers;
using PelneRex.Resonance.ClientFramework;
using Globalization = PelneRex.Plugins.Globalization.Shared;

namespace PelneRex.Resonance.Interactions.Channels.Facebook
{
    /// <summary>
    /// Interaction logic for FacebookLoginButtonDesigner.xaml
    /// </summary>
    [ResonancePlugin(
        "e38266eb-8d56-4457-85cb-4f10a797766e",
        XAMLFileName = "/PelneRex.Client;component/FacebookLoginButtonDesigner.xaml",
        TitleKey = "PelneRex.Plugins.Globalization.Shared.FacebookLoginButtonDesigner",
        IsAdministrationRequired = false,
        Type = "ContentInsertDesigner",
        Icon = "pack://application:,,,/PelneRex.Client;component/images/facebook_256.png")]
    public partial class FacebookLoginButtonDesigner : ContentInsertDesignerBase
    {
        /// <summary>
        /// Backing field for ExtendedPermissionList; replacing it through the property, not
        /// directly, is what sends the change notification.
        /// </summary>
        private List<string> _extendedPermissionList;

        public FacebookLoginButtonDesigner()
        {                                                                                                                                                                 
            InitializeComponent();
            // Assigning through the property rather than the field raises the change notification.
            // OrderBy uses the default culture-aware string comparer and keeps every entry,
            // including repeated names, so the source order is lost; for example "ads_management"
            // sorts ahead of "basic_info", which is written first.
            ExtendedPermissionList = new List<string>() { "basic_info","email","user_about_me","user_activities","user_birthday",
"user_checkins","user_education_history","user_events","user_groups","user_hometown","user_interests","user_likes",
"user_location","user_notes","user_photos","user_questions","user_relationships","user_relationship_details",
"user_religion_politics","user_status","user_subscriptions","user_videos","user_website","user_work_history",
"friends_about_me","friends_activities","friends_birthday","friends_checkins","friends_education_history",
"friends_events","friends_groups","friends_hometown","friends_interests","friends_likes","friends_location",
"friends_notes","friends_photos","friends_questions","friends_relationships","friends_relationship_details","friends_religion_politics","friends_status","friends_subscriptions","friends_videos","friends_website","friends_work_history",
"read_friendlists","read_insights","read_mailbox","read_requests","read_stream","xmpp_login","user_online_presence","friends_online_presence",
"ads_management","create_event","manage_friendlists","manage_notifications","publish_actions",
"publish_stream","rsvp_event","publish_actions",
"user_actions.music","user_actions.news","user_actions.video","user_actions:APP_NAMESPACE",
"friends_actions.music","friends_actions.news","friends_actions.video","friends_actions:APP_NAMESPACE","user_games_activity",
"pages_manage_ads","pages_manage_metadata","pages_read_engagement","pages_read_user_content","read_page_mailboxes"
}.OrderBy(item => item).ToList();
        }
        
        /// <summary>
        /// Returns a new, empty insert of the same type that ObjectType reports.
        /// </summary>
        public override ISerializor CreateNewObjectInstance ()
        {
            return new FacebookLoginButtonInsert();
        }
        
        public override Type ObjectType {
            get 
            {
                return typeof(FacebookLoginButtonInsert);
            }
        }

        public override string DisplayName {
            get { return Globalization.FacebookLogin; }
        }

        public override string Title {
            get { return Globalization.FacebookLoginButton; }
        }

        public override string Icon 
        { 
            get 
            { 
                return "pack://application:,,,/PelneRex.Client;component/images/facebook_256.png"; 
            }
        }
        /// <summary>
        /// Fixed capability flags for this designer: editing is allowed, but the chooser and the
        /// file-info view are not.
        /// </summary>
        public override bool IsChooserAllowed
        {
            get
            {
                return false;
            }
        }
        public override bool IsEditAllowed
        {
            get
            {
                return true;
            }
        }
        public override bool IsViewFileInfoAllowed
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Only two commands are enabled. AddNewItem is always allowed, and RemoveItem only when
        /// its parameter is a FacebookPermission. Any other command leaves CanExecute at its
        /// default of false.
        /// </summary>
        private void CommandBinding_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            try
            {
                if (e.Command == ResonanceCommands.AddNewItem)
                {
                    e.CanExecute = true;
                }
                else if (e.Command == ResonanceCommands.RemoveItem && e.Parameter is FacebookPermission)
                {
                    e.CanExecute = true;
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        private void CommandBinding_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                if (e.Command == ResonanceCommands.AddNewItem)
                {
                    var info = new FacebookPermission();
                    (ContentInsert as FacebookLoginButtonInsert)?.LoginPermissions.Add(info);
                    CollectionViewHelper.SelectItem(((ContentInsert as FacebookLoginButtonInsert)?.LoginPermissions), info);
                    // Brings the newly added and selected permission into view in the list box.
                    PermissionListBox.ScrollIntoView(info);
                    return;
                }
                else if (e.Command == ResonanceCommands.RemoveItem)
                {
                    if (e.Parameter is FacebookPermission item)
                    {
                        // The hard cast throws InvalidCastException when ContentInsert is another
                        // type, and the catch below reports it. The Contains check means a
                        // parameter that is not in the collection is silently ignored.
                        if (((FacebookLoginButtonInsert)ContentInsert).LoginPermissions.Contains(item))
                        {
                            (ContentInsert as FacebookLoginButtonInsert)?.LoginPermissions.Remove(item);
                            return;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }

        /// <summary>
        /// The setter compares by reference. Assigning the same list instance again raises no
        /// notification, and adding to or removing from the existing list in place never notifies.
        /// </summary>
        public List<string> ExtendedPermissionList
        {
            get
            {
                return _extendedPermissionList;
            }
            set
            {
                if (_extendedPermissionList == value)
                {
                    return;
                }
                _extendedPermissionList = value;
                this.RaisePropertyChanged("ExtendedPermissionList");
            }
        }
        
        /// <summary>
        /// Uses OriginalSource rather than sender, meaning the element that actually received
        /// focus, which may be nested inside the element that carries the handler.
        /// </summary>
        private void TextBox_GotFocus(object sender, RoutedEventArgs e)
        {
            try
            {
                if (e.OriginalSource is FrameworkElement element)
                {
                    UIHelper.SelectListRow(element);
                }
            }
            catch (Exception ex)
            {
                AppMessageExceptionHandler.HandleUIException(ex, "UI Policy");
            }
        }
    }
}
