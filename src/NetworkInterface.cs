/*
 * Runs a TCP server for one client at a time and turns its text lines into VirtualDUT commands.
 * Starting opens a listener on the host's first IPv4 address and the GUI's port, and a background
 * waiting thread polls it for a connection request. Once a client is accepted, that thread starts
 * a background listening thread and ends. The listening thread reads ASCII commands ending in
 * '\n', splits them at ':', passes them to executeCommand and writes back the reply fields joined
 * by ':'. Stopping or disconnecting aborts these threads and closes the sockets; callers and both
 * threads share the socket fields, pendingData and the state flags.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace VirtualDUTdemo
{
    class NetworkInterface
    {
        private readonly VirtualDUT dut;
        private readonly IGUI gui;

        /// <summary>
        /// Created on each start that is not already waiting; StopWaitingForClientToConnect and
        /// DisconnectFromClient stop it and set it to null.
        /// </summary>
        private TcpListener mySocket;
        private TcpClient clientSocket;
        private NetworkStream tcpStream;
        /// <summary>
        /// Text received past the last complete command. It is kept between reads so that a command
        /// split over TCP segments, or several commands in one segment, are framed correctly, and
        /// it is cleared on each accepted connection.
        /// </summary>
        private string pendingData = "";

        private Thread waitingThread;
        private Thread listeningThread;

        /// <summary>
        /// Framing characters: '\n' ends each command and each reply, and ':' separates the command
        /// name from its parameters and reply fields from each other.
        /// </summary>
        public const char endOfTransmission = '\n';
        public const char beginOfParameter = ':';

        /// <summary>
        /// Refreshed from the GUI on each StartWaitingForClientToConnect call.
        /// </summary>
        public ushort portNr { get; set; } = 0;
        public IPAddress clientIPaddress { get; private set; } = IPAddress.None;
        private IPAddress myIPaddress = IPAddress.None;
        public bool isWaiting { get; private set; } = false;
        public bool isConnectedToClient { get; private set; } = false;

        public NetworkInterface(VirtualDUT owner, IGUI form)
        {
            dut = owner;
            gui = form;
            isWaiting = false;
            isConnectedToClient = false;
        }

        /// <summary>
        /// Resolves the local host name and returns the first IPv4 address in the order DNS lists
        /// them. It returns IPAddress.None when the list has no IPv4 entry.
        /// </summary>
        public IPAddress GetLocalIPaddress()
        {
            IPHostEntry host = Dns.GetHostEntry(Dns.GetHostName());

            IPAddress ip = IPAddress.None;
            foreach (IPAddress _ip in host.AddressList)
            {
                if (_ip.AddressFamily == AddressFamily.InterNetwork)
                {
                    ip = _ip;
                    break;
                }
            }
            return ip;
        }


        public void StartWaitingForClientToConnect()
        {
            // Port and address are read and shown on every call, even when a listener is already
            // waiting and the rest is skipped.
            portNr = gui.getPortNumber();

            myIPaddress = GetLocalIPaddress();
            gui.setServerIPaddress(myIPaddress.ToString());

            // The isWaiting guard keeps a second call from opening a second listener on the same
            // port.
            if (!isWaiting)
            {
                gui.log("Message from NetworkInterface: Server running at " + myIPaddress.ToString() + " and waiting on Port " + portNr.ToString() + " for a client to connect...");

                mySocket = new TcpListener(myIPaddress, portNr);

                isConnectedToClient = false;

                // The listener must be started before the thread runs, because WaitForClient calls
                // Pending, which throws on a listener that has not been started.
                mySocket.Start();
                waitingThread = new Thread(new ThreadStart(WaitForClient))
                {
                    IsBackground = true
                };
                waitingThread.Start();
                isWaiting = true;
            }
        }

        /// <summary>
        /// Aborts the waiting thread, then stops and drops the listener. It does nothing unless
        /// isWaiting is set and a waiting thread exists.
        /// </summary>
        public void StopWaitingForClientToConnect()
        {
            if (isWaiting)
            {
                isWaiting = false;
                if (waitingThread != null)
                {
                    try
                    {
                        waitingThread.Abort();
                    }
                    catch (ThreadAbortException ex)
                    {
                        gui.log("! Error in NetworkInterface: " + ex.ToString());
                    }
                    finally
                    {
                        // In the finally block, so the listener is stopped and released whatever
                        // the Abort call did.
                        waitingThread = null;

                        if (mySocket != null)
                        {
                            mySocket.Stop();
                            mySocket = null;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Aborts the listening thread and closes the client socket. It also stops the listener and
        /// clears isWaiting, so no new client is accepted until StartWaitingForClientToConnect runs
        /// again, as ResetConnection in VirtualDUT does. When no client is connected it only logs.
        /// </summary>
        public void DisconnectFromClient()
        {
            if (isConnectedToClient)
            {
                isConnectedToClient = false;
                if (listeningThread != null)
                {
                    gui.log("Message from NetworkInterface: Disconnected from Client");
                    try
                    {
                        listeningThread.Abort();
                    }
                    catch (ThreadAbortException ex)
                    {
                        gui.log("! Error in NetworkInterface: " + ex.ToString());
                    }
                    finally
                    {
                        listeningThread = null;

                        if (clientSocket != null)
                        {
                            clientSocket.Close();
                            clientSocket = null;
                        }

                        if (mySocket != null)
                        {
                            mySocket.Stop();
                            mySocket = null;
                        }
                        isWaiting = false;
                    }
                }
            }
            else
                gui.log("! Error in NetworkInterface: already disconnected from Client");
        }

        /// <summary>
        /// Body of the waiting thread. It polls Pending instead of blocking in AcceptTcpClient, so
        /// AcceptTcpClient runs only when a request is queued. After a successful accept it hands
        /// over to a new listening thread and returns, and isWaiting stays set.
        /// </summary>
        private void WaitForClient()
        {
            try
            {
                while (true)//run forever until the thread gets aborted
                {
                    if (!isConnectedToClient)
                    {
                        if (mySocket.Pending())
                        {
                            AcceptPendingConnectionRequest();

                            // AcceptPendingConnectionRequest set this flag from the accepted
                            // socket's Connected state; when it is false the loop keeps polling
                            // for the next request.
                            if (isConnectedToClient)
                            {
                                // The remote end point of a TCP socket is an IPEndPoint, so the
                                // cast yields the client's address.
                                clientIPaddress = ((IPEndPoint)clientSocket.Client.RemoteEndPoint).Address;

                                gui.log("Message from NetworkInterface: Connected to client at " + clientIPaddress.ToString());
                                gui.setStatus("Connected to BERT at " + clientIPaddress.ToString());
                                gui.setClientIPaddress(clientIPaddress.ToString());
                                gui.connectionStatusChanged(true);

                                //after a client is connected, this thread will start to listen for data from the client and respond accordingly
                                listeningThread = new Thread(new ThreadStart(ListenToClient))
                                {
                                    IsBackground = true
                                };
                                listeningThread.Start();
                                break;
                            }
                            else
                            {
                                gui.log("Message from NetworkInterface: Attempted client connection failed");
                                gui.setStatus("Attempted BERT connection failed");
                            }
                        }
                    }
                    else
                        break;
                }
            }
            catch (ThreadAbortException ex)
            {
                gui.log("Message from NetworkInterface: waiting thread aborted (not an error), no longer waiting for a client " + ex.ToString());
            }
            catch (Exception ex)
            {
                gui.log("! Error in NetworkInterface: " + ex.ToString());
            }
        }

        private void ListenToClient()
        {
            // Polls Available rather than blocking; a closed peer is noticed when the socket polls
            // readable with nothing to read, or when a read or write throws.
            while (clientSocket.Connected)
            {
                try
                {
                    // Checking pendingData as well handles a command that arrived in the same
                    // segment as the previous one. When "DUT_getBER:1\nDUT_getBER:1\n" is read at
                    // once, the second line waits in pendingData while Available is already 0.
                    if (clientSocket.Available > 0 || pendingData.Contains(endOfTransmission))
                    {
                        string receivedData = ReceiveClientDataAsString();

                        string command = "";
                        List<string> parameters = new List<string>();

                        SeperateParametersFromCommand(receivedData, ref command, ref parameters);

                        // The reply list starts with OK or ERROR, followed by data or a reason.
                        List<string> responseText = dut.executeCommand(command, parameters);

                        // Example: a reply list of OK, 10, 12, 0, 1 is sent as "OK:10:12:0:1".
                        string response = string.Join(beginOfParameter.ToString(), responseText.ToArray());

                        SendResponse(response);
                    }
                    else if (clientSocket.Client.Poll(0, SelectMode.SelectRead) && clientSocket.Available == 0)
                        break;
                }
                catch (ThreadAbortException ex)
                {
                    gui.log("Message from NetworkInterface: listening thread aborted (not an error), no longer listening to the client " + ex.ToString());
                    break;
                }
                catch (Exception ex)
                {
                    gui.log("! Error in NetworkInterface: " + ex.ToString());
                    break;
                }
            }

            // Runs once the loop has ended through a closed connection or a caught error.
            gui.setStatus("Connection to BERT lost");
        }

        /// <summary>
        /// Called only after Pending returned true, so the accept does not wait. Clearing
        /// pendingData keeps text left by a previous client out of the new client's first command.
        /// </summary>
        private void AcceptPendingConnectionRequest()
        {
            clientSocket = mySocket.AcceptTcpClient();
            tcpStream = clientSocket.GetStream();
            pendingData = "";

            isConnectedToClient = clientSocket.Connected;
        }

        private string ReceiveClientDataAsString()
        {
            // Reads until a '\n' ends the first command, so a command split across segments is
            // joined; what follows that '\n' is kept for the next call.
            while (!pendingData.Contains(endOfTransmission))
            {
                Byte[] fetchedBytes = new Byte[clientSocket.ReceiveBufferSize];
                int fetchedCount = tcpStream.Read(fetchedBytes, 0, clientSocket.ReceiveBufferSize);//read the incomming data
                // Read returns 0 only when the peer has closed its side, so the partial command in
                // pendingData can no longer be completed.
                if (fetchedCount == 0)
                    throw new IOException("the client closed the connection within a command");
                // ASCII decoding turns bytes above 127 into '?'. A '\r' before the '\n' is not
                // removed and stays at the end of the last field.
                pendingData += Encoding.ASCII.GetString(fetchedBytes, 0, fetchedCount);
            }

            // Example: with pendingData "DUT_Init:a\nDUT_g", this returns "DUT_Init:a" and leaves
            // "DUT_g" for the next call; the +1 skips the '\n' itself.
            string myCompleteMessage = pendingData.Substring(0, pendingData.IndexOf(endOfTransmission));
            pendingData = pendingData.Substring(myCompleteMessage.Length + 1);
            return myCompleteMessage;
        }

        /// <summary>
        /// Splits the text into the command name before the first ':' and the remaining fields as
        /// parameters, dropping empty fields. Example: "DUT_setDeviceMode:Mode2" gives
        /// DUT_setDeviceMode with parameter Mode2, and "DUT_Init:a::b" gives DUT_Init with a and b.
        /// Text without ':' is the whole command with no parameters.
        /// </summary>
        private void SeperateParametersFromCommand(string text, ref string command, ref List<string> parameters)
        {
            if (text.Contains(beginOfParameter))
            {
                command = text.Substring(0, text.IndexOf(beginOfParameter));
                parameters = text.Split(new char[] { beginOfParameter }, StringSplitOptions.RemoveEmptyEntries).ToList();
                parameters.RemoveAt(0);
            }
            else
            {
                command = text;
                parameters.Clear();
            }
        }

        /// <summary>
        /// Appends the '\n' that ends each reply and flushes so the reply goes out at once.
        /// </summary>
        private void SendResponse(string response)
        {
            Byte[] mybyte = Encoding.ASCII.GetBytes(response + endOfTransmission);
            tcpStream.Write(mybyte, 0, mybyte.Length);
            tcpStream.Flush();
        }
    }
}
