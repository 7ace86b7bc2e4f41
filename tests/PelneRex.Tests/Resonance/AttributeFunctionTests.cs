/*
 * Checks how an attribute parameter runs a value through its selected query function, in three
 * cases: a plain template, a template whose second argument is a fixed default, and a template
 * naming a function that does not exist.
 */
using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.QueryGenerator;
using Xunit;

namespace PelneRex.Tests.Resonance;

// A content parameter's value passed through its function, as offer content is rendered with a record's values.
public class AttributeFunctionTests
{
    [Fact]
    public void Value_goes_through_the_function_with_its_other_arguments_and_stays_when_it_cannot()
    {
        var upper = new AttributeParameter("Name", ColumnDataType.String) { ApplyFunction = true, SelectedFunction = new QueryFunction("Upper", "UPPER({0})") };
        // UPPER({0}) with "abc" in the first slot evaluates to "ABC"; the false flag lets
        // evaluation fall back instead of throwing, as the last case shows.
        Assert.Equal("ABC", upper.EvaluateParameterFunction("abc", false));

        var left = new QueryFunction("Left", "LEFT({0},{1})");
        left.ExpectedArguments.Add(new QueryFunction.FunctionArgument { Index = 0 });
        // The second argument is not an attribute but a fixed default of 3, so the template is
        // filled to LEFT(abcde,3) before evaluation, which yields "abc".
        left.ExpectedArguments.Add(new QueryFunction.FunctionArgument { Index = 1, IsDefaultAttribute = false, DefaultValue = 3 });
        var first3 = new AttributeParameter("Name", ColumnDataType.String) { ApplyFunction = true, SelectedFunction = left };
        Assert.Equal("LEFT(abcde,3)", first3.ParseArgumentsToFunction("abcde"));
        Assert.Equal("abc", first3.EvaluateParameterFunction("abcde", false));

        var unknown = new AttributeParameter("Name", ColumnDataType.String) { ApplyFunction = true, SelectedFunction = new QueryFunction("Len", "NOSUCHFUNCTION({0})") };
        // With the flag false, an unknown function leaves the value as it was; with the flag true,
        // the same evaluation throws.
        Assert.Equal("abc", unknown.EvaluateParameterFunction("abc", false));
        Assert.ThrowsAny<Exception>(() => unknown.EvaluateParameterFunction("abc", true));
    }
}
