/*
 * Describes one column of a fixed-width record by start position, width, order and a fixed-order
 * flag, and takes part in ordered collections through IOrderedObject. Each setter stores its value
 * and raises a change notification only when the value differs, and each property carries a short
 * serialization key. FixedWidthColumns builds these with start positions counted from 1.
 */
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using PelneRex.Shared;
using PelneRex.Shared.Exceptions;
using PelneRex.Shared.Order;
using PelneRex.Shared.Serialization;

namespace PelneRex.Resonance.Process.DataIntake.FileDefinition
{
	public class FixedWidthColumn : SerializorBase, IOrderedObject
	{
        public FixedWidthColumn()
        {
            
        }
        /// <summary>
        /// Sets Width before StartPosition; Order stays 0 and IsFixedOrder false until assigned.
        /// </summary>
        public FixedWidthColumn(int startPosition, int width)
        {
            Width = width;
            StartPosition = startPosition;
        }
        private bool _IsFixedOrder;

        [SerializorProperty("fo")]
        public bool IsFixedOrder
        {
            get
            {
                return _IsFixedOrder;
            }
            set
            {
                if (_IsFixedOrder == value)
                {
                    return;
                }
                _IsFixedOrder = value;

                RaisePropertyChanged("IsFixedOrder");
            }
        }

        private int _Order;
        /// <summary>
		/// Order
        /// </summary>
		[SerializorProperty("order")]
        public int Order
        {
            get
            {
                return _Order;
            }
            set
            {
                // Equal assignments return early here and in every other setter, so reassigning
                // the same value raises no notification.
                if (_Order == value)
                {
                    return;
                }
                _Order = value;

                RaisePropertyChanged("Order");
            }
        }

        private int _StartPosition;
		/// <summary>
		/// StartPosition
		/// </summary>
		
		[SerializorProperty("sp")]
		public int StartPosition
		{
			get 
			{
				return _StartPosition;
			}
			set
			{
				if (_StartPosition == value)
				{
					return; 
				}
				_StartPosition = value;

                RaisePropertyChanged("StartPosition");
			}
		}

		
		
		private int _Width;
		/// <summary>
		/// Width
		/// </summary>
		
		[SerializorProperty("w")]
		public int Width
		{
			get 
			{
				return _Width;
			}
			set
			{
				if (_Width == value)
				{
					return; 
				}
				_Width = value;

                RaisePropertyChanged("Width");
			}
		}
    }
}
