/*
 * Exports a data management project as a data project template XML file. It then reads back the
 * name and default_value attributes of the m elements to check the client ID, output key, result
 * field and output table name.
 */
using System.Xml.Linq;
using PelneRex.Resonance.Shared.DataManagement;
using Xunit;

namespace PelneRex.Tests.Resonance;

public class DataProjectTemplateTests
{
    [Fact]
    public void Exported_template_carries_the_client_and_the_output_table_names()
    {
        // A unique temporary path, deleted in finally whether or not the assertions pass.
        var path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xml");
        var clientID = Guid.NewGuid();
        var project = new DataManagementProject { IsDataflowOutputEnabled = true, OutputTableKeyName = "CustomerKey", OutputTableResultFieldName = "Score" };
        try
        {
            project.ExportAsDataProjectTemplate(path, clientID, "dbo");

            var parameters = XElement.Load(path).Descendants("m").Where(m => m.Attribute("name") != null)
                .ToDictionary(m => (string)m.Attribute("name")!, m => (string?)m.Attribute("default_value"));
            Assert.Equal(clientID.ToString(), parameters["NORTALIAClientID"]);
            Assert.Equal("CustomerKey", parameters["NORTALIAOutputKey"]);
            Assert.Equal("Score", parameters["NORTALIAOutputResult"]);
            // Only the prefix of the output table name is checked.
            Assert.StartsWith("NORTALIATest_", parameters["NORTALIAOutputTable"]);
        }
        finally
        {
            File.Delete(path);
        }
    }
}
