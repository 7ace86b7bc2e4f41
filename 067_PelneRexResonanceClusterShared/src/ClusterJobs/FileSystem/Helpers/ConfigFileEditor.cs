/*
 * Loads an XML configuration file once and lets callers edit connection strings, the service
 * certificate, the MaximumThreads setting and the node manager base address in memory. The
 * document is written back only when CommitChanges is called. Every edit works on the same loaded
 * root element, so edits made before a commit are saved together and edits made after it need
 * another commit. Each edit leaves the document unchanged when the top section it targets is
 * absent.
 */
using PelneRex.Shared.Exceptions;
using System;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using System.Xml.Linq;

namespace PelneRex.Resonance.ClusterShared.ClusterJobs.FileSystem.Helpers
{
    [Localizable(false)]
    public class ConfigFileEditor
    {
        public ConfigFileEditor(string configurationFilename)
        {
            this.ConfigurationFilename = configurationFilename;
            // XElement.Load reads the whole file here, so a missing or malformed file fails in the
            // constructor. Later changes to the file on disk are not seen, and CommitChanges
            // overwrites them.
            this.RootElement = XElement.Load(configurationFilename);
        }

        private string ConfigurationFilename { get; set; }

        private XElement RootElement { get; set; }

        public void CommitChanges()
        {
            // Saving is tried up to five times, with a two-second pause after each of the first
            // four failures, and the fifth failure is rethrown. At worst a commit waits eight
            // seconds before failing; the break ends the loop after the first successful save.
            for (int i = 0; i < 5; i++)
            {
                try
                {
                    this.RootElement.Save(this.ConfigurationFilename);
                }
                catch (Exception)
                {
                    if (i < 4)
                    {
                        Thread.Sleep(2000);
                        continue;
                    }
                    else
                    {
                        throw;
                    }
                }

                break;
            }
        }

