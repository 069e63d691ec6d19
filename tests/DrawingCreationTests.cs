/*
 * Runs DrawingCreation.Create_Wiring_Diagram end to end into a fresh temporary folder and checks
 * the .scr scripts under Scripts and the DWG and PDF files the console makes from them. Those
 * drawing files are read back as text, one block path per line with the base drawing first, so the
 * assertions compare block lists. The constructor points Declarations at the console folder before
 * each test, and Dispose removes the output.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using AlleLix.CommonClasses;
using Xunit;

namespace AlleLix.Tests
{
    public class DrawingCreationTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so every test writes to its own GUID-named
        /// folder.
        /// </summary>
        readonly string strOutput = Path.Combine(Path.GetTempPath(), "AlleLix-" + Guid.NewGuid().ToString("N"));

        /// <summary>
        /// Points the program at the repository's stand-in for the CAD core console.
        /// </summary>
        public DrawingCreationTests()
        {
            // Create_Drawings_From_Script searches this folder and all its sub-folders for
            // Declarations.strAutoCadFileName and throws FileNotFoundException when none is there,
            // so every drawing test depends on this path.
            Declarations.strAutoCadInstallPath = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..", "..", "stubs"));
        }

        public void Dispose()
        {
            if (Directory.Exists(strOutput))
                Directory.Delete(strOutput, true);
        }

        [Fact]
        public void GenerateDrawings_WritesTheScriptAndTheConsoleMakesDwgAndPdf()
        {
            // The arguments that Generate_Drawings builds for this room.
            new DrawingCreation("NXRCFX-2RD", "NONE", "NXRC-UL924", "NXHNB2", false, true, false, "NXSMP-OMNI",
                new List<string> { "2" }, new List<string>(), new List<string>(), new List<string>(),
                "SMART SWITCHES", "NXSW-2", new List<string> { "3" }, strOutput).Create_Wiring_Diagram();

            // Names join the chosen parts with commas and put each count after an underscore, so
            // NXSMP-OMNI with 2 and NXSW-2 with 3 become NXSMP-OMNI_2 and NXSW-2_3; the NONE
            // second controller is left out.
            string name = "NXRCFX-2RD,NXRC-UL924,NXHNB2,NXSMP-OMNI_2,NXSW-2_3";
            string title = Path.Combine(strOutput, "NXRCFX-2RD,NXRC-UL924,NXHNB2");
            Assert.True(File.Exists(Path.Combine(strOutput, "Scripts", name + ".scr")));
            string[] dwg = File.ReadAllLines(Path.Combine(title, "DWG", "NXSMP-OMNI,NXSW-2", name + ".dwg"));
            string[] pdf = File.ReadAllLines(Path.Combine(title, "PDF", "NXSMP-OMNI,NXSW-2", name + ".pdf"));

            string blocks = Declarations.strBlocksFilePath;
            Assert.Equal(blocks + @"BaseFiles\NXRCFX-2RD-1C\NXRCFX-2RD_NXRC-UL924_NXHNB2_1C.dwg", dwg[0]);
            Assert.Single(dwg, blocks + @"NXSMP\NXSMPLink.dwg");
            // One link block whatever the sensor count, then one block per counted sensor and one
            // per switch, 2 and 3 here.
            Assert.Equal(2, dwg.Count(b => b == blocks + @"NXSMP\NXSMP-OMNI.dwg"));
            Assert.Equal(3, dwg.Count(b => b == blocks + @"Switches\NXSW-2.dwg"));
            Assert.Equal(dwg, pdf);
        }

        [Fact]
        public void GenerateDrawings_WritesPointsWithADecimalDotUnderACommaCulture()
        {
            CultureInfo culture = CultureInfo.CurrentCulture;
            try
            {
                CultureInfo.CurrentCulture = new CultureInfo("de-DE");
                new DrawingCreation("NXRCFX-2RD", "NONE", "NXRC-UL924", "NXHNB2", false, true, false, "NXSMP-OMNI",
                    new List<string> { "2" }, new List<string>(), new List<string>(), new List<string>(),
                    "SMART SWITCHES", "NXSW-2", new List<string> { "3" }, strOutput).Create_Wiring_Diagram();
            }
            finally
            {
                CultureInfo.CurrentCulture = culture;
            }

            string[] script = File.ReadAllLines(Directory.GetFiles(Path.Combine(strOutput, "Scripts"))[0]);
            // Under de-DE the decimal separator is a comma, which would clash with the comma
            // between the two values, so the script must still write the values with a dot.
            Assert.Contains("0.1102,-0.5741", script);
            Assert.DoesNotContain(script, l => l.Contains("0,1102"));
        }

        [Theory]
        [InlineData("NONE", "SR-S2")]
        [InlineData("NXRC-UL924", "SR-S2")]
        [InlineData("UL1008BCELTS1277", "SR-S2")]
        [InlineData("ALCR1277", "SR-S3")]
        public void CreateWiringDiagram_EachOmLoPairGetsTheScaleOfItsOwnCounts(string strEmergency, string strSmallScale)
        {
            // The OM and LO lists both hold 1 and 3; the assertions find the scripts drawing
            // OSOM-OL-11 and OSOM-OL-33.
            new DrawingCreation("NXRCFX-2RD", "NONE", strEmergency, "NONE", false, false, true, "",
                new List<string>(), new List<string> { "0" }, new List<string> { "1", "3" }, new List<string> { "1", "3" },
                "SMART SWITCHES", "NXSW-1", new List<string> { "1" }, strOutput).Create_Wiring_Diagram();

            string[][] scripts = Directory.GetFiles(Path.Combine(strOutput, "Scripts")).Select(File.ReadAllLines).ToArray();
            // For the 1/1 pair the scale depends on the emergency choice: SR-S3 with ALCR1277,
            // SR-S2 with the other three.
            Assert.Contains(strSmallScale, scripts.Single(s => s.Any(l => l.EndsWith("OSOM-OL-11.dwg\""))));
            // The 3/3 pair expects SR-S0 for every emergency choice, so one pair's scale must not
            // carry into the next.
            Assert.Contains("SR-S0", scripts.Single(s => s.Any(l => l.EndsWith("OSOM-OL-33.dwg\""))));
        }

        [Theory]
        [InlineData("NONE", "NONE")]
        [InlineData("NONE", "NXHNB2")]
        [InlineData("NONE", "NXRM-H")]
        [InlineData("NXRC-UL924", "NONE")]
        [InlineData("NXRC-UL924", "NXHNB2")]
        [InlineData("NXRC-UL924", "NXRM-H")]
        [InlineData("UL1008BCELTS1277", "NONE")]
        [InlineData("UL1008BCELTS1277", "NXHNB2")]
        [InlineData("UL1008BCELTS1277", "NXRM-H")]
        [InlineData("ALCR1277", "NONE")]
        [InlineData("ALCR1277", "NXHNB2")]
        [InlineData("ALCR1277", "NXRM-H")]
        public void CreateWiringDiagram_EveryEmergencyAndBridgeBranchDrawsOnItsBaseDrawing(string strEmergency, string strBridge)
        {
            // One count in each sensor list and one switch count, so each of the twelve
            // combinations yields exactly one script and one drawing.
            new DrawingCreation("NXRCFX-1RD", "NONE", strEmergency, strBridge, false, false, true, "",
                new List<string>(), new List<string> { "1" }, new List<string> { "2" }, new List<string> { "3" },
                "SPECIALITY SWITCHES", "NXSW-TH3", new List<string> { "2" }, strOutput).Create_Wiring_Diagram();

            Assert.Single(Directory.GetFiles(Path.Combine(strOutput, "Scripts"), "*.scr"));
            string dwg = Assert.Single(Directory.GetFiles(strOutput, "*.dwg", SearchOption.AllDirectories));
            // GetBaseFileDet reads the choices this constructor stored in Declarations, so the
            // expected base path follows each combination without listing its name.
            Assert.Equal(Declarations.strBlocksFilePath + @"BaseFiles\NXRCFX-1RD-1C\" + StandardFunctions.GetBaseFileDet() + ".dwg", File.ReadAllLines(dwg)[0]);
        }

        [Theory]
        [InlineData("0", "2", "3", "1", @"Switches\SwitchLine-DS.dwg;Switches\NXSW-1.dwg;OSOM-OL-23.dwg")]
        [InlineData("1", "2", "0", "0", "OSOM-2-DS.dwg")]
        [InlineData("0", "0", "3", "0", "OSLO-3.dwg")]
        [InlineData("1", "0", "0", "1", @"Switches\SwitchLine-DS.dwg;Switches\NXSW-1.dwg;DS.dwg")]
        [InlineData("0", "0", "0", "1", @"Switches\SwitchLine.dwg;Switches\NXSW-1.dwg")]
        public void CreateWiringDiagram_SensorLayoutPicksTheSensorBlockAndTheSwitchPort(string strDS, string strOM, string strLO, string strSwitchQty, string strBlocks)
        {
            new DrawingCreation("NXRCFX-2RD", "NONE", "NONE", "NONE", false, false, true, "",
                new List<string>(), new List<string> { strDS }, new List<string> { strOM }, new List<string> { strLO },
                "SMART SWITCHES", "NXSW-1", new List<string> { strSwitchQty }, strOutput).Create_Wiring_Diagram();

            string dwg = Assert.Single(Directory.GetFiles(strOutput, "*.dwg", SearchOption.AllDirectories));
            // After the base drawing: with a switch, SwitchLine-DS when any sensor is counted and
            // SwitchLine when none is, then the switch; OM and LO together give OSOM-OL with both
            // counts, 2 and 3 making 23; OM with DS gives OSOM-2-DS, LO alone OSLO-3, DS alone DS.
            Assert.Equal(strBlocks.Split(';').Select(b => Declarations.strBlocksFilePath + b), File.ReadAllLines(dwg).Skip(1));
        }
    }
}
