using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;
using System.Xml;
using Talderia.PrivacyProtectionTool;
using Talderia.PrivacyProtectionTool.Properties;
using Xunit;

public class Step1Tests
{
    [Fact]
    public void EachScriptInScriptsXmlHasItsTextsAndBothScripts()
    {
        var xml = new XmlDocument();
        xml.LoadXml(new ResUtils().GetResourceTextFile("scripts.xml"));
        var scripts = xml.SelectNodes("/xml/scripts/script").Cast<XmlNode>().ToList();

        Assert.Equal(11, scripts.Count);
        foreach (var script in scripts)
        {
            // Resource keys use two-digit ids: id "3" is looked up as "Script_03_Title", while
            // "11" stays unchanged.
            var id = script.SelectSingleNode("id").InnerText.PadLeft(2, '0');
            Assert.False(string.IsNullOrWhiteSpace(Resources.ResourceManager.GetString($"Script_{id}_Title")), id);
            Assert.False(string.IsNullOrWhiteSpace(Resources.ResourceManager.GetString($"Script_{id}_Description")), id);
            Assert.False(string.IsNullOrWhiteSpace(script.SelectSingleNode("disableScript").InnerText), id);
            Assert.False(string.IsNullOrWhiteSpace(script.SelectSingleNode("enableScript").InnerText), id);
        }
    }

    [Fact]
    public void LicenceWindowModelHoldsTheEula()
    {
        Assert.Contains("LICENCE AGREEMENT", new EulaWindowViewModel().EulaText);
    }

    [Fact]
    public void EveryTextThatTheCodeNamesHasAValue()
    {
        // Only string properties are kept, which excludes members like ResourceManager.
        var properties = typeof(Resources).GetProperties(BindingFlags.Static | BindingFlags.NonPublic)
            .Where(p => p.PropertyType == typeof(string)).ToList();
        // The count is pinned, so adding or removing a text fails until it is updated.
        Assert.Equal(49, properties.Count);
        foreach (var property in properties)
        {
            Assert.False(string.IsNullOrEmpty((string)property.GetValue(null)), property.Name);
        }

        var xamlKeys = Directory.GetFiles(SourceDirectory(), "*.xaml")
            .SelectMany(f => Regex.Matches(File.ReadAllText(f), @"\{local:LocText (\w+)\}").Cast<Match>())
            .Select(m => m.Groups[1].Value).Distinct().ToList();
        // Without this check, a wrong folder or pattern would match nothing and the loop below
        // would pass without testing anything.
        Assert.NotEmpty(xamlKeys);
        foreach (var key in xamlKeys)
        {
            Assert.False(string.IsNullOrEmpty(Resources.ResourceManager.GetString(key)), key);
        }
    }

    static string SourceDirectory([CallerFilePath] string testFile = "")
    {
        // CallerFilePath is filled in at compile time with this test file's path, so "src" is
        // found two folders up from the test source, not from the build output.
        return Path.Combine(Path.GetDirectoryName(testFile), "..", "..", "src");
    }
}

public class Step3Tests
{
    [Theory]
    [InlineData(EChoice.Disable, true, "Disabled")]
    [InlineData(EChoice.Disable, false, "Error")]
    [InlineData(EChoice.Enable, true, "Enabled")]
    [InlineData(EChoice.Enable, false, "Error")]
    [InlineData(EChoice.DoNothing, false, "NotChanged")]
    public void ExactlyTheRightResultHolds(EChoice requested, bool status, string expected)
    {
        var item = new ResItem { Name = "Setting", Requested = requested, Status = status };
        var shown = new[]
        {
            item.IsDisabled ? "Disabled" : null,
            item.IsEnabled ? "Enabled" : null,
            item.IsError ? "Error" : null,
            item.IsNotChanged ? "NotChanged" : null,
        }.Where(x => x != null);

        // Comparing with a one-item array means exactly one flag may be true for each case.
        Assert.Equal(new[] { expected }, shown);
    }
}

public class UpdateCheckTests
{
    [Fact]
    public void NewVersionCloseCommandCallsRequestClose()
    {
        var closed = 0;
        var vm = new NewVersionWindowViewModel { NewVersion = new Version(2, 0), CurrentVersion = new Version(1, 0), RequestClose = () => closed++ };

        vm.CloseCommand.Execute(null);

        Assert.Equal(1, closed);
    }
}
