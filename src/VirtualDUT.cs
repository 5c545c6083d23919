/*
 * Simulates a device under test that a BERT reads bit and error counts from. A 50 ms timer calls
 * UpdateCounters, which adds the bits the set data rate passes in the elapsed time, splits them
 * evenly into ones and zeros, and adds errors drawn around rate times error ratio. The network
 * listening thread calls executeCommand for each parsed command. A command either answers from the
 * same counters, under a lock on the counter object, or changes the lane, mode, ratio or
 * connection. Public methods also set the data rate and ratio, insert single errors and reset the
 * counters.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using System.Timers;
using System.Threading;
using Timer = System.Timers.Timer;

namespace VirtualDUTdemo
{
    class VirtualDUT : IDisposable
    {
        /// <summary>
        /// Command names the client sends; the switch in executeCommand compares them exactly, case
        /// included.
        /// </summary>
        public struct Commands
        {
            public const string getBER = "DUT_getBER";
            public const string syncPattern = "DUT_syncPattern";
            public const string setDeviceMode = "DUT_setDeviceMode";
            public const string disconnect = "DUT_disconnect";
            public const string init = "DUT_Init";
            public const string setErrorRatio = "DUT_setSimulatedErrorRatio";
        }

        private readonly IGUI gui;
        public readonly NetworkInterface networkInterfaceToBERT;

        /// <summary>
        /// Shared by the timer thread and the network thread; every read and change of its fields
        /// in this class happens under lock(counter).
        /// </summary>
        private ErrorCounter counter;
        /// <summary>
        /// Stopwatch milliseconds up to which bits have been counted; each update counts only the
        /// time since this mark.
        /// </summary>
        private ulong lastTimeStemp;
        private Random randomNumberGenerator;
        private Stopwatch stopwatch;
        private Timer counterUpdateTimer;
        /// <summary>
        /// Set by UpdateCounters around its locked section; the getBER command waits while it is
        /// set before taking the lock.
        /// </summary>
        private bool countersAreLocked;

        /// <summary>
        /// Fractional errors carried from one update to the next, so low ratios still yield whole
        /// errors over time.
        /// </summary>
        private double temporaryErrorAccumulator;

        public double targetDataRateBitPerSecond { get; private set; }
        public double targetErrorRatio { get; private set; }
        public string deviceMode { get; private set; }
        public string lane { get; private set; }

        private const int updateCounterIntervalMillis = 50;

        /// <summary>
        /// Values offered to the GUI. Data rates and device modes are accepted only if they appear
        /// in these lists, but SetErrorRatio takes any number that parses.
        /// </summary>
        private readonly string[] possibleErrorRatios = { "0.0", "1e-12", "1e-11", "1e-10", "4.7e-9", "1e-9", "1e-8", "1e-7", "1e-6", "1e-5", "1e-4", "1e-3", "1e-2", "0.5" };
        private readonly string[] possibleDataRates = { "5.0e9", "1.0e10", "6.4e10", "1.0e11" };
        private readonly string[] possibleDeviceModes = { "Mode1", "Mode2" };

        public VirtualDUT(IGUI form)
        {
            gui = form;
            networkInterfaceToBERT = new NetworkInterface(this, gui);
            randomNumberGenerator = new Random();
            stopwatch = Stopwatch.StartNew();
            counter = new ErrorCounter();
            deviceMode = possibleDeviceModes[0];
            targetDataRateBitPerSecond = double.Parse(possibleDataRates.ElementAt(2), CultureInfo.InvariantCulture);//item3: 6.4e10
            targetErrorRatio = double.Parse(possibleErrorRatios.ElementAt(0), CultureInfo.InvariantCulture);//item1: 0.0
            // Counting starts at construction: the stopwatch and lastTimeStemp both begin at 0, so
            // the first tick counts the milliseconds since then.
            counterUpdateTimer = new Timer(updateCounterIntervalMillis);
            counterUpdateTimer.Elapsed += new ElapsedEventHandler(timer_ElapsedEvent);
            counterUpdateTimer.Start();
        }

        private void timer_ElapsedEvent(object sender, ElapsedEventArgs e)
        {
            UpdateCounters();
        }

        public void StartWaitingForBERTtoConnect()
        {
            gui.setStatus("Waiting for BERT to connect...");
            networkInterfaceToBERT.StartWaitingForClientToConnect();
        }

        public void StopWaitingForBERTtoConnect()
        {
            gui.setStatus("No longer waiting for BERT");
            networkInterfaceToBERT.StopWaitingForClientToConnect();
        }

        public void DisconnectFromBERT()
        {
            gui.setStatus("Disconnected from BERT");
            networkInterfaceToBERT.DisconnectFromClient();
        }

        /// <summary>
        /// Ends the current connection and opens a new listener. When a client was connected,
        /// DisconnectFromClient has already cleared isWaiting, so the stop call does nothing. When
        /// none was connected, the stop call closes the waiting listener before a new one opens on
        /// the same port.
        /// </summary>
        public void ResetConnection()
        {
            DisconnectFromBERT();
            gui.connectionStatusChanged(false);
            StopWaitingForBERTtoConnect();
            StartWaitingForBERTtoConnect();

        }

        /// <summary>
        /// Runs one command and returns the reply fields. The first field starts as ERROR and
        /// becomes OK on success, while a failure appends a reason. Example: "DUT_getBER:3" returns
        /// OK, comparedOnes, comparedZeros, erroredOnes and erroredZeros, and "DUT_foo" returns
        /// ERROR and UNKNOWN COMMAND.
        /// </summary>
        public List<string> executeCommand(string command, List<string> parameterList)
        {
            List<string> responseText = new List<string>();
            responseText.Add("ERROR");

            switch (command)
            {
                case Commands.getBER:
                    if (parameterList.Count == 1)
                    {
                        // The lane is stored and shown only; the same counters are reported
                        // whatever lane is named.
                        lane = parameterList[0];
                        gui.updateLane(lane);

                        while (countersAreLocked) { };//wait until the counters are unlocked

                        lock (counter)//locks counter from getting changes while executing the data aquisition
                        {
                            responseText[0] = "OK";
                            responseText.Add(counter.comparedOnes.ToString());
                            responseText.Add(counter.comparedZeros.ToString());
                            responseText.Add(counter.erroredOnes.ToString());
                            responseText.Add(counter.erroredZeros.ToString());
                        }
                    }
                    else
                        responseText.Add("INVALID NUMBER OF PARAMETERS");
                    break;
                case Commands.syncPattern:
                    if (parameterList.Count == 1)
                    {
                        lane = parameterList[0];
                        gui.updateLane(lane);
                        gui.updateErrorRatio(possibleErrorRatios[0]);
                        gui.synchronized();
                        gui.log("Message from VirtualDUT: synchronized by BERT");
                        responseText[0] = "OK";
                    }
                    else
                        responseText.Add("INVALID NUMBER OF PARAMETERS");
                    break;
                case Commands.setDeviceMode:
                    if (parameterList.Count == 1)
                    {
                        if (possibleDeviceModes.Contains(parameterList[0]))
                        {
                            deviceMode = parameterList[0];
                            gui.updateDeviceMode(deviceMode);
                            gui.log("Message from VirtualDUT: device mode set by BERT to " + deviceMode);
                            responseText[0] = "OK";
                        }
                        else
                            responseText.Add("UNKNOWN DEVICEMODE");
                    }
                    else
                        responseText.Add("INVALID NUMBER OF PARAMETERS");
                    break;
                case Commands.disconnect:
                    // ResetConnection aborts the listening thread, which is the thread running
                    // this method. It therefore runs on a thread of its own, so that this method
                    // can return OK.
                    Thread myThread = new Thread(new ThreadStart(ResetConnection));
                    myThread.Start();//just start and forget
                    responseText[0] = "OK";
                    break;
                // Logs every parameter sent with the command; their number is not checked.
                case Commands.init:
                    gui.log("");
                    gui.log("_-_-INIT-_-_-INIT-_-_-INIT-_-_-INIT-_-_-INIT-_-_-INIT-_-_");
                    gui.log("Data from BERT: ");
                    foreach (string s in parameterList)
                    {
                        gui.log(" - " + s);
                    }
                    gui.log("_-_-_-_-_-_-_-_-_-_-_-_-_-_-_-_-_-_-_-_-_-_-_-_-_-_-_-_-_");
                    gui.log("");
                    responseText[0] = "OK";
                    break;
                case Commands.setErrorRatio:
                    if (parameterList.Count == 1)
                    {
                        // The reply is OK only when the value parses as a number, and the GUI then
                        // shows the string exactly as sent.
                        if (SetErrorRatio(parameterList[0]))
                        {
                            gui.updateErrorRatio(parameterList[0]);
                            responseText[0] = "OK";
                        }
                        else
                            responseText.Add("INVALID ERROR RATIO");
                    }
                    else
                        responseText.Add("INVALID NUMBER OF PARAMETERS");
                    break;
                default:
                    responseText.Add("UNKNOWN COMMAND");
                    break;
            }
            return responseText;
        }

        /// <summary>
        /// Called by the timer every 50 ms. Example at 6.4e10 bit/s with 50 ms elapsed:
        /// monitoredBits is 3.2e9, split into 1.6e9 ones and 1.6e9 zeros. With a ratio of 1e-9, 3.2
        /// errors are expected before the random spread.
        /// </summary>
        public void UpdateCounters()
        {
            countersAreLocked = true;

            lock (counter)
            {
                // Measured from the stopwatch rather than assumed to be 50 ms, so late ticks still
                // count the real elapsed time.
                ulong timeDiff = (ulong)stopwatch.ElapsedMilliseconds - lastTimeStemp;
                lastTimeStemp += timeDiff;
                ulong monitoredBits = (ulong)Math.Round(timeDiff * targetDataRateBitPerSecond / 1000.0);
                // Odd counts give the extra bit to ones: 5 bits become 3 ones (2.5 rounded away
                // from zero) and 2 zeros, so ones plus zeros equal monitoredBits. Errors below are
                // split the same way.
                counter.comparedOnes += (ulong)Math.Round(monitoredBits / 2.0, MidpointRounding.AwayFromZero);
                counter.comparedZeros += monitoredBits - (ulong)Math.Round(monitoredBits / 2.0, MidpointRounding.AwayFromZero);
                double expectedErrorsWithoutGaussianBlur = monitoredBits * targetErrorRatio;
                ulong simulatedErroredNumberOfBits = GaussianBlurNumberOfErrors(expectedErrorsWithoutGaussianBlur);
                counter.erroredOnes += (ulong)Math.Round(simulatedErroredNumberOfBits / 2.0, MidpointRounding.AwayFromZero);
                counter.erroredZeros += simulatedErroredNumberOfBits - (ulong)Math.Round(simulatedErroredNumberOfBits / 2.0, MidpointRounding.AwayFromZero);
            }

            countersAreLocked = false;
        }

        /// <summary>
        /// Stops the timer while it works, zeroes the counters and moves lastTimeStemp to now, so
        /// the next update does not count the time before the reset.
        /// </summary>
        public void ResetCounters()
        {
            gui.log("Message from VirtualDUT: Reseting Counters");
            counterUpdateTimer.Stop();
            lock (counter)
            {
                counter.Reset();
                lastTimeStemp = (ulong)stopwatch.ElapsedMilliseconds;
            }

            counterUpdateTimer.Start();
        }

        /// <summary>
        /// Turns an expected error count into a whole number of errors. A draw from 0 to 493 picks
        /// the first table entry above it, and that entry's index minus 5 gives an offset in tenths
        /// of the expected count, from 0.5 to 1.5 times it. Example: a draw of 200 picks 297 at
        /// index 5, so the offset is 0; a draw of 2 picks 4 at index 0, giving half the expected
        /// count.
        /// </summary>
        private ulong GaussianBlurNumberOfErrors(double expectedNumberOfErrors)
        {
            int random = randomNumberGenerator.Next(0, 494);

            double errorBin = expectedNumberOfErrors / 10.0;
            double simulatedErrors = expectedNumberOfErrors;
            int[] gaussProbability = { 4, 17, 49, 109, 197, 297, 385, 445, 477, 490, 494 };

            foreach (int probability in gaussProbability)
            {
                if (random < probability)
                {
                    simulatedErrors = expectedNumberOfErrors + errorBin * (Array.IndexOf(gaussProbability, probability) - 5);
                    break;
                }
            }

            // The part below 1 is kept for later calls. Example: adding 0.3 per call returns 0
            // three times, then 1 on the fourth call with 0.2 left.
            temporaryErrorAccumulator += simulatedErrors;

            ulong feedToCounter = 0;

            while (temporaryErrorAccumulator >= 1)
            {
                feedToCounter += (ulong)Math.Floor(temporaryErrorAccumulator);
                temporaryErrorAccumulator -= Math.Floor(temporaryErrorAccumulator);
            }

            return feedToCounter;
        }

        public void InsertSingleError()
        {
            // Under the lock that UpdateCounters holds, because the timer thread changes the same
            // counters and uses the same random number generator.
            lock (counter)
            {
                // Next(1, 10) returns 1 to 9, so the five odd values put the error on a one bit
                // and the four even values on a zero bit.
                if (randomNumberGenerator.Next(1, 10) % 2 == 1)//generate single error
                {
                    // An error is counted only on a bit value that has been compared at least
                    // once.
                    if (counter.comparedOnes > 0)
                    {
                        gui.log("Message from VirtualDUT: Single error on a one bit");
                        ++counter.erroredOnes;
                    }
                }
                else if (counter.comparedZeros > 0)
                {
                    gui.log("Message from VirtualDUT: Single error on a zero bit");
                    ++counter.erroredZeros;
                }
            }
        }

        /// <summary>
        /// Returns false on a bad format, and the previous ratio is kept.
        /// </summary>
        public bool SetErrorRatio(string errorRatio)
        {
            gui.log("Message from VirtualDUT: error ratio set to " + errorRatio);
            try
            {
                // Parsed in the invariant culture, like data rates, so "4.7e-9" reads the same on
                // every machine.
                targetErrorRatio = Convert.ToDouble(errorRatio, CultureInfo.InvariantCulture);
                return true;
            }
            catch (FormatException)
            {
                gui.log("! Error in VirtualDUT: invalid error ratio entered");
                return false;
            }
        }

        /// <summary>
        /// Only the exact strings in possibleDataRates are accepted; anything else is ignored
        /// without a log line. The new rate applies from the next counter update.
        /// </summary>
        public void SetDataRate(string dataRate)
        {
            if (possibleDataRates.Contains(dataRate))
            {
                gui.log("Message from VirtualDUT: data rate set to " + dataRate);
                targetDataRateBitPerSecond = Convert.ToDouble(dataRate, CultureInfo.InvariantCulture);
            }
        }

        /// <summary>
        /// Returns the array itself, not a copy; its first entry is the ratio that syncPattern
        /// shows.
        /// </summary>
        public string[] GetPossibleErrorRatios()
        {
            return possibleErrorRatios;
        }

        /// <summary>
        /// Returns the array itself, not a copy, so changing an entry also changes which rates
        /// SetDataRate accepts.
        /// </summary>
        public string[] GetPossibleDataRates()
        {
            return possibleDataRates;
        }

        #region IDisposable Support
        /// <summary>
        /// Disposing the timer ends the counter updates; the sockets and threads of
        /// networkInterfaceToBERT are left as they are.
        /// </summary>
        public void Dispose()
        {
            counterUpdateTimer.Dispose();
        }
        #endregion
    }
}
