// Stands in for the USB HID device library that the radio windows open their tuning knob
// through (listing devices, opening one by path, feature reports, input reports as
// DataReceived). A device stand-in: this machine has no such device, so the list is empty and
// opening a path fails as for a device that is gone.
using System;
using System.IO;

namespace RadioControl
{
    public class RadioPort : IDisposable
    {
        public delegate void DataReceivedHandler(byte[] data);

        public struct PortInfo
        {
            public string DevicePath;
            public ushort VendorId;
            public ushort ProductId;
        }

        public event DataReceivedHandler DataReceived;

        public RadioPort(string devicePath, bool useAsyncReads)
        {
            throw new IOException("No HID device at " + devicePath);
        }

        public static PortInfo[] AllDevices() => new PortInfo[0];

        public static PortInfo[] GetDevices() => AllDevices();

        public void SetFeature(byte[] report)
        {
            throw new IOException("HID device gone");
        }

        public void Send(byte[] report) => SetFeature(report);

        public void Dispose()
        {
        }

        public void endReadLoop() => Dispose();
    }
}
