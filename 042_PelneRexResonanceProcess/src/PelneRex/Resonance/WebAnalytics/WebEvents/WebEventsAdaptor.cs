/*
 * Configures a web event tracker. It keeps a user-edited collection of metrics mirrored into a
 * metric flow, a flow of web states, and a fixed list of default page events, and hands these to
 * planning and publishing code through base-class overrides. Adds and removes on the metrics
 * collection reach the metric flow through CollectionChanged, and the edit and validation status
 * of child objects is monitored so that changes propagate upward. FulfillmentStates merges the
 * default events and the web states into a new surrogate flow on every read. The developer script
 * and URL campaign attributes are built on demand from this configuration.
 */
using PelneRex.Plugins.Globalization;
using PelneRex.Plugins.Validation;
using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.Process.Interactions;
using PelneRex.Resonance.Process.Interactions.Channels;
using PelneRex.Resonance.Process.Interactions.Web;
using PelneRex.Resonance.Process.Interactions.WebAnalytics;
using PelneRex.Resonance.Shared;
using PelneRex.Shared;
using PelneRex.Shared.DataModels.Client;
using PelneRex.Shared.Order;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.SessionStorage;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;
using System.Text;

namespace PelneRex.Resonance.WebAnalytics.WebEvents;

public class WebEventsAdaptor : WebAdaptorBase
{
	/// <summary>
	/// Default page events, fetched once in the constructor with the ID held at that moment; the
	/// list is never re-fetched.
	/// </summary>
	private readonly List<IFulfillmentMetric> _defaultStates;

	/// <summary>
	/// Flow that mirrors Metrics. It is filled only by AddMetric, emptied by RemoveMetric and
	/// UpdateObject, and returned as FulfillmentMetrics.
	/// </summary>
	private readonly FulfillmentStateFlow _metricStateFlow;

	private ObservableCollection<WebAnayticsFulfillmentMetric> _metrics;

	private FulfillmentStateFlow _webStateFlow;

	/// <summary>
	/// The metric flow is created before Metrics is assigned, because adding items to the
	/// collection later writes into that flow.
	/// </summary>
	public WebEventsAdaptor()
	{
		_metricStateFlow = new FulfillmentStateFlow
		{
			Name = PelneRex.Plugins.Globalization.Shared.WebEventsMetrics
		};
		Metrics = new ObservableCollection<WebAnayticsFulfillmentMetric>();
		WebStateFlow = new FulfillmentStateFlow
		{
			Name = PelneRex.Plugins.Globalization.Shared.WebEventsStateFlow
		};
		_defaultStates = WebTrackingHelper.GetDefaultPageEvents(base.ID);
	}

	/// <summary>
	/// Publishes just the default page event whose ID matches the fixed GUID. If that event is
	/// absent, it falls back to the base result. GetGoalMetricsAndStates removes the same event.
	/// </summary>
	public override List<IFulfillmentMetric> GetDefaultPublishResults()
	{
		IFulfillmentMetric fulfillmentMetric = _defaultStates.Where((IFulfillmentMetric state) => state.ID == new Guid("fdab2f6b-8c79-4e68-9cfc-24c33704c029")).FirstOrDefault();
		if (fulfillmentMetric != null)
		{
			return new List<IFulfillmentMetric> { fulfillmentMetric };
		}
		return base.GetDefaultPublishResults();
	}

	public override string Name
	{
		get
		{
			return _Name;
		}
		// After base.Name stores the value, both flow names are reformatted from it. The null
		// checks cover a flow that has not been assigned yet, and WebStateFlow may be set to null.
		set
		{
			base.Name = value;
			if (_metricStateFlow != null)
			{
				_metricStateFlow.Name = string.Format(PelneRex.Plugins.Globalization.Shared.MetricsWithFormat, _Name);
			}
			if (_webStateFlow != null)
			{
				_webStateFlow.Name = string.Format(PelneRex.Plugins.Globalization.Shared.StatesWithFormat, _Name);
			}
		}
	}

	public override bool IsURLShortener => false;

	/// <summary>
	/// The tracker's code insert carries this adaptor's ID, so generated page code is tied to this
	/// tracker.
	/// </summary>
	public override WebTracker CreateWebTracker()
	{
		return new WebTracker
		{
			WebAdaptor = this,
			TrackingCodeInsert = new WebEventsCodeInsert
			{
				WebAdaptorID = base.ID
			}
		};
	}

	public override bool IsWebTrackingSupported => true;

	public override bool IsGoalDrivenAssetSupported => true;

