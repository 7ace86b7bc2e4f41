/*
 * Defines an offer template delivered by broadcast through Facebook, holding an account user name
 * and content. Each setter ignores unchanged values; otherwise it stores the value, raises a
 * property-changed notice and signals that validation state changed, so listeners re-read
 * ValidationIssues, which extends the base list with checks on both fields.
 */
using System.Collections.Generic;
using PelneRex.Shared.Validation;
using PelneRex.Shared.Globalization;
using PelneRex.Shared.Serialization;

namespace PelneRex.Resonance.Process.Interactions.Offers
{
    public class FacebookTemplate : OfferTemplateBase
    {
        private string _userName;
        private string _content;

        public FacebookTemplate() : base()
        {
            this.Name = "Facebook template";
        }

        public override DeliveryTypes DeliveryType => DeliveryTypes.Broadcast;

        [SerializorProperty("un")]
        public string UserName
        {
            get
            {
                return _userName;
            }
            set
            {
                // Equal values return early, so repeated assignments fire no change notice and
                // trigger no revalidation.
                if (_userName == value)
                    return;
                _userName = value;
                this.RaisePropertyChanged(nameof(UserName));
                this.ValidationStateChanged();
            }
        }

        [SerializorProperty("cn")]
        public string Content
        {
            get
            {
                return _content;
            }
            set
            {
                if (_content == value)
                    return;
                _content = value;
                this.RaisePropertyChanged(nameof(Content));
                this.ValidationStateChanged();
            }
        }

        public override string DeliveryMethod => "Facebook";

        public override List<string> ValidationIssues
        {
            get
            {
                var issues = base.ValidationIssues;
                var name = Name;
                // A null or empty Name falls back to a shared unnamed-template label, so every
                // issue message still names its template.
                if (string.IsNullOrEmpty(Name)) name = PelneRex.Shared.Globalization.Shared.UnnamedEmailTemplate;
                // A user name of 101 characters adds the length issue, and exactly 100 passes; a
                // missing name reports only the missing issue.
                if (string.IsNullOrEmpty(UserName))
                    issues.Add((string)ValidationIssue.NoAccountUserNameHasBeenProvided(name));
                else if (UserName.Length > 100)
                    issues.Add((string)ValidationIssue.AccountUserNameShouldBeAMaximumOf100Characters(name));
                if (string.IsNullOrEmpty(Content))
                    issues.Add((string)ValidationIssue.NoContentHasBeenProvided(name));
                return issues;
            }
        }
    }
}
