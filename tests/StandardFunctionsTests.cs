using System.Collections.Generic;
using AlleLix.CommonClasses;
using Xunit;

namespace AlleLix.Tests
{
    public class StandardFunctionsTests
    {
        [Fact]
        public void GetBaseFileDet_NamesTheBaseDrawingFromTheChoices()
        {
            new DrawingCreation("NXRCFX-2RD", "NONE", "UL1008BCELTS1277", "NXHNB2", true, false, false, "",
                new List<string>(), new List<string>(), new List<string>(), new List<string>());

            Assert.Equal("NXRCFX-2RD_UL1008BCELTS1277_NXHNB2_NXBTC_1C", StandardFunctions.GetBaseFileDet());
        }
    }
}
