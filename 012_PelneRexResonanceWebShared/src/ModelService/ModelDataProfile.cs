/*
 * Holds the names of the fields, pages, offers and database values chosen for a model and turns
 * one visitor's XML into a delimited row. GetExportHeaderText writes six leading columns and then
 * 20+20+20+40 numbered slots. GetExportText writes the matching values and fills each group
 * through AddWebDataValues: selected names come first in list order, then other names found on the
 * visitor, then the default value until the slot count is reached. Every value passes through
 * GetExportItem, which replaces the delimiter with an underscore and can wrap the value in quotes.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.Xml.Linq;

namespace PelneRex.Resonance.Web.Shared.ModelService
{
	[Localizable(false)]
	public class ModelDataProfile
	{
		public string ExportPath { get; set; }
		public bool IsDirectPublish { get; set; }
		public Guid PublishID { get; set; }
		public int InstanceID { get; set; }
		/// <summary>
		/// Left out of JSON serialisation of this profile.
		/// </summary>
		[JsonIgnore]
		public object ParentDBObject { get; set; }

		/// <summary>
		/// The four name lists start empty, so a new profile exports only defaults and whatever
		/// names the visitor carries.
		/// </summary>
		public List<string> Fields { get; set; } = new List<string>();
		public List<string> Pages { get; set; } = new List<string>();
		public List<string> Offers { get; set; } = new List<string>();
		public List<string> DatabaseValues { get; set; } = new List<string>();

		/// <summary>
		/// Returns 106 names; with "," that is
		/// "VisitorID,ContentIndex,VisitDate,DayOfWeek,HourOfDay,Country,Field1,…,DBField40".
		/// </summary>
		public string GetExportHeaderText(string delimiter)
		{
			try
			{
				var exportBuilder = new StringBuilder(256);

				exportBuilder.Append("VisitorID");
				exportBuilder.Append(string.Format("{0}{1}", delimiter, "ContentIndex"));
				exportBuilder.Append(string.Format("{0}{1}", delimiter, "VisitDate"));
				exportBuilder.Append(string.Format("{0}{1}", delimiter, "DayOfWeek"));
				exportBuilder.Append(string.Format("{0}{1}", delimiter, "HourOfDay"));
				exportBuilder.Append(string.Format("{0}{1}", delimiter, "Country"));
				// AMO-4289 Changing to a max of 20

				// Add in range of 20 out-the-box fields + selected fields
				for (int i=0;i<20;i++)
				{
					exportBuilder.Append(string.Format("{0}Field{1}", delimiter, i+1));
				}

				// Add in the range of 20 custom pages + selected pages
				for (int i = 0; i < 20; i++)
				{
					exportBuilder.Append(string.Format("{0}PageVisit{1}", delimiter, i + 1));
				}

				// Add in the range of 20 custom offers + selected offers
				for (int i = 0; i < 20; i++)
				{
					exportBuilder.Append(string.Format("{0}Offer{1}", delimiter, i + 1));
				}

				// Add in the range of 40 database columns
				for (int i = 0; i < 40; i++)
				{
					exportBuilder.Append(string.Format("{0}DBField{1}", delimiter, i + 1));
				}

				return exportBuilder.ToString();
			}
			catch (Exception)
			{

				throw;
			}
		}

		/// <summary>
		/// The input row a real-time prediction sends for one visitor: the model fields only, quoted,
		/// as a JSON array, without the content index and the output column.
		/// </summary>
		public string GetExportText(string visitorID, DateTime serverTimestamp, DateTime visitDate, XElement elemVisitor, string delimiter)
		{
			// With delimiter "," this yields something like
			// ["Monday","14","GB","fieldvalue",…,0,1,…]. Fields and database values are quoted,
			// while pages and offers are not, because wrapAll stays false.
			return GetExportText(visitorID, serverTimestamp, visitDate, elemVisitor, delimiter, wrapQuotes: true,
				contentIndex: 0, includeNonModelFields: false, isJSONArray: true, includeOutput: false);
		}

		/// <summary>
		/// includeNonModelFields adds VisitorID, ContentIndex and VisitDate, and includeOutput
		/// alone adds ContentIndex as the first column. When both are false the row starts at
		/// DayOfWeek.
		/// </summary>
		public string GetExportText(string visitorID, DateTime serverTimestamp, DateTime visitDate, XElement elemVisitor, string delimiter, bool wrapQuotes,
																int contentIndex, bool includeNonModelFields, bool isJSONArray = false, bool wrapAll = false, bool includeOutput = true)
		{
			try
			{
				var exportBuilder = new StringBuilder(256);

				if (isJSONArray)
				{
					exportBuilder.Append("[");
				}

				// Records whether a column has already been written, so DayOfWeek knows whether it
				// needs a leading delimiter.
				var tab = true;

				if (includeNonModelFields)
				{
					exportBuilder.Append(this.GetExportItem(visitorID, delimiter, wrapQuotes));
					exportBuilder.Append(string.Format("{0}{1}", delimiter, this.GetExportItem(contentIndex.ToString(), delimiter, wrapQuotes)));
				}
				else
				{
					if (includeOutput)
					{
						exportBuilder.Append(this.GetExportItem(contentIndex.ToString(), delimiter, wrapQuotes));
					}
					else
					{
						tab = false;
					}
				}
				if (includeNonModelFields)
				{
					// The "s" format writes the sortable pattern yyyy-MM-ddTHH:mm:ss.
					exportBuilder.Append(string.Format("{0}{1}", delimiter, this.GetExportItem(visitDate.ToString(@"s"), delimiter, wrapQuotes)));
				}
				if (tab)
				{
					exportBuilder.Append(string.Format("{0}{1}", delimiter, this.GetExportItem(visitDate.DayOfWeek.ToString(), delimiter, wrapQuotes)));
				}
				else
				{
					exportBuilder.Append(this.GetExportItem(visitDate.DayOfWeek.ToString(), delimiter, wrapQuotes));
				}
				// Hour comes from visitDate as 0 to 23.
				exportBuilder.Append(string.Format("{0}{1}", delimiter, this.GetExportItem(visitDate.Hour.ToString(), delimiter, wrapQuotes)));

				var country = string.Empty;
				// Country is empty when either the Location element or its country attribute is
				// missing.
				if (elemVisitor.Element("Location") != null &&
						elemVisitor.Element("Location").Attribute("country") != null)
				{
					country = elemVisitor.Element("Location").Attribute("country").Value;
				}
				exportBuilder.Append(string.Format("{0}{1}", delimiter, this.GetExportItem(country, delimiter, wrapQuotes)));

				// Missing fields and database values default to empty, and missing pages and
				// offers default to "0". Offers pass no value tag, so a found offer is written as
				// "1".
				this.AddWebDataValues(exportBuilder, elemVisitor, this.Fields, "Value", "n", "v", delimiter, wrapQuotes, 20, string.Empty);
				this.AddWebDataValues(exportBuilder, elemVisitor, this.Pages, "Page", "name", "noVisits", delimiter, wrapQuotes && wrapAll, 20, "0");
				this.AddWebDataValues(exportBuilder, elemVisitor, this.Offers, "Offer", "exID", null, delimiter, wrapQuotes && wrapAll, 20, "0");
				this.AddWebDataValues(exportBuilder, elemVisitor, this.DatabaseValues, "DBVal", "n", "v", delimiter, wrapQuotes, 40, string.Empty);

				if (isJSONArray)
				{
					exportBuilder.Append("]");
				}

				return exportBuilder.ToString();
			}
			catch (Exception)
			{

				throw;
			}
		}

		/// <summary>
		/// Writes exactly numberOfFields values when datavalues has no more names than that. When
		/// it has more, every selected name is still written and nothing is added after them.
		/// </summary>
		private void AddWebDataValues(StringBuilder exportBuilder, XElement elemVisitor, List<string> datavalues, string elementTag, string nameTag, string valueTag, string delimiter, bool wrapQuotes,
																																int numberOfFields, string? defaultValue)
		{
			try
			{
				var noOfFields = 0;
				foreach (string key in datavalues)
				{
					// Takes the first element whose name attribute matches the key, ignoring case.
					var valueElement = elemVisitor.Elements(elementTag).Where(elem => elem.Attribute(nameTag) != null &&
																																					elem.Attribute(nameTag).Value.Equals(key, StringComparison.InvariantCultureIgnoreCase)).FirstOrDefault();
					// A selected name that the visitor lacks is written as the default value.
					var keyValue = defaultValue;
					if (valueElement != null)
					{
						if (!string.IsNullOrEmpty(valueTag) && valueElement.Attribute(valueTag) != null)
						{
							keyValue = valueElement.Attribute(valueTag).Value;
							// AMO-2978 Trim the referrer so it stops at ? so we don't show
							// referrer query string information
							if (valueElement.Attribute(nameTag).Value.Equals("Referrer", StringComparison.InvariantCultureIgnoreCase))
							{
								// Cuts the value at the first '?', so "/home?x=1" becomes "/home".
								// A value that starts with '?' is left as it is.
								if (keyValue.IndexOf('?') > 0)
								{
									keyValue = keyValue.Substring(0, keyValue.IndexOf('?'));
								}
							}
						}
						else if (!string.IsNullOrEmpty(valueTag) && valueElement.Element(valueTag) != null)
						{
							// The value may instead sit in a child element named after the value
							// tag: its attribute of that name is used if present, otherwise its
							// text.
							var elemValue = valueElement.Element(valueTag);
							if (elemValue.Attribute(valueTag) != null)
							{
								keyValue = elemValue.Attribute(valueTag).Value;
							}
							else
							{
								keyValue = elemValue.Value;
							}
						}
						else
						{
							// The element exists but carries no value, so its presence is written
							// as "1".
							keyValue = "1";
						}
					}
					exportBuilder.Append(string.Format("{0}{1}", delimiter, this.GetExportItem(keyValue, delimiter, wrapQuotes)));
				}
				// Counts the slots still free; with 20 slots and 3 selected names, 17 remain.
				noOfFields = (numberOfFields - datavalues.Count);

				// REL-6310 There were more fields set than are being selected.
				// Loop around the remaining fields and export these if there
				// is space
				if (noOfFields > 0)
				{
					// Works on a copy, so the profile's own list is never changed.
					var exportedNames = new List<string>(datavalues);
					foreach (var elem in elemVisitor.Elements(elementTag))
					{
						if (elem.Attribute(nameTag) != null)
						{
							// Stored lower-cased, and the check below ignores case, so a name
							// repeated on the visitor is written only once.
							var keyValue = elem.Attribute(nameTag).Value.ToLower();
							if (!(exportedNames.Contains(keyValue, StringComparer.InvariantCultureIgnoreCase)))
							{
								noOfFields--; // We are exporting another one, so need to take this off the remaining number
															// of fields we can still use

								var value = string.Empty;
								// In this extra-name branch, a child value element without the
								// attribute leaves the value empty, and no Referrer trimming takes
								// place.
								if (!string.IsNullOrEmpty(valueTag) && elem.Attribute(valueTag) != null)
								{
									value = elem.Attribute(valueTag).Value;
								}
								else if (!string.IsNullOrEmpty(valueTag) && elem.Element(valueTag) != null)
								{
									var elemValue = elem.Element(valueTag);
									if (elemValue.Attribute(valueTag) != null)
									{
										value = elemValue.Attribute(valueTag).Value;
									}
								}
								else
								{
									value = "1";
								}
								exportBuilder.Append(string.Format("{0}{1}", delimiter, this.GetExportItem(value, delimiter, wrapQuotes)));
								exportedNames.Add(keyValue);
							}
						}
						// Stops scanning once every slot is filled.
						if (noOfFields <= 0)
						{
							break;
						}
					}
				}

				// Pads with the default; with 20 slots, 3 selected and 2 extras, 15 defaults
				// follow.
				while (noOfFields > 0)
				{
					noOfFields--;
					exportBuilder.Append(string.Format("{0}{1}", delimiter, this.GetExportItem(defaultValue, delimiter, wrapQuotes)));
				}
			}
			catch (Exception)
			{

				throw;
			}
		}

		/// <summary>
		/// Null becomes empty, and the delimiter becomes "_". When quoting, inner double quotes are
		/// removed, so a,"b" with "," becomes "a_b".
		/// </summary>
		private string GetExportItem(string? value, string delimiter, bool wrapQuotes)
		{
			if (value == null)
			{
				value = string.Empty;
			}
			else
			{
				value = value.Replace(delimiter, "_");
			}

			if (wrapQuotes)
			{
				value = string.Format("\"{0}\"", value.Replace("\"", string.Empty));
			}

			return value;
		}
	}
}
