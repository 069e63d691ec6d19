/*
 * Checks the naming and folder functions of StandardFunctions, which take the room's choices from
 * Declarations rather than from parameters. Each test therefore first builds a DrawingCreation,
 * whose constructor stores the choices, and then calls the static function; Create_Wiring_Diagram
 * is never run, so no scripts or drawings are made.
 */
using System;
using System.Collections.Generic;
using System.IO;
using AlleLix.CommonClasses;
using Xunit;

namespace AlleLix.Tests
{
    public class StandardFunctionsTests
    {
        /// <summary>
        /// Sets the choices in Declarations the way the program does, through DrawingCreation.
        /// </summary>
        static void SetRoom(string strController2, string strEmergency, string strBridge, bool boolNXBTC = false,
            bool boolNXSMPListed = false, string strSwitchType = "NONE", string strSaveFilePath = "")
        {
            // The first controller stays NXRCFX-2RD and the sensor type NXSMP-OMNI, whose count
            // list gets a single 1 only when boolNXSMPListed is set.
            new DrawingCreation("NXRCFX-2RD", strController2, strEmergency, strBridge, boolNXBTC, boolNXSMPListed, false, "NXSMP-OMNI",
                boolNXSMPListed ? new List<string> { "1" } : new List<string>(), new List<string>(), new List<string>(), new List<string>(),
                "NONE", strSwitchType, new List<string>(), strSaveFilePath);
        }

        [Fact]
        public void GetBaseFileDet_NamesTheBaseDrawingFromTheChoices()
        {
            new DrawingCreation("NXRCFX-2RD", "NONE", "UL1008BCELTS1277", "NXHNB2", true, false, false, "",
                new List<string>(), new List<string>(), new List<string>(), new List<string>());

            // Parts are joined by underscores in choice order, NXBTC after the bridge, and 1C
            // closes the name because the second controller is NONE.
            Assert.Equal("NXRCFX-2RD_UL1008BCELTS1277_NXHNB2_NXBTC_1C", StandardFunctions.GetBaseFileDet());
        }

        /// <summary>
        /// NONE parts drop out, NXRM-H adds NXSMP or DS by whether NXSMP is listed, a second
        /// controller gives 2C, and NXBTC stays out of every row here.
        /// </summary>
        [Theory]
        [InlineData("NONE", "NONE", "NXRM-H", false, true, "NXRCFX-2RD_NXRM-H_NXSMP_1C")]
        [InlineData("NONE", "NONE", "NXRM-H", false, false, "NXRCFX-2RD_NXRM-H_DS_1C")]
        [InlineData("NONE", "UL1008BCELTS1277", "NXRM-H", true, true, "NXRCFX-2RD_UL1008BCELTS1277_NXRM-H_NXSMP_1C")]
        [InlineData("NONE", "UL1008BCELTS1277", "NXRM-H", true, false, "NXRCFX-2RD_UL1008BCELTS1277_NXRM-H_DS_1C")]
        [InlineData("NONE", "ALCR1277", "NXHNB2", true, false, "NXRCFX-2RD_ALCR1277_NXHNB2_1C")]
        [InlineData("NXRCFX-2RD", "UL1008BCELTS1277", "NXHNB2", true, false, "NXRCFX-2RD_UL1008BCELTS1277_NXHNB2_2C")]
        [InlineData("NONE", "NXRC-UL924", "NONE", false, false, "NXRCFX-2RD_NXRC-UL924_1C")]
        [InlineData("NONE", "NONE", "NXHNB2", false, false, "NXRCFX-2RD_NXHNB2_1C")]
        public void GetBaseFileDet_SuffixRules(string strController2, string strEmergency, string strBridge, bool boolNXBTC, bool boolNXSMPListed, string strExpected)
        {
            SetRoom(strController2, strEmergency, strBridge, boolNXBTC, boolNXSMPListed);

            Assert.Equal(strExpected, StandardFunctions.GetBaseFileDet());
        }

