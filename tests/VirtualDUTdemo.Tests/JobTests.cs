/*
 * Tests the DUT window from outside, one fact per job: each test builds a RunningForm, works its
 * controls through Get, Text, Click and Ui, and connects a Bert client that sends DUT_ commands
 * with Ask and reads counters with Counts. Answers, label texts and counter changes are the only
 * checks, so order matters: a Bert must connect before commands are sent, and disposal order
 * decides what the DUT sees. Timing rests on Thread.Sleep and on WaitFor polling. Errors and Bits
 * reduce each Counts array to two sums that tests compare before and after a pause.
 */
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace VirtualDUTdemo.Tests
{
    /// <summary>
    /// One test a job, with the window's own controls and a TCP client as the BERT.
    /// </summary>
    public class JobTests
    {
        /// <summary>
        /// Sums entries 2 and 3 of a Counts array, e.g. [500, 400, 3, 2] gives 5; tests only
        /// compare such sums taken at two moments.
        /// </summary>
        private static ulong Errors(ulong[] counts)
        {
            return counts[2] + counts[3];
        }

        /// <summary>
        /// Sums entries 0 and 1, e.g. [500, 400, 3, 2] gives 900; used as the growing bit total and
        /// as the divisor of a measured ratio.
        /// </summary>
        private static ulong Bits(ulong[] counts)
        {
            return counts[0] + counts[1];
        }

        [Fact]
        public void StartShowsTheDefaultsAndAcceptsABert()
        {
            // Only this test passes keepDefaultPort: true, and with it the port box must read
            // 8080.
            using (RunningForm app = new RunningForm(keepDefaultPort: true))
            {
                Assert.Equal("8080", app.Text("maskedTextBoxPort"));
                ComboBox ratios = app.Get<ComboBox>("comboBoxErrorRatio");
                // Assert.Equal compares the two sequences element by element, so the combo box
                // must list exactly the DUT's ratios in the same order.
                Assert.Equal(app.dut.GetPossibleErrorRatios(), app.Ui(() => ratios.Items.Cast<string>().ToArray()));
                Assert.Equal("0.0", app.Ui(() => ratios.SelectedItem));
                Assert.Equal("Waiting for BERT to connect...", app.Text("statusStripLabel"));
                // The status is awaited inside the using block, so it is checked while the client
                // is still connected.
                using (Bert bert = app.Connect())
                {
                    app.WaitForStatus("Connected to BERT at 127.0.0.1");
                }
            }
        }

        [Fact]
        public void ConnectingBertIsShown()
        {
            using (RunningForm app = new RunningForm())
            {
                using (Bert bert = app.Connect())
                {
                    // Enabling the button is the last thing the DUT shows of a connection.
                    RunningForm.WaitFor(() => app.Ui(() => app.Get<Button>("buttonDisconnect").Enabled));
                    Assert.Equal("Connected to BERT at 127.0.0.1", app.Text("statusStripLabel"));
                    Assert.Equal("127.0.0.1", app.Text("textBoxRemotIP"));
                }
                // Leaving the inner using disposes the client, and the DUT must then report the
                // lost connection while the form is still open.
                app.WaitForStatus("Connection to BERT lost");
            }
        }

        [Fact]
        public void GetBERAnswersGrowingCountsAndShowsTheLane()
        {
            using (RunningForm app = new RunningForm())
            using (Bert bert = app.Connect())
            {
                // A reply has five colon-separated fields beginning with OK; fields 1 and 2 must
                // both grow over the 200 ms pause.
                string[] first = bert.Ask("DUT_getBER:Lane3").Split(':');
                Thread.Sleep(200);
                string[] second = bert.Ask("DUT_getBER:Lane3").Split(':');
                Assert.Equal(5, first.Length);
                Assert.Equal("OK", first[0]);
                Assert.True(ulong.Parse(second[1]) > ulong.Parse(first[1]));
                Assert.True(ulong.Parse(second[2]) > ulong.Parse(first[2]));
                Assert.Equal("Lane3", app.Text("labelLane"));
                // Without the lane part the command is refused with its own error text.
                Assert.Equal("ERROR:INVALID NUMBER OF PARAMETERS", bert.Ask("DUT_getBER"));
            }
        }

        [Fact]
        public void SyncPatternShowsSyncedAndStopsErrors()
        {
            using (RunningForm app = new RunningForm())
            using (Bert bert = app.Connect())
            {
                // A nonzero ratio is set first so that syncing visibly puts the box back to 0.0.
                Assert.Equal("OK", bert.Ask("DUT_setSimulatedErrorRatio:1e-6"));
                Assert.Equal("OK", bert.Ask("DUT_syncPattern:Lane4"));
                Label sync = app.Get<Label>("labelSynchronizationStatus");
                Assert.Equal("Synced by BERT", app.Text("labelSynchronizationStatus"));
                Assert.Equal(Color.Green, app.Ui(() => sync.ForeColor));
                Assert.Equal("0.0", app.Text("comboBoxErrorRatio"));
                Assert.Equal("Lane4", app.Text("labelLane"));
                // After 100 ms to settle, the error sum must not move during the next 300 ms.
                Thread.Sleep(100);
                ulong errors = Errors(bert.Counts());
                Thread.Sleep(300);
                Assert.Equal(errors, Errors(bert.Counts()));
            }
        }

        [Fact]
        public void SetDeviceModeShowsTheModeAndRefusesUnknownOnes()
        {
            using (RunningForm app = new RunningForm())
            using (Bert bert = app.Connect())
            {
                Assert.Equal("OK", bert.Ask("DUT_setDeviceMode:Mode2"));
                Assert.Equal("Mode2", app.Text("labelDeviceMode"));
                Assert.Equal("ERROR:UNKNOWN DEVICEMODE", bert.Ask("DUT_setDeviceMode:Mode7"));
                Assert.Equal("Mode2", app.Text("labelDeviceMode"));
            }
        }

        [Fact]
        public void SetSimulatedErrorRatioAddsErrorsAndKeepsTheRatioOnABadOne()
        {
            // The DUT's threads take this culture, where '.' separates thousands.
            CultureInfo.DefaultThreadCurrentCulture = new CultureInfo("de-DE");
            try
            {
                using (RunningForm app = new RunningForm())
                using (Bert bert = app.Connect())
                {
                    // Under de-DE the text must still be read as 1e-3 and shown as typed.
                    Assert.Equal("OK", bert.Ask("DUT_setSimulatedErrorRatio:1e-3"));
                    Assert.Equal("1e-3", app.Text("comboBoxErrorRatio"));
                    ulong errors = Errors(bert.Counts());
                    Thread.Sleep(200);
                    Assert.True(Errors(bert.Counts()) > errors);

                    // The reply is not checked here; what matters is that the ratio keeps 1e-3 and
                    // the log records the bad entry.
                    bert.Ask("DUT_setSimulatedErrorRatio:abc");
                    Assert.Equal(1e-3, app.dut.targetErrorRatio);
                    Assert.Contains("! Error in VirtualDUT: invalid error ratio entered", app.Text("textBoxLog"));

                    // Under de-DE, 4.7e-9 must still come out exactly 4.7e-9, with the '.' not
                    // taken as a thousands separator.
                    Assert.Equal("OK", bert.Ask("DUT_setSimulatedErrorRatio:4.7e-9"));
                    Assert.Equal(4.7e-9, app.dut.targetErrorRatio);
                }
            }
            finally
            {
                // Cleared in finally so that later tests run their threads in the default culture
                // even when an assertion fails.
                CultureInfo.DefaultThreadCurrentCulture = null;
            }
        }

        [Fact]
        public void InitLogsEachItem()
        {
            using (RunningForm app = new RunningForm())
            using (Bert bert = app.Connect())
            {
                // Both items after the command word are logged, each with a " - " prefix.
                Assert.Equal("OK", bert.Ask("DUT_Init:alpha:beta"));
                string log = app.Text("textBoxLog");
                Assert.Contains("_-_-INIT-_-_-INIT-", log);
                Assert.Contains(" - alpha", log);
                Assert.Contains(" - beta", log);
            }
        }

        [Fact]
        public void DisconnectAnswersOkAndWaitsForTheNextBert()
        {
            using (RunningForm app = new RunningForm())
            {
                using (Bert bert = app.Connect())
                {
                    Assert.Equal("OK", bert.Ask("DUT_disconnect"));
                    app.WaitForStatus("Waiting for BERT to connect...");
                }
                // A second client on the same form proves the DUT listens again after answering
                // DUT_disconnect.
                using (Bert next = app.Connect())
                {
                    // Four counter values are expected from a served connection.
                    Assert.Equal(4, next.Counts().Length);
                }
            }
        }

        [Fact]
        public void UnknownCommandIsRefused()
        {
            using (RunningForm app = new RunningForm())
            using (Bert bert = app.Connect())
            {
                Assert.Equal("ERROR:UNKNOWN COMMAND", bert.Ask("DUT_selfDestruct:now"));
            }
        }

        [Fact]
        public void ChoosingARatioInTheWindowAddsErrorsAtThatRatio()
        {
            using (RunningForm app = new RunningForm())
            using (Bert bert = app.Connect())
            {
                bert.Ask("DUT_syncPattern:Lane1");
                // The selection is set on the UI thread, and choosing a ratio in the window puts
                // the sync label back to Out of Sync.
                app.Ui(() => app.Get<ComboBox>("comboBoxErrorRatio").SelectedItem = "1e-4");
                Assert.Equal("Out of Sync", app.Text("labelSynchronizationStatus"));
                ulong[] first = bert.Counts();
                Thread.Sleep(500);
                ulong[] second = bert.Counts();
                // Only the differences over 500 ms are used, e.g. 12 new errors over 100000 new
                // bits gives 1.2e-4, inside the allowed band of plus or minus 25 percent around
                // 1e-4.
                double ratio = (double)(Errors(second) - Errors(first)) / (Bits(second) - Bits(first));
                Assert.InRange(ratio, 0.75e-4, 1.25e-4);
            }
        }

        [Fact]
        public void InsertSingleErrorAddsOneError()
        {
            using (RunningForm app = new RunningForm())
            using (Bert bert = app.Connect())
            {
                // An error is only inserted once bits have been compared.
                RunningForm.WaitFor(() => Bits(bert.Counts()) > 0);
                ulong errors = Errors(bert.Counts());
                app.Click("buttonInsertSingleError");
                // The count is read right after the click with no wait, and it must grow by
                // exactly one.
                Assert.Equal(errors + 1, Errors(bert.Counts()));
            }
        }

        [Fact]
        public void ResetCountersStartsTheCountsAgain()
        {
            using (RunningForm app = new RunningForm())
            using (Bert bert = app.Connect())
            {
                // 500 ms lets bits pile up; after the reset the total must be under half, e.g.
                // 1,000,000 before means fewer than 500,000 after.
                Thread.Sleep(500);
                ulong bits = Bits(bert.Counts());
                app.Click("buttonResetCounters");
                Assert.True(Bits(bert.Counts()) < bits / 2);
            }
        }

        [Fact]
        public void LogButtonsToggleAndClearTheLog()
        {
            using (RunningForm app = new RunningForm())
            {
                // The first click shows the log, so the log starts hidden.
                app.Click("buttonHideShowLog");
                Assert.True(app.Ui(() => app.Get<TextBox>("textBoxLog").Visible));
                app.Click("buttonHideShowLog");
                Assert.False(app.Ui(() => app.Get<TextBox>("textBoxLog").Visible));
                // The log is not empty before clearing, so the clear is observable.
                Assert.NotEqual("", app.Text("textBoxLog"));
                app.Click("buttonClearLog");
                Assert.Equal("", app.Text("textBoxLog"));
            }
        }

        [Fact]
        public void ChangePortListensOnTheNewPort()
        {
            using (RunningForm app = new RunningForm())
            {
                MaskedTextBox port = app.Get<MaskedTextBox>("maskedTextBoxPort");
                app.Ui(() => port.Text = "8099");
                // The new port is taken only on the button click, and Connect then reaches the DUT
                // there.
                app.Click("buttonChangePort");
                using (Bert bert = app.Connect())
                {
                    Assert.Equal(4, bert.Counts().Length);
                }

                app.Ui(() => port.Text = "");
                // With an empty box, the change leaves the port box reading 0000.
                app.Click("buttonChangePort");
                Assert.Equal("0000", app.Text("maskedTextBoxPort"));
            }
        }

        [Fact]
        public void ResetConnectionDropsTheBertAndWaitsAgain()
        {
            using (RunningForm app = new RunningForm())
            {
                using (Bert bert = app.Connect())
                {
                    // An answer means the DUT has shown the connection and serves it.
                    bert.Counts();
                    app.Click("buttonDisconnect");
                    // The button is disabled at once after the click.
                    Assert.False(app.Ui(() => app.Get<Button>("buttonDisconnect").Enabled));
                    // Null means the DUT closed the connection without replying.
                    Assert.Null(bert.Answer());
                }
                app.WaitForStatus("Waiting for BERT to connect...");
                using (Bert next = app.Connect())
                {
                    Assert.Equal(4, next.Counts().Length);
                }
            }
        }

        [Fact]
        public void ClosingTheWindowStopsListening()
        {
            // No using here, so that the window can be inspected after it is disposed.
            RunningForm app = new RunningForm();
            // Address and port are read before disposal because the closed window is later probed
            // on them.
            string address = app.Text("textBoxLocalIP");
            int port = int.Parse(app.Text("maskedTextBoxPort"));
            Bert bert = app.Connect();
            bert.Counts();
            app.Dispose();
            // Closing the window must end the live connection.
            Assert.Null(bert.Answer());
            bert.Dispose();
            // The DUT's threads go on logging; the closed window's log is left alone.
            TextBox log = app.Get<TextBox>("textBoxLog");
            string logged = log.Text;
            // Setting a ratio on the DUT after closing logs again, yet the closed window's text
            // stays unchanged.
            app.dut.SetErrorRatio("1e-3");
            Assert.Equal(logged, log.Text);
            // Each successful connect is closed and returns false, so WaitFor keeps polling until
            // a connect attempt fails with SocketException, which shows the port is no longer
            // listening.
            RunningForm.WaitFor(() =>
            {
                try
                {
                    new Bert(address, port).Dispose();
                    return false;
                }
                catch (SocketException)
                {
                    return true;
                }
            });
        }
    }
}
