/*
 * Holds a status code and its description as serializable state, and each setter raises a
 * property-change notification only when the stored value differs.
 */
using System;
using PelneRex.Shared.Serialization;

namespace PelneRex.Resonance.Interactions.Channels.Facebook
{
	
	[Serializable]
	public class CustomAudienceStatus : SerializorBase
	{
		private string _code = null;
		private string _codeDescription = null;
		
		[SerializorProperty("cOd")]
		public string Code
		{
			get
			{
				return _code;
			}
			set 
			{
				// Equal strings, including two nulls, return early, so listeners see no change
				// event.
				if (_code == value)
				{
					return;
				}
				_code = value;
				RaisePropertyChanged("Code");
				
			}
		}
		
		[SerializorProperty("dEs")]
		public string CodeDescription
		{
			get
			{
				return _codeDescription;
			}
			set 
			{
				if (_codeDescription == value)
				{
					return;
				}
				_codeDescription = value;
				RaisePropertyChanged("CodeDescription");
				
			}
		}
		
		public CustomAudienceStatus()
		{
		}
	}
}
