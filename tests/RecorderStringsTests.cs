/*
 * Checks the RecorderStrings accessors against their ResourceManager. Every public static string
 * property is found by reflection and compared with the resource of the same name. Format strings
 * and file filters are then parsed the way callers use them. The culture test resets the shared
 * static Culture in a finally block, so later tests see the default culture.
 */
using System.Globalization;
using System.Linq;
using System.Reflection;
using AutoMate.Resources.Recorder.Recorder;
using Xunit;

// One class: RecorderStrings.Culture is static, so these tests must not run in parallel.
public class RecorderStringsTests {

    private static readonly PropertyInfo[] Strings = typeof(RecorderStrings)
        .GetProperties(BindingFlags.Public | BindingFlags.Static)
        .Where(p => p.PropertyType == typeof(string)).ToArray();

    [Fact]
    public void EveryPropertyReturnsTheTextOfItsOwnName() {
        // Counts the string properties, so adding or removing a resource also means changing 166.
        Assert.Equal(166, Strings.Length);
        foreach (var property in Strings) {
            var text = (string)property.GetValue(null);
            Assert.False(string.IsNullOrEmpty(text), property.Name);
            Assert.Equal(RecorderStrings.ResourceManager.GetString(property.Name), text);
        }
    }

    [Fact]
    public void CultureWithoutResourcesGetsTheNeutralText() {
        try {
            // The test expects fr-FR to fall back to the invariant-culture text.
            RecorderStrings.Culture = CultureInfo.GetCultureInfo("fr-FR");
            Assert.Equal(RecorderStrings.ResourceManager.GetString("ApplicationTitle", CultureInfo.InvariantCulture), RecorderStrings.ApplicationTitle);
        }
        finally {
            RecorderStrings.Culture = null;
        }
    }

    [Theory]
    [InlineData("MousePositioningWindowFormat", 1)]
    [InlineData("PositionInteractMainMessageFormat", 1)]
    [InlineData("WorkspaceErrorMessageFormat", 2)]
    [InlineData("WorkspaceRunMessageFormat", 2)]
    public void FormatStringShowsEveryArgument(string name, int count) {
        var format = (string)typeof(RecorderStrings).GetProperty(name).GetValue(null);
        // Each argument is distinct, so a placeholder missing from the format fails Contains, and
        // an index of count or above makes string.Format throw.
        var arguments = Enumerable.Range(0, count).Select(i => "<argument " + i + ">").ToArray();
        var text = string.Format(format, arguments);
        Assert.All(arguments, argument => Assert.Contains(argument, text));
    }

    [Fact]
    public void FileFiltersAreDescriptionPatternPairsEndingWithAllFiles() {
        foreach (var filter in new[] { RecorderStrings.ProgramFileFilter, RecorderStrings.SaveFileFilter }) {
            var parts = filter.Split('|');
            // "A|*.x|B|*.*" splits into four parts, with descriptions at even indexes and patterns
            // at odd ones.
            Assert.Equal(0, parts.Length % 2);
            var patterns = parts.Where((part, i) => i % 2 == 1).ToArray();
            Assert.All(patterns.SelectMany(p => p.Split(';')), pattern => Assert.StartsWith("*.", pattern));
            Assert.Equal("*.*", patterns.Last());
        }
    }
}
