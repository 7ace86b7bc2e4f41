/*
 * Keeps clients, users and the client-user mapping records together as one persistable unit, and
 * tracks edits across all of them. The Clients and Users setters subscribe to collection changes
 * and to each item's PropertyChanged. As a result, adding, removing or changing the persistence
 * state of an item marks this object edited through PropogateEditStatus. The mapping records are
 * the persisted source of the links: InializeClientUserMappings rebuilds every client.Users and
 * user.Clients list from them. The Update and Delete methods change both link lists and the
 * matching mapping record together. A link created and undone before saving is dropped outright,
 * while an older link is only marked Deleted.
 */
namespace PelneRex.Shared.ClientAccess
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Collections.Specialized;
    using System.ComponentModel;
    using System.Linq;
    using System.Runtime.Serialization;
    using PelneRex.Shared.Security;
    using PelneRex.Shared.Serialization;
    using PelneRex.Shared.Validation;
    using PelneRex.Shared;
    using PelneRex.Shared.SessionStorage;
    using PelneRex.Shared.DataModels.Client;

    /// <summary>
    /// Generalized object for dealing with clients and users.
    /// </summary>
    [DataContract]
    public class ClientsUsersCollections : PersistanceObjectBase, IValidation
    {
        #region Internal Properties
        /// <summary>
        /// Backing fields. Replacing Clients or Users moves all event subscriptions to the new
        /// collection and its items; the mappings field gets no subscriptions at all.
        /// </summary>
        private ObservableCollection<ClientFullDetails> _clients;
        private ObservableCollection<User> _users;
        /// <summary>
        /// Changes to this list are not observed by any handler, so each method here that adds,
        /// removes or re-marks a record calls PropogateEditStatus itself.
        /// </summary>
        private ObservableCollection<ClientUserAssociation> _clientUserMappings;

        #endregion

        /// <summary>
        /// Constructor.
        /// </summary>
        public ClientsUsersCollections()
        {
            // Assigning through the setters hooks the new empty lists. Because Clients and Users
            // are set before ClientUserMappings, the mappings setter finds all three non-null and
            // its rebuild runs (on empty lists it links nothing).
            this.Clients = new ObservableCollection<ClientFullDetails>();
            this.Users = new ObservableCollection<User>();
            this.ClientUserMappings = new ObservableCollection<ClientUserAssociation>();
        }

        #region Serialized Properties
        /// <summary>
        /// Access to the shared Client Collections
        /// </summary>
        [DataMember(Order = 1)]
        public ObservableCollection<ClientFullDetails> Clients
        {
            get
            {
                return this._clients;
            }

            set
            {
                // Reassigning the same instance does nothing, so handlers are never subscribed
                // twice to one collection.
                if (this._clients != value)
                {
                    // Unsubscribe from the outgoing collection and its items. A new delegate over
                    // the same method and target compares equal to the earlier one, so -= removes
                    // the original subscription.
                    if (this._clients != null)
                    {
                        this._clients.CollectionChanged -= new NotifyCollectionChangedEventHandler(this._CollectionChanged);
                        foreach (IPersistanceObject item in this._clients)
                        {
                            item.PropertyChanged -= new PropertyChangedEventHandler(this.item_PropertyChanged);
                        }
                    }

                    this._clients = value;

                    // Subscribe to the incoming collection and to every item already in it; items
                    // added later are hooked by _CollectionChanged instead.
                    if (this._clients != null)
                    {
                        this._clients.CollectionChanged += new NotifyCollectionChangedEventHandler(this._CollectionChanged);
                        foreach (IPersistanceObject item in this._clients)
                        {
                            item.PropertyChanged += new PropertyChangedEventHandler(this.item_PropertyChanged);
                        }
                    }

                    // Replacing Clients does not rebuild the links; only the ClientUserMappings
                    // setter calls InializeClientUserMappings.
                    this.RaisePropertyChanged("Clients");
                }
            }
        }

        /// <summary>
        /// Access for the Shared Users Collection
        /// </summary>
        [DataMember(Order = 2)]
        public ObservableCollection<User> Users
        {
            get
            {
                return this._users;
            }

            set
            {
                // Same rewiring as the Clients setter, applied to the users list and its items.
                if (this._users != value)
                {
                    // Unhook events from old collection
                    if (this._users != null)
                    {
                        this._users.CollectionChanged -= new NotifyCollectionChangedEventHandler(this._CollectionChanged);
                        foreach (IPersistanceObject item in this._users)
                        {
                            item.PropertyChanged -= new PropertyChangedEventHandler(this.item_PropertyChanged);
                        }
                    }

                    this._users = value;

                    // Hook up to events for the new collection
                    if (this._users != null)
                    {
                        this._users.CollectionChanged += new NotifyCollectionChangedEventHandler(this._CollectionChanged);
                        foreach (IPersistanceObject item in this._users)
                        {
                            item.PropertyChanged += new PropertyChangedEventHandler(this.item_PropertyChanged);
                        }
                    }

                    this.RaisePropertyChanged("Users");
                }
            }
        }

        /// <summary>
        /// Access for the Client User Mappings
        /// </summary>
        [DataMember(Order = 3)]
        public ObservableCollection<ClientUserAssociation> ClientUserMappings
        {
            get
            {
                return this._clientUserMappings;
            }

            set
            {
                if (this._clientUserMappings != value)
                {
                    // The field is assigned before the rebuild, and the notification is raised
                    // after it, so listeners see client.Users and user.Clients already linked from
                    // the new records. With DataMember order 3, this assignment comes after
                    // Clients and Users have been read.
                    this._clientUserMappings = value;
                    this.InializeClientUserMappings();
                    this.RaisePropertyChanged("ClientUserMappings");
                }
            }
        }

        /// <summary>
        /// Serialize and Deserialize the persitance state
        /// </summary>
        [DataMember(Order = 4)]
        public ePersistanceState SerializedPersistanceState
        {
            // Exposes the inherited PersistanceState as a data member so a round trip keeps it;
            // order 4 restores it after the three collections.
            get
            {
                return this.PersistanceState;
            }

            set
            {
                this.PersistanceState = value;
            }
        }

        #endregion

        #region Collection methods

        /// <summary>
        /// Called when a collection changes.
        /// </summary>
        /// <param name="sender">The collection that sends the event.</param>
        /// <param name="e">The event argument.</param>
        private void _CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Every collection change marks this object edited, whatever its action, before any
            // handler bookkeeping.
            this.PropogateEditStatus();

            // Only Add and Remove hook or unhook item handlers; for any other action only the edit
            // mark above happens.
            if (e.Action == NotifyCollectionChangedAction.Add)
            {
                foreach (IPersistanceObject item in e.NewItems)
                {
                    item.PropertyChanged += new PropertyChangedEventHandler(this.item_PropertyChanged);
                }
            }
            else if (e.Action == NotifyCollectionChangedAction.Remove)
            {
                foreach (IPersistanceObject item in e.OldItems)
                {
                    item.PropertyChanged -= new PropertyChangedEventHandler(this.item_PropertyChanged);
                }
            }
        }

        /// <summary>
        /// Called when a property changes.
        /// </summary>
        /// <param name="sender">The collection object that raise the event.</param>
        /// <param name="e">The event arguments.</param>
        private void item_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Reacts only when a child's PersistanceState becomes something other than Unchanged
            // while this object is still Unchanged. Once this object is marked, further child
            // edits are ignored here, and a child returning to Unchanged never resets this object.
            if (e.PropertyName == "PersistanceState" &&
                sender is IPersistanceObject &&
                (sender as IPersistanceObject).PersistanceState != ePersistanceState.Unchanged &&
                this.PersistanceState == ePersistanceState.Unchanged)
            {
                this.PropogateEditStatus();
            }
        }

        /// <summary>
        /// Called to update the client user list(s).
        /// </summary>
        /// <param name="client">The client.</param>
        /// <param name="users">The collection of latest users.</param>
        public void UpdateClientUserCollection(ClientFullDetails client, List<User> users)
        {
            // Diffs the client's current users against the given list and applies each difference
            // to both link lists and to the mapping records. Example: the client has users A and B
            // and the list is B and C; the first loop links C, the second unlinks A, and B is
            // untouched.
            try
            {
                // Get the required collections
                List<User> existingUsers = new List<User>(client.Users);

                foreach (User user in users)
                {
                    // Membership is decided by List.Contains, so it relies on the User type's
                    // equality.
                    if (existingUsers.Contains(user) == false)
                    {
                        client.Users.Add(user);
                        client.PropogateEditStatus();

                        // update user
                        if (user.Clients.Contains(client) == false)
                        {
                            user.Clients.Add(client);
                        }

                        // Update Persistance Collection
                        // Check to see if record already exists (e.g. if it has been deleted and re-added)
                        ClientUserAssociation existingClientUserAssociation = this._clientUserMappings.Where(map => map.UserID == user.ID && map.ClientID == client.ID).FirstOrDefault();
                        // A new record starts as Added, set by the ClientUserAssociation
                        // constructor.
                        if (existingClientUserAssociation == null)
                        {
                            this._clientUserMappings.Add(new ClientUserAssociation { ClientID = client.ID, UserID = user.ID });
                            this.PropogateEditStatus();
                        }
                        else if (existingClientUserAssociation.PersistanceState == ePersistanceState.Deleted)
                        {
                            // A record marked Deleted earlier in the session is revived as
                            // Unchanged. The saved link is thus kept rather than deleted and
                            // re-inserted as a second record.
                            existingClientUserAssociation.PersistanceState = ePersistanceState.Unchanged;
                        }
                    }
                }

                foreach (User user in existingUsers)
                {
                    // Users no longer in the list are unlinked from both sides, mirroring the add
                    // loop.
                    if (users.Contains(user) == false)
                    {
                        client.Users.Remove(user);
                        client.PropogateEditStatus();

                        // update user client
                        if (user.Clients.Contains(client) == true)
                        {
                            user.Clients.Remove(client);
                        }

                        // Update Persistance Collection
                        ClientUserAssociation existingClientUserAssociation = this._clientUserMappings.Where(map => map.UserID == user.ID && map.ClientID == client.ID).FirstOrDefault();
                        if (existingClientUserAssociation != null)
                        {
                            // A record still Added has never been saved, so removing it from the
                            // list is enough. An older record is kept and marked Deleted so the
                            // removal can be persisted.
                            if (existingClientUserAssociation.PersistanceState == ePersistanceState.Added)
                            {
                                // Remove for sync purposes
                                this._clientUserMappings.Remove(existingClientUserAssociation);
                            }
                            else
                            {
                                existingClientUserAssociation.PersistanceState = ePersistanceState.Deleted;
                            }
                            this.PropogateEditStatus();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Logs and rethrows with the original stack. Any links or records changed before
                // the failure stay changed.
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Called to update the user client list(s)
        /// </summary>
        /// <param name="user">the User.</param>
        /// <param name="clients">The collection of latest clients.</param>
        public void UpdateUserClientCollection(User user, List<ClientFullDetails> clients)
        {
            // Mirror of UpdateClientUserCollection with the roles swapped: the user's snapshot of
            // clients is diffed against the given list, and each difference is applied to both
            // link lists and the mapping records.
            try
            {
                // Get the required collections
                List<ClientFullDetails> existingClients = new List<ClientFullDetails>(user.Clients);

                foreach (ClientFullDetails client in clients)
                {
                    // Membership uses the client type's equality through List.Contains.
                    if (existingClients.Contains(client) == false)
                    {
                        user.Clients.Add(client);
                        user.PropogateEditStatus();

                        // update client
                        if (client.Users.Contains(user) == false)
                        {
                            client.Users.Add(user);
                        }

                        // Update Persistance Collection

                        // Check to see if record already exists (e.g. if the user has been deleted and re-added)
                        ClientUserAssociation existingClientUserAssociation = this._clientUserMappings.Where(map => map.UserID == user.ID && map.ClientID == client.ID).FirstOrDefault();
                        if (existingClientUserAssociation == null)
                        {
                            this._clientUserMappings.Add(new ClientUserAssociation { ClientID = client.ID, UserID = user.ID });
                            this.PropogateEditStatus();
                        }
                        else if (existingClientUserAssociation.PersistanceState == ePersistanceState.Deleted)
                        {
                            // Revives an earlier Deleted record instead of adding a second record
                            // for the same pair.
                            existingClientUserAssociation.PersistanceState = ePersistanceState.Unchanged;
                        }
                    }
                }

                foreach (ClientFullDetails client in existingClients)
                {
                    // Clients dropped from the list are unlinked on both sides, and their record
                    // is removed or marked Deleted by the same rule as in the other update method.
                    if (clients.Contains(client) == false)
                    {
                        user.Clients.Remove(client);
                        user.PropogateEditStatus();

                        // update client user
                        if (client.Users.Contains(user) == true)
                        {
                            client.Users.Remove(user);
                        }

                        // Update Persistance Collection
                        ClientUserAssociation existingClientUserAssociation = this._clientUserMappings.Where(map => map.UserID == user.ID && map.ClientID == client.ID).FirstOrDefault();
                        if (existingClientUserAssociation != null)
                        {
                            if (existingClientUserAssociation.PersistanceState == ePersistanceState.Added)
                            {
                                // Remove for sync purposes
                                this._clientUserMappings.Remove(existingClientUserAssociation);
                            }
                            else
                            {
                                existingClientUserAssociation.PersistanceState = ePersistanceState.Deleted;
                            }
                            this.PropogateEditStatus();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Delete a user from the collection, and from all associated clients.
        /// </summary>
        /// <param name="user">The user to delete.</param>
        public void DeleteUser(User user)
        {
            try
            {
                // Delete the user
                if (user.PersistanceState == ePersistanceState.Added)
                {
                    this._users.Remove(user);
                }
                else
                {
                    user.PersistanceState = ePersistanceState.Deleted;
                }

                // Remove the user from all client collections to maintain integrity
                foreach (ClientFullDetails client in user.Clients)
                {
                   // Only the client side is unlinked. user.Clients is the list being enumerated
                   // and is left as is, so a Deleted user still lists its clients.
                   client.Users.Remove(user);

                   // Update Persistance Collection
                   ClientUserAssociation existingClientUserAssociation = this._clientUserMappings.Where(map => map.UserID == user.ID && map.ClientID == client.ID).FirstOrDefault();
                   // Same record rule as an unlink: a record that was never saved is dropped, and
                   // an older one is marked Deleted.
                   if (existingClientUserAssociation != null)
                   {
                       if (existingClientUserAssociation.PersistanceState == ePersistanceState.Added)
                       {
                          // Remove for sync purposes
                          this._clientUserMappings.Remove(existingClientUserAssociation);
                       }
                       else
                       {
                          existingClientUserAssociation.PersistanceState = ePersistanceState.Deleted;
                       }
                       this.PropogateEditStatus();
                   }
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Delete a client from the collection, and from all associated users.
        /// </summary>
        /// <param name="client">The client to delete.</param>
        public void DeleteClient(ClientFullDetails client)
        {
            try
            {
                // Delete the client
                if (client.PersistanceState == ePersistanceState.Added)
                {
                    this._clients.Remove(client);
                }
                else
                {
                    client.PersistanceState = ePersistanceState.Deleted;
                }

                // Remove the client from all user collections to maintain integrity
                foreach (User user in client.Users)
                {
                   // Only the user side is unlinked; client.Users is being enumerated and keeps
                   // its members.
                   user.Clients.Remove(client);

                   // Update Persistance Collection
                   ClientUserAssociation existingClientUserAssociation = this._clientUserMappings.Where(map => map.UserID == user.ID && map.ClientID == client.ID).FirstOrDefault();
                   if (existingClientUserAssociation != null)
                   {
                       if (existingClientUserAssociation.PersistanceState == ePersistanceState.Added)
                       {
                          // Remove for sync purposes
                          this._clientUserMappings.Remove(existingClientUserAssociation);
                       }
                       else
                       {
                          existingClientUserAssociation.PersistanceState = ePersistanceState.Deleted;
                       }
                       this.PropogateEditStatus();
                   }
                }
            }
            catch (Exception ex)
            {
               LoggerHelper.HandleException(ex, "Business Error");
               throw;
            }
        }

        /// <summary>
        /// Populate all the user/client collections with the required user/client
        /// associations for this instance of the collection(s)
        /// </summary>
        public void InializeClientUserMappings()
        {
            try
            {
                // If any of the three collections is null, the call does nothing.
                if (this._clientUserMappings != null &&
                    this._clients != null &&
                    this._users != null)
                {
                    // Remove all user collections from the clients
                    foreach (ClientFullDetails client in this._clients)
                    {
                        // Link lists are created if missing and emptied otherwise, so the rebuild
                        // starts from nothing and repeated calls do not stack links.
                        if (client.Users == null)
                        {
                            client.Users = new ObservableCollection<User>();
                        }
                        else
                        {
                            client.Users.Clear();
                        }
                    }

                    // Remove all client collections from the users
                    foreach (User user in this._users)
                    {
                        if (user.Clients == null)
                        {
                            user.Clients = new ObservableCollection<ClientFullDetails>();
                        }
                        else
                        {
                            user.Clients.Clear();
                        }
                    }

                    // Example: records (C1,U1,Unchanged), (C1,U2,Deleted) and (C2,U9,Added) with
                    // no user U9 loaded. They give C1.Users = [U1] and U1.Clients = [C1]; the
                    // deleted record and the one naming a missing user add nothing.
                    foreach (ClientUserAssociation item in this._clientUserMappings)
                    {
                        // if not deleted
                        if (item.PersistanceState != ePersistanceState.Deleted)
                        {
                            // Lookups scan the lists by ID and take the first match.
                            ClientFullDetails client = this._clients.Where(cl => cl.ID == item.ClientID).FirstOrDefault();
                            User user = this._users.Where(usr => usr.ID == item.UserID).FirstOrDefault();

                            // client and user exist
                            if (client != null && user != null)
                            {
                                client.Users.Add(user);
                                user.Clients.Add(client);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Logs and rethrows; links cleared before the failure are not restored.
                LoggerHelper.HandleException(ex, "Business Error");
                throw;
            }
        }

        /// <summary>
        /// Propogate the change to the persistance state of all sub collections.
        /// </summary>
        public override void PropogateSaveStatus()
        {
            // The base handles this object's own state first, then the same call goes to every
            // client, user and mapping record; a null collection is skipped.
            base.PropogateSaveStatus();
            if (this._clients != null)
            {
                foreach (ClientFullDetails item in this._clients)
                {
                    item.PropogateSaveStatus();
                }
            }
            if (this._users != null)
            {
                foreach (User item in this._users)
                {
                    item.PropogateSaveStatus();
                }
            }
            if (this._clientUserMappings != null)
            {
                foreach (ClientUserAssociation item in this._clientUserMappings)
                {
                    item.PropogateSaveStatus();
                }
            }
        }

        #endregion

        #region IValidation Members

        /// <summary>
        /// Gets a value indicating whether this object is valid.
        /// </summary>
        public bool IsValid
        {
            get
            {
                // Valid means no issue from any client or user; the whole list is rebuilt on each
                // read.
                if (this.ValidationIssues.Count > 0)
                {
                    return false;
                }

                return true;
            }
        }

        /// <summary>
        /// Gets a value indicating whether there are warning messages.
        /// </summary>
        public bool HasWarningMessages
        {
            get
            {
                // This object never reports warnings.
                return false;
            }
        }

        /// <summary>
        /// Get the warning messages for this record.
        /// </summary>
        public List<string> WarningMessages
        {
            get
            {
                return new List<string>();
            }
        }

        /// <summary>
        /// Gets the validation issues for this object.
        /// </summary>
        public List<string> ValidationIssues
        {
            get
            {
                // Issues are gathered from Clients, then Users, in collection order, including
                // items marked Deleted; mapping records are not checked.
                List<string> issues = new List<string>();

                foreach (ClientFullDetails item in this.Clients)
                {
                    issues.AddRange(item.ValidationIssues);
                }

                foreach (User item in this.Users)
                {
                    issues.AddRange(item.ValidationIssues);
                }

                return issues;
            }
        }

        /// <summary>
        /// Get all runtime session issues associated with this object and it's contained objects.
        /// </summary>
        /// <param name="sessionObjects">The session history to validate against.</param>
        /// <returns>The list of runtime exceptions for this object and it's contained objects.</returns>
        public virtual List<string> RuntimeSessionIssues(SessionObjects sessionObjects)
        {
            // No runtime session checks apply at this level; derived types can override this.
            return new List<string>();
        }

        #endregion
    }

    /// <summary>
    /// Represents an association between a User and a Client
    /// </summary>
    [DataContract]
    public class ClientUserAssociation : PersistanceObjectBase
    {
        #region Internal properties

        /// <summary>
        /// IDs of the linked client and user. The methods of ClientsUsersCollections find a record
        /// by matching both IDs.
        /// </summary>
        private Guid _clientID;
        private Guid _userID;

       #endregion

        /// <summary>
        /// Constructor.
        /// </summary>
        public ClientUserAssociation()
        {
            // Every new record starts as Added, which is why unlink code drops such a record
            // instead of marking it Deleted.
            this.PersistanceState = ePersistanceState.Added;
        }

        #region Serialized Properties

        /// <summary>
        /// Access to the Client ID field.
        /// </summary>
        [DataMember(Order = 0)]
        public Guid ClientID
        {
            get
            {
                return this._clientID;
            }

            set
            {
                // Notification is raised only on a real change of value.
                if (this._clientID != value)
                {
                    this._clientID = value;
                    this.RaisePropertyChanged("ClientID");
                }
            }
        }

        /// <summary>
        /// Access for the User ID field.
        /// </summary>
        [DataMember(Order = 1)]
        public Guid UserID
        {
            get
            {
                return this._userID;
            }

            set
            {
                if (this._userID != value)
                {
                    this._userID = value;
                    this.RaisePropertyChanged("UserID");
                }
            }
        }

        /// <summary>
        /// Serialize and Deserialize the persitance state
        /// </summary>
        [DataMember(Order = 3)]
        public ePersistanceState SerializedPersistanceState
        {
            // Carries the inherited state with the record at order 3, after the two IDs. Added and
            // Deleted marks thus survive a round trip, and InializeClientUserMappings can skip
            // deleted links.
            get
            {
                return this.PersistanceState;
            }

            set
            {
                this.PersistanceState = value;
            }
        }

        #endregion
    }
}
