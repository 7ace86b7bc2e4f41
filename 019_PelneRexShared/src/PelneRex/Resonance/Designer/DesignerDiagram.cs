using PelneRex.Shared.Serialization;
using System;
using System.Collections.Generic;

namespace PelneRex.Resonance.Designer
{
	/// <summary>
	/// The saved layout of a designer canvas: its zoom, its shapes and the links between them.
	/// Shapes and links refer to the designed objects by ID.
	/// </summary>
	public class DesignerDiagram : SerializorBase
	{
		private double _zoomLevel;
		private List<DesignerDiagramElement> _elements;
		private List<DesignerDiagramConnection> _connections;

		public DesignerDiagram()
			: base()
		{
			_zoomLevel = 1d;
			_elements = new List<DesignerDiagramElement>();
			_connections = new List<DesignerDiagramConnection>();
		}

		[SerializorProperty("zL")]
		public double ZoomLevel
		{
			get
			{
				return _zoomLevel;
			}
			set
			{
				if (_zoomLevel == value)
					return;
				_zoomLevel = value;
				RaisePropertyChanged("ZoomLevel");
			}
		}

		[SerializorProperty("els")]
		public List<DesignerDiagramElement> Elements
		{
			get
			{
				return _elements;
			}
			set
			{
				if (_elements == value)
					return;
				_elements = value;
				RaisePropertyChanged("Elements");
			}
		}

		[SerializorProperty("cns")]
		public List<DesignerDiagramConnection> Connections
		{
			get
			{
				return _connections;
			}
			set
			{
				if (_connections == value)
					return;
				_connections = value;
				RaisePropertyChanged("Connections");
			}
		}

		/// <summary>
		/// Points the shapes and the link ends of the object oldID at newID (the object's ID was
		/// changed, for instance on a copy).
		/// </summary>
		public void UpdateObjectID(Guid oldID, Guid newID)
		{
			foreach (DesignerDiagramElement element in _elements)
			{
				if (element.ObjectID == oldID)
					element.ObjectID = newID;
			}
			foreach (DesignerDiagramConnection connection in _connections)
			{
				if (connection.SourceID == oldID)
					connection.SourceID = newID;
				if (connection.SinkID == oldID)
					connection.SinkID = newID;
			}
		}
	}
}
