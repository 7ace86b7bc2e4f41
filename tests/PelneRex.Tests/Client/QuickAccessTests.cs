using System.Text.RegularExpressions;
using System.Xml.Linq;
using Xunit;

namespace PelneRex.Tests.Client;

/// <summary>
/// The main window's Quick Access (WPF does not run here, so its markup and code are read): a tile's name button and the
/// search box's cancel button raise the shell commands, which a button leaves disabled unless the window answers them.
/// </summary>
public class QuickAccessTests
{
    private static readonly XNamespace Presentation = "http://schemas.microsoft.com/winfx/2006/xaml/presentation";

    [Fact]
    public void The_main_window_answers_the_shell_commands_its_tile_and_search_buttons_raise()
    {
        var folder = Path.Combine(ClientPagePathTests.RepositoryRoot(), "015_PelneRexClient", "src");
        var window = XDocument.Load(Path.Combine(folder, "MainWindow.xaml"));
        var code = File.ReadAllText(Path.Combine(folder, "MainWindow.xaml.cs"));

        var raised = window.Descendants(Presentation + "Button")
            .Select(button => (string?)button.Attribute("Command"))
            .Where(command => command?.Contains("ShellCommands.") == true)
            .ToHashSet();
        Assert.Equal(new[] { "{x:Static res:ShellCommands.SearchCancel}", "{x:Static res:ShellCommands.SearchInvokeOption}" }, raised.Order());

        var bindings = window.Root!.Element(Presentation + "Window.CommandBindings")!.Elements(Presentation + "CommandBinding").ToList();
        foreach (var command in raised)
        {
            var binding = bindings.Single(element => (string?)element.Attribute("Command") == command);
            var name = Regex.Match(command!, @"ShellCommands\.(\w+)").Groups[1].Value;
            foreach (var handler in new[] { (string)binding.Attribute("CanExecute")!, (string)binding.Attribute("Executed")! })
            {
                // The handler tests the command among the window's others.
                var body = Regex.Match(code, @"private void " + handler + @"\(.*?\n        }\n", RegexOptions.Singleline).Value;
                Assert.Contains("ShellCommands." + name, body);
            }
        }
    }
}
