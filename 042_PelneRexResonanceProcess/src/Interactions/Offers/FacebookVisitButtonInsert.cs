/*
 * Describes a button, for email or web page content, that links to a Facebook page named by
 * PageName. GenerateHTML builds an anchor with ToolTip as its title and FullAddress as its href,
 * holding the button image that ImageResource describes. Changing PageName raises changes for
 * PageName and FullAddress and then calls ValidationStateChanged. This is because ValidationIssues
 * checks both the name and the address built from it.
 */
using System;
using System.Collections.Generic;
using System.Xml.Linq;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.ContentManagement;
using PelneRex.Shared.Validation;

namespace PelneRex.Resonance.Process.Interactions.Offers
{
  public class FacebookVisitButtonInsert : ContentInsertBase
  {
    public FacebookVisitButtonInsert()
    {
      // Default tooltip, set through the setter; ImageResource also uses it as the image Name.
      this.ToolTip = "Visit us on Facebook";
    }

    public override String TypeName
    {
      get
      {
        return "FacebookPageButton";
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
        // Builds a new config on every read, so Name follows the current ToolTip; the config and
        // its default resource share one fixed ID.
        return new ImageContentConfig()
        {
          ID = new Guid("cfdba386-2032-4331-be0e-ce284968a699"),
          Name = this.ToolTip,
          ConfigSetting = "ButtonImageFacebookVisit",
          DefaultResource = new ImageContentResource()
          {
            ID = new Guid("cfdba386-2032-4331-be0e-ce284968a699"),
            ResourcePath = "PelneRex.Resonance.Process.images",
            ResourceName = "social_facebook_logo.jpg"
          }
        };
      }
    }

    public override Boolean IsShareContentButton
    {
      get
      {
        return false;
      }
    }

    [SerializorProperty("pN")]
    public String PageName
    {
      get
      {
        return this._pageName;
      }
      set
      {
        if (this._pageName == value)
        {
          return;
        }
        this._pageName = value;
        this.RaisePropertyChanged("PageName");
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
        // A null or empty page name gives just the site root with a trailing slash; String.Format
        // inserts the name without escaping.
        return String.Format("https://www.facebook.com/{0}", this._pageName);
      }
    }

    public override HTMLContent GenerateHTML()
    {
      XElement aElement = new XElement("a");
      // SetAttributeValue with null adds no attribute, so a null ToolTip yields an anchor without
      // a title.
      aElement.SetAttributeValue("title", this.ToolTip);
      aElement.SetAttributeValue("href", this.FullAddress);
      var content = new HTMLContent()
      {
        IsRawHTML = true,
      };
      // EmbedObject is called on the same HTMLContent whose Content later receives the anchor, and
      // its return value becomes the anchor's content.
      var images = content.EmbedObject(ImageResource, false);
      aElement.Value = images;
      // DisableFormatting writes the anchor on one line with no added indentation.
      content.Content = aElement.ToString(SaveOptions.DisableFormatting);
      return content;
    }

    public override List<String> ValidationIssues
    {
      get
      {
        List<String> issues = base.ValidationIssues;

        // The checks form an else-if chain, so at most one issue is added: a 150-character name
        // reports only the length issue, and its URL is never checked.
        if (String.IsNullOrEmpty(this._pageName))
        {
          issues.Add(ValidationIssue.NoFacebookPageHasBeenConfigured());
        }
        else if (this._pageName.Length > 100)
        {
          issues.Add(ValidationIssue.TheLengthOfTheFacebookPageNameExceeds100Characters());
        }
        else if (!Uri.IsWellFormedUriString(this.FullAddress, UriKind.Absolute))
        {
          issues.Add(ValidationIssue.TheFacebookPageURLIsNotWellFormed());
        }
        return issues;
      }
    }

    private String _pageName;
    private String _toolTip;
  }
}
