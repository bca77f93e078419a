using System;
using System.IO;
using System.Linq;
using Xunit;

namespace Security.Tests
{
    /// <summary>
    /// CadDrawingTools3.DrawingHelpers (002): its settings file beside the assembly, and one public
    /// call for each kind of sample it offers, run from the host.
    /// </summary>
    public class Samples14Tests
    {
        private const string Class = "call CadDrawingTools3.DrawingHelpers.";

        /// <summary>A copy of the built 002 plug-in folder, with the given settings file or none.</summary>
        private static string PluginCopy(string name, string settings)
        {
            string dir = Path.Combine(Path.GetTempPath(), "samples14-" + name);
            if (Directory.Exists(dir)) Directory.Delete(dir, true);
            Directory.CreateDirectory(dir);
            foreach (string file in Directory.GetFiles(Path.GetDirectoryName(HostRun.Plugin002)))
            {
                File.Copy(file, Path.Combine(dir, Path.GetFileName(file)));
            }
            File.Delete(Path.Combine(dir, "MagicTableConfig.xml"));
            if (settings != null) File.WriteAllText(Path.Combine(dir, "MagicTableConfig.xml"), settings);
            return dir;
        }

        private static string[] Lines(string output, string type) =>
            output.Split('\n').Where(l => l.StartsWith(type + " ")).ToArray();

        [Fact]
        public void SettingSetAndSavedComesBackOnTheNextLoad()
        {
            string dir = PluginCopy("settings", "<?xml version=\"1.0\" encoding=\"utf-8\"?>\n<Settings>\n  <RowGap>0.5</RowGap>\n</Settings>\n");
            string plugin = Path.Combine(dir, "CadDrawingSamples.dll");

            string first = HostRun.Run(Class + "LoadSettingsFromXml\n" + Class + "SetConfigNodeValue RowGap/text() 0.75\n", plugin);
            // A new start loads the saved file; the map it builds is written over a changed node.
            string second = HostRun.Run(Class + "LoadSettingsFromXml\n" + Class + "SetXmlNodeValue RowGap 9\n" + Class + "SaveSettingsToXml\n", plugin);

            Assert.DoesNotContain("Error:", first + second);
            Assert.Contains("<RowGap>0.75</RowGap>", File.ReadAllText(Path.Combine(dir, "MagicTableConfig.xml")));
        }

        [Fact]
        public void SettingsMapIsCopiedIntoTolerancesByEveryVariant()
        {
            // The element names are the library's own keys, asked from its getters (those of
            // LoadSettingsFromValues, in slot order); the values fit each slot's type.
            string[] keys = { "DecodeGbkLabelA", "DecodeLabelK", "GetTextLabelOne", "GetUtf7TextA", "GetLineSlantToleranceName",
                "DecodeSheetLabelA", "GetSpacingCharacterName", "DecodeEncodedText01", "GetConnectorLabel", "GetProcessName",
                "DecodeLongTextC", "GetWideColumnText", "GetRangeStyleName", "GetAlignmentKeyText", "GetAssemblyTextB",
                "GetAssemblyTextA", "GetApplyTextColorName", "GetResponseLabel" };
            string[] values = { "1", "1", "0", "2", "2", "2", "2", "x", "a\\nb", "2", "1", "2", "1", "2", "1", "True", "False", "True" };
            string[] lines = HostRun.Run(string.Concat(keys.Select(k => Class + k + "\n")), HostRun.Plugin002).Split('\n');
            string xml = "<Settings>";
            for (int i = 0; i < keys.Length; i++)
            {
                string name = lines[Array.FindIndex(lines, l => l.EndsWith("." + keys[i])) + 1].Trim();
                xml += "<" + name + ">" + values[i] + "</" + name + ">";
            }
            string dir = PluginCopy("fullsettings", xml + "</Settings>");
            string[] variants = { "LoadSettingsFromDictionary", "LoadSettings3", "LoadSettingsFromValues", "LoadSettingsFromTable",
                "LoadSettingsFromConfig", "LoadSettingsIntoOptions", "LoadSettings2", "LoadConfiguration", "ApplySettingsFromConfig" };

            string full = HostRun.Run(Class + "LoadSettingsFromXml\n" + string.Concat(variants.Select(v => Class + v + "\n")),
                Path.Combine(dir, "CadDrawingSamples.dll"));
            string shipped = HostRun.Run(Class + "LoadSettingsFromXml\n" + Class + "LoadSettingsFromValues\n", HostRun.Plugin002);

            Assert.DoesNotContain("Error:", full);
            Assert.Contains("Error: System.Collections.Generic.KeyNotFoundException", shipped);
        }

