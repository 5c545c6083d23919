/*
 * Callbacks through which VirtualDUT and NetworkInterface read the port number and report log
 * lines, status, addresses, sync, error ratio, lane and mode. They are also called from the
 * network background threads.
 */
using System;

namespace VirtualDUTdemo
{
    interface IGUI
    {
        UInt16 getPortNumber();

        void log(string message);
        void setStatus(string status);
        void setServerIPaddress(string address);
        void setClientIPaddress(string address);

        void synchronized();
        void updateErrorRatio(string newErrorRatio);
        void connectionStatusChanged(bool connected);

        void updateLane(string lane);
        void updateDeviceMode(string deviceMode);
    }
}
