using System;
using System.Collections;
using System.ComponentModel;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Drawing;
using System.Runtime.CompilerServices;

namespace BriviNix.TransPort
{
	[
	Serializable(), 
	ToolboxItem(true),
	ToolboxBitmap(typeof(BriviNix.TransPort.WinsockServer))
	]
	public class WinsockServer :
		TransPortBaseComponent, IDisposable, ILoggable
	{
		bool disposed = false;
		private System.ComponentModel.Container components = null;

		private IPEndPointHelper _LocalAddress = new IPEndPointHelper();

		#region Bindable properties

		/// <summary>
		/// The local address used for the connection.
		/// </summary>
		[
		Description("The local address used for the connection."),
		TypeConverter("BriviNix.TransPort.Design.IPEndPointConverter, TransPort.Design, Version=2.0.1.18, PublicKeyToken=4bc5eb9a373f42a1"),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
		Category("Port configuration")
		]
		public IPEndPointHelper LocalAddress 
		{
			get 
			{
				return _LocalAddress;
			}
		}

		string _LocalIPAddress = "";

		/// <summary>
		/// The host IP address of the host.
		/// </summary>
		[Browsable(false)]
		public string LocalIPAddress 
		{
			get 
			{
				if (_LocalIPAddress.Length == 0)
				{
					IPHostEntry iphe = Dns.Resolve(Dns.GetHostName());
					if (iphe.AddressList.Length>0)
					{		
						// The port number only serves to build the IPEndPoint. Only the address
						// part is returned.
						_LocalIPAddress = new IPEndPoint(iphe.AddressList[0],23).Address.ToString();
					}
					else 
					{
						_LocalIPAddress = "<none>";
					}
				}
				return _LocalIPAddress;
			}
		}

		/// <summary>
		/// Returns all IP addresses of the host.
		/// </summary>
		/// <returns></returns>
		public string[] LocalIPAddresses() 
		{
			string[] addresses = null;

			try
			{
				IPHostEntry iphe = Dns.Resolve(Dns.GetHostName());
				addresses = new string[iphe.AddressList.Length];
				for(int i=0;i<iphe.AddressList.Length;i++)
				{
					addresses[i] = new IPEndPoint(iphe.AddressList[i],23).Address.ToString();
				}
			}
			catch 
			{
				// Any failure in resolving or building the list gives an empty array, never null.
				return new string[0];
			}

			return addresses;
		}


		bool _Listening = false;

		/// <summary>
		/// Whether or not the WinsockServer is in the listening state.
		/// </summary>
		[Browsable(false)]
		public bool Listening 
		{
			get 
			{
				return _Listening;
			}
		}


		int _ConnectionCount = 0;

		/// <summary>
		/// The number of currently connected clients.
		/// </summary>
		[Browsable(false)]
		public int ConnectionCount 
		{
			get 
			{
				return _ConnectionCount;
			}
		}


		int _ConnectionLimit = 128;

		/// <summary>
		/// Determines the maximum number of active connections to allow.
		/// </summary>
		[
		Description("Determines the maximum number of active connections to allow."),
		DefaultValue(128),
		Category("Port configuration")
		]
		public int ConnectionLimit 
		{
			get 
			{
				return _ConnectionLimit;
			}
			set 
			{
				if (_ConnectionLimit != value) 
				{
					// While not listening the stack is left alone, because Listen builds it again
					// from _ConnectionLimit. Indexes held by connected ports are not on the stack
					// and are pushed back by ClientOpenClose whatever the limit is. The stack is
					// locked so that the listen and port threads do not pop or push meanwhile.
					if (_Listening) lock (_ConnectionStack.SyncRoot)
					{
						if (_ConnectionLimit < value) 
						{
							// Raising the limit while clients are connected pushes only the new
							// indexes. With a limit of 128 raised to 130, indexes 128 and 129 are
							// pushed on top of the free ones already held.
							for(int i=_ConnectionLimit;i<value;i++)
							{
								_ConnectionStack.Push(i);
							}
						}
						else 
						{
							// Lowering the limit while clients are connected keeps only the free
							// indexes below the new limit. ToArray lists the stack from top to
							// bottom, so walking it backwards and pushing again rebuilds the same
							// order without the dropped values.
							object[] objs = _ConnectionStack.ToArray();
							_ConnectionStack.Clear();
							for(int i=objs.Length-1;i>=0;i--) 
							{
								if ((int)objs[i] < value) 
								{
									_ConnectionStack.Push(objs[i]);
								}
							}
						}
					}
					_ConnectionLimit = value;
				}
			}
		}

		[Browsable(false)]
		public string Identity 
		{
			get 
			{
				return String.Format("WinsockServer: Local  = {0}:{1}", this.LocalAddress.Address, this.LocalAddress.Port);
			}
		}

		/// <summary>
		/// The logging control for the WinsockServer.  
		/// </summary>
		[
		Description("A DebugLog used to record activity."),
		Category("Debugging"),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
		TypeConverter("BriviNix.TransPort.Design.DebugLogConverter, TransPort.Design, Version=2.0.1.18, PublicKeyToken=4bc5eb9a373f42a1")
		]
		public IDebugLog Log 
		{
			get
			{
				return _DebugLog;
			}
		}

		private WinsockServerLogOptions _LogOptions;

		/// <summary>
		/// Controls the behavior of the DebugLog when shared among all connections.
		/// </summary>
		[
		Description("Controls the behavior of the DebugLog when shared among all connections."),
		Category("Debugging"),
		DefaultValue((string)null),
		TypeConverter("BriviNix.TransPort.Design.WinsockServerLogOptionsConverter, TransPort.Design, Version=2.0.1.18, PublicKeyToken=4bc5eb9a373f42a1")
		]
		public WinsockServerLogOptions LogOptions 
		{
			get
			{
				return _LogOptions;
			}
		}

		private WinsockPort _TemplatePort = null;

		/// <summary>
		/// Provides a template WinsockPort to apply to new connections.
		/// </summary>
		[
		Description("Provides a template WinsockPort to apply to new connections."),
		Category("Port configuration")
		]
		public WinsockPort TemplatePort 
		{
			get 
			{
				return _TemplatePort;
			}
			set 
			{
				_TemplatePort = value;
			}
		}

		/// <summary>
		/// Provides a template Protocol to apply to new connections.
		/// </summary>
		[
		Description("Provides a template Protocol to apply to new connections."),
		Category("Port configuration")
		]
		public Protocol TemplateProtocol 
		{
			get 
			{
				return _TemplateProtocol;
			}
			set 
			{
				_TemplateProtocol = value;
			}
		}


		/// <summary>
		/// Provides an array of all currently connected ports,
		/// or null if there are none connected.  Some items in
		/// the the array may be null.
		/// </summary>
		[Browsable(false)]
		public WinsockPort[] PortArray 
		{
			get 
			{
				return _TemplateCollection._Ports;
			}
		}

		/// <summary>
		/// Provides an array of all currently connected ports' protocols,
		/// or null if there are none connected.  Some items in the array
		/// may be null.
		/// </summary>
		[Browsable(false)]
		public Protocol[] ProtocolArray 
		{
			get 
			{
				return _TemplateCollection._Protocols;
			}
		}


		#endregion

		#region Debug logging

		#region Logging entry point
		/// <summary>
		/// The main logging entry point used by the shared debug log.
		/// </summary>
		/// <param name="port">The port to which the record applies.</param>
		/// <param name="record">The DebugLogRecord to add to the DebugLog.</param>
		internal void AddDebugEntry(WinsockPort port, DebugLogRecord record) 
		{
			// Every entry is framed by a header and a footer record from LogOptions. Verbose
			// entries are dropped when the log is not verbose.
			if (_DebugLog != null && _DebugLog.Enabled) 
			{
				if (record.SubType==DebugLogSubType.Verbose && !_DebugLog.Verbose)
				{
					// Ignore this verbose entry since Verbose is not enabled
				}
				else 
				{
					DebugLogRecord[] records = new DebugLogRecord[3];
					records[0] = GetHeaderRecord(port);
					records[1] = record;
					records[2] = GetFooterRecord(port);
					_DebugLog.AddRange(records);
				}
			}
		}


		/// <summary>
		/// The main logging entry point used by the shared debug log.
		/// </summary>
		/// <param name="port">The port to which the record applies.</param>
		/// <param name="type">DebugLog record type</param>
		/// <param name="subType">DebugLog record sub type</param>
		/// <param name="data">Integer DebugLog record value</param>
		/// <param name="bytes">Byte array DebugLog record value</param>
		internal void AddDebugEntry(WinsockPort port, DebugLogType type, DebugLogSubType subType, int data, byte[] bytes) 
		{
			if (_DebugLog != null && _DebugLog.Enabled) 
			{
				if (subType==DebugLogSubType.Verbose && !_DebugLog.Verbose)
				{
					// Ignore this verbose entry since Verbose is not enabled
				}
				else 
				{
					DebugLogRecord[] records = new DebugLogRecord[3];
					records[0] = GetHeaderRecord(port);
					records[1] = new DebugLogRecord(type, subType, data, bytes);
					records[2] = GetFooterRecord(port);
					_DebugLog.AddRange(records);
				}
			}
		}


		/// <summary>
		/// This overload and AddDebugRange do not filter out verbose entries.
		/// </summary>
		internal void AddDebugEntry(WinsockPort port, string s, bool literal) 
		{
			if (_DebugLog != null && _DebugLog.Enabled) 
			{
				byte[] bytes = Misc.StringToBytes(s);

				DebugLogRecord record = new DebugLogRecord(DebugLogType.User, DebugLogSubType.User, 0, bytes);
				record.Literal = literal;

				DebugLogRecord[] records = new DebugLogRecord[3];
				records[0] = GetHeaderRecord(port);
				records[1] = record;
				records[2] = GetFooterRecord(port);

				_DebugLog.AddRange(records);
			}
		}


		internal void AddDebugRange(WinsockPort port, DebugLogRecord[] records) 
		{
			if (_DebugLog != null && _DebugLog.Enabled) 
			{
				// The given records go between a header and a footer. With 2 records the new array
				// holds 4: header, the two records, footer.
				DebugLogRecord[] newArray = new DebugLogRecord[2 + records.Length];
				records.CopyTo(newArray, 1);
				newArray[0] = GetHeaderRecord(port);
				newArray[newArray.Length-1] = GetFooterRecord(port);
				
				_DebugLog.AddRange(newArray);
			}
		}

		#endregion

		#region Logging Footer and Header records

		private DebugLogRecord GetFooterRecord(WinsockPort port)
		{
			return new DebugLogRecord(_LogOptions.GetFooter(port), DebugLogType.WinsockServer, DebugLogSubType.Footer, 0);
		}
		private DebugLogRecord GetHeaderRecord(WinsockPort port)
		{
			return new DebugLogRecord(_LogOptions.GetHeader(port), DebugLogType.WinsockServer, DebugLogSubType.Header, 0);
		}

		#endregion

		#endregion

		#region Public properties

		/// <summary>
		/// Provides access to the currently instantiated collection of WinsockPorts, or null if none exist.
		/// </summary>
		[Browsable(false)]
		public WinsockPort Ports(int index) 
		{
			return _TemplateCollection.Port(index);
		}


		/// <summary>
		/// Provides access to the currently instantiated collection of Protocols, or null if none exist.
		/// </summary>
		[Browsable(false)]
		public Protocol Protocols(int index) 
		{
			return _TemplateCollection.Protocol(index);
		}


		#endregion Public properties


		public WinsockServer() : base() 
		{
			_DebugLog = new DebugLog(this);
			_LogOptions = new WinsockServerLogOptions(this);
			_TemplateCollection = new TemplateCollection(1024);
		}


		public WinsockServer(IContainer container) : this() 
		{
			container.Add(this);
			InitializeComponent();
		}
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
		}


