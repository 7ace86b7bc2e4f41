/*
 * Holds a report's stored URL and an observable list of parameters, and collects validation issues
 * for them. The Parameters setter moves a CollectionChanged handler from the old collection to the
 * new one, and that handler points each added parameter back at this item through ParentReport.
 * Reading ReportURL adds a query suffix built from the parameters. ValidationIssues checks that
 * computed value on top of BaseValidationIssues, which subclasses can reuse without the URL
 * checks.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Text;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.Validation;

namespace PelneRex.Shared.Reporting
{
	public class ReportStorageItem : SerializorBase, IReportStorageItem
	{
		private string _ReportURL;
		private ObservableCollection<ReportParameter> _Parameters;

		public ReportStorageItem()
		{
			// Assigned through the property so that the collection-change handler is attached from
			// the start.
			this.Parameters = new ObservableCollection<ReportParameter>();
		}

		[SerializorProperty("url")]
		public virtual string ReportURL
		{
			get
			{
				// Parameters are appended to the stored URL on read unless the stored URL already
				// ends with them, so the stored value and the returned value may differ.
				var builder = new StringBuilder();
				foreach (var parameter in this.Parameters)
				{
					try
					{
						builder.Append(String.Format("&{0}={1}", parameter.Name, parameter.Value));
					}
					catch (Exception)
					{
					}
				}
				var suffix = builder.ToString();
				// With no parameters the suffix is empty and a non-null stored URL comes back
				// unchanged. A null stored URL comes back as an empty string.
				if (_ReportURL != null && _ReportURL.EndsWith(suffix, StringComparison.Ordinal))
					return _ReportURL;
				return _ReportURL + suffix;
			}
			set
			{
				if (_ReportURL == value)
					return;

				_ReportURL = value;
				RaisePropertyChanged("ReportURL");
			}
		}

		public override string TypeName
		{
			get
			{
				return "Report";
			}
		}

		[SerializorProperty("ps", PropogateSaveStatus = true)]
		public ObservableCollection<ReportParameter> Parameters
		{
			get
			{
				return _Parameters;
			}
			set
			{
				if (_Parameters == value)
					return;

				// Detaching from the old collection stops its later changes from reaching this
				// item.
				if(_Parameters != null)
				{
					_Parameters.CollectionChanged -= _Parameters_CollectionChanged;
				}
				_Parameters = value;
				if (_Parameters != null)
				{
					_Parameters.CollectionChanged += _Parameters_CollectionChanged;
				}
				RaisePropertyChanged("Parameters");
			}
		}

		void _Parameters_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
		{
			// grab references to IReportStorageItem on incoming parameters.
			if(e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Add && 
				e.NewItems != null)
			{
				foreach(ReportParameter param in e.NewItems)
				{
					param.ParentReport = this;
				}
			}
		}

		public override List<string> ValidationIssues
		{
			get
			{
				var issues = this.BaseValidationIssues;
				// Reads the computed ReportURL, so the 1000-character limit also counts the
				// appended parameter suffix.
				if (String.IsNullOrEmpty(ReportURL))
				{
					issues.Add(ValidationIssue.NoURLHasBeenSpecified());
				}
				else if (this.ReportURL.Length > 1000)
				{
					issues.Add(ValidationIssue.URLExceeds1000Characters());
				}
				else
				{
					if(!Uri.TryCreate(ReportURL, UriKind.Absolute, out Uri uriResult) || (uriResult.Scheme != Uri.UriSchemeHttp && uriResult.Scheme != Uri.UriSchemeHttps))
					{
						issues.Add(ValidationIssue.ReportURLIsNotValid());

					}
				}
				return issues;
			}
		}

		protected List<string> BaseValidationIssues
		{
			get
			{
                // Starts from the serializer base's issues and adds to that list.
                var issues = base.ValidationIssues;
                if (String.IsNullOrEmpty(Name))
				{
					issues.Add(ValidationIssue.NoNameHasBeenSpecified());
				}

				// A null Name has already produced the missing-name issue above and is skipped
				// here.
				if (this.Name != null && this.Name.Length > 100)
				{
					issues.Add(ValidationIssue.NameExceeds100Characters());
				}

				if (this.Description != null && this.Description.Length > 1000)
				{
					issues.Add(ValidationIssue.DescriptionExceeds1000Characters());
				}


				// Display names and names are compared in lower case, so Year and year count as
				// duplicates. Each kind of duplicate is reported once, however many repeats there
				// are, and each parameter's own issues are added in list order.
				List<string> uniqueParameters = new List<string>();
				List<string> uniqueParameterNames = new List<string>();

				bool hasDuplicateParameters = false;
				bool hasDuplicateParameterNames = false;
                // loop each current paremeter
                foreach (ReportParameter parameter in this.Parameters)
				{
					// check for duplicate disaplay names
					if (uniqueParameters.Contains(parameter.DisplayName.ToLower()))
					{
						hasDuplicateParameters = true;
					}
					else
					{
						uniqueParameters.Add(parameter.DisplayName.ToLower());
					}

					// name is distinct
					if (uniqueParameterNames.Contains(parameter.Name.ToLower()))
					{
						hasDuplicateParameterNames = true;
					}
					else
					{
						uniqueParameterNames.Add(parameter.Name.ToLower());
					}

					issues.AddRange(parameter.ValidationIssues);
				}

				// name is distinct
				if (hasDuplicateParameterNames == true)
				{
					issues.Add(ValidationIssue.AtLeastOneParameterHasDuplicateName());
				}

				// check for duplicate disaplay names
				if (hasDuplicateParameters == true)
				{
					issues.Add(ValidationIssue.AtLeastOneParameterHasDuplicateDisplayName());
				}
	

				return issues;
			}
		}
	}
}