	/// <summary>
	/// Takes the base goal flow and drops the default event with the fixed GUID from its initial
	/// states, so that event is never offered as a goal state.
	/// </summary>
	public override FulfillmentStateFlow GetGoalMetricsAndStates()
	{
		FulfillmentStateFlow goalMetricsAndStates = base.GetGoalMetricsAndStates();
		IFulfillmentMetric fulfillmentMetric = goalMetricsAndStates.InitialStates.Where((IFulfillmentMetric state) => state.ID == new Guid("fdab2f6b-8c79-4e68-9cfc-24c33704c029")).FirstOrDefault();
		if (fulfillmentMetric != null)
		{
			goalMetricsAndStates.InitialStates.Remove(fulfillmentMetric);
		}
		return goalMetricsAndStates;
	}

	/// <summary>
	/// Subscription moves from the old collection to the new one, so only the current collection
	/// drives the metric flow. Items already in a newly assigned collection are not passed to
	/// AddMetric; only later Add notifications are.
	/// </summary>
	[SerializorProperty("m")]
	public ObservableCollection<WebAnayticsFulfillmentMetric> Metrics
	{
		get
		{
			return _metrics;
		}
		set
		{
			if (_metrics == value)
			{
				return;
			}
			if (_metrics != null)
			{
				_metrics.CollectionChanged -= CollectionChanged;
			}
			_metrics = value;
			if (_metrics != null)
			{
				_metrics.CollectionChanged += CollectionChanged;
			}
			RaisePropertyChanged("Metrics");
		}
	}

	public override string TypeName => "Web Events adapter";

	/// <summary>
	/// Edit-status monitoring moves to the new flow, so edits inside it propagate to this adaptor.
	/// Assigning the same instance again does nothing.
	/// </summary>
	[SerializorProperty("wSF", PropogateSaveStatus = true)]
	public FulfillmentStateFlow WebStateFlow
	{
		get
		{
			return _webStateFlow;
		}
		set
		{
			if (_webStateFlow == value)
			{
				return;
			}
			if (_webStateFlow != null)
			{
				UnmonitorChildObjectEditStatusEvents(_webStateFlow);
			}
			_webStateFlow = value;
			if (_webStateFlow != null)
			{
				MonitorChildObjectEditStatusEvents(_webStateFlow);
			}
			RaisePropertyChanged("WebStateFlow");
		}
	}

	/// <summary>
	/// Only Add and Remove do work for each item. Other actions, including Reset raised by Clear,
	/// skip that work, but edit status is still propagated afterwards.
	/// </summary>
	private void CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
	{
		switch (e.Action)
		{
		case NotifyCollectionChangedAction.Add:
			{
				foreach (WebAnayticsFulfillmentMetric item in e.NewItems)
				{
					MonitorChildObjectEditStatusEvents(item);
					MonitorChildObjectValidationStatusEvents(item);
					AddMetric(item);
				}
				break;
			}
		case NotifyCollectionChangedAction.Remove:
			{
				foreach (WebAnayticsFulfillmentMetric oldItem in e.OldItems)
				{
					// Removed items are passed to the Unmonitor methods before they leave
					// _metricStateFlow.
					UnmonitorChildObjectEditStatusEvents(oldItem);
					UnmonitorChildObjectValidationStatusEvents(oldItem);
					RemoveMetric(oldItem);
				}
				break;
			}
		}
		PropogateEditStatus();
	}

	/// <summary>
	/// Merges by ID. If the flow already holds a web analytics metric with this ID, its Name and
	/// ParameterName are overwritten and nothing is added. Otherwise obj is appended, including
	/// when the matching entry is some other metric type. Null is ignored.
	/// </summary>
	private void AddMetric(WebAnayticsFulfillmentMetric obj)
	{
		if (obj == null)
		{
			return;
		}
		if (_metricStateFlow.InitialStates.Where((IFulfillmentMetric m) => m.ID == obj.ID).FirstOrDefault() is WebAnayticsFulfillmentMetric webAnayticsFulfillmentMetric)
		{
			webAnayticsFulfillmentMetric.Name = obj.Name;
			webAnayticsFulfillmentMetric.ParameterName = obj.ParameterName;
		}
		else
		{
			_metricStateFlow.InitialStates.Add(obj);
		}
	}

	private void RemoveMetric(IFulfillmentMetric obj)
	{
		if (obj != null)
		{
			_metricStateFlow.InitialStates.Remove(obj);
		}
	}

	/// <summary>
	/// Clears the metric flow before the base update, so entries from before the update do not
	/// remain alongside whatever the update adds.
	/// </summary>
	public override void UpdateObject(ISerializor updateObject, SessionObjects cloud)
	{
		_metricStateFlow?.InitialStates.Clear();
		base.UpdateObject(updateObject, cloud);
	}

