using PelneRex.Resonance.ClusterShared;
using PelneRex.Resonance.ClusterShared.ClusterJobs.Processors;
using PelneRex.Resonance.ClusterShared.ClusterJobs.Services.Jobs.Processors.Exceptions;
using PelneRex.Resonance.ClusterShared.ClusterJobs.WebServices.Helpers;
using PelneRex.Shared.Globalization;
using PelneRex.Shared.Utilities;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace PelneRex.Resonance.ClusterShared.ClusterJobs.WebServices
{
    /// <summary>
    /// Implements a job to delete an entry in the IIS web services
    /// </summary>
    [System.ComponentModel.Localizable(false)]
    public class DeleteWebApplicationJob : ConfigurationJob
    {
        private List<XElement> WebApplicationElements { get; set; }
        private bool RemoveSite { get; set; }
        private bool RemoveAppPool { get; set; }

        /// <summary>
        /// This default description is replaced once the root configuration element is set.
        /// </summary>
        public DeleteWebApplicationJob()
            : base()
        {
            Description = PelneRex.Shared.Globalization.Shared.DeleteAWebApplicationFromIIS;
        }

        /// <summary>
        /// The step total must match the increments in Execute: one per element, plus one each for
        /// the site stop, site delete and app pool delete when those run.
        /// </summary>
        protected override void OnRootConfigurationElementChanged()
        {
            // Get the Web App elements
            WebApplicationElements = (from element in RootConfigurationElement.Elements("DeleteWebApplication")
                                      select element).ToList<XElement>();

            if (WebApplicationElements.Count > 0)
            {
                Description = string.Format(PelneRex.Shared.Globalization.Shared.DeleteWebApplicationFromIIS, WebApplicationElements.Count);
            }
            else
            {
                Description = PelneRex.Shared.Globalization.Shared.NoWebApplicationsToDelete;
            }

            // Set the number of steps for the process
            TotalStepCount = WebApplicationElements.Count;

            // Check to see if the site can be removed
            RemoveSite = WebApplicationElements.Where(element => XMLHelper.GetAttributeFlag(element, "removeSite")).Any();

            // Add +1 to the step count if the site is to be deleted
            if (RemoveSite)
            {
                TotalStepCount++;
            }

            // Check to see if the app pool can be deleted
            RemoveAppPool = WebApplicationElements.Where(element => XMLHelper.GetAttributeFlag(element, "removeAppPool")).Any();

            // Add +1 to the step count if the app pool is to be deleted
            if (RemoveAppPool && RemoveSite)
            {
                TotalStepCount++;
            }

            // This step is required if the site or app pool is to be removed
            if (RemoveSite || RemoveAppPool)
            {
                TotalStepCount++;
            }
        }

        public override void Execute()
        {
            this.CompletedStepCount = 0;

            // Get the Site Name from the params
            string siteName = this.ConfigurationParameters.IISSiteName;

            // Get the App Pool name from the params
            string appPoolName = this.ConfigurationParameters.IISAppPoolName;

            // The helper is bound to the configured site, so virtual directory operations below
            // act within that site.
            IISHelper helper = new IISHelper(this.ConfigurationParameters.JobID, this.Name, this.ConfigurationParameters.InternalServerName);
            helper.SetSite(siteName);

            if (RemoveSite || RemoveAppPool)
            {
                // Stop the site
                LogInfoMessage("Stopping IIS site '{0}' as the site and/or app pool is to be removed", siteName);
                try
                {
                    // A failed or throwing stop is logged and deletion continues regardless of the
                    // outcome.
                    bool successfulStop = helper.Commands.StopSite(siteName, true);
                    if (successfulStop)
                    {
                        LogInfoMessage("IIS site '{0}' has stopped", siteName);
                    }
                    else
                    {
                        LogInfoMessage("Failed to stop the IIS site '{0}'.", siteName);
                    }
                }
                catch (Exception ex)
                {
                    this.LogException("An error occurred while attempting to stop the IIS site '" + siteName + "'. Please stop this site manually.", ex);
                }
                this.CompletedStepCount++;
            }

            foreach (XElement element in WebApplicationElements)
            {
                // Get the specific attributes
                string virtualDirName = XMLHelper.GetAttributeValue(element, "virtualDirName");

                // Elements without virtualDirName still count a step, keeping the total
                // consistent.
                if (!string.IsNullOrEmpty(virtualDirName))
                {
                    if (helper.Commands.VirtualDirectoryExists(virtualDirName))
                    {
                        LogInfoMessage("Deleting IIS virtual directory '{0}'", virtualDirName);
                        helper.Commands.DeleteVirtualDirectory(virtualDirName);
                        LogInfoMessage("Deleted IIS virtual directory '{0}'", virtualDirName);
                    }
                    else
                    {
                        LogInfoMessage("IIS virtual directory '{0}' doesn't exist, nothing to delete", virtualDirName);
                    }
                }

                this.CompletedStepCount++;
            }

            // Only delete the site if it has been marked for deletion
            if (RemoveSite)
            {
                if (helper.Commands.SiteExists(siteName))
                {
                    LogInfoMessage("Deleting IIS site '{0}'", siteName);
                    helper.Commands.DeleteSite(siteName);
                    LogInfoMessage("Deleted IIS site '{0}'", siteName);
                }
                else
                {
                    LogInfoMessage("IIS site '{0}' does not exist, nothing to delete", siteName);
                }
                this.CompletedStepCount++;
            }
            else
            {
                LogInfoMessage("IIS site '{0}' was not marked for deletion and wasn't deleted", siteName);
            }

            // Only delete the app pool if it is also to be deleted
            if (RemoveAppPool && RemoveSite)
            {
                if (helper.Commands.AppPoolExists(appPoolName))
                {
                    LogInfoMessage("Deleting IIS app pool '{0}'", appPoolName);
                    helper.Commands.DeleteAppPool(appPoolName);
                    LogInfoMessage("Deleted IIS app pool '{0}'", appPoolName);
                }
                else
                {
                    LogInfoMessage("IIS app pool '{0}' does not exist, nothing to delete", appPoolName);
                }
                this.CompletedStepCount++;
            }
            else if(RemoveAppPool && !RemoveSite)
            {
                LogInfoMessage("IIS app pool '{0}' was not deleted as the site was not marked for deletion", appPoolName);
            }
            else
            {
                LogInfoMessage("IIS app pool '{0}' was not marked for deletion and wasn't deleted", appPoolName);
            }

            LogInfoMessage("Complete");
        }
    }
}
