// Stand-in for the OPOS POS printer control object (POS.Devices.OPOSPOSPrinterClass), with the
// members that PrintServerLib.Printing.OPOS calls. A device is a subfolder of the spool folder
// ($PRINTSPOOL, else "spool" in the working directory) named by its logical device name (LDN);
// what it prints is appended to <LDN>/opos.txt, one byte per character (escape sequences as sent),
// and each barcode as a readable line. An unknown LDN fails Open with a non-zero ResultCode.
using System;
using System.IO;
using System.Text;

namespace POS.Devices
{
    public class OPOSPOSPrinterClass
    {
        const int OPOS_SUCCESS = 0;
        const int OPOS_E_CLOSED = 101;
        const int OPOS_E_NOTCLAIMED = 103;
        const int OPOS_E_DISABLED = 105;
        const int OPOS_E_NOEXIST = 109;
        const int OPOS_S_CLOSED = 1;
        const int OPOS_S_IDLE = 2;

        private string device;
        private bool deviceEnabled;

        public int ResultCode { get; private set; }
        public int State { get; private set; } = OPOS_S_CLOSED;
        public bool Claimed { get; private set; }
        public int CharacterSet { get; set; }
        public int RotateSpecial { get; set; }

        /// <summary>"[Error]" until a device is open, as the control reports it.</summary>
        public string DeviceName
        {
            get { return device == null ? "[Error]" : Path.GetFileName(device); }
        }

        public bool DeviceEnabled
        {
            get { return deviceEnabled; }
            set
            {
                ResultCode = Claimed ? OPOS_SUCCESS : OPOS_E_NOTCLAIMED;
                if (Claimed)
                    deviceEnabled = value;
            }
        }

        public void Open(string DeviceName)
        {
            string spool = Environment.GetEnvironmentVariable("PRINTSPOOL");
            string folder = Path.Combine(string.IsNullOrEmpty(spool) ? "spool" : spool, DeviceName ?? "");
            if (string.IsNullOrEmpty(DeviceName) || !Directory.Exists(folder))
            {
                ResultCode = OPOS_E_NOEXIST;
                return;
            }
            device = folder;
            State = OPOS_S_IDLE;
            ResultCode = OPOS_SUCCESS;
        }

        public void ClaimDevice(int Timeout)
        {
            Claimed = device != null;
            ResultCode = Claimed ? OPOS_SUCCESS : OPOS_E_CLOSED;
        }

        public void ReleaseDevice()
        {
            ResultCode = Claimed ? OPOS_SUCCESS : OPOS_E_NOTCLAIMED;
            Claimed = false;
            deviceEnabled = false;
        }

        /// <summary>Releases the device if it is claimed, and closes it.</summary>
        public void Close()
        {
            ReleaseDevice();
            device = null;
            State = OPOS_S_CLOSED;
            ResultCode = OPOS_SUCCESS;
        }

        public void RotatePrint(int Station, int Rotation)
        {
            ResultCode = deviceEnabled ? OPOS_SUCCESS : OPOS_E_DISABLED;
        }

        public void PrintNormal(int Station, string Data)
        {
            Write(Data);
        }

        public void PrintImmediate(int Station, string Data)
        {
            Write(Data);
        }

        public void PrintBarCode(int Station, string Data, int Symbology, int Height, int Width, int Alignment, int TextPosition)
        {
            Write("[BARCODE " + Symbology + "] " + Data + "\n");
        }

        private void Write(string text)
        {
            if (!deviceEnabled)
            {
                ResultCode = OPOS_E_DISABLED;
                return;
            }
            File.AppendAllText(Path.Combine(device, "opos.txt"), text, Encoding.GetEncoding(28591));
            ResultCode = OPOS_SUCCESS;
        }
    }
}