	/// <summary>
	/// Assigning Name through the property also renames both flows.
	/// </summary>
	public override void InitializeAsDefault()
	{
		base.IsDefaultWebTracker = true;
		WebSiteURL = "https://not_set";
		Name = "Default web tracker";
	}

	public override FulfillmentStateFlow FulfillmentMetrics => _metricStateFlow;

	/// <summary>
	/// Requires WebStateFlow to be non-null, because its Name is read at once. Each read builds a
	/// new surrogate flow carrying this adaptor's ID, with the default events first and then the
	/// web states.
	/// </summary>
	public override FulfillmentStateFlow FulfillmentStates
	{
		get
		{
			FulfillmentStateFlow fulfillmentStateFlow = new FulfillmentStateFlow
			{
				Name = _webStateFlow.Name,
				IsSurrogateParent = true,
				ID = base.ID
			};
			// Each read also repoints every default event's ParentFlow to the current web state
			// flow.
			foreach (IFulfillmentMetric defaultState in _defaultStates)
			{
				defaultState.ParentFlow = _webStateFlow;
				fulfillmentStateFlow.InitialStates.Add(defaultState);
			}
			foreach (IFulfillmentMetric initialState in _webStateFlow.InitialStates)
			{
				// Web analytics states are stamped with this adaptor's ID on every read.
				if (initialState is WebAnayticsFulfillmentMetric webAnayticsFulfillmentMetric)
				{
					webAnayticsFulfillmentMetric.WebAnalyticsID = base.ID;
				}
				fulfillmentStateFlow.InitialStates.Add(initialState);
			}
			return fulfillmentStateFlow;
		}
	}

	/// <summary>
	/// This adaptor supplies no metric results; it returns a new empty list on each call.
	/// </summary>
	public override List<FulfillmentMetricResult> GetMetricResults(ChannelExecution channelExecution)
	{
		return new List<FulfillmentMetricResult>();
	}

	/// <summary>
	/// Adds up to two query parameters. Live with a contact attribute and execution ID 42: rpcid
	/// comes from that attribute and exid is "42". Test: rpcid and exid are both the constant "0".
	/// Live with no contact attribute: rpcid is omitted.
	/// </summary>
	public override List<URLAttribute> GetURLCampaignAttributes(string opsConnection, ChannelExecution channelExecution, IChannel channel, IAttribute attrRPContactID, Guid clientID, bool isTest)
	{
		List<URLAttribute> list = new List<URLAttribute>();
		if (!isTest && attrRPContactID != null)
		{
			list.Add(new URLAttribute
			{
				ParameterName = "rpcid",
				Attribute = attrRPContactID
			});
		}
		else if (isTest)
		{
			list.Add(new URLAttribute
			{
				ParameterName = "rpcid",
				Attribute = new AttributeConstant("0")
			});
		}
		string value = "0";
		if (!isTest && channelExecution != null)
		{
			value = channelExecution.ChannelExecutionID.ToString();
		}
		list.Add(new URLAttribute
		{
			ParameterName = "exid",
			Attribute = new AttributeConstant(value)
		});
		return list;
	}

	/// <summary>
	/// Adds the contact attribute only when no existing export attribute has the same Name, so
	/// repeated calls do not duplicate it.
	/// </summary>
	public override void AddExportAttributes(string opsConnection, OrderedCollection<ExportAttribute> attributes, IChannel channel, IAttribute attrRPContactID)
	{
		if (attrRPContactID != null && !attributes.Where((ExportAttribute chA) => chA.Attribute.Name == attrRPContactID.Name).Any())
		{
			ExportTemplate.AddNewExportAttribute(attributes, attrRPContactID, false);
		}
	}

	public override bool IsConnectivityTestSupported => false;

