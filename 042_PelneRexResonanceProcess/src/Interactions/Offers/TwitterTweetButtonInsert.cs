/*
 * Describes a button, for email or web page content, that links to Twitter's tweet intent address,
 * prefilled from Text and URL. GenerateHTML joins the two into one query value, under a fixed
 * title and image. ValidationIssues requires at least one of them, and a well-formed absolute URL
 * when one is given. Both setters call ValidationStateChanged because the issues depend on each of
 * them.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Text;
using System.Xml.Linq;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.ContentManagement;
using PelneRex.Shared.Validation;

namespace PelneRex.Resonance.Process.Interactions.Offers
{
  public class TwitterTweetButtonInsert : ContentInsertBase
  {
    public override String TypeName
    {
      get
      {
        return "TwitterTweetButton";
      }
    }

    public override IDigitalContent ImageResource
    {
      get
      {
        // This insert has no ToolTip, so Name is a fixed string, unlike in the other button
        // inserts.
        return new ImageContentConfig()
        {
          ID = new Guid("dce18325-74bb-4f40-b6ee-777caec4a89f"),
          Name = "Share via Twitter",
          ConfigSetting = "ButtonImageTwitterTweet",
          DefaultResource = new ImageContentResource()
          {
            ID = new Guid("dce18325-74bb-4f40-b6ee-777caec4a89f"),
            ResourcePath = "PelneRex.Resonance.Process.images",
            ResourceName = "social_twitter_tweet.jpg"
          }
        };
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

    [SerializorProperty("tw")]
    public String Text
    {
      get
      {
        return this._text;
      }
      set
      {
        if (this._text == value)
        {
          return;
        }
        this._text = value;
        this.RaisePropertyChanged("Text");
        this.ValidationStateChanged();
      }
    }

    [SerializorProperty("url")]
    public String URL
    {
      get
      {
        return this._url;
      }
      set
      {
        if (this._url == value)
        {
          return;
        }
        this._url = value;
        this.RaisePropertyChanged("URL");
        this.ValidationStateChanged();
      }
    }

    public override Boolean IsHTMLGenerationSupported
    {
      get
      {
        return true;
      }
    }

    public override HTMLContent GenerateHTML()
    {
      XElement aElement = new XElement("a");
      aElement.SetAttributeValue("title", "Share via Twitter");
      // 128 is only the initial capacity; longer text grows the builder.
      var stringToAppend = new StringBuilder(128);
      // Text and URL are joined with one space only when both are present: Text "Hi" alone gives
      // "Hi", and a URL alone gives just the URL.
      if (!String.IsNullOrEmpty(this._text))
      {
        stringToAppend.Append(this._text);
      }
      if (!String.IsNullOrEmpty(this._url))
      {
        if (!String.IsNullOrEmpty(this._text))
        {
          stringToAppend.Append(" ");
        }
        stringToAppend.Append(this._url);
      }
      var stringToAppendValue = String.Empty;
      // When both are empty no query is added, so href is the bare intent address; otherwise the
      // joined text is URL-encoded, so "Hi there" becomes "?text=Hi+there".
      if (stringToAppend.Length > 0)
      {
        stringToAppendValue = String.Format("?text={0}", WebUtility.UrlEncode(stringToAppend.ToString()));
      }
      aElement.SetAttributeValue(
        "href",
        String.Format("https://twitter.com/intent/tweet{0}", stringToAppendValue));
      var content = new HTMLContent()
      {
        IsRawHTML = true,
      };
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

        // A URL that is set must be a well-formed absolute URI; an empty URL skips this check.
        if (!String.IsNullOrEmpty(this._url) &&
            !Uri.IsWellFormedUriString(this._url, UriKind.Absolute))
        {
          issues.Add(ValidationIssue.TheTweetURLIsNotWellFormed());
        }

        // Adds an issue only when both are empty, a case the check above never reaches, so at most
        // one of the two tweet issues is added.
        if (String.IsNullOrEmpty(this._url) &&
            String.IsNullOrEmpty(this._text))
        {
          issues.Add(ValidationIssue.NoTweetContentHasBeenConfigured());
        }

        return issues;
      }
    }

    private String _text;
    private String _url;
  }
}