        [Fact]
        public void GetDrgTitle_OrdersQuantitiesAndShortensSwitchNames()
        {
            SetRoom("NONE", "NXRC-UL924", "NONE", strSwitchType: "NXSW-2");
            // The first flag puts each count after its part when true and before it when false;
            // the second lists the NXSMP type with its count, 2 here, beside the switch count of
            // 3.
            Assert.Equal("NXRCFX-2RD,NXRC-UL924,NXSMP-OMNI_2,NXSW-2_3", StandardFunctions.GetDrgTitle(true, true, 2, 0, 0, 0, 3));
            Assert.Equal("NXRCFX-2RD,NXRC-UL924,2_NXSMP-OMNI,3_NXSW-2", StandardFunctions.GetDrgTitle(false, true, 2, 0, 0, 0, 3));

            SetRoom("NXRCFX-2RD", "NONE", "NXHNB2", strSwitchType: "NXSW-TH3");
            // A second controller becomes a 2_ prefix on the single name, DS counted 1 shows with
            // no number, and NXSW-TH3 shortens to TH3 while NXSW-2 stays whole.
            Assert.Equal("2_NXRCFX-2RD,NXHNB2,DS,OSOM_2,OSLO_1,TH3_4", StandardFunctions.GetDrgTitle(true, false, 0, 1, 2, 1, 4));
            Assert.Equal("2_NXRCFX-2RD,NXHNB2,DS,2_OSOM,1_OSLO,4_TH3", StandardFunctions.GetDrgTitle(false, false, 0, 1, 2, 1, 4));
        }

        [Fact]
        public void GetSaveFolderLocation_MakesTheTitleTypeAndPartsFolder()
        {
            string strOutput = Path.Combine(Path.GetTempPath(), "AlleLix-" + Guid.NewGuid().ToString("N"));
            try
            {
                SetRoom("NONE", "NXRC-UL924", "NXHNB2", strSwitchType: "NXSW-TH3", strSaveFilePath: strOutput);
                string strTitle = Path.Combine(strOutput, "NXRCFX-2RD,NXRC-UL924,NXHNB2");

                // Here the second flag picks the DWG or PDF folder and the first lists the NXSMP
                // type; the last folder names parts without counts.
                string strNXSMP = StandardFunctions.GetSaveFolderLocation(true, true, 2, 0, 0, 0, 1);
                Assert.Equal(Path.Combine(strTitle, "DWG", "NXSMP-OMNI,NXSW-TH3"), strNXSMP);
                Assert.True(Directory.Exists(strNXSMP));
                Assert.Equal(Path.Combine(strTitle, "PDF", "DS,OSOM,OSLO,NXSW-TH3"), StandardFunctions.GetSaveFolderLocation(false, false, 0, 0, 2, 1, 1));
                Assert.Equal(Path.Combine(strTitle, "DWG", "DS,OSLO,NXSW-TH3"), StandardFunctions.GetSaveFolderLocation(false, true, 0, 1, 0, 3, 1));
                // A switch count of 0 leaves the last folder name empty, and so does DS as the
                // only counted sensor in the next call.
                Assert.Equal(Path.Combine(strTitle, "DWG", ""), StandardFunctions.GetSaveFolderLocation(true, true, 2, 0, 0, 0, 0));
                Assert.Equal(Path.Combine(strTitle, "PDF", ""), StandardFunctions.GetSaveFolderLocation(false, false, 0, 1, 0, 0, 2));
            }
            finally
            {
                if (Directory.Exists(strOutput))
                    Directory.Delete(strOutput, true);
            }
        }

        [Fact]
        public void SplitTitleText_SplitsLongTitlesAtACommaInTwoParts()
        {
            // The 62-character title gets a space after the comma that follows UL1008BCELTS1277,
            // 30 characters in, while the 32-character title below comes back unchanged.
            Assert.Equal("2_NXRCFX-1RD,UL1008BCELTS1277, NXHNB2,DS,1_OSOM,1_OSLO,4_NXSW-1",
                StandardFunctions.SplitTitleText("2_NXRCFX-1RD,UL1008BCELTS1277,NXHNB2,DS,1_OSOM,1_OSLO,4_NXSW-1"));
            Assert.Equal("NXRCFX-2RD,NXHNB2,2_OSOM,3_NXSW-2", StandardFunctions.SplitTitleText("NXRCFX-2RD,NXHNB2,2_OSOM,3_NXSW-2"));
        }
    }
}
