/*
 * Sends commands over one serial port and reads replies guarded by a 16-bit checksum from ADdb,
 * choosing and configuring the port itself. In auto mode the port is the first one in an ordered
 * list (the per-user registry default first) that has not already failed, and the line settings
 * come from AStaticConfig. Otherwise the port's current settings are kept. The public Write and
 * Read overloads open the port on demand, flush both buffers, then exchange bytes. Port access is
 * locked on the instance with Monitor, and ports that fail to open are skipped until
 * ResetPortSettings clears the list.
 */
using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;

namespace TorvaRia {
	public class AComPort : IDisposable {

		/// <summary>
		/// The following registry entries are located under:
		///    Software\Lantelin\Z-Mapper\<Value Names>
		/// </summary>
		const string kRegistryKey = @"Software\Lantelin\Z-Mapper";
		/// <summary>
		/// Value name under kRegistryKey in HKEY_CURRENT_USER; GetDefaultPort reads it and
		/// SaveDefaultPort writes it.
		/// </summary>
		const string kRegistryDefaultPortValueName = "DefaultComPort";


		/// <summary>
		/// Only decides whether DebugPrint also writes to the console; AUserFile.Log receives the
		/// text either way.
		/// </summary>
		static bool sDebugMode = false;
		public static bool DebugMode {
			get { return sDebugMode; }
			set { sDebugMode = value; }
		}

		/// <summary>
		/// Static and reset to false by the constructor, so creating any instance clears it for
		/// all.
		/// </summary>
		static bool sOfflineMode = false;
		public static bool OfflineMode {
			get { return sOfflineMode; }
			set { sOfflineMode = value; }
		}

        /// <summary>
        /// Decides whether GetPortDefaults picks a port and config defaults or reports the port's
        /// current settings, and whether failed ports are recorded.
        /// </summary>
        static bool sAutoConfigPort = true;

        public static bool AutoConfigPort
        {
            get { return sAutoConfigPort; }
            set { sAutoConfigPort = value; }
        }
		SerialPort fSerialPort;


		IReconnectDialog fReconnectDialog;
		public IReconnectDialog ReconnectDialog {
			get { return fReconnectDialog; }
		}

        /// <summary>
        /// Static, so every instance shares it; GetPortDefaults and TryOpenSinglePort set it before
        /// throwing.
        /// </summary>
        static string sLastErrorMsg = "";
        public static string LastErrorMsg
        {
            get { return sLastErrorMsg; }
            set { sLastErrorMsg = value; }
        }


        /// <summary>
        /// Ports that failed to open or were marked bad; in auto mode GetPortDefaults skips them
        /// until ResetPortSettings empties the list.
        /// </summary>
        List<string> fUnsuccessfulPortNames = new List<string>();
		public AComPort(IReconnectDialog reconnectDialog) {
			fSerialPort = new SerialPort();
			// With a 100 ms ReadTimeout, SerialPort.Read throws TimeoutException when no byte
			// arrives in that time, so a silent device ends Read quickly; the 10 second check
			// there only bounds slowly trickling replies.
			fSerialPort.ReadTimeout = 100;
			fReconnectDialog = reconnectDialog;
			sOfflineMode = false;
		}


		/// <summary>
		/// Moves the default port to the front and reverses the rest, e.g. COM1, COM2, COM3 with
		/// default COM2 becomes COM2, COM3, COM1. If the default is absent, the system order is
		/// returned unchanged.
		/// </summary>
		public List <string> GetOrderedComPortList() {
			List <string> ports = new List<string>();
			ports.AddRange(SerialPort.GetPortNames());
            
            string defaultPort = GetDefaultPort();
            
            // The registry value wins; the config default is used only when none was saved or it
            // could not be read.
            if (null == defaultPort) {
				defaultPort = AStaticConfig.GetStr(AStaticConfig.kDefaultComPort);
			}
			if (ports.Contains(defaultPort)) {
				ports.Remove(defaultPort);
				ports.Reverse();
				ports.Insert(0, defaultPort);
			}
			return ports;
		}

