/*
 * Describes a button, for email or web page content, that links to a Twitter account named by
 * AccountName. GenerateHTML builds an anchor with ToolTip as its title and FullAddress as its
 * href, around the button image from ImageResource. Apart from the base issues, ValidationIssues
 * adds only a missing account name.
 */
using System;
using System.Collections.Generic;
using System.Xml.Linq;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.ContentManagement;
using PelneRex.Shared.Validation;

namespace PelneRex.Resonance.Process.Interactions.Offers
{
  public class TwitterFollowButtonInsert : ContentInsertBase
  {
    public TwitterFollowButtonInsert()
    {
      // Default tooltip; ImageResource also uses it as the Name of the image config it builds.
      this.ToolTip = "Follow us on Twitter";
    }

    public override String TypeName
    {
      get
      {
        return "TwitterFollowPageButton";
      }
    }

    public override bool IsShareContentButton
    {
      get
      {
        return false;
      }
    }

    public override Boolean IsValidInEmail
    {
      get
      {
        return true;
      }
    }

    public override Boolean IsValidInWebPage
    {
      get
      {
        return true;
      }
    }

    public override IDigitalContent ImageResource
    {
      get
      {
        // A fresh config on each read, so its Name tracks the current ToolTip; the config and its
        // default resource share one fixed ID.
        return new ImageContentConfig()
        {
          ID = new Guid("65bbdfeb-7064-4c46-9c5d-e8eb1df3b20f"),
          Name = this.ToolTip,
          ConfigSetting = "ButtonImageTwitterFollow",
          DefaultResource = new ImageContentResource()
          {
            ID = new Guid("65bbdfeb-7064-4c46-9c5d-e8eb1df3b20f"),
            ResourceName = "social_twitter_follow.jpg",
            ResourcePath = "PelneRex.Resonance.Process.images"
          }
        };
      }
    }

    [SerializorProperty("aN")]
    public String AccountName
    {
      get
      {
        return this._accountName;
      }
      set
      {
        if (this._accountName == value)
        {
          return;
        }
        this._accountName = value;
        this.RaisePropertyChanged("AccountName");
        // FullAddress depends on the account name, so its change is raised as well, and
        // validation is re-run.
        this.RaisePropertyChanged("FullAddress");
        this.ValidationStateChanged();
      }
    }

    [SerializorProperty("tT")]
    public String ToolTip
    {
      get
      {
        return this._toolTip;
      }
      set
      {
        if (this._toolTip == value)
        {
          return;
        }
        this._toolTip = value;
        this.RaisePropertyChanged("ToolTip");
      }
    }

    public override Boolean IsHTMLGenerationSupported
    {
      get
      {
        return true;
      }
    }

    public String FullAddress
    {
      get
      {
        return String.Format("https://twitter.com/{0}", this._accountName);
      }
    }

    public override HTMLContent GenerateHTML()
    {
      XElement aElement = new XElement("a");
      // A null ToolTip leaves the anchor without a title, since SetAttributeValue with null adds
      // nothing.
      aElement.SetAttributeValue("title", this.ToolTip);
      aElement.SetAttributeValue("href", this.FullAddress);
      var content = new HTMLContent()
      {
        IsRawHTML = true,
      };
      // The image is embedded through the same HTMLContent that later receives the anchor, and the
      // returned value becomes the anchor's content.
      var images = content.EmbedObject(ImageResource, false);
      aElement.Value = images;
      content.Content = aElement.ToString(SaveOptions.DisableFormatting);
      return content;
    }

    public override List<String> ValidationIssues
    {
      get
      {
        List<String> issues = base.ValidationIssues;

        // Reads through the AccountName getter; null and empty both count as missing.
        if (String.IsNullOrEmpty(this.AccountName))
        {
          issues.Add(ValidationIssue.NoTwitterAccountNameHasBeenConfigured());
        }

        return issues;
      }
    }

    private String _accountName;
    private String _toolTip;
  }
}
