/*
 * Checks that RunSeconde converts TimeValue to seconds by unit, 1.5 hr giving 5400, and that
 * commands end in a space before their value.
 */
using Program_Software;
using Xunit;

namespace Tests
{
    public class StepAndCommandTests
    {
        /// <summary>
        /// Units match by case, so "Min" gives 0 seconds.
        /// </summary>
        [Theory]
        [InlineData("hr", 5400)]
        [InlineData("min", 90)]
        [InlineData("sec", 1.5)]
        [InlineData("Min", 0)]
        public void RunSecondeByUnit(string unit, double seconds)
        {
            OnlineTestSetting ots = new OnlineTestSetting { TimeValue = 1.5, TimeUnit = unit };

            Assert.Equal(seconds, ots.RunSeconde);
            Assert.Equal("1.5" + unit, ots.TimeIntegrate);
        }

        [Fact]
        public void CommandsTakeAValueAfterTheirTrailingSpace()
        {
            Assert.Equal("VSET 12.00", DUTClass.Command.VOUT_SET + "12.00");
            Assert.Equal("ISET 0.100", DUTClass.Command.IOUT_SET + "0.100");
            Assert.Equal("PROG:SAV", DUTClass.Command.SET_PROG_SAVE);
        }
    }
}
