using System.Diagnostics;
using System.Reflection;
using System.Text;
using System.Threading;
using Xunit;

namespace VirtualDUTdemo.Tests
{
    /// <summary>
    /// The counting and framing rules that the jobs rest on.
    /// </summary>
    public class RuleTests
    {
        private const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;

        /// <summary>
        /// Stops the DUT's timer and clock, so that each Step alone adds counts, over the time it
        /// is given.
        /// </summary>
        private static ErrorCounter Freeze(VirtualDUT dut)
        {
            dut.Dispose();
            ((Stopwatch)typeof(VirtualDUT).GetField("stopwatch", Private).GetValue(dut)).Stop();
            Thread.Sleep(100);
            ErrorCounter counter = (ErrorCounter)typeof(VirtualDUT).GetField("counter", Private).GetValue(dut);
            counter.Reset();
            return counter;
        }

        private static void Step(VirtualDUT dut, long millis)
        {
            long now = ((Stopwatch)typeof(VirtualDUT).GetField("stopwatch", Private).GetValue(dut)).ElapsedMilliseconds;
            typeof(VirtualDUT).GetField("lastTimeStemp", Private).SetValue(dut, (ulong)(now - millis));
            dut.UpdateCounters();
        }

        [Fact]
        public void UpdateCountersGivesTheOddBitToOnesAndNoErrorsAtRatioZero()
        {
            using (RunningForm app = new RunningForm())
            {
                VirtualDUT dut = app.dut;
                ErrorCounter counter = Freeze(dut);
                typeof(VirtualDUT).GetProperty("targetDataRateBitPerSecond").SetValue(dut, 1000.0);
                Step(dut, 5);
                Assert.Equal(3UL, counter.comparedOnes);
                Assert.Equal(2UL, counter.comparedZeros);

                for (int i = 0; i < 100; i++)
                    Step(dut, 1000);
                Assert.Equal(0UL, counter.erroredOnes + counter.erroredZeros);
            }
        }

        [Fact]
        public void UpdateCountersCarriesFractionalErrorsOver()
        {
            using (RunningForm app = new RunningForm())
            {
                VirtualDUT dut = app.dut;
                ErrorCounter counter = Freeze(dut);
                dut.SetErrorRatio("1e-9");
                // 1 ms at 6.4e10 bit/s expects 0.064 errors, so no step alone makes a whole one.
                for (int i = 0; i < 1000; i++)
                    Step(dut, 1);
                Assert.InRange(counter.erroredOnes + counter.erroredZeros, 60UL, 68UL);
                // A step adds one error at most, and an odd count gives it to ones.
                Assert.Equal(0UL, counter.erroredZeros);
            }
        }

        [Fact]
        public void CommandFieldsFollowTheColonsAndEmptyOnesAreDropped()
        {
            using (RunningForm app = new RunningForm())
            using (Bert bert = app.Connect())
            {
                Assert.Equal("OK", bert.Ask("DUT_setDeviceMode::Mode2:"));
                Assert.Equal("Mode2", app.Text("labelDeviceMode"));
                // A line without ':' is a command with no parameters.
                Assert.Equal("ERROR:INVALID NUMBER OF PARAMETERS", bert.Ask("DUT_syncPattern"));
                Assert.Equal("ERROR:INVALID NUMBER OF PARAMETERS", bert.Ask("DUT_setDeviceMode:Mode1:Mode2"));
                Assert.Equal("ERROR:INVALID NUMBER OF PARAMETERS", bert.Ask("DUT_setSimulatedErrorRatio:1e-3:1e-4"));

                // Two commands in one segment are both answered, and a command split across two
                // segments is joined.
                Assert.Equal("OK", bert.Ask("DUT_setDeviceMode:Mode1\nDUT_getBER:Lane2"));
                Assert.StartsWith("OK:", bert.Answer());
                Assert.Equal("Lane2", app.Text("labelLane"));
                byte[] part = Encoding.ASCII.GetBytes("DUT_setDevice");
                bert.reader.BaseStream.Write(part, 0, part.Length);
                Thread.Sleep(100);
                Assert.Equal("OK", bert.Ask("Mode:Mode2"));
            }
        }
    }
}
