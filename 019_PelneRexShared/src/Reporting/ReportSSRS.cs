/*
 * Builds a report viewer URL for a report server from four inputs: a server address, a
 * slash-separated report path, a show-parameters flag and the inherited parameter list. It also
 * validates those inputs. The address and path setters raise change notification and call
 * ValidationStateChanged, while ShowParameters only raises change notification. ReportURL is
 * computed on every read, so the stored URL of the base class plays no part here. ValidationIssues
 * builds on the base's shared checks rather than on its URL checks.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;
using PelneRex.Shared.Serialization;
using PelneRex.Shared.Validation;

namespace PelneRex.Shared.Reporting
{
	public class ReportSSRS : ReportStorageItem
	{
		private string _ReportServerAddress;
		private string _ReportPath;
		private bool _showParameters;

		/// <summary>
		/// Assigning through the property rather than the field changes the flag from its false
		/// default, so a PropertyChanged for ShowParameters is raised during construction.
		/// </summary>
		public ReportSSRS()
		{
			this.ShowParameters = true;
		}
		public override string SubTypeName
		{
			get
			{
				return "SSRS";
			}
		}

		[SerializorProperty("rSA")]
		public string ReportServerAddress
		{
			get
			{
				return _ReportServerAddress;
			}
			set
			{
				if (_ReportServerAddress == value)
					return;

				_ReportServerAddress = value;
				RaisePropertyChanged("ReportServerAddress");
				ValidationStateChanged();
			}
		}

		[SerializorProperty("rP")]
		public string ReportPath
		{
			get
			{
				return _ReportPath;
			}
			set
			{
				if (_ReportPath == value)
					return;

				_ReportPath = value;
				RaisePropertyChanged("ReportPath");
				ValidationStateChanged();
			}
		}

		[SerializorProperty("sP")]
		public bool ShowParameters
		{
			get
			{
				return _showParameters;
			}
			set
			{
				if (_showParameters == value)
					return;

				_showParameters = value;
				RaisePropertyChanged("ShowParameters");
			}
		}

		[Localizable(false)]
		public override string ReportURL
		{
			get
			{
				var builder = new StringBuilder(128);
				if (!String.IsNullOrEmpty(this.ReportServerAddress) &&
					!String.IsNullOrEmpty(this.ReportPath))
				{
					builder.Append(this.ReportServerAddress);
					if (this.ReportServerAddress.EndsWith('/') == false)
						builder.Append("/");
					builder.Append("Pages/ReportViewer.aspx?");

					// Empty segments from leading, trailing or doubled slashes are skipped, so
					// /Sales//Q1/ still yields %2fSales%2fQ1.
					var paths = this.ReportPath.Trim().Split('/');
					foreach (var path in paths)
					{
						if (!String.IsNullOrEmpty(path))
						{
							builder.Append(String.Format("%2f{0}", path));
						}
					}
					builder.Append("&rs%3aCommand=Render");

					if (!this.ShowParameters)
					{
						builder.Append("&rc:Parameters=false");
					}

					// A parameter named a b with value x&y is appended as &a%20b=x%26y. Null names
					// or values become empty strings, and a parameter whose formatting throws is
					// left out.
					foreach (var parameter in this.Parameters)
					{
						try
						{
							// Names and values are escaped as URL data.
							builder.Append(String.Format("&{0}={1}",
								Uri.EscapeDataString(Convert.ToString(parameter.Name) ?? String.Empty),
								Uri.EscapeDataString(Convert.ToString(parameter.Value) ?? String.Empty)));
						}
						catch (Exception)
						{
						}
					}
				}
				return builder.ToString();
			}
			// Assigned values are discarded, because the URL is derived only from the properties
			// above.
			set
			{
			}
		}

		public override List<string> ValidationIssues
		{
			get
			{
				// Starts from the base's name, description and parameter checks but not its URL
				// checks, so this item is judged on its address and path instead. Each of the two
				// fields gets either a missing issue or a length issue, never both.
				var issues = base.BaseValidationIssues;
				if (String.IsNullOrEmpty(ReportServerAddress))
				{
					issues.Add(ValidationIssue.NoServerAddressHasBeenSpecified());
				}
				else if (this.ReportServerAddress.Length > 100)
				{
					issues.Add(ValidationIssue.ServerAddressMustBeAMaximumOf100Characters());
				}

				if (String.IsNullOrEmpty(ReportPath))
				{
					issues.Add(ValidationIssue.NoReportPathHasBeenSpecified());
				}
				else if (this.ReportPath.Length > 100)
				{
					issues.Add(ValidationIssue.ReportPathMustBeMaximumOf100Characters());
				}

				return issues;
			}
		}
	}   
}
