namespace BriviNix.TransPort
{
	using System;
	using System.ComponentModel;
	using System.IO.Ports;
	using System.Text;
	using System.Text.RegularExpressions;
	using System.Threading;

	/// <summary>
	/// Signature of the DataAvail event.
	/// </summary>
	public delegate void DataAvailEventHandler(object sender, DataAvailEventArgs e);

	/// <summary>
	/// Carries the bytes that arrived while no SendAndWait was waiting for a reply.
	/// </summary>
	public class DataAvailEventArgs : EventArgs
	{
		private byte[] _data;

		public DataAvailEventArgs(byte[] data)
		{
			this._data = data;
		}

		public byte[] Data()
		{
			return this._data;
		}
	}

	/// <summary>
	/// Serial port COM&lt;ComNumber&gt; with the line settings of SerialPort's defaults. A reader thread
	/// collects the received bytes: while SendAndWait waits they are matched against its pattern,
	/// otherwise they are raised through DataAvail on the thread that created the port.
	/// </summary>
	public class ComPort : Component
	{
		#region [Instance Variables]

		private SerialPort _port = null;
		private int _comNumber = 1;
		private Thread _reader = null;
		private bool _reading = false;
		/// <summary>
		/// The context of the thread that created the port (the form's UI thread). DataAvail is posted
		/// to it, never sent, so a SendAndWait that blocks that thread cannot dead-lock the reader.
		/// </summary>
		private SynchronizationContext _context = null;
		private object _sync = new object();
		private bool _waiting = false;
		private StringBuilder _received = new StringBuilder();
		private Match _lastMatch = Match.Empty;

		#endregion

		public event DataAvailEventHandler DataAvail;

		public ComPort(IContainer container)
		{
			container.Add(this);
			this._context = SynchronizationContext.Current;
		}

		#region [Properties]

		public int ComNumber
		{
			get { return this._comNumber; }
			set { this._comNumber = value; }
		}

		/// <summary>
		/// True opens the port (nothing happens while it is open already), false closes it. A port that
		/// cannot be opened throws.
		/// </summary>
		public bool Open
		{
			get { return this._port != null && this._port.IsOpen; }
			set
			{
				if (value)
				{
					if (this.Open)
						return;
					SerialPort port = new SerialPort("COM" + this._comNumber.ToString());
					port.ReadTimeout = 100;
					port.Open();
					this._port = port;
					this._reading = true;
					this._reader = new Thread(new ThreadStart(this.ReadLoop));
					this._reader.IsBackground = true;
					this._reader.Start();
				}
				else
					this.ClosePort();
			}
		}

		/// <summary>
		/// The match that ended the last successful SendAndWait.
		/// </summary>
		public Match WaitForLastMatch
		{
			get { return this._lastMatch; }
		}

		#endregion

		#region [Methods]

		/// <summary>
		/// True when COM&lt;number&gt; exists and can be opened.
		/// </summary>
		public bool PortInstalled(int number)
		{
			try
			{
				SerialPort port = new SerialPort("COM" + number.ToString());
				port.Open();
				port.Close();
				return true;
			}
			catch
			{
				return false;
			}
		}

		public void Put(string text)
		{
			this._port.Write(text);
		}

		public void Put(char c)
		{
			this._port.Write(new char[] { c }, 0, 1);
		}

		/// <summary>
		/// Writes the text, then waits until the bytes received since then match the pattern. Returns
		/// the position of the last match (0 or more), or -1 when nothing matched within timeout ms.
		/// </summary>
		public int SendAndWait(int timeout, string text, string pattern)
		{
			Regex regex = new Regex(pattern);
			lock (this._sync)
			{
				this._received.Length = 0;
				this._waiting = true;
			}
			try
			{
				this._port.Write(text);
				DateTime end = DateTime.Now.AddMilliseconds(timeout);
				lock (this._sync)
				{
					while (true)
					{
						MatchCollection matches = regex.Matches(this._received.ToString());
						if (matches.Count > 0)
						{
							this._lastMatch = matches[matches.Count - 1];
							return this._lastMatch.Index;
						}
						int left = (int)(end - DateTime.Now).TotalMilliseconds;
						if (left <= 0)
							return -1;
						Monitor.Wait(this._sync, left);
					}
				}
			}
			finally
			{
				lock (this._sync)
				{
					this._waiting = false;
				}
			}
		}

		private void ReadLoop()
		{
			byte[] buffer = new byte[1024];
			while (this._reading)
			{
				int count;
				try
				{
					count = this._port.Read(buffer, 0, buffer.Length);
				}
				catch (TimeoutException)
				{
					continue;
				}
				catch
				{
					// the port was closed under the read
					break;
				}
				if (count <= 0)
					continue;

				byte[] data = new byte[count];
				Array.Copy(buffer, data, count);
				lock (this._sync)
				{
					if (this._waiting)
					{
						for (int i = 0; i < count; i++)
							this._received.Append((char)data[i]);
						Monitor.PulseAll(this._sync);
						continue;
					}
				}
				if (this._context != null)
					this._context.Post(new SendOrPostCallback(this.RaiseDataAvail), data);
				else
					this.RaiseDataAvail(data);
			}
		}

		private void RaiseDataAvail(object data)
		{
			if (this.DataAvail != null)
				this.DataAvail(this, new DataAvailEventArgs((byte[])data));
		}

		private void ClosePort()
		{
			if (this._port == null)
				return;
			this._reading = false;
			if (this._reader != null && this._reader != Thread.CurrentThread)
				this._reader.Join(1000);
			this._reader = null;
			this._port.Close();
			this._port = null;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
				this.ClosePort();
			base.Dispose(disposing);
		}

		#endregion
	}
}
