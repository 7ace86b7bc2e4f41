/*
 * Holds a reaction's ID, name and ReactionType, serialized under short keys and marked
 * Serializable. It has no JsonProperty attributes, and its setters only raise change
 * notifications, with no ValidationStateChanged call. Assigning a value equal to the current one
 * raises nothing.
 */
using System;
using PelneRex.Shared.Serialization;
using Newtonsoft.Json;
namespace PelneRex.Resonance.Interactions.Channels.Facebook
{
    /// <summary>
    /// Represents a Reaction given on a Facebook post.
    /// </summary>
    [Serializable]
    public class Reaction : SerializorBase
    {
        private string _reactionID;
        /// <summary>
        /// Reaction ID for given reaction.
        /// </summary>
        [SerializorProperty("rID")]
        public string ReactionID
        {
            get { return this._reactionID; }
            set
            {
                if (this._reactionID == value)
                    return;
                this._reactionID = value;
                this.RaisePropertyChanged("ReactionID");
            }
        }

        private string _reactionName;
        /// <summary>
        /// Reaction Name.
        /// </summary>
        [SerializorProperty("rName")]
        public string ReactionName
        {
            get { return this._reactionName; }
            set
            {
                if (this._reactionName == value)
                    return;
                this._reactionName = value;
                this.RaisePropertyChanged("ReactionName");
            }
        }

        /// <summary>
        /// Holds the default ReactionType value until set; changes are reported under the name
        /// Type.
        /// </summary>
        private ReactionType _type;
        /// <summary>
        ///Provides Reaction Type.
        /// </summary>
        [SerializorProperty("type")]
        public ReactionType Type
        {
            get { return this._type; }
            set
            {
                if (this._type == value)
                    return;
                this._type = value;
                this.RaisePropertyChanged("Type");
            }
        }
    }
}
