/*
 * Holds the saved state of one item on a designer diagram. This covers the type it shows, its
 * position and size, rotation, collapse state, stacking order, image, text, the Guid of the object
 * it stands for, pen and font settings and free-form extra data. Properties tagged with
 * SerializorProperty carry short keys for serialization, and each setter raises a change
 * notification only on a real change. The five colour and font strings have no tag and are carried
 * instead as optional attributes through the PropertiesXML override.
 */
using PelneRex.Shared.Serialization;
using System;
using System.Xml.Linq;

namespace PelneRex.Resonance.Designer
{
	public class DesignerDiagramElement : SerializorBase
	{
		private string _assemblyName;
		private string _typeName;
		private double _left;
		private double _top;
		private double _width;
		private double _height;
		private double _angle;
		private bool _isCollapsed;
		private double _expandedHeight;
		private int _zIndex;
		private string _imageSource;
		private string _text;
		private Guid _objectID;
		private double _penThickness;
		private double _fontSize;
		private string _extraData;

		/// <summary>
		/// The tagged strings start as "" rather than null, but the five untagged colour and font
		/// properties start as null. Null is what PropertiesXML treats as "not set".
		/// </summary>
		public DesignerDiagramElement()
			: base()
		{
			_assemblyName = "";
			_typeName = "";
			_imageSource = "";
			_text = "";
			_extraData = "";
		}

		[SerializorProperty("aN")]
		public string AssemblyName
		{
			get
			{
				return _assemblyName;
			}
			set
			{
				if (_assemblyName == value)
					return;
				_assemblyName = value;
				RaisePropertyChanged("AssemblyName");
			}
		}

		/// <summary>
		/// ObjectTypeName and the TypeName override below both read _typeName. Setting
		/// ObjectTypeName therefore changes TypeName too, yet only the "ObjectTypeName"
		/// notification is raised.
		/// </summary>
		[SerializorProperty("tN")]
		public string ObjectTypeName
		{
			get
			{
				return _typeName;
			}
			set
			{
				if (_typeName == value)
					return;
				_typeName = value;
				RaisePropertyChanged("ObjectTypeName");
			}
		}

		public override string TypeName
		{
			get
			{
				return _typeName;
			}
		}

		[SerializorProperty("lf")]
		public double Left
		{
			get
			{
				return _left;
			}
			set
			{
				// Doubles are compared exactly, so assigning the same value raises nothing. NaN
				// never equals itself, so assigning NaN raises a notification every time.
				if (_left == value)
					return;
				_left = value;
				RaisePropertyChanged("Left");
			}
		}

		[SerializorProperty("tp")]
		public double Top
		{
			get
			{
				return _top;
			}
			set
			{
				if (_top == value)
					return;
				_top = value;
				RaisePropertyChanged("Top");
			}
		}

		[SerializorProperty("wdt")]
		public double Width
		{
			get
			{
				return _width;
			}
			set
			{
				if (_width == value)
					return;
				_width = value;
				RaisePropertyChanged("Width");
			}
		}

		[SerializorProperty("hgt")]
		public double Height
		{
			get
			{
				return _height;
			}
			set
			{
				if (_height == value)
					return;
				_height = value;
				RaisePropertyChanged("Height");
			}
		}

		[SerializorProperty("ang")]
		public double Angle
		{
			get
			{
				return _angle;
			}
			set
			{
				if (_angle == value)
					return;
				_angle = value;
				RaisePropertyChanged("Angle");
			}
		}

		[SerializorProperty("isC")]
		public bool IsCollapsed
		{
			get
			{
				return _isCollapsed;
			}
			set
			{
				if (_isCollapsed == value)
				{
					return;
				}

				_isCollapsed = value;
				RaisePropertyChanged("IsCollapsed");
			}
		}

		/// <summary>
		/// Nothing in this class updates this value when IsCollapsed or Height changes.
		/// </summary>
		[SerializorProperty("exH")]
		public double ExpandedHeight
		{
			get
			{
				return _expandedHeight;
			}
			set
			{
				if (_expandedHeight == value)
					return;
				_expandedHeight = value;
				RaisePropertyChanged("ExpandedHeight");
			}
		}

