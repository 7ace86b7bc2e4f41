/*
 * Tests how offer content renders and how links in it are handled. Text content embeds a customer
 * attribute and a smart asset that picks an item by another attribute's value, and is rendered
 * with preview values. Other cases check how form actions are rewritten on a page holding two
 * forms, and how a link written in parentheses is detected. The helpers build String columns on a
 * Customers table, preview values for them, and content items whose attribute constants are the
 * values that select them.
 */
using PelneRex.Resonance.Attribute;
using PelneRex.Resonance.DatabaseObjects;
using PelneRex.Resonance.Process.Interactions.Channels;
using PelneRex.Resonance.Process.Interactions.Offers;
using Xunit;

namespace PelneRex.Tests.Process;

public class OfferContentTests
{
    private static AttributeColumn CustomerAttribute(string name)
    {
        var table = new DatabaseTable { TableName = "Customers", Schema = "dbo" };
        // Each call builds its own table object, so FirstName and Tier sit on separate tables; the
        // column is String with length 50.
        return new AttributeColumn(table.AddColumn(name, ColumnDataType.String, 50));
    }

    private static PreviewParameter Value(IAttribute attribute, string value)
    {
        return new PreviewParameter(attribute) { PreviewValue = value };
    }

    /// <summary>
    /// An item given no tier values has no selecting value and acts as the asset's default (the
    /// "Free delivery" item).
    /// </summary>
    private static DynamicContentItem Item(string content, params string[] tierValues)
    {
        var item = new DynamicContentItem { Content = new TextContent { Content = content } };
        foreach (string value in tierValues)
        {
            item.AttributeValues.Add(new AttributeConstant(value, ColumnDataType.String));
        }
        return item;
    }

    /// <summary>"Dear {FirstName}, {smart asset on Tier}": Gold and Silver items and a default item.</summary>
    private static (TextContent Text, AttributeColumn FirstName, AttributeColumn Tier) Offer()
    {
        var firstName = CustomerAttribute("FirstName");
        var tier = CustomerAttribute("Tier");
        var smartAsset = new DynamicContent
        {
            Name = "Tier offer",
            ContentSelectionMode = DynamicContentMode.Attribute,
            AttributeSwitch = tier,
        };
        smartAsset.ContentList.Add(Item("20% off everything", "Gold"));
        smartAsset.ContentList.Add(Item("10% off shoes", "Silver"));
        smartAsset.ContentList.Add(Item("Free delivery"));

        var text = new TextContent();
        // EmbedObject returns the tag to place in Content; the text is written after each embed,
        // ending as "Dear {name tag}, {offer tag}".
        string nameTag = text.EmbedObject(firstName);
        text.Content = "Dear " + nameTag + ", ";
        string offerTag = text.EmbedObject(smartAsset);
        text.Content = "Dear " + nameTag + ", " + offerTag;
        return (text, firstName, tier);
    }

    [Fact]
    public void Content_is_rendered_with_the_records_attribute_and_the_smart_asset_item_its_value_chooses()
    {
        var (text, firstName, tier) = Offer();

        string rendered = text.GetTextPreview(new List<PreviewParameter> { Value(firstName, "Ada"), Value(tier, "Gold") }, "d");

        Assert.Equal("Dear Ada, 20% off everything", rendered);
    }

    [Fact]
    public void Smart_asset_matches_the_value_ignoring_case_and_falls_back_to_its_default_item()
    {
        var (text, firstName, tier) = Offer();

        // "sILVER" matches Silver ignoring case and "Bronze" matches no item, so it falls back to
        // the default. With no preview values the attribute renders as its bracketed name and the
        // asset still uses its default.
        Assert.Equal("Dear Bo, 10% off shoes",
            text.GetTextPreview(new List<PreviewParameter> { Value(firstName, "Bo"), Value(tier, "sILVER") }, "d"));
        Assert.Equal("Dear Cy, Free delivery",
            text.GetTextPreview(new List<PreviewParameter> { Value(firstName, "Cy"), Value(tier, "Bronze") }, "d"));
        Assert.Equal("Dear [FirstName], Free delivery",
            text.GetTextPreview(new List<PreviewParameter>(), "d"));
    }

    [Fact]
    public void Form_without_a_redirect_keeps_the_processor_action_when_an_earlier_form_on_the_page_redirects()
    {
        var signup = new WebFormContent { Name = "Signup", RedirectURL = "https://offers.example/thanks" };
        var feedback = new WebFormContent { Name = "Feedback" };

        // Signup comes first and has a redirect, so its action is the redirect; Feedback has none
        // and must still get the processor URL plus "/api/v2/form-data".
        string page = WebFormContent.ApplyRuntimeFormActionLink(signup.GetHTML() + feedback.GetHTML(), "https://forms.example", null, [signup, feedback], true);

        Assert.Contains("name=\"Signup\" action=\"https://offers.example/thanks\"", page);
        Assert.Contains("name=\"Feedback\" action=\"https://forms.example/api/v2/form-data\"", page);
    }

    [Fact]
    public void Link_written_in_parentheses_is_found_without_them()
    {
        var text = new TextContent { Content = "Our sale (https://example.com/sale) ends today" };

        var link = Assert.Single(text.EmbeddedLinks);
        // The surrounding parentheses are excluded from both the address and the original address.
        Assert.Equal(("https://example.com/sale", "https://example.com/sale"), (link.Address, link.OriginalAddress));
    }
}
