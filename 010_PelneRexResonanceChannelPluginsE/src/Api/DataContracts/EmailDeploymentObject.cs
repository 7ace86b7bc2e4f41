/*
 * Describes an inline email deployment and writes its request JSON by hand. The JSON carries the
 * deployment name, a reference to the email by type, id and name, and one contact reference per
 * id. Instances come only from Create and cannot be changed afterwards.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace PelneRex.Resonance.ChannelPlugins.Eloqua.Api.DataContracts
{
    /// <summary>
    /// An inline email deployment: the email asset sent at once to the given contacts.
    /// </summary>
    public class EmailDeploymentObject
    {
        private EmailDeploymentObject(string name, Email email, IReadOnlyList<string> contactIds)
        {
            Name = name;
            Email = email;
            // Null ids become an empty array, so ToJson writes an empty contacts array instead of
            // failing in Select.
            ContactIds = contactIds ?? Array.Empty<string>();
        }

        public static EmailDeploymentObject Create(string name, Email email, IReadOnlyList<string> contactIds)
        {
            return new EmailDeploymentObject(name, email, contactIds);
        }

        public string Name { get; }

        public Email Email { get; }

        public IReadOnlyList<string> ContactIds { get; }

        public string ToJson()
        {
            // A null Email writes null id and name entries instead of throwing. Each contact id
            // becomes a Contact reference, in the given order.
            return new JObject
            {
                ["type"] = "EmailInlineDeployment",
                ["name"] = Name,
                ["email"] = new JObject
                {
                    ["type"] = "Email",
                    ["id"] = Email?.Id,
                    ["name"] = Email?.Name
                },
                ["contacts"] = new JArray(ContactIds.Select(id => new JObject { ["type"] = "Contact", ["id"] = id }))
            }.ToString();
        }
    }
}
