/*
 * Drives an instrument over a serial port using a text protocol whose prompt is "> ". Each command
 * method takes a shared lock and resynchronizes by discarding buffers and sending carriage returns
 * until a prompt arrives. It then writes a short command and checks the echoed reply one character
 * at a time through Expect, which throws IOException on any mismatch. Replies come back as device
 * id strings, real-time data lines or a memory dump parsed into interval records. Only the
 * single-argument constructor opens the port, so after the two-argument one PortOpen must be
 * called before any command.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO.Ports;
using System.IO;
using System.Threading;
using System.Globalization;

namespace DalteVo.Kestrel
{
	public class IOManager : IDisposable
	{
		#region Initialization

		/// <summary>
		/// Uses a 3000 ms read timeout, then opens the port.
		/// </summary>
		public IOManager(String portName)
			: this(portName, 3000)
		{
			PortOpen();
		}

		public IOManager(String portName, Int32 readTimeout)
		{
			lock(_portLock)
			{
				port = new SerialPort(portName, 9600, Parity.None);
				port.Handshake = Handshake.None;
				port.DtrEnable = true;
				port.RtsEnable = false;
				port.WriteBufferSize = 1000;
				// The read buffer holds inputBufferSize plus 1024 bytes, so 66560 bytes.
				port.ReadBufferSize = inputBufferSize + 1024;
				port.ReadTimeout = readTimeout;
			}
		}

		#endregion

		#region Port Access

		public Boolean PortIsOpen
		{
			get { return port != null && port.IsOpen; }
		}

		public void PortOpen()
		{
			lock (_portLock)
			{
				if(port != null && !port.IsOpen)
					port.Open();
			}
		}

		public void PortClose()
		{
			lock (_portLock)
			{
				if (port != null && port.IsOpen)
				{
					try
					{
						port.Close();
					}
					catch (IOException)
					{
						// If Close throws IOException, the port is disposed instead so it is still
						// released.
						port.Dispose();
					}
				}
			}
		}

		#endregion

		#region IDisposable Implementation

		~IOManager()
		{
			Dispose(false);
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Called from the finalizer with false, so the port is left alone there; disposed is set
		/// on every call.
		/// </summary>
		private void Dispose(bool disposing)
		{
			if(!disposed)
			{
				if(disposing && port != null)
				{
					port.Dispose();
				}
			}
			disposed = true;
		}

		#endregion

		#region Helper Functions

		public static String[] GetPortNames()
		{
			String[] ports = SerialPort.GetPortNames();

			// Starts at -1 because it is incremented before use, keeping it equal to the index of
			// the current name.
			Int32 i = -1;

			if(ports.Length > 0)
			{
				foreach(String port in ports)
				{
					i++;

					if(port.Length > 0)
					{
						Char l = port[port.Length - 1];

						// A trailing non-digit is cut off once, e.g. "COM12x" becomes "COM12"; other
						// characters are kept.
						if(l > '9' || l < '0')
							ports[i] = port.Substring(0, port.Length - 1);
					}
				}
			}

			return ports;
		}

		#endregion

		#region Write Functions

		// attempt a full synchronization with the instrument.
		// we take our time, in case the instrument is busy.
		private void Synchronize()
		{
			port.DiscardInBuffer();
			port.DiscardOutBuffer();

			Thread.Sleep(1500);
			port.Write("\r");
			Thread.Sleep(1500);
			port.DiscardInBuffer();

			Thread.Sleep(1500);
			port.Write("\r");
			// Blocks until "> " arrives or the read timeout passes, which throws TimeoutException;
			// the three sleeps add up to 4.5 seconds.
			port.ReadTo("> ");
		}

		// attempt a fast synchronization with the instrument.  we don't
		// have time to take our time, so be quick about it.
		private void FastSynchronize()
		{
			port.DiscardInBuffer();
			port.DiscardOutBuffer();

			Thread.Sleep(250);
			port.Write("\r");
			Thread.Sleep(250);
			port.DiscardInBuffer();

			Thread.Sleep(250);
			port.Write("\r");
			// Same sequence as Synchronize, but the sleeps total only 0.75 seconds.
			port.ReadTo("> ");
		}

		public void ClearMemory()
		{
			lock (_portLock)
			{
				Synchronize();

				// The instrument echoes each character it receives, so every written character is
				// expected back.
				port.Write("A");
				Expect('A');
				port.Write("\r");
				Expect('\r');
				Expect('\n');
				// Waits 5 seconds for the clear to finish before reading "ok".
				Thread.Sleep(5000);
				Expect('o');
				Expect('k');
				Expect('\r');
				Expect('\n');
				Expect('>');
				Expect(' ');
			}
		}

		public void SetDateTime()
		{
			lock (_portLock)
			{
				TimeSpan timeSince2000 = DateTime.Now - NKDateTime.DateTime2000;
				// The cast drops fractional seconds; one day after DateTime2000 gives 86400 and
				// the command "D86400\r".
				Int32 secondsSince2000 = (Int32)timeSince2000.TotalSeconds;

				Synchronize();

				port.Write(String.Format("D{0}\r", secondsSince2000));
				// Consumes the echoed command up to its carriage return.
				port.ReadTo("\r");
				Expect('\n');
				Expect('o');
				Expect('k');
				Expect('\r');
				Expect('\n');
				Expect('>');
				Expect(' ');
			}
		}

		public void RestoreUnitsDefaults(Boolean metric)
		{
			lock (_portLock)
			{
				Synchronize();

				// R0 selects metric defaults and R1 the other set.
				if(metric)
					port.Write("R0\r");
				else
					port.Write("R1\r");

				port.ReadTo("\r");
				Expect('\n');
				Expect('o');
				Expect('k');
				Expect('\r');
				Expect('\n');
				Expect('>');
				Expect(' ');
			}
		}

		public void RestoreDefaultCalibration()
		{
			lock(_portLock)
			{
				Synchronize();

				port.Write("n&p\r");
				port.ReadTo("\r");
				Expect('\n');
				Expect('o');
				Expect('k');
				Expect('\r');
				Expect('\n');
				Expect('>');
				Expect(' ');
			}
		}

		#endregion Write Functions

		#region Read Functions

		public String ReadDeviceId()
		{
			String deviceId = String.Empty;

			lock (_portLock)
			{
				Synchronize();

				// "I?" is sent one character at a time with 100 ms gaps, unlike the fast variant,
				// which writes "I?\r" in one call.
				port.Write("I");
				Thread.Sleep(100);
				port.Write("?");
				Thread.Sleep(100);
				port.Write("\r");
				port.ReadTo("\r");
				Expect('\n');
				// Returns the text before "\r\n>"; the closing Synchronize then clears what
				// remains.
				deviceId = port.ReadTo("\r\n>");

				Synchronize();
			}

			return deviceId;
		}

        public KestrelMemory ReadMemory( ICallback callback )
        {
            lock (_portLock)
            {
                Synchronize();

                port.Write("b");
                Expect('b');
                port.Write("\r");
                Expect('\r');
                Expect('\n');
                Expect('>');
                Expect(' ');

                // The first line after the prompt lists the value types separated by commas, and
                // the second lists their units in the same order.
                String line = port.ReadLine();
                String[] valueTypes = line.Split(new Char[] { ',', '\r' }, StringSplitOptions.RemoveEmptyEntries);

                line = port.ReadLine();
                String[] valueUnits = line.Split(new Char[] { ',', '\r' }, StringSplitOptions.RemoveEmptyEntries);

                for (int i = 0; i < valueUnits.Length; i++)
                {
                    // Entries are never empty because of RemoveEmptyEntries; a leading '?' becomes
                    // a degree sign and "w/m?" becomes w/m².
                    if (valueUnits[i][0] == '?')
                        valueUnits[i] = "°" + valueUnits[i].Substring(1);
                    else if (valueUnits[i] == "w/m?")
                        valueUnits[i] = "w/m²";
                }

                List<IntervalData> intervals = new List<IntervalData>();
                intervals.Capacity = 2048;

                // Ends at the first line IntervalData rejects or at a read timeout; a cancel
                // request resynchronizes and returns null instead of a memory.
                while( true )
                {
                    try
                    {
                        line = port.ReadLine();
                        if( !IntervalData.IsIntervalData( line ) )
                            break;

                        intervals.Add( new IntervalData( line, valueTypes ) );

                        if (callback != null && callback.CancelRequested())
                        {
                            Synchronize();
                            return null;
                        }
                    }
                    catch (TimeoutException)
                    {
                        break;
                    }
                }

                KestrelMemory memory = new KestrelMemory();
                memory.IntervalSet = new IntervalSet( intervals.ToArray(), valueTypes, valueUnits );
                return memory;
            }
        }

		public String ReadDeviceIdForRealTimePolling()
		{
			String deviceId = String.Empty;
			lock (_portLock)
			{
				FastSynchronize();

				port.Write("I?\r");
				port.ReadTo("\r");
				Expect('\n');
				deviceId = port.ReadTo("\r\n>");
				FastSynchronize();
			}

			return deviceId;
		}

		public String ReadRealTimeData(char command, int readtimeout)
		{ 
			// Any command other than 'O' uses the S command.
			if( command == 'O' )
				return ReadRealTimeDataWithCommandO( readtimeout );
			else
				return ReadRealTimeDataWithCommandS( readtimeout );
		}

		private String ReadRealTimeDataWithCommandO( int readtimeout )
		{
			String receivedStr = string.Empty;

			// The caller's timeout is saved here and restored in the finally block, even when a
			// read throws.
			Int32 backupTimeout = port.ReadTimeout;
			lock (_portLock)
			{
				port.ReadTimeout = readtimeout;
				try
				{
					FastSynchronize();

					port.Write( "O\r" );
					// Skips everything up to the echo "O\r\n" and returns the single data line
					// that follows.
					port.ReadTo( "O\r\n" );
					receivedStr = port.ReadTo( "\r\n" ) ;
					Expect('>');
				}
				finally
				{
					port.ReadTimeout = backupTimeout;
				}
			}

			return receivedStr;
		}

		private String ReadRealTimeDataWithCommandS( int readtimeout )
		{
			StringBuilder receivedStr = new StringBuilder();

			Int32 backupTimeout = port.ReadTimeout;
			lock (_portLock)
			{
				port.ReadTimeout = readtimeout;
				try
				{
					FastSynchronize();

					port.Write( "S\r" );
					// The S reply is three lines, each added with AppendLine, so the result ends
					// in a newline.
					port.ReadTo( "S\r\n" );
					Expect('>');
					Expect(' ');
					receivedStr.AppendLine( port.ReadTo( "\r" ) ) ;
					Expect('\n');
					receivedStr.AppendLine( port.ReadTo( "\r" ) ) ;
					Expect('\n');
					receivedStr.AppendLine( port.ReadTo( "\r" ) ) ;
					Expect('\n');
					Expect('>');
				}
				finally
				{
					port.ReadTimeout = backupTimeout;
				}
			}

			return receivedStr.ToString();
		}

		#endregion

		#region Private Fields and Methods

		private void Expect(Char c)
		{
			// ReadChar blocks up to the read timeout; a wrong character is reported in hex.
			Char received = (Char)port.ReadChar();

			if(received != c)
			{
				throw new IOException(String.Format(CultureInfo.CurrentUICulture,
					"I/O error (expected '{0}' received '{1:x2}'", c, (Int32)received));
			}
		}

		// lock object for serializing access to the port
		private static Object _portLock = new Object();

        /// <summary>
        /// Also used to size the read buffer in the constructor.
        /// </summary>
        internal const int inputBufferSize = 65536;

        private SerialPort port;
        private Boolean disposed;
		#endregion
	}
}