        /// <summary>
        /// Always fills ports. In auto mode it returns the first port not in
        /// fUnsuccessfulPortNames, or throws when requireAvailPort is set and none is left, else
        /// returns "". Without auto mode it reads the live SerialPort settings back as strings.
        /// </summary>
        void GetPortDefaults(bool requireAvailPort, out string portName, out string bitsPerSec, out string dataBits, out string stopBits, out string parity, out string flowControl, out List <string> ports) {
			portName = null;
			ports = GetOrderedComPortList();
            if (AutoConfigPort)
            {
                bool found = false;
                foreach (string port in ports)
                {
                    if (!fUnsuccessfulPortNames.Contains(port))
                    {
                        found = true;
                        portName = port;
                        break;
                    }
                }
                if (!found)
                {
                    if (requireAvailPort)
                    {
                        string portsStr = string.Join(", ", ports.ToArray());
                        sLastErrorMsg = string.Format("Tried all available ports ({0}), without success.",
                            portsStr);

						throw new Exception(sLastErrorMsg);
                    }
                    else
                    {
                        portName = "";
                    }
                }
                bitsPerSec = AStaticConfig.GetStr(AStaticConfig.kDefaultBitsPerSec);
                dataBits = AStaticConfig.GetStr(AStaticConfig.kDefaultDataBits);
                stopBits = AStaticConfig.GetStr(AStaticConfig.kDefaultStopBits);
                parity = AStaticConfig.GetStr(AStaticConfig.kDefaultParity);
                flowControl = AStaticConfig.GetStr(AStaticConfig.kDefaultFlowControl);
            }
            else
            {
                portName = fSerialPort.PortName;
                bitsPerSec = fSerialPort.BaudRate.ToString();
                dataBits = fSerialPort.DataBits.ToString();
                stopBits = StopBitsToStr(fSerialPort.StopBits);
                parity = fSerialPort.Parity.ToString();
                flowControl = FlowControlToStr(fSerialPort.Handshake);
            }
		}


        /// <summary>
        /// Clears only the failed-port list, so auto mode can try every port again; line settings
        /// are untouched.
        /// </summary>
        public void ResetPortSettings () {
            fUnsuccessfulPortNames.Clear();
        }

        public void TryOpenSinglePort(string portName)
        {
            // Closes any open port first, since SerialPort does not allow PortName to change while
            // open.
            Reset();
            string bitsPerSec;
            string dataBits;
            string stopBits;
            string parity;
            string flowControl;
            List<string> ports;

			string defaultPortName;
			// requireAvailPort is true, so in auto mode this throws once every listed port has
			// failed, even if the caller passed a portName.
			GetPortDefaults(true, out defaultPortName, out bitsPerSec, out dataBits, out stopBits, out parity, out flowControl, out ports);
			if (null == portName) {
				portName = defaultPortName;
			}

			// Without auto mode these strings came from the port itself, so the settings are
			// written back unchanged apart from the name.
			fSerialPort.PortName = portName;
            fSerialPort.BaudRate = int.Parse(bitsPerSec);
            fSerialPort.DataBits = int.Parse(dataBits);
            fSerialPort.StopBits = ParseStopBits(stopBits);
            fSerialPort.Parity = ParseParity(parity);
            fSerialPort.Handshake = ParseFlowControl(flowControl);
            try
            {
                fSerialPort.Open();
            }
            catch
            {
                sLastErrorMsg = string.Format("Failed to connect on port {0}.", fSerialPort.PortName);
                Reset();

                if (AutoConfigPort)
                {
                    // Recording the name makes the next TryOpenSinglePort() pick the following
                    // port in the ordered list.
                    fUnsuccessfulPortNames.Add(fSerialPort.PortName);
                }
                // Rethrows the original exception from Open with its stack, after the message and
                // failed list are updated.
                throw;
            }
            
        }

        public void TryOpenSinglePort()
        {
            TryOpenSinglePort(null);
        }

