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

    private Guid? _cellID;

    /// <summary>
    /// The ID of the cell chosen in the editor as the one to share; null when none was chosen.
    /// </summary>
    [SerializorProperty("cID")]
    public Guid? CellID
    {
      get { return _cellID; }
      set
      {
        if (_cellID == value)
        {
          return;
        }
        _cellID = value;
        this.RaisePropertyChanged("CellID");
      }
    }

    private ContentCell _cell;

    /// <summary>
    /// The layout cell whose shared region the button shares when not the entire content is
    /// shared: the chosen cell, else the cell whose content holds this button (null when the
    /// content has no layout). Setting it keeps CellID in step.
    /// </summary>
    public ContentCell Cell
    {
      get { return _cell; }
      set
      {
        if (_cell == value)
        {
          return;
        }
        _cell = value;
        this.RaisePropertyChanged("Cell");
        this.CellID = value?.ID;
      }
    }

    public override void SetCell(ContentLayout layout)
    {
      _cell = _cellID != null
        ? layout?.Cells?.FirstOrDefault(cell => cell.ID == _cellID)
        : layout?.Cells?.FirstOrDefault(cell =>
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
