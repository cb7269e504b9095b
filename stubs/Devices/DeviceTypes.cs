// Stand-in for the clocking terminals and their SDKs, written from the project's callers: the event arguments,
// reader information and device settings the connections hand to the program.
using System;
using System.Collections.Generic;
using System.Data;

namespace DeviceConnections
{
    /// <summary>
    /// Finger reader models the program tells apart.
    /// </summary>
    public enum TypeDevicesModels
    {
        Unknown,
        SilkBio100,
        SilkBio110_H,
        SIL110H
    }

    /// <summary>
    /// What the terminal says of its finger reader.
    /// </summary>
    public class DeviceInfo
    {
        public TypeDevicesModels Model { get; set; }
    }

    /// <summary>
    /// A finger read at the terminal.
    /// </summary>
    public class FingerEventArgs : EventArgs
    {
        public int EnrollNumber { get; }
        public int FingerIndex { get; }
        public string Template { get; }

        public FingerEventArgs(int enrollNumber, int fingerIndex, string template)
        {
            EnrollNumber = enrollNumber;
            FingerIndex = fingerIndex;
            Template = template;
        }
    }

    /// <summary>
    /// A finger enrolled at the terminal.
    /// </summary>
    public class EnrollFingerEventArgs : FingerEventArgs
    {
        public int Flag { get; }

        public EnrollFingerEventArgs(int enrollNumber, int fingerIndex, string template, int flag)
            : base(enrollNumber, fingerIndex, template)
        {
            Flag = flag;
        }
    }

    /// <summary>
    /// A finger enrolled on a USB reader: the templates as tables of one row each (columns enrollNumber,
    /// template (base64), fingerIndex, length, flag).
    /// </summary>
    public class EnrollFingerUSBEventArgs : EventArgs
    {
        public IEnumerable<DataTable> TemplateEnroll { get; }

        public EnrollFingerUSBEventArgs(int enrollNumber, int fingerIndex, string template, int flag)
        {
            DataTable dt = new DataTable("Template");
            dt.Columns.Add("enrollNumber", typeof(int));
            dt.Columns.Add("template", typeof(string));
            dt.Columns.Add("fingerIndex", typeof(int));
            dt.Columns.Add("length", typeof(int));
            dt.Columns.Add("flag", typeof(int));
            dt.Rows.Add(enrollNumber, template, fingerIndex, template == null ? 0 : Convert.FromBase64String(template).Length, flag);
            TemplateEnroll = new[] { dt };
        }
    }

    /// <summary>
    /// A movement a terminal announces (who, when, how).
    /// </summary>
    public class DeviceConnVerifyEventArgs : EventArgs
    {
        public string IdDevice { get; set; }
        public int EnrollNumber { get; set; }
        public int VerifyMode { get; set; }
        public int InOutMode { get; set; }
        public DateTime Date { get; set; }
        public string WorkCode { get; set; }
    }

    /// <summary>
    /// The device the user picked in a screen, with the settings a connection needs to reach it.
    /// </summary>
    public class CurrentDeviceInfo
    {
        public string IdDevice { get; set; }
        public string IpMachine { get; set; }
        public int PortMachine { get; set; }
        public int PasswordMachine { get; set; }
        public int TimeAdjustMachine { get; set; }
        public string OIDGPRS { get; set; }
        public int AccessProfile { get; set; }
        public string AccessPassword { get; set; }
        public char GPRSEnabled { get; set; }
        public string Imei { get; set; }
        public int DeviceType { get; set; }
        public string programName { get; set; }
    }

    /// <summary>
    /// Fingerprint template formats (base64 text of a ZK or Anviz template to bytes).
    /// </summary>
    public class Base64ZKFP_FingerToBytes
    {
        public static byte[] Convert(string template) => string.IsNullOrEmpty(template) ? null : System.Convert.FromBase64String(template);
    }

    public class Base64AnvizFingerToBytes
    {
        public static byte[] Convert(string template) => string.IsNullOrEmpty(template) ? null : System.Convert.FromBase64String(template);
    }
}