        public static void DebugPrint(string prefix) {
			DebugPrint(prefix, new byte[0]);
		}
		/// <summary>
		/// Appends each byte as two hex digits and a space, e.g. "Write: " with 0x0A, 0xFF gives
		/// "Write: 0A FF ".
		/// </summary>
		public static void DebugPrint(string prefix, byte[] data) {
			StringBuilder print = new StringBuilder(prefix);
			foreach (byte bp in data) {
				print.Append(bp.ToString("X2") + " ");
			}
			if (sDebugMode) {
				Console.WriteLine(print.ToString());
			}
			AUserFile.Log(print.ToString());
		}

		void Write(byte[] data) {

			// Logged before the connection check, so a rejected write still appears in the log.
			DebugPrint("Write: ", data);

			if (IsConnected()) {
			}
			else {
				throw new Exception("Can't write when not connected");
			}

			Monitor.Enter(this);
			try {
				fSerialPort.Write(data, 0, data.Length);
			}
			finally {
				Monitor.Exit(this);
			}
		}

		public long GetMsTickCount() {
			// DateTime ticks are 100 ns, so dividing by 10000 gives milliseconds of wall-clock
			// time.
			return DateTime.Now.Ticks / 10000;
		}

		/// <summary>
		/// Fills bytes from index 0, each SerialPort.Read asking only for the remaining count, so
		/// readLength never passes expectedLength. The lock is held per call, not for the whole
		/// loop. It returns true on a complete read and otherwise throws; a zero length returns
		/// true at once.
		/// </summary>
		bool Read(int expectedLength, byte[] bytes, string context) {

			if (IsConnected() ) {
			}
			else {
				throw new Exception("Can't read when not connected");
			}

            int offset = 0;
			int readLength = 0;
			bool success = false;
			
			long start;

			try {
				start = GetMsTickCount();
				while (readLength < expectedLength) {
					Monitor.Enter(this);
					int bytesRead;
					try {
						bytesRead = fSerialPort.Read(bytes, offset, expectedLength - readLength);
					}
					finally {
						Monitor.Exit(this);
					}
					readLength += bytesRead;
					offset += bytesRead;
					// Checked after each chunk, e.g. a start at 0 ms and a check at 10001 ms logs
					// the partial count and throws.
					if (10000 < GetMsTickCount() - start) {
						AUserFile.Log(string.Format("Read failed due to 10 second timeout, only received {0} of {1} expected ({2}).", readLength, expectedLength, context));
						throw new Exception("Failed to read from COM port -- timeout.");
					}
				}
				success = (readLength == expectedLength);
				DebugPrint("Read: ", bytes);
			}
			catch (Exception e) {
				AUserFile.Log(e.ToString());
				if (!success) {
					AUserFile.Log(string.Format("AComPort.Read expected length of {0} but received {1} ({2}).", expectedLength, readLength, context));
				}
				// bytes is a by-value parameter, so the resize only trims the local copy used for
				// the debug print; the caller's array keeps its length.
				Array.Resize(ref bytes, readLength);
				DebugPrint("Read: ", bytes);
				throw;
			}
			return success;
		}

		/// <summary>
		/// Case-sensitive names of the Parity members; any other string throws.
		/// </summary>
		Parity ParseParity(string parityStr) {
			switch (parityStr) {
				case "Even":
					return Parity.Even;
				case "Odd":
					return Parity.Odd;
				case "None":
					return Parity.None;
				case "Mark":
					return Parity.Mark;
				case "Space":
					return Parity.Space;
				default:
					throw new Exception("Unknown parity: " + parityStr);
			}
		}

