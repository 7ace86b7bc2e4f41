/*
 * Describes one named output of a list synchronisation definition: the channel it delivers to, the
 * offer settings it uses, its export activity, and the metadata handed to the channel. Offer
 * settings come either from a chosen offer file, resolved by the channel's delivery method, or
 * from a directly held template, and UseOfferFile picks between them. GetOfferSettings and
 * ValidationIssues both follow that switch. Metadata is resolved from the parent's audience and
 * then overlaid with MetadataOverrides. Changes to the export activity and to the overrides
 * collection are forwarded as edit and validation status changes of this object.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PelneRex.Shared.Serialization;
using PelneRex.Resonance.Process.Interactions.Offers;
using PelneRex.Resonance.Process.Interactions.Workflow;
using PelneRex.Resonance.Interactions;
using System.Collections.Specialized;
using System.ComponentModel;
using PelneRex.Shared.Order;
using PelneRex.Resonance.Process.Interactions.Lists;
using PelneRex.Resonance.Process.Dataflow;
using System.Diagnostics;
using System.Security;

// <warning-disable>
#pragma warning disable CS0108 // Member hides inherited member, missing new keyword
// <warning-enable>

namespace PelneRex.Resonance.Process.Interactions.Channels
{
	public class ChannelOutput : SerializorBase
	{
		public ChannelOutput()
		{
			// Assigned through the property setter, so a new output already has an overrides
			// collection whose change events are being monitored.
			this.MetadataOverrides = new MetaItems();
		}

		/// <summary>
		/// Gets or sets the parent list.
		/// </summary>
		[ParentSerializorObject]
		public ListSynchDefinition Parent { get; set; }

		/// <summary>
		/// ParentMetaData uses this identity first to find the matching audience process output,
		/// and only then falls back to matching OutputName against SampleName.
		/// </summary>
		[SerializorProperty("oID")]
		public Guid OutputID { get; set; }
		
		[SerializorProperty("oName")]
		public string OutputName { get; set; }

		private IOfferTemplate _offerTemplate;
		[SerializorProperty("offTemp")]
		public IOfferTemplate OfferTemplate
		{
			get
			{
				return _offerTemplate;
			}
			set
			{
				if (_offerTemplate == value) return;
				this._offerTemplate = value;
				this.RaisePropertyChanged("OfferTemplate");
			}
		}
		private Offers.Offer _offerFile;
		[SerializorProperty("oF", IsDynamic = true)]
		public Offers.Offer OfferFile
		{
			get
			{
				return _offerFile;
			}
			set
			{
				if (_offerFile == value) return;
				this._offerFile = value;
				this.RaisePropertyChanged("OfferFile");
			}
		}

		private bool _useOfferFile;
		[SerializorProperty("uOF")]
		public bool UseOfferFile
		{
			get
			{
				return _useOfferFile;
			}
			set
			{
				if (_useOfferFile == value) return;
				this._useOfferFile = value;
				this.RaisePropertyChanged("UseOfferFile");
			}
		}

		private IChannelDataflow _channel;
		/// <summary>
		/// This is the configured data transfer channel.
		/// </summary>
		[SerializorProperty("ch")]
		public IChannelDataflow Channel
		{
			get
			{
				return _channel;
			}
			set
			{
				if (this._channel == value) return;
				this._channel = value;
				this.RaisePropertyChanged("Channel");
			}
		}

		private Workflow.ExportActivity _ExportActivity;
		/// <summary>
		/// The export activity for this output.
		/// </summary>
		[SerializorProperty("exAt", PropogateSaveStatus = true)]
		public Workflow.ExportActivity ExportActivity
		{
			get
			{
				return this._ExportActivity;
			}
			set
			{
				if (_ExportActivity == value) return;

				// The old activity is unhooked before the field is overwritten, because the
				// reference is lost after assignment and its edit and validation events would
				// otherwise keep reaching this output.
				if (_ExportActivity != null)
				{
					UnmonitorChildObjectEditStatusEvents(_ExportActivity);
					UnmonitorChildObjectValidationStatusEvents(_ExportActivity);
				}

				this._ExportActivity = value;

				if (_ExportActivity != null)
				{
					MonitorChildObjectEditStatusEvents(_ExportActivity);
					MonitorChildObjectValidationStatusEvents(_ExportActivity);
				}

				this.RaisePropertyChanged("ExportActivity");
				this.ValidationStateChanged();
			}
		}

		/// <summary>
		/// Metadata is resolved only when the parent selects by audience; with no parent, or with
		/// another selection mode, an empty MetaItems is returned. An audience definition takes
		/// precedence over an audience. From an audience, the process output with a matching
		/// OutputID is used first, then one whose SampleName equals OutputName, and failing both
		/// the audience's own metadata. For example, an output renamed in the audience that keeps
		/// its ID still resolves by ID. The result can be the parent's own collection rather than a
		/// new one.
		/// </summary>
		public MetaItems ParentMetaData
		{
			get
			{
				try
				{
					var items = new MetaItems();

					if (this.Parent != null)
					{
						if (this.Parent.SelectionMode == ListAudienceSelectionMode.Audience && this.Parent.AudienceDefinition != null)
						{
							// the metadata is whatever is set in the audience definition
							items = this.Parent.AudienceDefinition.DefaultMetadata;
						}
						else if (this.Parent.SelectionMode == ListAudienceSelectionMode.Audience && this.Parent.Audience != null)
						{
							// see if there is an audience builder output that we can pull the metadata from
							var outputs = this.Parent.Audience.ProcessOutputs;
							IBlockOutput outputForMetadata = outputs.FirstOrDefault(o => o.OutputID == this.OutputID);
							if (outputForMetadata == null)
							{
								outputForMetadata = outputs.FirstOrDefault(o => o.SampleName == this.OutputName);
							}
							if (outputForMetadata != null)
							{
								items = outputForMetadata.MetaData;
							}
							else
							{
								items = this.Parent.Audience.MetaData;
							}
						}
					}

					return items;
				}
				catch (Exception ex)
				{ 
					// Logged and rethrown with a bare throw, so callers still receive the original
					// exception and stack trace.
					PelneRex.Shared.LoggerHelper.HandleException(ex, "Business Error");
					throw;
				}
			}
		}

		/// <summary>
		/// Gets the metadata to be provided to the target channel.
		/// </summary>
		public MetaItems MetaData
		{
			get
			{
				try
				{
					// Overrides are applied to what Copy() returns, not to the object
					// ParentMetaData gives back, which can be the audience's own metadata
					// collection.
					return this.ParentMetaData.Copy().AddOverrides(this.MetadataOverrides);
				}
				catch (Exception ex)
				{ 
					PelneRex.Shared.LoggerHelper.HandleException(ex, "Business Error");
					throw;
				}
			}
		}

		/// <summary>
		/// Determines if the export activity is being used.
		/// </summary>
		public bool UseExportActivity
		{
			get
			{
				// False when there is no parent, because the null-conditional yields null and null
				// never equals ExportActivity.
				return this.Parent?.ActivityType == Interactions.Lists.ActivityType.ExportActivity;
			}
		}
		/// <summary>
		/// Offer checks are added to the base issues only when UseOfferFile is set; a directly held
		/// OfferTemplate is not validated here. With an offer file and a channel, the offer must
		/// have a template for the channel's delivery method, and that template's own issues are
		/// included. Without a channel the template check is skipped.
		/// </summary>
		public override List<string> ValidationIssues
		{
			get
			{
				var issues = base.ValidationIssues;

				if (this._useOfferFile)
				{
					if (this._offerFile == null)
					{
						issues.Add("Please choose an offer");
					}
					if (this._offerFile != null && this._channel != null)
					{
						var template = this._offerFile.GetFirstTemplate(this._channel.DeliveryMethod);
						if (template == null && this._channel != null)
						{
							issues.Add($"The offer '{this._offerFile.Name}' does not support the '{this._channel.DeliveryMethod}' delivery method");
						}
						else if (template != null)
						{
							issues.AddRange(template.ValidationIssues);
						}
					}
				}

				return issues;
			}
		}

		private MetaItems _metadataOverrides;
		[SerializorProperty("mDOv")]
		public MetaItems MetadataOverrides
		{
			get
			{
				return _metadataOverrides;
			}
			set
			{
				if (_metadataOverrides == value) return;
				if (_metadataOverrides != null)
				{
					_metadataOverrides.PropertyChanged -= MetadataOverrides_PropertyChanged;
					_metadataOverrides.CollectionChanged -= MetadataOverrides_CollectionChanged;
				}
				_metadataOverrides = value;
				if (_metadataOverrides != null)
				{
					_metadataOverrides.PropertyChanged += MetadataOverrides_PropertyChanged;
					_metadataOverrides.CollectionChanged += MetadataOverrides_CollectionChanged;
				}
				this.RaisePropertyChanged("MetadataOverrides");
			}
		}

		public override void PropogateEditStatus()
		{
			base.PropogateEditStatus();
		}

		/// <summary>
		/// Any change to an override item, or to the set of overrides, marks this output as edited
		/// and re-runs validation; MetadataOverrides attaches both handlers.
		/// </summary>
		private void MetadataOverrides_PropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			this.PropogateEditStatus();
			this.ValidationStateChanged();
		}

		private void MetadataOverrides_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
		{
			this.PropogateEditStatus();
			this.ValidationStateChanged();
		}

		/// <summary>
		/// Retrieves the offer settings to use for this output.
		/// </summary>
		public IOfferTemplate GetOfferSettings()
		{
			// With UseOfferFile set, this returns the offer file's first template for the
			// channel's delivery method. The result is null when there is no offer file or no
			// matching template; when no channel is set, a null method is passed to
			// GetFirstTemplate. Otherwise OfferTemplate is returned as stored, even if an offer
			// file is also set.
			if (this.UseOfferFile)
			{
				return this.OfferFile?.GetFirstTemplate(this.Channel?.DeliveryMethod);
			}
			else
			{
				return this.OfferTemplate;
			}
		}
	}
}
