using System;
using System.Linq;
using System.Xml.Linq;
using PelneRex.Shared.ContentManagement;
using PelneRex.Shared.Serialization;

namespace PelneRex.Resonance.Process.Interactions.Offers
{
  /// <summary>
  /// A "share on a social network" button in an email: it shares the cell it sits in (or the
  /// whole content) on the chosen social channel. Like the forward-to-a-friend link, its address
  /// is the placeholder "xxx", which each email channel that supports social forwarding replaces
  /// with its own publish address.
  /// </summary>
  public class ForwardToSocialInsert : ContentInsertBase
  {
    private eSocialChannel _socialChannel;

    public override String TypeName
    {
      get
      {
        return "ForwardToSocial";
      }
    }

    public override bool IsShareContentButton
    {
      get
      {
        return true;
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

    [SerializorProperty("sCh")]
    public eSocialChannel SocialChannel
    {
      get { return _socialChannel; }
      set
      {
        if (_socialChannel == value)
        {
          return;
        }
        _socialChannel = value;
        this.RaisePropertyChanged("SocialChannel");
      }
    }

    /// <summary>
    /// The layout cell whose content holds this button (null when the content has no layout);
    /// its shared region is what the button shares when not the entire content is shared.
    /// </summary>
    public ContentCell Cell { get; private set; }

    public override void SetCell(ContentLayout layout)
    {
      this.Cell = layout?.Cells?.FirstOrDefault(cell =>
        cell.Content is ITextContent text && text.GetEmbeddedObjects<IContentInsert>().Contains(this));
    }

    public override HTMLContent GenerateHTML()
    {
      XElement aElement = new XElement("a");
      aElement.SetAttributeValue("title", "Share on " + this.SocialChannel);
      aElement.SetAttributeValue("href", ForwardToFriendInsert.AddressPlaceholder);
      aElement.Value = this.SocialChannel.ToString();
      return new HTMLContent()
      {
        IsRawHTML = true,
        Content = aElement.ToString(SaveOptions.DisableFormatting)
      };
    }
  }
}