		/// <summary>
		/// Accepts only "1", "1.5" and "2", so "None" from StopBitsToStr is rejected here.
		/// </summary>
		StopBits ParseStopBits(string stopBitsStr) {
			switch (stopBitsStr) {
				case "1":
					return StopBits.One;
				case "1.5":
					return StopBits.OnePointFive;
				case "2":
					return StopBits.Two;
				default:
					throw new Exception("Unknown stop bits: " + stopBitsStr);
			}
		}
		string StopBitsToStr(StopBits stopBits) {
			switch (stopBits) {
				case StopBits.None:
					return "None";
				case StopBits.One:
					return "1";
				case StopBits.OnePointFive:
					return "1.5";
				case StopBits.Two:
					return "2";
				default:
					throw new Exception(string.Format("Unrecognized stop bits setting: {0}.", stopBits.ToString()));
			}
		}
		/// <summary>
		/// "Hardware" means RTS/CTS; no string maps to RequestToSendXOnXOff.
		/// </summary>
		Handshake ParseFlowControl(string flowCtlStr) {
			switch (flowCtlStr) {
				case "Hardware":
					return Handshake.RequestToSend;
				case "Xon / Xoff":
					return Handshake.XOnXOff;
				case "None":
					return Handshake.None;
				default:
					throw new Exception("Unknown flow control: " + flowCtlStr);
			}
		}
		/// <summary>
		/// Handshake.RequestToSendXOnXOff has no case here and throws.
		/// </summary>
		string FlowControlToStr(Handshake flowCtl) {
			switch (flowCtl) {
				case Handshake.RequestToSend:
					return "Hardware";
				case Handshake.XOnXOff:
					return "Xon / Xoff";
				case Handshake.None:
					return "None";
				default:
					throw new Exception("Unknown flow control: " + flowCtl);
			}
		}


		#region . Coms interface .

		/// <summary>
		/// Only closes the port; the failed-port list and settings stay as they are.
		/// </summary>
		public void Reset() {
			Disconnect();
		}


		internal bool IsConnected() {
			bool isOpen;
			Monitor.Enter(this);
			try {
				isOpen = fSerialPort.IsOpen;
			}
			finally {
				Monitor.Exit(this);
			}
			return isOpen;
		}

		#endregion
		#region . IDisposable Members .

