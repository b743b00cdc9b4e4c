/*
 * Checks the application's XAML and code-behind as XML and text, without starting WPF. The first
 * test follows the startup window to the grid bound to the sample data collection and confirms
 * that the collection holds both checked and unchecked items. The second matches resource keys
 * read in the code-behind against styles declared in the window.
 */
using System.Linq;
using System.Text.RegularExpressions;
using System.Xml.Linq;
using Xunit;

namespace WpfApplication1.Tests
{
    public class JobTests
    {
        private static readonly XNamespace X = "http://schemas.microsoft.com/winfx/2006/xaml";
        private static readonly XNamespace Wpf = "http://schemas.microsoft.com/winfx/2006/xaml/presentation";

        /// <summary>
        /// Paths resolve under the test output folder, so the sources must be copied there at build
        /// time; a missing file makes Load throw.
        /// </summary>
        private static string Source(string path)
        {
            return System.IO.Path.Combine(System.AppContext.BaseDirectory, "src", path);
        }

        private static XElement Load(string path)
        {
            return XElement.Load(Source(path));
        }

        [Fact]
        public void StartShowsTheSampleItemsInTheGrid()
        {
            Assert.Equal("MainWindow.xaml", (string)Load("App.xaml").Attribute("StartupUri"));
            XElement window = Load("MainWindow.xaml");
            XElement source = window.Descendants().Single(e => e.Name.LocalName == "SampleDataSource");
            Assert.Equal("clr-namespace:Expression.Blend.SampleData.SampleDataSource", source.Name.NamespaceName);
            // Single fails if no element, or more than one, has x:Name gridView.
            XElement grid = window.Descendants().Single(e => (string)e.Attribute(X + "Name") == "gridView");
            Assert.Equal("{Binding Collection, Source={StaticResource " + (string)source.Attribute(X + "Key") + "}}", (string)grid.Attribute("ItemsSource"));

            var items = Load("SampleData/SampleDataSource/SampleDataSource.xaml").Descendants(source.Name.Namespace + "Item").ToList();
            Assert.Contains(items, i => (string)i.Attribute("Property2") == "True");
            Assert.Contains(items, i => (string)i.Attribute("Property2") == "False");
        }

        [Fact]
        public void AddColumnFindsTheStylesItReads()
        {
            string code = System.IO.File.ReadAllText(Source("MainWindow.xaml.cs"));
            // Matches come back in source order, so the expected array also fixes the order in
            // which the code-behind reads the keys.
            var keys = Regex.Matches(code, "Resources\\[\"(\\w+)\"\\]").Select(m => m.Groups[1].Value).ToList();
            Assert.Equal(new[] { "s1", "CheckBoxStyle1" }, keys);

            // Only styles placed directly in Window.Resources count; ToDictionary throws on a
            // duplicate key or a style without x:Key.
            var styles = Load("MainWindow.xaml").Element(Wpf + "Window.Resources").Elements(Wpf + "Style")
                .ToDictionary(s => (string)s.Attribute(X + "Key"), s => (string)s.Attribute("TargetType"));
            Assert.Equal("Control", styles[keys[0]]);
            Assert.Equal("CheckBox", styles[keys[1]]);
        }
    }
}
