/*
 * Supplies the selection-rule version of a natural-language prompt builder. It produces a fixed
 * instruction message for an AI model and a table of sample user prompts, each paired with the
 * rule objects the model is expected to return. BuildContextMessage produces the instruction text,
 * stamped with the current date. BuildExamplePromptDict builds the sample table afresh on every
 * call. Both override PromptBuilderBase members, and the samples show the model the rule shapes to
 * copy: a range split into two rules on one attribute, alternatives listed in Values, and
 * IsChecked for yes/no attributes.
 */
using System;
using System.Collections.Generic;
using System.Text;
using PelneRex.Resonance.Decisions;

namespace PelneRex.Resonance.Process.NaturalLanguageProcessing;

/// <summary>
/// Every sample rule built here has DecisionItemType set to Rule, and string, integer and date
/// values are all passed as text.
/// </summary>
public class PromptBuilderBSR : PromptBuilderBase
{
    /// <summary>
    /// Builds the instruction text as paragraphs separated by blank lines. The closing sentence
    /// introduces examples, but this method appends none itself, so the returned text ends with an
    /// empty line for whatever follows it.
    /// </summary>
    public override string BuildContextMessage()
    {
        StringBuilder sb = new StringBuilder();
        // Asking for an array even for a single rule keeps the reply shape uniform, matching the
        // samples below, where each expected answer is a list even when it holds one rule.
        sb.AppendLine("You are an AI assistant that generates json code for selection rules. Use the examples below to create correctly formatted JSON code. Always return the objects in a JSON array, even if there is only 1 rule object. Interpret user input and find the best matching attribute value and associated rows from the attached data.");
        sb.AppendLine();
        sb.AppendLine("Do not produce your own attributes, only use the attributes provided. Make sure to carefully look at the examples provided and the operators used in context of the prompts.");
        sb.AppendLine();
        // Tells the model how fields of the attached attribute data translate into rule
        // properties. Sample values are pipe-separated, so "M|F" would offer the two values M and
        // F.
        sb.AppendLine("Here is some info on how to match attached data properties to the generated JSON properties: - \"attribute_name\" value should map to the \"name\" property value - \"attribute_datatype\" value should map to the \"decisionAttributeType\" value - \"attribute_id\" value should map to the \"parameterId\" values - \"attribute_sample_values\" contains pipe-delimiter separated list of values. When provided, try to interpret the user's request to use one of these values.");
        sb.AppendLine();
        // The "d" format is the short date pattern of the current culture, so the text differs
        // with machine locale. The date lets the model resolve relative phrases, and it is taken
        // each time this method runs.
        sb.AppendLine($"To help with user prompts with dates, the current date is: {DateTime.Now.ToString("d")}");
        sb.AppendLine();
        // Limiting the reply to the JSON body and the reference keeps any extra prose out of the
        // text the model returns.
        sb.AppendLine("Do not produce any response other than the json body and the reference. Here are the examples that you will use:");
        sb.AppendLine();

        return sb.ToString();
    }

