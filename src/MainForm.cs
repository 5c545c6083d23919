using System;
using System.Windows.Forms;

namespace VirtualDUTdemo
{
    public partial class MainForm : Form, IGUI
    {
        /// <summary>
        /// Created in the constructor and disposed in Dispose. Every IGUI callback below may arrive
        /// on a worker thread that VirtualDUT owns.
        /// </summary>
        private readonly VirtualDUT dut;

        /// <summary>
        /// Constructor
        /// </summary>
        public MainForm()
        {
            InitializeComponent();

            // Set masked text boxes to reasonable values
            this.maskedTextBoxPort.ValidatingType = typeof(UInt16);
            // 8080 fits the four-digit mask. A five-digit default would not display in full.
            this.maskedTextBoxPort.Text = "8080";
            this.textBoxLocalIP.Text = "127.0.0.1";
            this.buttonDisconnect.Enabled = false;

            // Built after InitializeComponent and the default texts, so the controls exist before
            // the DUT can report back through IGUI.
            dut = new VirtualDUT(this);
        }

        /// <summary>
        /// Clean up any resources being used
        /// </summary>
        /// <param name="disposing">True if managed resources should be disposed</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                // The DUT is disposed only when managed disposal runs and the designer container
                // exists. Both are disposed before the base form.
                dut.Dispose();
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Form is loading 
        /// </summary>
        private void MainForm_Load(object sender, EventArgs e)
        {
            //initialize the combo box
            comboBoxErrorRatio.Items.Clear();
            // GetPossibleErrorRatios must return at least one entry, because the next line reads
            // Items[0].
            comboBoxErrorRatio.Items.AddRange(dut.GetPossibleErrorRatios());
            // Setting SelectedItem raises SelectedIndexChanged. That pushes the first ratio to the
            // DUT and shows "Out of Sync" before listening starts.
            comboBoxErrorRatio.SelectedItem = comboBoxErrorRatio.Items[0];
            //wait for connection from BERT
            dut.StartWaitingForBERTtoConnect();
        }

        // -------------------------------------------------------------------------
        #region Control Events

        /// <summary>
        /// Event for the "Reset Connection" button click
        /// </summary>
        private void buttonDisconnect_Click(object sender, EventArgs e)
        {
            // The button stays disabled until connectionStatusChanged(true) enables it again when
            // the BERT reconnects.
            this.buttonDisconnect.Enabled = false;
            dut.ResetConnection();
        }

        /// <summary>
        /// Event for the "Insert Error" button click
        /// Inserts a single bit error
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonInsertSingleError_Click(object sender, EventArgs e)
        {
            dut.InsertSingleError();
        }

        /// <summary>
        /// Event for the "Clear Log" button click
        /// Log is been cleared
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonClearLog_Click(object sender, EventArgs e)
        {
            textBoxLog.Clear();
        }

        /// <summary>
        /// Event for when the user changes the combo box selection
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comboBoxErrorRatio_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Any new ratio invalidates the tester's sync. The label stays red until the DUT calls
            // synchronized().
            dut.SetErrorRatio(this.comboBoxErrorRatio.SelectedItem.ToString());
            this.labelSynchronizationStatus.Text = "Out of Sync";
            this.labelSynchronizationStatus.ForeColor = System.Drawing.Color.Red;
        }

        /// <summary>
        /// Event for when the texts in the combo box changed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comboBoxErrorRatio_TextUpdate(object sender, EventArgs e)
        {
            // TextUpdate fires on every keystroke. The raw, possibly partial text is passed on,
            // and the DUT decides what to do with it.
            dut.SetErrorRatio(this.comboBoxErrorRatio.Text);
            this.labelSynchronizationStatus.Text = "Out of Sync";
            this.labelSynchronizationStatus.ForeColor = System.Drawing.Color.Red;
        }

        /// <summary>
        ///  Event for the "Reset Counters" button click
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonResetCounters_Click(object sender, EventArgs e)
        {
            dut.ResetCounters();
        }

        /// <summary>
        /// Event for the "Show / Hide Log" button click
        /// Logwindow will be hided or visibled
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonHideShowLog_Click(object sender, EventArgs e)
        {
            // The designer starts the log hidden. Messages keep accumulating while it is
            // invisible.
            textBoxLog.Visible = !textBoxLog.Visible;
        }

