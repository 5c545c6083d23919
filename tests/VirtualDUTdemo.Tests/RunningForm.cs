using System;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Xunit;

// Every form listens on the host's address, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace VirtualDUTdemo.Tests
{
    /// <summary>
    /// Runs the real MainForm, which builds VirtualDUT and its NetworkInterface, with its own
    /// message loop on an STA thread, as Program does.
    /// </summary>
    sealed class RunningForm : IDisposable
    {
        private static int nextPort = 8100;

        public MainForm form;
        private readonly Thread uiThread;

        /// <summary>
        /// Each form gets its own port in the port box before it loads, unless the default is kept.
        /// </summary>
        public RunningForm(bool keepDefaultPort = false)
        {
            string port = (nextPort++).ToString();
            ManualResetEventSlim shown = new ManualResetEventSlim();
            Exception failure = null;
            uiThread = new Thread(() =>
            {
                try
                {
                    form = new MainForm();
                    if (!keepDefaultPort)
                        Get<MaskedTextBox>("maskedTextBoxPort").Text = port;
                    form.Shown += (sender, e) => shown.Set();
                    Application.Run(form);
                }
                catch (Exception e)
                {
                    failure = e;
                    shown.Set();
                }
            });
            uiThread.SetApartmentState(ApartmentState.STA);
            uiThread.Start();
            Assert.True(shown.Wait(TimeSpan.FromSeconds(30)), "the window did not open");
            Assert.Null(failure);
        }

        public VirtualDUT dut => Get<VirtualDUT>("dut");

        public T Get<T>(string field)
        {
            return (T)typeof(MainForm).GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        public T Ui<T>(Func<T> read)
        {
            return (T)form.Invoke(read);
        }

        public void Ui(Action act)
        {
            form.Invoke(act);
        }

        public void Click(string button)
        {
            Ui(() => Get<Button>(button).PerformClick());
        }

        public string Text(string control)
        {
            return Ui(() => Get<object>(control) is ToolStripItem item ? item.Text : Get<Control>(control).Text);
        }

        public static void WaitFor(Func<bool> condition)
        {
            DateTime end = DateTime.Now.AddSeconds(10);
            while (!condition())
            {
                Assert.True(DateTime.Now < end, "timed out");
                Thread.Sleep(20);
            }
        }

        public void WaitForStatus(string status)
        {
            WaitFor(() => Text("statusStripLabel") == status);
        }

        /// <summary>
        /// Connects as the BERT to the address and port that the window shows.
        /// </summary>
        public Bert Connect()
        {
            return new Bert(Text("textBoxLocalIP"), int.Parse(Text("maskedTextBoxPort")));
        }

        public void Close()
        {
            if (uiThread.IsAlive)
                Ui(() => form.Close());
            uiThread.Join();
        }

        public void Dispose()
        {
            Close();
            dut.Dispose();
        }
    }

    /// <summary>
    /// The tester's side: one command a line, one answer a line.
    /// </summary>
    sealed class Bert : IDisposable
    {
        private readonly TcpClient client;
        public readonly StreamReader reader;

        public Bert(string address, int port)
        {
            client = new TcpClient(address, port);
            reader = new StreamReader(client.GetStream(), Encoding.ASCII);
        }

        public string Ask(string command)
        {
            byte[] line = Encoding.ASCII.GetBytes(command + "\n");
            client.GetStream().Write(line, 0, line.Length);
            return Answer();
        }

        /// <summary>
        /// Reads one answer line, or null once the DUT has closed the connection. The wait is
        /// bounded here, because under Mono a blocking receive's timeout can start over.
        /// </summary>
        public string Answer()
        {
            Task<string> answer = reader.ReadLineAsync();
            Assert.True(answer.Wait(TimeSpan.FromSeconds(10)), "no answer");
            return answer.Result;
        }

        /// <summary>
        /// Compared ones, compared zeros, errored ones and errored zeros, read by DUT_getBER.
        /// </summary>
        public ulong[] Counts()
        {
            string[] answer = Ask("DUT_getBER:Lane1").Split(':');
            Assert.Equal("OK", answer[0]);
            return answer.Skip(1).Select(ulong.Parse).ToArray();
        }

        public void Dispose()
        {
            client.Close();
        }
    }
}
