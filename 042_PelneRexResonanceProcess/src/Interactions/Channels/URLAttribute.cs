/*
 * Serializable setting that pairs an attribute with a parameter name and a default value for its
 * database column. Each setter ignores an unchanged value and otherwise raises a property change.
 */
using System;
using PelneRex.Shared.Serialization;
using PelneRex.Resonance.Attribute;

// <warning-disable>
#pragma warning disable CS0108 // Member hides inherited member, missing new keyword
// <warning-enable>

namespace PelneRex.Resonance.Process.Interactions.Channels
{
	public class URLAttribute : PersistanceObjectBase
	{
		private IAttribute _attribute;
		[SerializorProperty("attr", IsDynamic = true)]
		public IAttribute Attribute
		{
			get
			{
				return _attribute;
			}
			set
			{
				if (_attribute == value) return;
				_attribute = value;
				this.RaisePropertyChanged("Attribute");
			}
		}
		private string _parameterName;
		[SerializorProperty("pN")]
		public string ParameterName
		{
			get
			{
				return _parameterName;
			}
			set
			{
				if (_parameterName == value) return;
				_parameterName = value;
				this.RaisePropertyChanged("ParameterName");
			}
		}
		private object _databaseColumnDefaultValue;
		[SerializorProperty("dDv")]
		public object DatabaseColumnDefaultValue
		{
			get
			{
				return _databaseColumnDefaultValue;
			}
			set
			{
				// The field is typed object, so == compares references. Assigning a separately
				// boxed equal value, such as another boxed 5, still counts as a change and raises
				// the event.
				if (_databaseColumnDefaultValue == value) return;
				_databaseColumnDefaultValue = value;
				this.RaisePropertyChanged("DatabaseColumnDefaultValue");
			}
		}
	}
}