        /// <summary>
        /// Event for the "Change Port" button click
        /// changes the port number to the current number which is put in the [maskedTextBoxPort]
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonChangePort_Click(object sender, EventArgs e)
        {
            // Stop any existing servers
            dut.DisconnectFromBERT();
            // Order matters here: drop the client, stop the listener, set the port, then listen
            // again. The new port takes effect only on the restart.
            dut.StopWaitingForBERTtoConnect();
            // This can be 0 if the box held nothing parseable.
            dut.networkInterfaceToBERT.portNr = getPortNumber();
            // Start the new server running to listen on the specified port
            dut.StartWaitingForBERTtoConnect();
        }

        /// <summary>
        /// Event for the "Form is closing ..."
        /// stops waiting for BERT and disconnects
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ServerMainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Listening stops before the disconnect, so no new connection can be accepted while
            // the form closes.
            dut.StopWaitingForBERTtoConnect();
            dut.DisconnectFromBERT();
        }
        #endregion
        // -------------------------------------------------------------------------
        /// <summary>
        /// Returns the current port number for this server
        /// </summary>
        public ushort getPortNumber()
        {
            // The mask "0000" allows at most four digits, so the result is in the range 0 to 9999,
            // well inside UInt16.
            ushort port;

            // Get the current port from the text box (sanity check if user only typed in
            // some characters for the port!)
            if (!UInt16.TryParse(maskedTextBoxPort.Text, out port))
            {
                // User didn't type in a valid value, so just reset the port
                maskedTextBoxPort.Text = "0000";
                // "0000" always parses to 0. For example, an empty box fails TryParse, is reset to
                // "0000", and 0 is returned.
                port = UInt16.Parse(maskedTextBoxPort.Text);
            }

            return port;
        }
        
        // -------------------------------------------------------------------------
        #region IGUI methods

        /// <summary>
        /// Adds a message to the log box
        /// </summary>
        public void log(string message)
        {
            // The newline is appended before the thread check, so the marshalled call receives the
            // message with the newline already attached.
            message += Environment.NewLine;

            // Controls may only be touched on the thread that created them. Calls from the DUT's
            // worker threads take the Invoke branch.
            if (!InvokeRequired)
            {
                // Safe to access the log textbox directly
                textBoxLog.Text += message;
            }
            else
            {
                // This thread is not the UI thread, so do thread marshalling using a delegate
                try
                {
                    // Invoke blocks the worker until the UI thread has run log. It throws
                    // ObjectDisposedException if the form is closing or already gone.
                    Invoke(new Action<string>(log), new object[] { message });
                }
                catch (ObjectDisposedException)   // This is caught in normal use - don't worry!
                {
                    // The form is closing or gone, and the text box may only be touched on the UI
                    // thread, so the message is dropped.
                }
                catch (Exception)
                {
                    // Likewise when the window handle no longer exists.
                }
            }
        }

        /// <summary>
        /// Changes the server status message in the status bar
        /// </summary>
        public void setStatus(string status)
        {
            if (!InvokeRequired)
            {
                // Safe to access the status bar directly
                statusStripLabel.Text = status;
            }
            else
            {
                // This thread is not the UI thread, so do thread marshalling using a delegate
                try
                {
                    Invoke(new Action<string>(setStatus), new object[] { status });
                }
                catch (ObjectDisposedException e)   // This is caught in normal use - don't worry!
                {
                    // log does its own thread check, so it can be called from this worker-thread
                    // path.
                    log("! Internal error:" + e.ToString());
                }
                catch (Exception e)
                {
                    log("! Internal error:" + e.ToString());
                }
            }
        }

        /// <summary>
        /// Changes the server IP address
        /// </summary>
        public void setServerIPaddress(string address)
        {
            if (!InvokeRequired)
            {
                // Safe to access the text box directly
                textBoxLocalIP.Text = address;
            }
            else
            {
                // This thread is not the UI thread, so do thread marshalling using a delegate
                try
                {
                    Invoke(new Action<string>(setServerIPaddress), new object[] { address });
                }
                catch (ObjectDisposedException e)   // This is caught in normal use - don't worry!
                {
                    log("! Internal error:" + e.ToString());
                }
                catch (Exception e)
                {
                    log("! Internal error:" + e.ToString());
                }
            }
        }

        /// <summary>
        /// Changes the client IP address
        /// </summary>
        public void setClientIPaddress(string address)
        {
            if (!InvokeRequired)
            {
                // Safe to access the text box directly
                textBoxRemotIP.Text = address;
            }
            else
            {
                // This thread is not the UI thread, so do thread marshalling using a delegate
                try
                {
                    Invoke(new Action<string>(setClientIPaddress), new object[] { address });
                }
                catch (ObjectDisposedException e)   // This is caught in normal use - don't worry!
                {
                    log("! Internal error:" + e.ToString());
                }
                catch (Exception e)
                {
                    log("! Internal error:" + e.ToString());
                }
            }
        }

        /// <summary>
        /// changes the synchronization status 
        /// </summary>
        public void synchronized()
        {
            if (!InvokeRequired)
            {
                // Safe to access the labels directly
                this.labelSynchronizationStatus.Text = "Synced by BERT";
                // Green "Synced by BERT" is the only state that clears the red "Out of Sync" set
                // by ratio changes.
                this.labelSynchronizationStatus.ForeColor = System.Drawing.Color.Green;
            }
            else
            {
                // This thread is not the UI thread, so do thread marshalling using a delegate
                try
                {
                    // This uses the parameterless Action overload because synchronized takes no
                    // arguments.
                    Invoke(new Action(synchronized));
                }
                catch (ObjectDisposedException e)   // This is caught in normal use - don't worry!
                {
                    log("! Internal error:" + e.ToString());
                }
                catch (Exception e)
                {
                    log("! Internal error:" + e.ToString());
                }
            }
        }

        /// <summary>
        /// changes the error ratio that DUT uses 
        /// </summary>
        /// <param name="newErrorRatio"></param>
        public void updateErrorRatio(string newErrorRatio)
        {
            if (!InvokeRequired)
            {
               // The loop selects the item whose text equals the new ratio. That selection raises
               // SelectedIndexChanged, which sends the ratio back to the DUT and marks the state
               // "Out of Sync".
               foreach(object s in this.comboBoxErrorRatio.Items)
              {
                    if(s.ToString() == newErrorRatio)
                    {
                        this.comboBoxErrorRatio.SelectedItem = s;
                    }
               }
               // Setting Text afterwards still shows the value when no list item matches it.
               this.comboBoxErrorRatio.Text = newErrorRatio;
            }
            else
            {
                // This thread is not the UI thread, so do thread marshalling using a delegate
                try
                {
                    // The ratio is passed through unchanged, so the UI-thread call runs the same
                    // matching loop.
                    Invoke(new Action<string>(updateErrorRatio), new object[] { newErrorRatio });
                }
                catch (ObjectDisposedException e)   // This is caught in normal use - don't worry!
                {
                    log("! Internal error:" + e.ToString());
                }
                catch (Exception e)
                {
                    log("! Internal error:" + e.ToString());
                }
            }
        }

        /// <summary>
        /// changes the enable stat of the reset connection button
        /// </summary>
        public void connectionStatusChanged(bool connected)
        {
            if (!InvokeRequired)
            {
                // Safe to access the button directly
                this.buttonDisconnect.Enabled = connected;
            }
            else
            {
                // This thread is not the UI thread, so do thread marshalling using a delegate
                try
                {
                    Invoke(new Action<bool>(connectionStatusChanged), new object[] { connected });
                }
                catch (ObjectDisposedException e)   // This is caught in normal use - don't worry!
                {
                    log("! Internal error:" + e.ToString());
                }
                catch (Exception e)
                {
                    log("! Internal error:" + e.ToString());
                }
            }
        }

        /// <summary>
        /// changes the lane status that DUT is using
        /// </summary>
        public void updateLane(string lane)
        {
            if (!InvokeRequired)
            {
                // Safe to access the label directly
                this.labelLane.Text = lane;
            }
            else
            {
                // This thread is not the UI thread, so do thread marshalling using a delegate
                try
                {
                    Invoke(new Action<string>(updateLane), new object[] { lane });
                }
                catch (ObjectDisposedException e)   // This is caught in normal use - don't worry!
                {
                    log("! Internal error:" + e.ToString());
                }
                catch (Exception e)
                {
                    log("! Internal error:" + e.ToString());
                }
            }
        }

        /// <summary>
        /// changes the device mode status that DUT is using
        /// </summary>
        public void updateDeviceMode(string deviceMode)
        {
            if (!InvokeRequired)
            {
                // Safe to access the label directly
                this.labelDeviceMode.Text = deviceMode;
            }
            else
            {
                // This thread is not the UI thread, so do thread marshalling using a delegate
                try
                {
                    Invoke(new Action<string>(updateDeviceMode), new object[] { deviceMode });
                }
                catch (ObjectDisposedException e)   // This is caught in normal use - don't worry!
                {
                    log("! Internal error:" + e.ToString());
                }
                catch (Exception e)
                {
                    log("! Internal error:" + e.ToString());
                }
            }
        }
        #endregion
    }
}