	/// <summary>
	/// Adds URL checks and metric checks to the base issues. A missing URL gives a single configure
	/// issue, and length and character checks run only on a non-empty URL. Metrics must be
	/// non-null.
	/// </summary>
	public override List<string> ValidationIssues
	{
		get
		{
			List<string> validationIssues = base.ValidationIssues;
			if (!string.IsNullOrEmpty(WebSiteURL))
			{
				if (WebSiteURL.Length > 1000)
				{
					validationIssues.Add(PluginValidationIssue.WebSiteURLShouldBeNoMoreThan1000CharactersInLength());
				}
				if (WebSiteURL.IndexOfAny(new char[3] { '?', '&', ' ' }) >= 0)
				{
					validationIssues.Add(PluginValidationIssue.WebSiteURLCannotContainOrSpaces());
				}
			}
			else
			{
				validationIssues.Add(PluginValidationIssue.PleaseConfigureWebSiteURL());
			}
			// Raises one issue per ParameterName used more than once, skipping empty names. For
			// names "a", "a", "b" and "", only "a" is reported.
			foreach (string item in (from item in _metrics
				where !string.IsNullOrEmpty(item.ParameterName)
				group item by item.ParameterName).Where(itemG => itemG.Count() > 1).Select(itemG => itemG.Key)
				.ToList())
			{
				validationIssues.Add(PluginValidationIssue.ParameterNameIsUsedMoreThanOnce(item));
			}
			// Metric flow issues are included only when at least one metric exists, and web flow
			// issues only when that flow has states.
			if (_metrics.Count > 0)
			{
				validationIssues.AddRange(_metricStateFlow.ValidationIssues);
			}
			if (_webStateFlow != null && _webStateFlow.InitialStates.Count > 0)
			{
				validationIssues.AddRange(_webStateFlow.ValidationIssues);
			}
			return validationIssues;
		}
	}

	public string GetWebEventsDeveloperResources(string metricTrackingAddress)
	{
		return GetSendMetricScript(metricTrackingAddress);
	}

	/// <summary>
	/// Builds sample HTML for developers: the standard header scripts, then one sendMetric call for
	/// a state and one for a metric. Any exception is logged and rethrown.
	/// </summary>
	private string GetSendMetricScript(string webProcessorServerAddress)
	{
		try
		{
			webProcessorServerAddress = InteractionAPIService.GetAPIServiceAddress(webProcessorServerAddress);
			StringBuilder stringBuilder = new StringBuilder(512);
			foreach (KeyValuePair<Guid, string> standardHeaderScript in WebPublishingHelper.GetStandardHeaderScript(webProcessorServerAddress))
			{
				stringBuilder.AppendLine(standardHeaderScript.Value);
			}
			// The sample metric is the first one with a non-blank ParameterName. If there is none,
			// the script falls back to the MetricName placeholder.
			WebAnayticsFulfillmentMetric webAnayticsFulfillmentMetric = _metrics.FirstOrDefault((WebAnayticsFulfillmentMetric m) => !string.IsNullOrWhiteSpace(m.ParameterName));
			ChannelFulfillmentState channelFulfillmentState = null;
			// The sample state is the last channel state whose DBFieldName is not a metric
			// parameter name, because later matches overwrite earlier ones. If there is none, the
			// script uses StateName. Reading FulfillmentStates here has the side effects described
			// on that property.
			foreach (IFulfillmentMetric allState in FulfillmentStates.GetAllStates())
			{
				if (allState is ChannelFulfillmentState channelFulfillmentState2 && !_metrics.Any((WebAnayticsFulfillmentMetric m) => m.ParameterName == channelFulfillmentState2.DBFieldName))
				{
					channelFulfillmentState = channelFulfillmentState2;
				}
			}
			stringBuilder.AppendLine("");
			stringBuilder.AppendLine("<script type=\"text/javascript\">");
			stringBuilder.AppendLine("");
			stringBuilder.AppendLine("    //To register an event");
			stringBuilder.AppendLine("");
			stringBuilder.AppendLine("    //Optional additional state detail");
			stringBuilder.AppendLine("    var metricDetail = 'e.g. link click address';");
			stringBuilder.AppendLine("");
			stringBuilder.AppendLine($"     nortaliaWebClient.sendMetric('{((channelFulfillmentState == null) ? "StateName" : channelFulfillmentState.DBFieldName)}', null, metricDetail);");
			stringBuilder.AppendLine("");
			stringBuilder.AppendLine("");
			stringBuilder.AppendLine("    //To send a metric");
			stringBuilder.AppendLine("");
			stringBuilder.AppendLine("    //Metric value");
			stringBuilder.AppendLine("    var metricValue = 100;");
			stringBuilder.AppendLine("");
			stringBuilder.AppendLine($"     nortaliaWebClient.sendMetric('{((webAnayticsFulfillmentMetric == null) ? "MetricName" : webAnayticsFulfillmentMetric.ParameterName)}', metricValue, '');");
			stringBuilder.AppendLine("");
			stringBuilder.AppendLine("");
			stringBuilder.AppendLine("</script>");
			stringBuilder.AppendLine("");
			return stringBuilder.ToString();
		}
		catch (Exception ex)
		{
			LoggerHelper.HandleException(ex, "Business Error");
			throw;
		}
	}
}