        [Fact]
        public void MissingSettingsFileLeavesAnEmptyDocumentAndTheSamplesWork()
        {
            string dir = PluginCopy("nosettings", null);

            string output = HostRun.Run(
                Class + "UpdateXmlNodesAndSave\n" + Class + "LoadSettingsFromXml\n" + Class + "AddSingleCircle\nDUMP\n",
                Path.Combine(dir, "CadDrawingSamples.dll"));

            Assert.False(File.Exists(Path.Combine(dir, "MagicTableConfig.xml")));
            Assert.Single(output.Split('\n'), l => l.StartsWith("Error: System.NullReferenceException"));
            Assert.Single(Lines(output, "CIRCLE"));
        }

        [Fact]
        public void PickedPointsMakeAClosedPolylineAndItsAreaIsShown()
        {
            string output = HostRun.Run(Class + "PromptPolylineArea\n0,0\n10,0\n10,10\n0,10\n5,15\n" + Class + "PromptPolylineArea\n\n", HostRun.Plugin002);

            Assert.DoesNotContain("Error:", output);
            Assert.Single(output.Split('\n'), l => l.TrimEnd().EndsWith(": 75"));
        }

        [Fact]
        public void LeadersAreDrawnWithAndWithoutMText()
        {
            string output = HostRun.Run(Class + "AddLeader\n" + Class + "AddMTextWithLeader\nDUMP\n", HostRun.Plugin002);

            string[] leaders = Lines(output, "LEADER");
            Assert.Equal(2, leaders.Length);
            Assert.DoesNotContain("annotation=", leaders[0]);
            Assert.Contains("annotation=" + Lines(output, "MTEXT").Single().Split(' ')[1].Substring(7), leaders[1]);
        }

        [Fact]
        public void FeatureControlFrameIsAdded()
        {
            string output = HostRun.Run(Class + "AddFeatureControlFrame\nDUMP\n", HostRun.Plugin002);

            Assert.Single(Lines(output, "TOLERANCE"));
        }

        [Fact]
        public void DimensionSampleChainEndsInAnOrdinateDimension()
        {
            string output = HostRun.Run(Class + "RunDimensionSample\nDUMP\n", HostRun.Plugin002);

            Assert.Contains("kind=OrdinateDimension", Lines(output, "DIMENSION").Single());
        }

        [Fact]
        public void CirclesGetDisplacedCopies()
        {
            string output = HostRun.Run(Class + "DrawCircleCopies\nDUMP\n", HostRun.Plugin002);

            string[] circles = Lines(output, "CIRCLE");
            Assert.Equal(4, circles.Length);
            Assert.Equal(2, circles.Count(c => c.Contains(" color=")));
        }

        [Fact]
        public void TextLabelsTakeLeftCenterAndRightModesWithAPointEach()
        {
            string output = HostRun.Run(Class + "DrawTextLabels\nDUMP\n", HostRun.Plugin002);

            string[] texts = Lines(output, "TEXT");
            Assert.Equal(3, texts.Length);
            Assert.DoesNotContain(" mode=", texts[0]);
            Assert.Contains(" mode=1 ", texts[1]);
            Assert.Contains(" mode=2 ", texts[2]);
            Assert.Equal(3, Lines(output, "POINT").Length);
        }

        [Fact]
        public void LockedLayerAndLinetypeDescriptionRunOnTheDrawingTables()
        {
            string output = HostRun.Run(Class + "CreateLockedLayer\n" + Class + "CreateLockedLayer\n" + Class + "ApplyLinetypeDescription\n", HostRun.Plugin002);

            Assert.DoesNotContain("Error:", output);
        }
    }
}
