/*
 * Base for serializable widget descriptions, holding the widget type and title visibility under
 * the short serialized keys "wTy" and "iTvs".
 */
using PelneRex.Shared.Serialization;
using System.Runtime.CompilerServices;

namespace PelneRex.Resonance.Analyze
{
	public abstract class WidgetInfoBase : SerializorBase, IWidgetInfo, IWidgetInfoBase, ISerializor, IPersistanceObject
	{
		private string _widgetType;
        private bool _isTitleVisible;

		[SerializorProperty("wTy")]
		public string WidgetType
		{
			get
			{
				return _widgetType;
			}
			set
			{
				// RaisePropertyChanged is called only when the value actually differs, so
				// assigning the current value sends no notification.
				if (!(_widgetType == value))
				{
					_widgetType = value;
					RaisePropertyChanged("WidgetType");
				}
			}
		}

        [SerializorProperty("iTvs")]
        public bool IsTitleVisible
        {
            get
            {
                return _isTitleVisible;
            }
            set
            {
                if (!(_isTitleVisible == value))
                {
                    _isTitleVisible = value;
                    RaisePropertyChanged("IsTitleVisible");
                }
            }
        }

        protected WidgetInfoBase()
		{
		}
	}
}