		/// <summary>
		/// fSerialPort is created in the constructor, so the null check only matters if it were
		/// cleared.
		/// </summary>
		public void Dispose() {
			if (null != fSerialPort) {
				fSerialPort.Dispose();
			}
		}
		#endregion
		/// <summary>
		/// Drops stale received and unsent bytes so an old reply is not taken as the answer to the
		/// next command.
		/// </summary>
		internal void DiscardAvailableBytes() {
			Monitor.Enter(this);
			try {
				fSerialPort.DiscardInBuffer();
				fSerialPort.DiscardOutBuffer();
			}
			finally {
				Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Sends the command followed by a 2-byte checksum, then reads a 2-byte reply. success
		/// reflects that two bytes arrived and that they match the sent checksum.
		/// </summary>
		public void Write(byte[] writeCmd, string context, out bool success) {
			// The first call may throw from TryOpenSinglePort, for example when every port has
			// already failed.
			EnsurePortOpen();
			DiscardAvailableBytes();
			int checkSum = ADdb.CalcChecksum(new byte[][] { writeCmd });
			byte[] checkSumBytes = new byte[2];
			ADdb.WriteInt16ToBytes(checkSum, checkSumBytes, 0);
			Write(writeCmd);
			Write(checkSumBytes);
			
			// A fresh buffer for the reply; checkSum keeps the sent value for the comparison.
			checkSumBytes = new byte[checkSumBytes.Length];
			success = Read(checkSumBytes.Length, checkSumBytes, context);
			int checkSumExpected = ADdb.ReadInt16FromBytes(checkSumBytes, 0);
			if (checkSumExpected != checkSum) {
				success = false;
			}
		}

		/// <summary>
		/// Checks and opens under the lock so two threads cannot both open the port; Monitor is
		/// reentrant, so the locked Disconnect inside TryOpenSinglePort works on the same thread.
		/// </summary>
		private void EnsurePortOpen()
		{
			Monitor.Enter(this);
			try
			{
			    if (!fSerialPort.IsOpen)
			    {
			        TryOpenSinglePort();
			    }
			}
			finally
			{
				Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Unlike Write, no checksum is appended to readCmd. The reply is bytes.Length payload
		/// bytes, then a 2-byte checksum that must equal ADdb's checksum over the command and the
		/// payload together.
		/// </summary>
		public void Read(byte[] readCmd, byte[] bytes, string context, out bool success) {
			EnsurePortOpen();
			DiscardAvailableBytes();
			Write(readCmd);
			success = Read(bytes.Length, bytes, context);
			byte[] checkSumBytes = new byte[2];
			if (!Read(checkSumBytes.Length, checkSumBytes, context)) {
				success = false;
			}
			int checkSumSeen = ADdb.ReadInt16FromBytes(checkSumBytes, 0);
			if (checkSumSeen != ADdb.CalcChecksum(new byte[2][] { readCmd, bytes })) {
				success = false;
			}
		}



        /// <summary>
        /// Errors from Close are logged and swallowed, so Reset and SetPortSettings carry on.
        /// </summary>
        internal void Disconnect()
        {

			Monitor.Enter(this);
			try {
				try
				{
				    if (fSerialPort.IsOpen)
				    {
				        fSerialPort.Close();
				    }
				}
				catch (Exception e)
				{
				    DebugPrint("Error trying to close serial port: " + e.ToString());
				}
			}
			finally {
				Monitor.Exit(this);
			}
        }

		/// <summary>
		/// Passes requireAvailPort false, so when every port has failed it returns portName ""
		/// instead of throwing.
		/// </summary>
		public void GetPortDefaultsSafe(out string portName, out string bitsPerSec, out string dataBits , out string stopBits, out string parity, out string flowControl, out List <string> ports) {
			GetPortDefaults(false, out portName, out bitsPerSec, out dataBits, out stopBits, out parity, out flowControl, out ports);
		}

		public void SetPortSettings(string portName, string bitsPerSec, string dataBits, string stopBits, string parity, string flowControl) {
			Monitor.Enter(this);
			try {
				// A reconnect attempt may have left the port open, and PortName cannot be changed
				// while it is.
				Disconnect();
				fSerialPort.PortName = portName;
				// int.Parse and the Parse helpers throw on bad strings; properties set before the
				// failing one keep their new values.
				fSerialPort.BaudRate = int.Parse(bitsPerSec);
				fSerialPort.DataBits = int.Parse(dataBits);
				fSerialPort.StopBits = ParseStopBits(stopBits);
				fSerialPort.Parity = ParseParity(parity);
				fSerialPort.Handshake = ParseFlowControl(flowControl);
			}
			finally {
				Monitor.Exit(this);
			}
		}

        /// <summary>
        /// Has an effect only in auto mode, matching the record kept on a failed open.
        /// </summary>
        internal void MarkPortAsBad() {
            if (AutoConfigPort) {
                fUnsuccessfulPortNames.Add(fSerialPort.PortName);
            }
        }

		/// <summary>
		/// CreateSubKey creates the key if needed; the saved name is put first by
		/// GetOrderedComPortList next time.
		/// </summary>
		internal void SaveDefaultPort() {
			RegistryKey key = Registry.CurrentUser.CreateSubKey(kRegistryKey);
			try {
				key.SetValue(kRegistryDefaultPortValueName, fSerialPort.PortName);
			}
			finally {
				key.Close();
			}
		}
		/// <summary>
		/// Returns null when the key or value is missing or reading fails, including a value that
		/// is not a string, whose cast throws and is caught.
		/// </summary>
		private string GetDefaultPort()
		{
			RegistryKey key = Registry.CurrentUser.OpenSubKey(kRegistryKey);
			if (key != null)
			{
				try
				{
					try
					{
						return (string)key.GetValue(kRegistryDefaultPortValueName);
					}
					finally
					{
						key.Close();
					}
				}
				catch
				{
					return null;
				}
			}
			else
			{
				return null;
			}
		}

    }
}