		protected override void Dispose(bool disposing)
		{
			if (!this.disposed)
			{
				if(disposing)
				{
					if (this._Listening)
					{
						this.StopListening();
					}

					if (_TemplateCollection != null) 
					{
						// Every slot, up to the capacity that Count returns, is cleared. RemoveAt
						// also disconnects any port still in a slot.
						for(int i=0;i<_TemplateCollection.Count;i++) 
						{
							_TemplateCollection.RemoveAt(i);
						}
					}

					if(components != null)
					{
						components.Dispose();
					}

					if (_DebugLog != null) 
					{
						((IDisposable)_DebugLog).Dispose();
					}
				}
				base.Dispose(disposing);
			}
			// The flag is set even when the object was already disposed, so further calls do
			// nothing.
			this.disposed = true;
		}

		void IDisposable.Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		[Browsable(false)]
		bool ILoggable.InDesignMode 
		{
			get 
			{
				return base.DesignMode;
			}
		}


		private WinsockErrorEventHandler WinsockErrorEvent;

		/// <summary>
		/// Occurs when a Winsock error is raised.
		/// </summary>
		[
		Description("Occurs when a Winsock error is raised.")
		]
		public event WinsockErrorEventHandler WinsockError
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				WinsockErrorEvent = (WinsockErrorEventHandler) Delegate.Combine(WinsockErrorEvent, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				WinsockErrorEvent = (WinsockErrorEventHandler) Delegate.Remove(WinsockErrorEvent, value);
			}
		}

		private ClientAcceptEventHandler ClientAcceptingEvent;

		/// <summary>
		/// Occurs when a client attempts to connect.
		/// </summary>
		[
		Description("Occurs when a client attempts to connect.")
		]
		public event ClientAcceptEventHandler ClientAccept
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				ClientAcceptingEvent = (ClientAcceptEventHandler) Delegate.Combine(ClientAcceptingEvent, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				ClientAcceptingEvent = (ClientAcceptEventHandler) Delegate.Remove(ClientAcceptingEvent, value);
			}
		}

		private ClientAcceptedEventHandler ClientAcceptedEvent;

		/// <summary>
		/// Occurs when a client connection attempt is accepted.
		/// </summary>
		[
		Description("Occurs when a client connection attempt is accepted.")
		]
		public event ClientAcceptedEventHandler ClientAccepted
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				ClientAcceptedEvent = (ClientAcceptedEventHandler) Delegate.Combine(ClientAcceptedEvent, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				ClientAcceptedEvent = (ClientAcceptedEventHandler) Delegate.Remove(ClientAcceptedEvent, value);
			}
		}

		private ClientDisconnectedEventHandler ClientDisconnectedEvent;

		/// <summary>
		/// Occurs when a client connection terminates.
		/// </summary>
		[
		Description("Occurs when a client connection terminates.")
		]
		public event ClientDisconnectedEventHandler ClientDisconnected
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				ClientDisconnectedEvent = (ClientDisconnectedEventHandler) Delegate.Combine(ClientDisconnectedEvent, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				ClientDisconnectedEvent = (ClientDisconnectedEventHandler) Delegate.Remove(ClientDisconnectedEvent, value);
			}
		}
		

		private ConnectionLimitReachedEventHandler ConnectionLimitReachedEvent;

		/// <summary>
		/// Occurs when the ConnectionLimit has been reached.
		/// </summary>
		[
		Description("Occurs when the ConnectionLimit has been reached.")
		]
		public event ConnectionLimitReachedEventHandler ConnectionLimitReached
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				ConnectionLimitReachedEvent = (ConnectionLimitReachedEventHandler) Delegate.Combine(ConnectionLimitReachedEvent, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				ConnectionLimitReachedEvent = (ConnectionLimitReachedEventHandler) Delegate.Remove(ConnectionLimitReachedEvent, value);
			}
		}
		

		private IDebugLog _DebugLog;

		private Socket _ListenSocket = null;
		private Thread _ListeningThread = null;
		private AutoResetEvent _ListenResetEvent = new AutoResetEvent(false);


		private TemplateCollection _TemplateCollection = null;
		private Protocol _TemplateProtocol = null;

		/// <summary>
		/// Internal stack of free connection indexes
		/// </summary>
		private Stack _ConnectionStack = null;


		#region Public Methods

		/// <summary>
		/// Begins listening for client connections.
		/// </summary>
		/// <returns></returns>
		public bool Listen() 
		{
			if (_Listening) 
			{
				return false;
			}

			try
			{
				// Synchronized, as the listen thread pops while the port threads push.
				_ConnectionStack = Stack.Synchronized(new Stack());
				// Fills the free-index stack from ConnectionLimit down to 0, so the first Pop
				// returns 0 and each accepted client takes the lowest free slot. The loop pushes
				// ConnectionLimit + 1 indexes, e.g. 129 for a limit of 128 (0..128), while
				// ListenThread admits at most ConnectionLimit clients at a time.
				for(int i=_ConnectionLimit; i>-1; i--) 
				{
					_ConnectionStack.Push(i);
				}

				IPEndPoint bindTo = _LocalAddress.ToIPEndPoint();
				_ListenResetEvent.Reset();
				_ListenSocket = new Socket(bindTo.AddressFamily, SocketType.Stream, ProtocolType.Tcp);
				_ListenSocket.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, 1);
				_ListenSocket.Bind(bindTo);
				_ListenSocket.Listen(_ConnectionLimit);
				_Listening = true;

				_ListeningThread = new Thread(new ThreadStart(this.ListenThread));
				_ListeningThread.Priority = ThreadPriority.Highest;
				BriviNix.TransPort.Platform.Threading.SetupThread(_ListeningThread, "Listening thread");
				_ListeningThread.Start();

				// Yields briefly so the listening thread can start before the method returns true.
				Thread.Sleep(1);
				return true;
			}
			catch (SocketException se)
			{
				// A socket that could not bind or listen is closed before the error is reported.
				if (_ListenSocket != null)
				{
					_ListenSocket.Close();
				}
				DoWinsockError(se);
				return false;
			}
		}


		/// <summary>
		/// Implements the procedure used by the listening thread.
		/// </summary>
		private void ListenThread()
		{
			try
			{
				while(_Listening)
				{
					// At the limit the thread raises ConnectionLimitReached and waits on the reset
					// event, which ClientOpenClose or StopListening sets. After waking it checks
					// _Listening so that a stop does not lead into Accept on a closed socket.
					if (_ConnectionCount >= _ConnectionLimit) 
					{
						if (ConnectionLimitReachedEvent != null) 
						{
							ConnectionLimitReachedEvent(this, new EventArgs());
						}

						// Block until back below limit
						_ListenResetEvent.WaitOne();

						if (!_Listening) 
						{
							return;
						}
					}

					// Accept blocks this thread until a client arrives. StopListening closes the
					// socket to break the wait, and the resulting SocketException ends the loop.
					Socket clientSocket = _ListenSocket.Accept();

					if (clientSocket != null) 
					{
						IPEndPoint clientIPEndPoint = (IPEndPoint)clientSocket.RemoteEndPoint;
						ClientAcceptEventArgs args = new ClientAcceptEventArgs(clientIPEndPoint);
						if (ClientAcceptingEvent != null) 
						{
							ClientAcceptingEvent(this, args);
						}

						// A handler in ClientAccept decides by setting args.Accept. A rejected
						// socket is shut down and closed before any index, port or count is spent
						// on it.
						if (!args.Accept) 
						{
							// Close and return now
							clientSocket.Shutdown(SocketShutdown.Both);
							clientSocket.Close();
						} 
						else 
						{
							WinsockPort port = null;
							if (_TemplatePort != null)
							{
								// Clone the reference WinsockPort for the new connection
								port = (WinsockPort)_TemplatePort.Clone();
							}
							else 
							{
								// Create an empty WinsockPort, with default settings, for the new connection
								port = new WinsockPort();
							}
							// The index popped from the free stack becomes the port's ServerIndex
							// and its slot in _TemplateCollection, so it has to be taken before
							// the port and protocol are stored under it.
							port.SetOwner(this, _LogOptions.Shared, (int)_ConnectionStack.Pop());

							if (_TemplateProtocol != null) 
							{
								// Clone the reference Protocol object for the new connection
								Protocol protocol = (Protocol)_TemplateProtocol.Clone();
								protocol.Port = port;
								protocol.SetServerIndex(port.ServerIndex);

								_TemplateCollection.Add(port.ServerIndex, port, protocol);
							}
							else 
							{						
								_TemplateCollection.Add(port.ServerIndex, port);
							}

							// The socket is handed off before the PortOpenClose handler is
							// attached, so ClientOpenClose does not run for this port until the
							// handler is added on the next line.
							port.ServerHandoff(clientSocket);
							port.PortOpenClose += new PortOpenCloseEventHandler(this.ClientOpenClose);

							// The count goes up before ClientAccepted is raised, so handlers of
							// that event already see the new client in ConnectionCount.
							Interlocked.Increment(ref _ConnectionCount);
							if (ClientAcceptedEvent != null) 
							{
								ClientAcceptedEvent(this, new ClientAcceptedEventArgs(port.ServerIndex, (IPEndPoint)clientSocket.RemoteEndPoint, port));
							}
						}
					}
				}
			}
			catch (SocketException se)
			{
				// 10004 is the code the comment names for the interrupted listen. It is skipped so
				// that stopping the server raises no error. Any other socket error ends the listen
				// loop and is reported through DoWinsockError while a handler is attached; without
				// one it is not thrown, as nothing on this thread could catch it.
				if (se.ErrorCode != 10004 && WinsockErrorEvent != null)  // WSAEINTR is caused by Interrupting the Listen thread
				{
					DoWinsockError(se.ErrorCode);
				}
			}
		}


		/// <summary>
		/// Halts the listen thread.
		/// </summary>
		public void StopListening()
		{
			if (_Listening)
			{
				// _Listening is cleared before the event is set and the socket closed, so both the
				// waiting branch and the Accept loop in ListenThread see the stop when they
				// resume.
				_Listening = false;
				_ListenResetEvent.Set();
				_ListenSocket.Close();
				_DebugLog.WriteLog();
			}
		}


		/// <summary>
		/// Closes all of the active connections.
		/// </summary>
		public void DisconnectAll()
		{
			// Count returns the capacity, 1024, so every slot is checked whether or not it is in
			// use. Empty slots are null and are skipped.
			int slotCount = _TemplateCollection.Count;
			for (int i=0; i<slotCount; i++)
			{
				WinsockPort port = _TemplateCollection._Ports[i];
				if (port != null)
				{
					port.Disconnect();
				}
			}
		}


		#endregion Public Methods


		/// <summary>
		/// Event handler called by each port when opening or closing.
		/// </summary>
		public void ClientOpenClose(object sender, PortOpenCloseEventArgs e)
		{
			if (e.Open) 
			{
				// Ignore notifications of port opening
				return;
			}

			WinsockPort port = (WinsockPort)sender;

			// Manage the connection count and release the listen thread
			if (_ConnectionCount >= _ConnectionLimit) 
			{
				_ListenResetEvent.Set();
			}
			Interlocked.Decrement(ref _ConnectionCount);

			if (ClientDisconnectedEvent != null) 
			{
				ClientDisconnectedEvent(this, new ClientDisconnectedEventArgs(port, port.ServerIndex, port.RemoteAddress.ToIPEndPoint()));
			}

			// The index is read before the slot is cleared. It goes back on the free stack only
			// after the slot is empty, so a new client can never be given a slot that still holds
			// this port.
			int index = port.ServerIndex;

			// Recycle the port's index
			_TemplateCollection.RemoveAt(index);
			_ConnectionStack.Push(index);
		}


		/// <summary>
		/// Raise an event for a Winsock error.
		/// </summary>
		/// <param name="errorCode"></param>
		private void DoWinsockError(int errorCode) 
		{
			// When no WinsockError handler is attached, the error is thrown on the calling thread
			// instead. ListenThread calls this only while a handler is attached.
			if (WinsockErrorEvent != null) 
			{
				WinsockErrorEvent(this, new WinsockErrorEventArgs(errorCode));
			}
			else
			{
				throw new WinsockPortException(ErrorCodes.SocketException, new SocketException(errorCode));
			}
		}


		private void DoWinsockError(SocketException se) 
		{
			if (WinsockErrorEvent != null) 
			{
				WinsockErrorEvent(this, new WinsockErrorEventArgs(se.ErrorCode));
			}
			else
			{
				// The socket error code is cast straight to ErrorCodes.
				throw new WinsockPortException((ErrorCodes)se.ErrorCode, se);
			}
		}
	}

	internal class TemplateCollection:ICollection
	{
		private int _Capacity;

		public WinsockPort[] _Ports;
		public Protocol[]   _Protocols;

		/// <summary>
		/// The capacity is fixed here. Any index at or above it, including one from a
		/// ConnectionLimit of 1024 or more, is out of range in Add, RemoveAt and the accessors.
		/// </summary>
		internal TemplateCollection(int capacity) 
		{
			_Ports = new WinsockPort[capacity];
			_Protocols = new Protocol[capacity];
			_Capacity = capacity;
		}

		public int Add(int index, WinsockPort port) 
		{
			return Add(index, port, null);
		}

		/// <summary>
		/// Writes to the given slot and replaces anything already there. A null protocol clears the
		/// protocol slot.
		/// </summary>
		public int Add(int index, WinsockPort port, Protocol protocol) 
		{
			_Ports[index] = port;
			_Protocols[index] = protocol;
			return index;
		}

		public void RemoveAt(int index) 
		{
			if (_Ports[index] != null) 
			{
				_Ports[index].Disconnect();
				_Ports[index] = null;
			}

			if (_Protocols[index] != null) 
			{
				_Protocols[index] = null;
			}
		}

		public void Clear() 
		{
			for(int i=0;i<_Capacity;i++) 
			{
				RemoveAt(i);
			}
		}


		#region ICollection implementation

		public bool IsSynchronized 
		{
			get 
			{
				return false;
			}
		}

		/// <summary>
		/// Returns the slot capacity, not the number of ports stored.
		/// </summary>
		public int Count 
		{
			get 
			{
				return _Capacity;
			}
		}

		public void CopyTo(System.Array array, int index) 
		{
			throw new NotSupportedException("CopyTo not implemented");
		}

		public object SyncRoot 
		{
			get 
			{
				return this;
			}
		}
		#endregion

		#region IEnumerable

		public System.Collections.IEnumerator GetEnumerator() 
		{
			throw new NotSupportedException("Enumerator not implemented");
		}

		public WinsockPort this[int index] 
		{
			get 
			{
				return _Ports[index];
			}
		}


		#endregion

		public WinsockPort Port(int index) 
		{
			return _Ports[index];
		}

		public Protocol Protocol(int index) 
		{
			return _Protocols[index];
		}
	}


	#region WinsockServerLogOptions

	public class WinsockServerLogOptions
	{
		WinsockServer _Owner;
		
		const string DEFAULT_FOOTER		= "===== END Remote IP: #remoteip#, Port index: #index# =====";
		const string DEFAULT_HEADER		= "===== START Remote IP: #remoteip#, Port index: #index# =====";
		const string KEYWORD_DATETIME	= "#datetime#";
		const string KEYWORD_INDEX		= "#index#";
		const string KEYWORD_REMOTEIP	= "#remoteip#";

		private WinsockServerLogOptions()
		{
		}


		public WinsockServerLogOptions(WinsockServer owner)
		{
			_Owner = owner;
		}


		private string _Footer = DEFAULT_FOOTER;

		/// <summary>
		/// Footer template used to delimit the DebugLog entries for a port.
		/// </summary>
		[
		NotifyParentProperty(true),
		Description("Footer template used to delimit the DebugLog entries for a port."),
		DefaultValue(DEFAULT_FOOTER),
		Category("Debugging")
		]
		public string Footer 
		{
			get 
			{
				return _Footer;
			}
			set 
			{
				_Footer = value;
			}
		}


		private string _Header = DEFAULT_HEADER;
		
		/// <summary>
		/// Header template used to delimit the DebugLog entries for a port.
		/// </summary>
		[
		NotifyParentProperty(true),
		Description("Header template used to delimit the DebugLog entries for a port."),
		DefaultValue(DEFAULT_HEADER),
		Category("Debugging")
		]
		public string Header 
		{
			get 
			{
				return _Header;
			}
			set 
			{
				_Header = value;
			}
		}


		private bool _Shared = true;

		/// <summary>
		/// Specifies whether the output of all the WinsockPorts is to be written to the same log file.
		/// </summary>
		[
		NotifyParentProperty(true),
		Description("Whether the WinsockPorts are to write to the same log file."),
		DefaultValue(true),
		Category("Debugging"),
		RefreshProperties(RefreshProperties.All)
		]
		public bool Shared 
		{
			get 
			{
				return _Shared;
			}
			set 
			{
				// The sharing mode is passed to each port when it is accepted, so it cannot change
				// while the server is listening.
				if (_Owner.Listening) 
				{
					throw new InvalidOperationException("The Shared property may not be set while the WinsockServer is listening.");
				}
				_Shared = value;
			}
		}


		#region Methods

		internal string GetFooter(WinsockPort port) 
		{
			string footer = null;
			// If the template has no value, null is returned and the record is built with null
			// text.
			if (Misc.HasValue(_Footer)) 
			{
				footer = ReplaceKeywords(_Footer, port);
			}

			return footer;
		}


		internal string GetHeader(WinsockPort port) 
		{
			string header = null;
			if (Misc.HasValue(_Header)) 
			{
				header = ReplaceKeywords(_Header, port);
			}

			return header;
		}

		
		private string ReplaceKeywords(string template, WinsockPort port) 
		{
			string s = template;
			s = s.Replace(KEYWORD_DATETIME, DateTime.Now.ToString());
			s = s.Replace(KEYWORD_INDEX, port.ServerIndex.ToString());
			// Keywords are replaced every time a record is made, so #datetime# shows the time of
			// that log entry.
			s = s.Replace(KEYWORD_REMOTEIP, port.RemoteAddress.Address.ToString());

			return s;
		}

		#endregion
	}

	#endregion
}
