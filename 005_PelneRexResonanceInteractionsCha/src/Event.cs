/*
 * Carries an event id and name under both Serializor keys and the Json.NET names "id" and "name";
 * changing either raises a property notification, then a validation-state update.
 */
using PelneRex.Shared.Serialization;
using PelneRex.Shared;
using Newtonsoft.Json;

namespace PelneRex.Resonance.Interactions.Channels.Facebook
{
	public class Event : SerializorBase
	{
		private string _eventId = null;
		private string _eventName = null;
		
		[SerializorProperty("eID")]
        [JsonProperty("id")]
		public string EventID
		{
			get
			{
				return _eventId;
			}
			set 
			{
				// Assigning the current value returns early, so neither notification fires.
				if (_eventId == value)
				{
					return;
				}
				_eventId = value;
				RaisePropertyChanged("EventID");
				ValidationStateChanged();
			}
		}
		
		[SerializorProperty("eN")]
        [JsonProperty("name")]
		public string EventName
		{
			get
			{
				return _eventName;
			}
			set 
			{
				if (_eventName == value)
				{
					return;
				}
				_eventName = value;
				RaisePropertyChanged("EventName");
				ValidationStateChanged();
			}
		}
		
		public Event()
		{
		}
	}
}
