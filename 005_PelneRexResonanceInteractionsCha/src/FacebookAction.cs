/*
 * Holds an action's name and link, signals a validation change when either is set, and builds a
 * small JSON object by hand.
 */
using PelneRex.Shared.Serialization;

namespace PelneRex.Resonance.Interactions.Channels.Facebook
{
	public class FacebookAction : SerializorBase
	{
		private string _link = null;
		
		public override string Name
		{
		
			// Unlike Link, this setter has no equality check, so ValidationStateChanged runs on
			// every assignment.
			set 
			{
				base.Name = value;
				ValidationStateChanged ();
			}

			get
			{
				return base.Name;
			}
		}
		
		[SerializorProperty("l")]
		public string Link
		{
			get
			{
				return _link;
			}
			set 
			{
				if (_link == value)
				{
					return;
				}
				_link = value;
				RaisePropertyChanged("Link");
				ValidationStateChanged();
			}
		}

        public string GetJSON()
        {
            // The braces are passed in as {2} and {3} because literal braces would be read as
            // format items, so name a and link b give {"name":"a","link":"b"}.
            return string.Format("{2}\"name\":\"{0}\",\"link\":\"{1}\"{3}", System.Web.HttpUtility.JavaScriptStringEncode(_Name), System.Web.HttpUtility.JavaScriptStringEncode(_link), '{', '}');
        }

		public FacebookAction()
		{
		}
	}
}