        [Localizable(false)]
        public void OverwriteConnectionString(
            string name,
            string newValue,
            string newProviderName)
        {
            try
            {
                var connectionStrings = this.RootElement.Element("connectionStrings");
                if (connectionStrings != null)
                {
                    // Only the first add element whose name matches is changed. Its
                    // connectionString attribute is set only if it already exists, and the
                    // provider name is changed only when a non-empty one is given, so passing null
                    // keeps the current provider.
                    var connectionString = connectionStrings.Descendants("add")
                        .Where(element => element.Attribute("name")?.Value == name)
                        .FirstOrDefault();
                    if (connectionString != null)
                    {
                        var connectionStringAttribute = connectionString.Attribute("connectionString");
                        if (connectionStringAttribute != null)
                        {
                            connectionStringAttribute.Value = newValue;
                        }

                        if (!string.IsNullOrEmpty(newProviderName))
                        {
                            // update the provider name
                            var providerNameAttribute = connectionString.Attribute("providerName");
                            if (providerNameAttribute != null)
                            {
                                providerNameAttribute.Value = newProviderName;
                            }
                            else if (!string.IsNullOrEmpty(newProviderName))
                            {
                                connectionString.SetAttributeValue("providerName", newProviderName);
                            }
                        }
                    }
                    else
                    {
                        // With no matching entry a new add element is appended, carrying
                        // providerName only when one is given.
                        if (!string.IsNullOrEmpty(newProviderName))
                        {
                            connectionStrings.Add(new XElement("add",
                                new XAttribute("name", name),
                                new XAttribute("connectionString", newValue),
                                new XAttribute("providerName", newProviderName)));
                        }
                        else
                        {
                            connectionStrings.Add(new XElement("add",
                                new XAttribute("name", name),
                                new XAttribute("connectionString", newValue)));
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any error is wrapped in a file system exception that carries the name, the new
                // value and the provider name.
                throw global::PelneRex.Shared.Exceptions.FileSystemException.FailedToOverwriteConnectionStringDetailsNameNewValueNewProviderName(
                    ex, name, newValue, newProviderName);
            }
        }

        [Localizable(false)]
        public void SetCertificate(string newFindValue, string x509FindType)
        {
            // The certificate is the first serviceCertificate inside the first behavior named
            // after one of three service behaviors. If any level is missing the method returns
            // without change, and unlike the connection string edit it does not wrap exceptions.
            var serviceModel = this.RootElement.Element("system.serviceModel");
            if (serviceModel != null)
            {
                var behavior = serviceModel.Descendants("behavior")
                    .Where(element => element.Attribute("name")?.Value == "PelneRex.Resonance.Services.ServiceBehavior" ||
                        element.Attribute("name")?.Value == "PelneRex.Services.ServiceBehavior" ||
                        element.Attribute("name")?.Value == "PelneRex.InteractionCluster.Services.ServiceBehavior")
                    .FirstOrDefault();

                var certificate = behavior?.Descendants("serviceCertificate")
                    .FirstOrDefault();
                if (certificate != null)
                {
                    var findValueAttribute = certificate.Attribute("findValue");
                    // findValue is only replaced when it is already present; it is never added.
                    if (findValueAttribute != null)
                    {
                        findValueAttribute.Value = newFindValue;
                    }

                    var x509FindTypeAttribute = certificate.Attribute("x509FindType");
                    // A non-empty x509FindType updates the attribute or adds it, while a null or
                    // empty one removes any existing attribute.
                    if (!string.IsNullOrEmpty(x509FindType))
                    {
                        if (certificate.Attributes("x509FindType").Any())
                        {
                            if (x509FindTypeAttribute != null)
                            {
                                x509FindTypeAttribute.Value = x509FindType;
                            }
                        }
                        else
                        {
                            certificate.Add(new XAttribute("x509FindType", x509FindType));
                        }
                    }
                    else
                    {
                        if (certificate.Attributes("x509FindType").Any())
                        {
                            x509FindTypeAttribute?.Remove();
                        }
                    }
                }
            }
        }

        public void SetMaximumThreadsSetting(int? maxThreads)
        {
            // Null, zero and negative values leave the setting unchanged; for example, 8 is
            // written as the text "8".
            if (!maxThreads.HasValue || maxThreads.Value <= 0)
            {
                return;
            }

            // If the file has no MaximumThreads setting with a value element, nothing is added.
            var settingElement = this.GetMaximumThreadsSetting();
            if (settingElement != null)
            {
                settingElement.Value = maxThreads.Value.ToString();
            }
        }

        [Localizable(false)]
        public XElement? GetMaximumThreadsSetting()
        {
            var appSettings = this.RootElement.Element("applicationSettings");
            if (appSettings != null)
            {
                // Returns the value element under the first setting named MaximumThreads anywhere
                // inside applicationSettings, or null when either of them is missing.
                var maxThreadsSetting = appSettings.Descendants("setting")
                    .Where(element => element.Attribute("name")?.Value == "MaximumThreads")
                    .FirstOrDefault();
                if (maxThreadsSetting == null)
                {
                    return null;
                }

                return maxThreadsSetting.Descendants("value")
                    .FirstOrDefault();
            }

            return null;
        }

        public void UpdateNodeManagerBaseAddress(string portNumber)
        {
            try
            {
                var nmaHostServices = this.RootElement.Element("system.serviceModel")
                    ?.Element("services");
                if (nmaHostServices != null)
                {
                    var nmaHostService = nmaHostServices.Elements("service")
                        .Where(elem => elem.Attribute("name")?.Value == "PelneRex.Resonance.NodeManager.NodeManagerAgentService")
                        .FirstOrDefault()?
                        .Element("host");
                    var baseAddresses = nmaHostService?.Element("baseAddresses");

                    if (baseAddresses != null)
                    {
                        // The port string is inserted without checks; for example, "8443" yields
                        // the same service path on localhost port 8443.
                        var updatedAddress = "https://localhost:" + portNumber + "/PelneRexInteraction/NodeManagerAgentService";
                        var foundAddress = baseAddresses.Elements("add")
                            .Where(elem => elem.Attribute("baseAddress") != null
                                && elem.Attribute("baseAddress")?.Value == "https://localhost:8000/PelneRexInteraction/NodeManagerAgentService")
                            .FirstOrDefault();

                        // Only the entry holding the port 8000 address is replaced. When it is
                        // absent, for example because an earlier call already changed it, a new
                        // add element is appended next to the existing ones.
                        if (foundAddress != null)
                        {
                            foundAddress.SetAttributeValue("baseAddress", updatedAddress);
                        }
                        else
                        {
                            baseAddresses.Add(new XElement("add", new XAttribute("baseAddress", updatedAddress)));
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Failures are wrapped in a configuration client exception that keeps the inner
                // exception.
                throw ConfigurationClientException.FailedToOverwriteTheServiceBaseAddress(ex);
            }
        }
    }
}
