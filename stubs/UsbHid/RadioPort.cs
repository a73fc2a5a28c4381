// Stands in for the USB HID device library the radio windows use for the tuning knob (RadioPort),
// which no package serves. It finds HID devices through Linux's hidraw nodes (/sys/class/hidraw),
// writes reports to the device and hands each report it reads to DataReceived; null there means
// the device is gone. Where there are no hidraw nodes it finds no device.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Threading;

namespace RadioControl
{
    public class RadioPort : IDisposable
    {
        private const string HidrawClass = "/sys/class/hidraw";
        private const int ReportLength = 64;

        public delegate void DataReceivedHandler(byte[] data);

        public event DataReceivedHandler DataReceived;

        public class PortInfo
        {
            public string PortName;
            public int VendorId;
            public int ProductId;
            public string DevicePath => PortName;
        }

        private readonly FileStream stream;
        private volatile bool reading;

        public RadioPort(string portName, bool startReading)
        {
            stream = new FileStream(portName, FileMode.Open, FileAccess.ReadWrite, FileShare.ReadWrite, 1);
            if (startReading)
            {
                reading = true;
                new Thread(ReadLoop) { IsBackground = true }.Start();
            }
        }

        /// <summary>
        /// The HID devices present, with their vendor and product ids.
        /// </summary>
        public static PortInfo[] GetPorts()
        {
            var ports = new List<PortInfo>();
            if (!Directory.Exists(HidrawClass))
                return ports.ToArray();
            foreach (string node in Directory.GetDirectories(HidrawClass))
            {
                string uevent = Path.Combine(node, "device", "uevent");
                if (!File.Exists(uevent))
                    continue;
                foreach (string line in File.ReadAllLines(uevent))
                {
                    // HID_ID=bus:vendor:product, each in hex.
                    if (!line.StartsWith("HID_ID="))
                        continue;
                    string[] ids = line.Substring(7).Split(':');
                    if (ids.Length == 3)
                        ports.Add(new PortInfo
                        {
                            PortName = "/dev/" + Path.GetFileName(node),
                            VendorId = int.Parse(ids[1], NumberStyles.HexNumber),
                            ProductId = int.Parse(ids[2], NumberStyles.HexNumber)
                        });
                }
            }
            return ports.ToArray();
        }

        public static PortInfo[] AllDevices() => GetPorts();
        public static PortInfo[] GetDevices() => GetPorts();

        public void Write(byte[] data)
        {
            stream.Write(data, 0, data.Length);
            stream.Flush();
        }

        /// <summary>
        /// A feature report goes to the device like any other report here.
        /// </summary>
        public void SetFeature(byte[] report) => Write(report);

        public void Send(byte[] data) => Write(data);

        public void Close()
        {
            reading = false;
            stream.Dispose();
        }

        public void Dispose() => Close();

        public void endReadLoop() => Close();

        private void ReadLoop()
        {
            byte[] buffer = new byte[ReportLength];
            while (reading)
            {
                byte[] report;
                try
                {
                    int count = stream.Read(buffer, 0, buffer.Length);
                    if (count <= 0)
                        report = null;
                    else
                    {
                        report = new byte[count];
                        Array.Copy(buffer, report, count);
                    }
                }
                catch (Exception e) when (e is IOException || e is ObjectDisposedException)
                {
                    report = null;
                }
                if (!reading)
                    return;
                if (report == null)
                    reading = false;
                DataReceived?.Invoke(report);
            }
        }
    }
}
