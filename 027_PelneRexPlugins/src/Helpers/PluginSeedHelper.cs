/*
 * Matches plugin attributes against seed records and gathers seed contact values.
 * SeedContainsAttribute looks up an attribute's value in one seed: by table and attribute name
 * when the attribute has a table, and otherwise by version-control ID and column name.
 * GetSeedContacts loads the latest seeds for an action's seed groups, rebinds their values to the
 * exported attribute definitions and collects each seed's contact-key value. Both methods log and
 * rethrow any exception.
 */
using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.Process.Dataflow.ProcessAction;
using PelneRex.Resonance.Shared.Seeds;
using PelneRex.Shared;

namespace PelneRex.Plugins.Helpers
{
    public static class PluginSeedHelper
    {
        public static bool SeedContainsAttribute(Seed seed, IAttribute attribute, out object? seedObjValue)
        {
            try
            {
                seedObjValue = null;

                // This default is reported when a non-string attribute holds a string in the seed:
                // the current time for date types, 0 for numeric and money types, false for Bool
                // and null otherwise.
                object? defVal = attribute.DataType switch
                {
                    Resonance.DatabaseObjects.ColumnDataType.DateTime or
                        Resonance.DatabaseObjects.ColumnDataType.Date or
                        Resonance.DatabaseObjects.ColumnDataType.Date => DateTime.Now,
                    Resonance.DatabaseObjects.ColumnDataType.Integer or
                        Resonance.DatabaseObjects.ColumnDataType.Decimal or
                        Resonance.DatabaseObjects.ColumnDataType.Double or
                        Resonance.DatabaseObjects.ColumnDataType.Money => 0,
                    Resonance.DatabaseObjects.ColumnDataType.Bool => false,
                    _ => null
                };

                // With a table name, the match is on attribute name plus table name over
                // seed.Values. The result is true whenever a record matches, even if its
                // CurrentValue is null.
                if (attribute.DatabaseTable?.Name is not null)
                {
                    var seedVal = seed.Values.FirstOrDefault(rec =>
                         rec.Attribute.Attribute.Name == attribute.Name &&
                        rec.Attribute.Attribute.DatabaseTable?.Name == attribute.DatabaseTable?.Name);

                    seedObjValue = seedVal?.CurrentValue;

                    return seedVal is not null;
                }
                else if (seed.ContainsAttribute(attribute.VersionControlID, attribute.DatabaseColumnName))
                {
                    var val = seed.GetValue(attribute.VersionControlID, attribute.DatabaseColumnName);

                    // A string stored for a non-string attribute is replaced by the default above,
                    // yet it still counts as found.
                    if (attribute.DataType != Resonance.DatabaseObjects.ColumnDataType.String && val is string)
                    {
                        seedObjValue = defVal;
                    }
                    else
                    {
                        seedObjValue = val;
                    }

                    // A present attribute whose value is null counts as not contained.
                    return val != null;
                }

                return false;
            }
            catch (Exception exc)
            {
                LoggerHelper.HandleException(exc, "Business Error");

                throw;
            }
        }

        public static List<string> GetSeedContacts(ActionChannelExecution action, IAttribute? instanceContactKey, string? connectionString,
            IAttribute[] exportedAttributes, out List<Seed> seeds)
        {
            // fetch contacts for each seed
            try
            {
                var contacts = new List<string>();
                // The out list holds the same seed objects whose values are rebound below.
                seeds = SeedsHelper.GetLatestSeeds(connectionString, action.SeedGroups);
                if (seeds.Any())
                {
                    foreach (var seed in seeds)
                    {
                        foreach (var nextSeedValue in seed.Values)
                        {
                            // Each seed value's attribute is replaced by the exported attribute
                            // with the same ID; when there is no match, it keeps its own.
                            var attV = exportedAttributes.FirstOrDefault(rec => rec.ID.Equals(nextSeedValue.Attribute.Attribute.ID))
                                ?? nextSeedValue.Attribute.Attribute;
                            if (attV is not null)
                            {
                                nextSeedValue.Attribute.Attribute = attV;
                            }
                        }

                        if (instanceContactKey is not null)
                        {
                            if (seed.ContainsAttribute(instanceContactKey.VersionControlID, instanceContactKey.DatabaseColumnName))
                            {
                                var val = seed.GetValue(instanceContactKey.VersionControlID, instanceContactKey.DatabaseColumnName);
                                // Only string values are collected, so the list can be shorter
                                // than seeds and its entries don't line up with seeds by index.
                                if (val is string contact)
                                {
                                    contacts.Add(contact);
                                }
                            }
                        }
                    }
                }

                return contacts;
            }
            catch (Exception exc)
            {
                LoggerHelper.HandleException(exc, "Business Error");

                throw;
            }
        }
    }
}