		[SerializorProperty("zIx")]
		public int ZIndex
		{
			get
			{
				return this._zIndex;
			}
			set
			{
				if (this._zIndex == value)
				{
					return;
				}

				_zIndex = value;
				RaisePropertyChanged("ZIndex");
			}
		}

		[SerializorProperty("imgS")]
		public string ImageSource
		{
			get
			{
				return _imageSource;
			}
			set
			{
				if (_imageSource == value)
					return;
				_imageSource = value;
				RaisePropertyChanged("ImageSource");
			}
		}

		[SerializorProperty("txt")]
		public string Text
		{
			get
			{
				return _text;
			}
			set
			{
				if (_text == value)
				{
					return;
				}

				_text = value;
				RaisePropertyChanged("Text");
			}
		}

		[SerializorProperty("oID")]
		public Guid ObjectID
		{
			get
			{
				return _objectID;
			}
			set
			{
				if (_objectID == value)
				{
					return;
				}

				_objectID = value;
				RaisePropertyChanged("ObjectID");
			}
		}

		[SerializorProperty("pnT")]
		public double PenThickness
		{
			get
			{
				return _penThickness;
			}
			set
			{
				if (_penThickness == value)
				{
					return;
				}

				_penThickness = value;
				RaisePropertyChanged("PenThickness");
			}
		}

		/// <summary>
		/// These five have no change notification and no SerializorProperty key. They are written
		/// and read only by the PropertiesXML override below.
		/// </summary>
		public string PenColor { get; set; }
		public string BackgroundColor { get; set; }
		public string FontFamily { get; set; }
		public string FontStyle { get; set; }
		public string FontWeight { get; set; }

		[SerializorProperty("ftS")]
		public double FontSize
		{
			get
			{
				return _fontSize;
			}
			set
			{
				if (_fontSize == value)
				{
					return;
				}

				_fontSize = value;
				RaisePropertyChanged("FontSize");
			}
		}

		[SerializorProperty("eDt")]
		public string ExtraData
		{
			get
			{
				return _extraData;
			}
			set
			{
				if (_extraData == value)
				{
					return;
				}

				_extraData = value;
				RaisePropertyChanged("ExtraData");
			}
		}

		protected override XElement PropertiesXML
		{
			get
			{
				// The base output comes first, and the colour and font attributes are added on top
				// of it. SetAttributeValue replaces an attribute of the same name instead of
				// adding a duplicate. For example, PenColor "Red" with the other four null yields
				// only pCl="Red".
				XElement xml = base.PropertiesXML;
				if (this.PenColor != null)
				{
					// Calling ToString on a string returns that same string, so the attribute
					// holds the stored text unchanged.
					xml.SetAttributeValue("pCl", this.PenColor.ToString());
				}
				if (this.BackgroundColor != null)
				{
					xml.SetAttributeValue("bCl", this.BackgroundColor.ToString());
				}
				if (this.FontStyle != null)
				{
					xml.SetAttributeValue("ftSt", this.FontStyle);
				}
				if (this.FontWeight != null)
				{
					xml.SetAttributeValue("ftW", this.FontWeight);
				}
				if (this.FontFamily != null)
				{
					xml.SetAttributeValue("ftF", this.FontFamily);
				}
				return xml;
			}
			set
			{
				// The base reads its share of the element first, and the five optional attributes
				// are applied after it.
				base.PropertiesXML = value;

				// An attribute that is absent leaves the matching property at its current value
				// instead of resetting it to null. So loading XML without ftF into an instance
				// whose FontFamily is "Arial" keeps "Arial". The "!" only silences the nullable
				// warning after the null check.
				if (value.Attribute("pCl") != null)
				{
					this.PenColor = value.Attribute("pCl")!.Value;
				}
				if (value.Attribute("bCl") != null)
				{
					this.BackgroundColor = value.Attribute("bCl")!.Value;
				}
				if (value.Attribute("ftF") != null)
				{
					this.FontFamily = value.Attribute("ftF")!.Value;
				}
				if (value.Attribute("ftSt") != null)
				{
					this.FontStyle = value.Attribute("ftSt")!.Value;
				}
				if (value.Attribute("ftW") != null)
				{
					this.FontWeight = value.Attribute("ftW")!.Value;
				}
			}
		}

	}
}
