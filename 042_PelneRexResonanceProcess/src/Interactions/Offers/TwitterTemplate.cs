using PelneRex.Shared.Globalization;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.Validation;
using System.Collections.Generic;

namespace PelneRex.Resonance.Process.Interactions.Offers;

/// <summary>
/// The template that contains the information for a Twitter offer
/// Note that this template has no validation issues by design because it has no direct dependency on a destination channel
/// A credential is added when the offer is created, which is when the validation issues are first checked
/// </summary>
public class TwitterTemplate: OfferTemplateBase
{
    private string _userName;
    private string _content;

    /// <summary>
    /// Sets the default name for the template
    /// </summary>
    public TwitterTemplate()
    {
        Name = "Twitter template";
    }

    /// <summary>
    /// Sets the delivery type for this template
    /// </summary>
    public override DeliveryTypes DeliveryType { get { return DeliveryTypes.Broadcast; } }

    /// <summary>
    /// Sets the user name for this template
    /// </summary>
    [SerializorProperty("un")]
    public string UserName 
    { 
        get 
        {
            return _userName;
        }
        set
        {
            // An unchanged value raises no property-changed or validation events.
            if(_userName == value)
            {
                return;
            }

            _userName = value;
            this.RaisePropertyChanged("UserName");
            // A new user name can add or clear issues, so validation is re-run.
            ValidationStateChanged();
        }
    }

    /// <summary>
    /// Sets the content for this template
    /// </summary>
    [SerializorProperty("cn")]
    public string Content 
    { 
        get 
        {
            return _content;
        }
        set
        {
            if(_content == value)
            {
                return;
            }
            _content = value;
            this.RaisePropertyChanged("Content");
            // Content drives the "no content" issue, so validation is re-run when it changes.
            ValidationStateChanged();
        }
    }


    /// <summary>
    /// The name of the delivery method
    /// </summary>
    public override string DeliveryMethod 
    {
        get
        {
            return "Twitter";
        }
    }

    /// <summary>
    /// Gets the list of issues for this specific twitter template
    /// </summary>
    public override List<string> ValidationIssues
    {
        get
        {
            // Base issues come first, and the Twitter checks are added after them.
            var issues = base.ValidationIssues;
            var name = Name;
            if(string.IsNullOrEmpty(Name))
            {
                // A placeholder name is used so that messages for an unnamed template still say
                // which template they mean.
                name = PelneRex.Shared.Globalization.Shared.UnnamedTwitterTemplate;
            }
            
            if(string.IsNullOrEmpty(UserName))
            {
                issues.Add(ValidationIssue.NoAccountUserNameHasBeenProvided(name!));
            }
            else if(UserName.Length > 100)
            {
                issues.Add(ValidationIssue.AccountUserNameShouldBeAMaximumOf100Characters(name!));
            }

            if(string.IsNullOrEmpty(Content))
            {
                issues.Add(ValidationIssue.NoContentHasBeenProvided(name!));
            }
            return issues;
        }
    }
}
