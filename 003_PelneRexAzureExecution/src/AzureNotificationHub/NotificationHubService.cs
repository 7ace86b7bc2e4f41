/*
 * Wraps an Azure Notification Hubs client for one channel. Initialize casts the channel to
 * ChannelWindowsAzure and builds the shared Client, so it must run before the test, send and count
 * methods. TestConnection fetches registrations and turns known failure messages into localized
 * strings. GetRegisteredTags and GetAllRegistrations both gather every registration through a
 * paging helper that follows continuation tokens. The first collects distinct tags and the second
 * counts registrations per platform, while the send methods forward a payload and broadcast when
 * no tags are given.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.Azure.NotificationHubs;
using PelneRex.Azure.Shared.AzureNotificationHub;
using PelneRex.Plugins.Exceptions;
using PelneRex.Shared;
using GlobalizationShared = PelneRex.Plugins.Globalization.Shared;

namespace PelneRex.Azure.Execution.AzureNotificationHub
{
    public class NotificationHubService : INotificationHubService
    {
        public void Initialize(IChannelWindowsAzure channel)
        {
            // The cast throws InvalidCastException if the caller passes any other
            // IChannelWindowsAzure implementation.
            Channel = (ChannelWindowsAzure)channel;
            Client = NotificationHubClient.CreateClientFromConnectionString(Channel.ConnectionString, Channel.NotificationHubName);
        }

        public async Task<string> TestConnection()
        {
            try
            {
                // Only the first 1000 registrations are requested, since the result is used just
                // to tell an empty hub from a populated one; an empty hub still counts as a
                // successful connection.
                var result = await Client.GetAllRegistrationsAsync(1000);
                return  (result.Any()) ? GlobalizationShared.ActiveRegistrationsFoundOnAzureNotificationHub : GlobalizationShared.NoActiveRegistrationWasFoundOnAzureNotificationHub;
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                // These checks are case-sensitive, unlike the one in GetRegisteredTags. Any
                // unmatched failure returns the raw exception message instead of throwing, so
                // callers always receive a string.
                if (ex.Message.Contains("The remote name could not be resolved"))
                {
                    return GlobalizationShared.UnableToConnectToServiceInvalidConnectionString;
                }
                else if (ex.Message.Contains("The messaging entity") && ex.Message.Contains("could not be found."))
                {
                    return GlobalizationShared.UnableToConnectToServiceInvalidNotificationHubName;
                }
                else
                {
                    return ex.Message;
                }
            }
        }

        public async Task<ObservableCollection<RegisteredTag>> GetRegisteredTags()
        {
            ObservableCollection<RegisteredTag> result = new ObservableCollection<RegisteredTag>();
            try
            {
                // A separate client is built from Channel rather than reusing Client, so this
                // method depends on Initialize having set Channel; if it has not, the resulting
                // NullReferenceException is logged and rethrown.
                var client = NotificationHubClient.CreateClientFromConnectionString(Channel.ConnectionString, Channel.NotificationHubName);
                // Requests every registration page by page so that all tags are collected.
                List<RegistrationDescription> registrations = await GetAllRegistrationPagesAsync(client);
                if (registrations != null && registrations.Any())
                {
                    foreach (var registration in registrations)
                    {
                        if (registration.Tags?.Any() == true)
                        {
                            foreach (var tag in registration.Tags)
                            {
                                // A linear scan keeps the collection free of duplicates in
                                // first-seen order; for example, registrations tagged {a,b} and
                                // {b,c} yield a, b, c. String != is ordinal and case-sensitive, so
                                // "A" and "a" are both kept.
                                if (result.All(rec => rec.Tag != tag))
                                {
                                    result.Add(new RegisteredTag { Tag = tag });
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.HandleException(ex, "Business Error");
                // Only an unresolvable host is wrapped in the domain exception; every other
                // failure is rethrown with throw; so the original stack trace survives.
                if (ex.Message.Contains("the remote name could not be resolved", StringComparison.InvariantCultureIgnoreCase))
                {
                    throw NotificationHubPelneRexException.PleaseCheckYourHubConnectionStringIfCorrect(ex);
                }
                throw;
            }

            return result;
        }

        public async Task SendAppleNativeNotificationAsync(string appleTemplate, List<string> tags = null)
        {
            // A null list and an empty list both take the untagged overload, which targets every
            // registration instead of filtering by tag; the other send methods follow the same
            // rule.
            if (tags?.Any() == true)
            {
                await Client.SendAppleNativeNotificationAsync(appleTemplate, tags);
            }
            else
            {
                await Client.SendAppleNativeNotificationAsync(appleTemplate);
            }
        }

        public async Task SendFcmNativeNotificationAsync(string androidTemplate, List<string> tags = null)
        {
            if (tags?.Any() == true)
            {
                await Client.SendFcmNativeNotificationAsync(androidTemplate, tags);
            }
            else
            {
                await Client.SendFcmNativeNotificationAsync(androidTemplate);
            }
        }

        public async Task SendWindowsNativeNotificationAsync(string windowsTemplate, List<string> tags = null)
        {
            if (tags?.Any() == true)
            {
                await Client.SendWindowsNativeNotificationAsync(windowsTemplate, tags);
            }
            else
            {
                await Client.SendWindowsNativeNotificationAsync(windowsTemplate);
            }
        }

        public async Task SendMpNsNativeNotificationAsync(string mpNsTemplate, List<string> tags = null)
        {
            if (tags?.Any() == true)
            {
                await Client.SendMpnsNativeNotificationAsync(mpNsTemplate, tags);
            }
            else
            {
                await Client.SendMpnsNativeNotificationAsync(mpNsTemplate);
            }
        }

        /// <summary>
        /// The dictionary holds property values that the hub substitutes into each device's
        /// registered template, not a ready-made platform payload.
        /// </summary>
        public async Task SendTemplateNotificationAsync(Dictionary<string, string> metadata, List<string> tags = null)
        {
            if (tags?.Any() == true)
            {
                await Client.SendTemplateNotificationAsync(metadata, tags);
            }
            else
            {
                await Client.SendTemplateNotificationAsync(metadata);
            }
        }

        public DeviceRegistrationResult GetAllRegistrations()
        {
            DeviceRegistrationResult result = new DeviceRegistrationResult();
            // Blocks the calling thread until every page has been fetched.
            var allDevicesRegistration = GetAllRegistrationPagesAsync(Client).ConfigureAwait(false).GetAwaiter().GetResult();
            // OfType matches these types and their subclasses only, so registrations for other
            // platforms are loaded but not counted, and the three counts can add up to less than
            // the total.
            result.MpNsRegistrationCount = allDevicesRegistration.OfType<MpnsRegistrationDescription>().Count();
            result.AppleRegistrationCount = allDevicesRegistration.OfType<AppleRegistrationDescription>().Count();
            result.FcmRegistrationCount = allDevicesRegistration.OfType<FcmRegistrationDescription>().Count();
            return result;
        }

        /// <summary>
        /// The first request carries no token, and each later one passes the token from the
        /// previous page; the loop ends when a page returns a null or empty token. For example,
        /// page one with token T and page two without a token means two requests, with both pages
        /// appended in order.
        /// </summary>
        private static async Task<List<RegistrationDescription>> GetAllRegistrationPagesAsync(NotificationHubClient client)
        {
            var registrations = new List<RegistrationDescription>();
            string continuationToken = null;
            do
            {
                ICollectionQueryResult<RegistrationDescription> page;
                if (continuationToken == null)
                {
                    page = await client.GetAllRegistrationsAsync(int.MaxValue).ConfigureAwait(false);
                }
                else
                {
                    page = await client.GetAllRegistrationsAsync(continuationToken, int.MaxValue).ConfigureAwait(false);
                }
                registrations.AddRange(page);
                continuationToken = page.ContinuationToken;
            } while (!string.IsNullOrEmpty(continuationToken));
            return registrations;
        }

        /// <summary>
        /// Both properties are set only by Initialize and stay null until it runs.
        /// </summary>
        private ChannelWindowsAzure Channel { get; set; }
        private NotificationHubClient Client { get; set; }
    }
}