    /// <summary>
    /// Returns a new dictionary keyed by sample user prompt, each mapped to the rule list the model
    /// should produce for it. Dictionary.Add throws ArgumentException on a repeated key, so every
    /// new sample prompt must be unique. All GUIDs are created per call, so two calls give
    /// different ParameterID values.
    /// </summary>
    protected override Dictionary<string, List<NLPAttribute>> BuildExamplePromptDict()
    {
        // Populate the dictionary keys and values
        Dictionary<string, List<NLPAttribute>> examplePromptToJsonDict = new Dictionary<string, List<NLPAttribute>>();
        // These IDs are reused across samples so one attribute keeps one ParameterID. City shares
        // city_attr_id in both of its samples, and Number of Children and Number Cars Owned each
        // share one ID across theirs. The remaining rules take a fresh Guid.NewGuid() each.
        var city_attr_id = Guid.NewGuid();
        var gender_attr_id = Guid.NewGuid();
        var children_attr_id = Guid.NewGuid();
        var cars_owned_attr_id = Guid.NewGuid();
        // A prefix match on a string is written as a half-open range of two rules. "Jane" is >=
        // "J" and < "K", so it matches, while "Kim" fails the second rule.
        examplePromptToJsonDict.Add("First name begins with J", new List<NLPAttribute>(){
                new NLPAttribute()
                {
                    Name = "First Name",
                    ParameterID = Guid.NewGuid(),
                    DecisionItemType = NLPDecisionItemType.Rule,
                    DecisionAttributeType = NLPDecisionAttributeType.String,
                    Operator = "IsGreaterThanOrEqualTo",
                    Value = "J"
                },
                new NLPAttribute()
                {
                    Name = "First Name",
                    ParameterID = gender_attr_id,
                    DecisionItemType = NLPDecisionItemType.Rule,
                    DecisionAttributeType = NLPDecisionAttributeType.String,
                    Operator = "IsLessThan",
                    Value = "K"
                }
            });

        // Several conditions in one prompt come back as separate rule objects in one array. String
        // equality takes its accepted values from Values rather than Value, here two values for
        // Gender.
        examplePromptToJsonDict.Add("Males, or Females who live in Boston and own a car", new List<NLPAttribute>(){
                new NLPAttribute()
                {
                    Name = "City",
                    ParameterID = city_attr_id,
                    DecisionItemType = NLPDecisionItemType.Rule,
                    DecisionAttributeType = NLPDecisionAttributeType.String,
                    Operator = "IsEqualTo",
                    Values = new string[] { "Boston" }
                },
                new NLPAttribute()
                {
                    Name = "Gender",
                    ParameterID = Guid.NewGuid(),
                    DecisionItemType = NLPDecisionItemType.Rule,
                    DecisionAttributeType = NLPDecisionAttributeType.String,
                    Operator = "IsEqualTo",
                    Values = new string[] { "M", "F" }
                },
                new NLPAttribute()
                {
                    Name = "Number Cars Owned",
                    ParameterID = cars_owned_attr_id,
                    DecisionItemType = NLPDecisionItemType.Rule,
                    DecisionAttributeType = NLPDecisionAttributeType.Integer,
                    Operator = "IsEqualTo",
                    Value = "1"
                }
            });

        // An "or" between values of one attribute is a single rule whose Values array lists each
        // alternative, not two rules.
        examplePromptToJsonDict.Add("People who live in Boston or Los Angeles", new List<NLPAttribute>(){
                new NLPAttribute()
                {
                    Name = "City",
                    ParameterID = city_attr_id,
                    DecisionItemType = NLPDecisionItemType.Rule,
                    DecisionAttributeType = NLPDecisionAttributeType.String,
                    Operator = "IsEqualTo",
                    Values = new string[] { "Boston", "Los Angeles" }
                }
            });

        // Numeric thresholds are passed as strings in Value even though the attribute type is
        // Integer. "At least" maps to IsGreaterThanOrEqualTo, so 100 itself qualifies.
        examplePromptToJsonDict.Add("People who spend at least $100 a month", new List<NLPAttribute>(){
                new NLPAttribute()
                {
                    Name = "Average Monthly Spend",
                    ParameterID = Guid.NewGuid(),
                    DecisionItemType = NLPDecisionItemType.Rule,
                    DecisionAttributeType = NLPDecisionAttributeType.Integer,
                    Operator = "IsGreaterThanOrEqualTo",
                    Value =  "100"
                }
            });

        // "Fewer than" is strict: IsLessThan with 4 admits counts 0 through 3.
        examplePromptToJsonDict.Add("People with fewer than 4 children", new List<NLPAttribute>(){
                new NLPAttribute()
                {
                    Name = "Number of Children",
                    ParameterID = children_attr_id,
                    DecisionItemType = NLPDecisionItemType.Rule,
                    DecisionAttributeType = NLPDecisionAttributeType.Integer,
                    Operator = "IsLessThan",
                    Value =  "4"
                }
            });

        // Boolean attributes carry IsChecked instead of Operator and Value; true means the trait
        // is present.
        examplePromptToJsonDict.Add("People who like cooking", new List<NLPAttribute>(){
                new NLPAttribute()
                {
                    Name = "Enjoy Cooking",
                    ParameterID = Guid.NewGuid(),
                    DecisionItemType = NLPDecisionItemType.Rule,
                    DecisionAttributeType = NLPDecisionAttributeType.Boolean,
                    IsChecked =  true
                }
            });

        // A negated yes/no phrase maps to IsChecked false rather than to a negative operator.
        examplePromptToJsonDict.Add("People who don't like camping", new List<NLPAttribute>(){
                new NLPAttribute()
                {
                    Name = "Enjoy Camping",
                    ParameterID = Guid.NewGuid(),
                    DecisionItemType = NLPDecisionItemType.Rule,
                    DecisionAttributeType = NLPDecisionAttributeType.Boolean,
                    IsChecked = false
                }
            });

        // Dates are written as ISO-8601 date-time strings with no time zone, and an exact day uses
        // IsEqualTo at midnight.
        examplePromptToJsonDict.Add("People who last purchased something on January 1, 2023", new List<NLPAttribute>(){
                new NLPAttribute()
                {
                    Name = "Last Purchase Date",
                    ParameterID = Guid.NewGuid(),
                    DecisionItemType = NLPDecisionItemType.Rule,
                    DecisionAttributeType = NLPDecisionAttributeType.Date,
                    Operator = "IsEqualTo",
                    Value = "2023-01-01T00:00:00"
                }
            });

        // "After a year" is written as IsAfter the final second of that year, so any moment from
        // the next year onward matches.
        examplePromptToJsonDict.Add("People born after 1996", new List<NLPAttribute>(){
                new NLPAttribute()
                {
                    Name = "Birth Date",
                    ParameterID = Guid.NewGuid(),
                    DecisionItemType = NLPDecisionItemType.Rule,
                    DecisionAttributeType = NLPDecisionAttributeType.Date,
                    Operator = "IsAfter",
                    Value = "1996-12-31T23:59:59"
                }
            });

        // A condition implied by wording becomes a rule: "with children" is a count IsGreaterThan
        // 0 on the shared children ID, next to a single-entry Values array for status.
        examplePromptToJsonDict.Add("Married people with children", new List<NLPAttribute>(){
                new NLPAttribute()
                {
                    Name = "Marital Status",
                    ParameterID = Guid.NewGuid(),
                    DecisionItemType = NLPDecisionItemType.Rule,
                    DecisionAttributeType = NLPDecisionAttributeType.String,
                    Operator = "IsEqualTo",
                    Values = new string[] { "Married" }
                },
                new NLPAttribute()
                {
                    Name = "Number of Children",
                    ParameterID = children_attr_id,
                    DecisionItemType = NLPDecisionItemType.Rule,
                    DecisionAttributeType = NLPDecisionAttributeType.Integer,
                    Operator = "IsGreaterThan",
                    Value = "0"
                }
            });

        // An inclusive range on one attribute is two rules with the same ParameterID, >= 3 and <=
        // 5, so 3, 4 and 5 all qualify.
        examplePromptToJsonDict.Add("People with between 3 and 5 cars", new List<NLPAttribute>(){
                new NLPAttribute()
                {
                    Name = "Number Cars Owned",
                    ParameterID = cars_owned_attr_id,
                    DecisionItemType = NLPDecisionItemType.Rule,
                    DecisionAttributeType = NLPDecisionAttributeType.Integer,
                    Operator = "IsGreaterThanOrEqualTo",
                    Value =  "3"
                },
                new NLPAttribute()
                {
                    Name = "Number Cars Owned",
                    ParameterID = cars_owned_attr_id,
                    DecisionItemType = NLPDecisionItemType.Rule,
                    DecisionAttributeType = NLPDecisionAttributeType.Integer,
                    Operator = "IsLessThanOrEqualTo",
                    Value =  "5"
                }
            });

        // A vague term such as "young" maps to several listed category values in Values. This
        // shows the model to pick from the attribute's offered values rather than invent a numeric
        // bound.
        examplePromptToJsonDict.Add("Young people who live in France", new List<NLPAttribute>(){
                new NLPAttribute()
                {
                    Name = "Country",
                    ParameterID = Guid.NewGuid(),
                    DecisionItemType = NLPDecisionItemType.Rule,
                    DecisionAttributeType = NLPDecisionAttributeType.String,
                    Operator = "IsEqualTo",
                    Values = new string[] { "France" }
                },
                new NLPAttribute()
                {
                    Name = "Age Range",
                    ParameterID = Guid.NewGuid(),
                    DecisionItemType = NLPDecisionItemType.Rule,
                    DecisionAttributeType = NLPDecisionAttributeType.String,
                    Operator = "IsEqualTo",
                    Values = new string[] { "18-23", "24-29", "18-29" }
                }
            });

        // A relative period is turned into a fixed IsAfter date string. The value is literal here
        // and is not computed from the current date.
        examplePromptToJsonDict.Add("People who bought products in the past 6 months", new List<NLPAttribute>(){
                new NLPAttribute()
                {
                    Name = "Full Date Alternate Key",
                    ParameterID = Guid.NewGuid(),
                    DecisionItemType = NLPDecisionItemType.Rule,
                    DecisionAttributeType = NLPDecisionAttributeType.Date,
                    Operator = "IsAfter",
                    Value =  "2023-08-02T00:00:00"
                }
            });

        return examplePromptToJsonDict;
    }
}
