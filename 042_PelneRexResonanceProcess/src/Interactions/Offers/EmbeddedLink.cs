/*
 * Holds one link found in content as serializable properties that report their own changes: its
 * address, alias and text, the address it was first found with, a match address, a test status and
 * message, URL attributes and two flags. Each setter returns early when the new value equals the
 * stored one. So RaisePropertyChanged is called, with the property's own name, only on a real
 * change. MatchAddress is the only property with its own logic: it falls back to OriginalAddress
 * while its own field is empty.
 */
using System;
using System.Collections.Generic;
using PelneRex.Shared.Serialization;

namespace PelneRex.Resonance.Process.Interactions.Offers
{
  /// <summary>
  /// Represents an embedded URL link within content.
  /// </summary>
  public class EmbeddedLink : SerializorBase
  {
    /// <summary>
    /// Both constructors start URLAttributes as an empty list, so callers can add to it at once;
    /// only the setter can later put null there.
    /// </summary>
    public EmbeddedLink()
    {
      this.URLAttributes = new List<Channels.URLAttribute>();
    }
    /// <summary>
    /// Sets Address through its setter, so a change is raised for it unless address is null; the
    /// other string properties stay null.
    /// </summary>
    public EmbeddedLink(string address)
    {
      this.Address = address;
      this.URLAttributes = new List<Channels.URLAttribute>();
    }

    #region Public Properties
    [SerializorProperty("al")]
    public string Alias
    {
      get
      {
        return this._Alias;
      }
      set
      {
        // String == compares by value, so assigning an equal string from another source raises
        // nothing.
        if (this._Alias == value)
        {
          return;
        }
        this._Alias = value;
        this.RaisePropertyChanged("Alias");
      }
    }

    [SerializorProperty("ad")]
    public string Address
    {
      get
      {
        return this._Address;
      }
      set
      {
        if (this._Address == value)
        {
          return;
        }
        this._Address = value;
        this.RaisePropertyChanged("Address");
      }
    }

    [SerializorProperty("tx")]
    public string Text
    {
      get
      {
        return this._Text;
      }
      set
      {
        if (this._Text == value)
        {
          return;
        }
        this._Text = value;
        this.RaisePropertyChanged("Text");
      }
    }

    [SerializorProperty("oA")]
    public string OriginalAddress
    {
      get
      {
        return this._OriginalAddress;
      }
      set
      {
        if (this._OriginalAddress == value)
        {
          return;
        }
        this._OriginalAddress = value;
        this.RaisePropertyChanged("OriginalAddress");
      }
    }

    [SerializorProperty("mAddr")]
    public string MatchAddress
    {
      get
      {
        // Falls back to OriginalAddress while no match address is set: with _MatchAddress null or
        // "" and OriginalAddress "a", the getter returns "a"; setting MatchAddress back to empty
        // restores the fallback.
        if (String.IsNullOrEmpty(this._MatchAddress))
        {
          return this._OriginalAddress;
        }

        return this._MatchAddress;
      }
      set
      {
        // Compares with the stored field, not the getter, so assigning the value the getter now
        // returns from OriginalAddress still stores it and raises a change.
        if (this._MatchAddress == value)
        {
          return;
        }
        this._MatchAddress = value;
        this.RaisePropertyChanged("MatchAddress");
      }
    }

    [SerializorProperty("lS")]
    public eLinkTestStatus LinkStatus
    {
      get
      {
        return this._LinkStatus;
      }
      set
      {
        if (this._LinkStatus == value)
        {
          return;
        }
        this._LinkStatus = value;
        this.RaisePropertyChanged("LinkStatus");
      }
    }

    [SerializorProperty("sMsg")]
    public string StatusMessage
    {
      get
      {
        return this._StatusMessage;
      }
      set
      {
        if (this._StatusMessage == value)
        {
          return;
        }
        this._StatusMessage = value;
        this.RaisePropertyChanged("StatusMessage");
      }
    }

    [SerializorProperty("uA")]
    public List<Channels.URLAttribute> URLAttributes
    {
      get
      {
        return this._URLAttributes;
      }
      set
      {
        // Reference comparison: a different list with the same items counts as a change, while
        // adding to or removing from the current list raises nothing.
        if (this._URLAttributes == value)
        {
          return;
        }
        this._URLAttributes = value;
        this.RaisePropertyChanged("URLAttributes");
      }
    }

    [SerializorProperty("tRT")]
    public bool TrackViaRealtime
    {
      get
      {
        return this._TrackViaRealtime;
      }
      set
      {
        if (this._TrackViaRealtime == value)
        {
          return;
        }
        this._TrackViaRealtime = value;
        this.RaisePropertyChanged("TrackViaRealtime");
      }
    }

    [SerializorProperty("isG")]
    public bool IsGoal
    {
      get
      {
        return this._IsGoal;
      }
      set
      {
        if (this._IsGoal == value)
        {
          return;
        }
        this._IsGoal = value;
        this.RaisePropertyChanged("IsGoal");
      }
    }
    #endregion

    #region Private Fields
    private String _Alias;
    private String _Address;
    private String _Text;
    private String _OriginalAddress;
    private String _MatchAddress;
    private eLinkTestStatus _LinkStatus;
    private String _StatusMessage;
    private List<Channels.URLAttribute> _URLAttributes;
    private Boolean _TrackViaRealtime;
    private Boolean _IsGoal;
    #endregion
  }
}
