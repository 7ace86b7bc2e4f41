using System;
using System.Xml.Linq;
using PelneRex.Shared.ContentManagement;

namespace PelneRex.Resonance.Process.Interactions.Offers
{
  /// <summary>
  /// A "forward to a friend" link in an email. It has no settings of its own: the link's address
  /// is left as the placeholder "xxx", which each email channel that supports forwarding replaces
  /// with its own forward address (ChannelEmailBase refuses the insert for the other channels).
  /// </summary>
  public class ForwardToFriendInsert : ContentInsertBase
  {
    /// <summary>The address the channels replace with their forward-to-a-friend address.</summary>
    public const String AddressPlaceholder = "xxx";

    public override String TypeName
    {
      get
      {
        return "ForwardToFriend";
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
        return false;
      }
    }

    public override Boolean IsHTMLGenerationSupported
    {
      get
      {
        return true;
      }
    }

    public String LinkText
    {
      get
      {
        return "Forward to a friend";
      }
    }

    public override HTMLContent GenerateHTML()
    {
      XElement aElement = new XElement("a");
      aElement.SetAttributeValue("title", this.LinkText);
      aElement.SetAttributeValue("href", AddressPlaceholder);
      aElement.Value = this.LinkText;
      return new HTMLContent()
      {
        IsRawHTML = true,
        Content = aElement.ToString(SaveOptions.DisableFormatting)
      };
    }
  }
}
