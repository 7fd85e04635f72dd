/*
 * Wraps one XModem, YModem or ZModem transfer at a time over an IPort as a designer-friendly
 * component. Transmit or Receive checks the port, then CreateProtocolInterface builds a new
 * engine, copies this component's general settings and the option object for the chosen type onto
 * it, and subscribes eight private handlers to its events. Each handler copies ZModem's UsingCRC32
 * flag back into the ZModem options and re-raises the event with this component as sender. Only
 * the completion handler unsubscribes and clears currentProtocol, the shared field that InProgress
 * reports and that blocks a second transfer. Settings are copied when the engine is created, so
 * later changes do not reach a running transfer.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.IO;
using System.Drawing.Design;
using System.Security.Permissions;
using System.Windows.Forms;
using System.Drawing;

namespace BriviNix.TransPort
{

	#region Protocol side
	/// <summary>
	/// The designer, type converters and editors are named by assembly-qualified strings, so the
	/// design assembly is resolved by the designer when needed rather than referenced at compile
	/// time.
	/// </summary>
	[Serializable]
	[DefaultEventAttribute("ProtocolComplete"), Browsable(true)]
	[DesignerAttribute("BriviNix.TransPort.Design.ProtocolEditor, TransPort.Design, Version=2.0.1.18, PublicKeyToken=4bc5eb9a373f42a1")]
	[ToolboxItemAttribute(true)]
	[ToolboxBitmapAttribute(typeof(Protocol))]
	public class Protocol : BriviNix.TransPort.TransPortBaseComponent, ICloneable, IDisposable
	{

		/// <summary>
		/// Selects which engine CreateProtocolInterface builds; a cast value outside these three
		/// members falls to its default case, which returns null.
		/// </summary>
		public enum ProtocolType
		{
			XModem,
			YModem,
			ZModem
		}

		#region Protocol events
		/// <summary>
		/// Filled in CaptureProtocolEvents and read by ReleaseProtocolEvents so the same delegate
		/// instances are added and removed; each capture overwrites them, so they track only the
		/// most recently created engine.
		/// </summary>
		private CompleteEventHandler ProtocolCompleteHandler=null;
		private ErrorEventHandler ProtocolErrorHandler=null;
		private ProgressEventHandler ProtocolProgressHandler=null;
		private AllowFileDownloadEventHandler ProtocolAllowFileDownloadHandler=null;
		private GetFilenameToDownloadEventHandler ProtocolGetFilenameToDownloadHandler=null;
		private NoFilesEventHandler ProtocolNoFilesHandler=null;
		private TransmitNextFileEventHandler ProtocolTransmitNextFileHandler=null;
		private FileDownloadedEventHandler ProtocolFileDownloadedHandler=null;


		
		/// <summary>
		/// Subscribers attach to the component, not to an engine, so their subscriptions persist
		/// across transfers; the matching OnXxx invoker reads this field.
		/// </summary>
		private CompleteEventHandler _completeEvent; 
		/// <summary> 
		/// Occurs when the file transfer is complete. 
		/// </summary> 
		[Category("Action"), Description("Occurs when the file transfer is complete.")] 
		public event CompleteEventHandler Completed 
		{ 
			add{_completeEvent+=value;} 
			remove{_completeEvent-=value;} 
		} 
                        
		private ErrorEventHandler _errorEvent; 
		/// <summary> 
		/// Occurs when a file transfer is terminated due to error. 
		/// </summary> 
		[Category("Action"), Description("Occurs when a file transfer is terminated due to error.")] 
		public event ErrorEventHandler FatalError 
		{ 
			add{_errorEvent+=value;} 
			remove{_errorEvent-=value;} 
		} 
                        
		private ProgressEventHandler _progressEvent; 
		/// <summary> 
		/// Occurs periodically during a transfer. 
		/// </summary> 
		[Category("Action"), Description("Occurs periodically during a transfer.")] 
		public event ProgressEventHandler Progress 
		{ 
			add{_progressEvent+=value;} 
			remove{_progressEvent-=value;} 
		} 
                        
		private AllowFileDownloadEventHandler _allowFileDownloadEvent; 
		/// <summary> 
		/// Occurs when the receiver is about to receive a file. 
		/// </summary> 
		[Category("Receive"), Description("Occurs when the receiver is about to receive a file.")] 
		public event AllowFileDownloadEventHandler AllowFileDownload 
		{ 
			add{_allowFileDownloadEvent+=value;} 
			remove{_allowFileDownloadEvent-=value;} 
		} 
                        
		private GetFilenameToDownloadEventHandler _getFilenameToDownloadEvent; 
		/// <summary> 
		/// Occurs just before ZModem performs file management. 
		/// </summary> 
		[Category("Receive"), Description("Occurs just before ZModem performs file management.")] 
		public event GetFilenameToDownloadEventHandler FilenameOverride 
		{ 
			add{_getFilenameToDownloadEvent+=value;} 
			remove{_getFilenameToDownloadEvent-=value;} 
		} 
                        
		private FileDownloadedEventHandler _fileDownloadedEvent; 
		/// <summary> 
		/// Occurs when the receiver has downloaded a file. 
		/// </summary> 
		[Category("Receive"), Description("Occurs when the receiver has downloaded a file.")] 
		public event FileDownloadedEventHandler FileDownloaded 
		{ 
			add{_fileDownloadedEvent+=value;} 
			remove{_fileDownloadedEvent-=value;} 
		} 
                        
		private TransmitNextFileEventHandler _transmitNextFileEvent; 
		/// <summary> 
		/// Occurs when the transmitter is about to transmit a file. 
		/// </summary> 
		[Category("Transmit"), Description("Occurs when the transmitter is about to transmit a file.")] 
		public event TransmitNextFileEventHandler TransmitNextFile 
		{ 
			add{_transmitNextFileEvent+=value;} 
			remove{_transmitNextFileEvent-=value;} 
		} 
                        
		private NoFilesEventHandler _noFilesEvent; 
		/// <summary> 
		/// Occurs when protocols that support multiple file transfers do not have any files to transfer. 
		/// </summary> 
		[Category("Transmit"), Description("Occurs when protocols that support multiple file transfers do not have any files to transfer.")] 
		public event NoFilesEventHandler NoFilesFound 
		{ 
			add{_noFilesEvent+=value;} 
			remove{_noFilesEvent-=value;} 
		} 
		#endregion

		#region Protocol members

		private System.ComponentModel.Container components = null;

		// private member vars
		private IFileTransferProtocol currentProtocol=null;
		/// <summary>
		/// The initial value matches the DefaultValue attribute on TransferProtocol; the designer
		/// compares against that attribute to decide whether to serialize the property, so both
		/// must change together.
		/// </summary>
		ProtocolType _TransferProtocol=ProtocolType.ZModem;
		IPort _Port=null;
		/// <summary>
		/// Passed to the engine as CommTimeout in SetGenericProperties.
		/// </summary>
		int _ReplyTimeout=10;
		string _Filename="";
		int _HandshakeTimeout=10;
		int _MaxErrors=25;
    
		/// <summary>
		/// Stays -1 until internal code calls SetServerIndex; nothing in this class sets it
		/// otherwise.
		/// </summary>
		int _ServerIndex=-1;

		/// <summary>
		/// Created up front so the designer can expand and serialize their members
		/// (DesignerSerializationVisibility.Content) and the SetXxx methods have an object to read.
		/// </summary>
		XModemOptions _XModem=new XModemOptions();    
		YModemOptions _YModem=new YModemOptions();
		ZModemOptions _ZModem=new ZModemOptions();




		#endregion

		#region Constructors and destructors
		public Protocol():base()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Adding to the container lets the container own this component and dispose it with the
		/// rest of its components.
		/// </summary>
		public Protocol(IContainer container) : base()
		{
			///
			/// Required for Windows.Forms Class Composition Designer support
			///
			container.Add(this);
			InitializeComponent();
		}

		// Required by .NET Component Designer
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
		}

		/// <summary>
		/// Only forwards to the base class; this class holds no other resources to release here.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			base.Dispose(disposing);
		}

		#endregion

		[DesignOnly(true)]
		public override ISite Site
		{
			get
			{
				return base.Site;
			}
			// base.Site is assigned first because DesignMode is read from the site; checking it
			// before the assignment would see the old site.
			set
			{
				base.Site=value;
				// At run time DesignMode is false, so an explicitly set Port is never replaced; an
				// existing Port is also left alone in the designer.
				if ( (Site!=null) && DesignMode && (Port==null) )
				{
					// we're in design mode, and have no Port, so 
					// let's try and grab one
					Port=Misc.FindPort(Site.Container);
				}
			}
		}


		/// <summary>
		/// True from the moment Transmit or Receive stores a new engine until
		/// HandleProtocolComplete clears it.
		/// </summary>
		[Browsable(false)]
		public bool InProgress
		{
			get
			{
				return (currentProtocol!=null);
			}
		}


		/// <summary>
		/// Not validated on assignment; CheckPort validates it when a transfer starts.
		/// </summary>
		[Category("Protocol"), DefaultValue(null), Description("Gets or sets the port to use for the transfer."), Browsable(true)]
		public IPort Port
		{
			get
			{
				return(_Port);
			}
			set
			{
				_Port=value;
			}
		}

		[Category("Protocol"), Browsable(true), DefaultValue(ProtocolType.ZModem), Description("Gets or sets the type of protocol to use.")]
		public ProtocolType TransferProtocol
		{
			get
			{
				return(_TransferProtocol);
			}
			set
			{
				_TransferProtocol=value;
			}
		}
		[Category("Protocol"), DefaultValue(10), Description("Gets or sets the reply timeout."), Browsable(true)]
		public int ReplyTimeout
		{
			get
			{
				return (_ReplyTimeout);
			}
			set
			{
				_ReplyTimeout=value;
			}
		}

		[Category("Protocol"), DefaultValue(""), Description("Gets or sets the file name used for sending and receiving files."), Browsable(true)]
		public string Filename
		{
			get
			{
				return(_Filename);
			}
			set
			{
				_Filename=value;
			}

		}

		[Category("Protocol"), DefaultValue(10), Description("Gets or sets the handshake timeout in seconds."), Browsable(true)]
		public int HandshakeTimeout
		{
			get
			{
				return (_HandshakeTimeout);
			}
			set
			{
				_HandshakeTimeout=value;
			}
		}

		[Category("Protocol"), DefaultValue(25), Description("Gets or sets the maximum number of transmission errors before the transfer aborts."), Browsable(true)]
		public int MaxErrors
		{
			get
			{
				return(_MaxErrors);
			}
			set
			{
				_MaxErrors=value;
			}
		}

		/// <summary>
		/// Read-only to callers; only internal code changes it through SetServerIndex.
		/// </summary>
		[Browsable(false)]
		public int ServerIndex
		{
			get
			{
				return(_ServerIndex);
			}
		}

		[Category("Protocol"),Browsable(true),Description("Controls XModem specific options."), DesignerSerializationVisibility(DesignerSerializationVisibility.Content), TypeConverter("BriviNix.TransPort.Design.XModemOptionsConverter, TransPort.Design, Version=2.0.1.18, PublicKeyToken=4bc5eb9a373f42a1"), Editor("BriviNix.TransPort.Design.XModemEditor, TransPort.Design, Version=2.0.1.18, PublicKeyToken=4bc5eb9a373f42a1",typeof(System.Drawing.Design.UITypeEditor)),RefreshProperties(RefreshProperties.All)]
		public XModemOptions XModem
		{
			get
			{
				return(_XModem);
			}
			set
			{
				_XModem=value;
			}
		}

		[Category("Protocol"),Browsable(true),Description("Controls YModem specific options."), DesignerSerializationVisibility(DesignerSerializationVisibility.Content), TypeConverter("BriviNix.TransPort.Design.YModemOptionsConverter, TransPort.Design, Version=2.0.1.18, PublicKeyToken=4bc5eb9a373f42a1"), Editor("BriviNix.TransPort.Design.YModemEditor, TransPort.Design, Version=2.0.1.18, PublicKeyToken=4bc5eb9a373f42a1",typeof(System.Drawing.Design.UITypeEditor)),RefreshProperties(RefreshProperties.All)]
		public YModemOptions YModem
		{
			get
			{
				return(_YModem);
			}
			set
			{
				_YModem=value;
			}
		}

		[Category("Protocol"),Browsable(true),Description("Controls ZModem specific options."), DesignerSerializationVisibility(DesignerSerializationVisibility.Content), TypeConverter("BriviNix.TransPort.Design.ZModemOptionsConverter, TransPort.Design, Version=2.0.1.18, PublicKeyToken=4bc5eb9a373f42a1"), Editor("BriviNix.TransPort.Design.ZModemEditor, TransPort.Design, Version=2.0.1.18, PublicKeyToken=4bc5eb9a373f42a1",typeof(System.Drawing.Design.UITypeEditor)),RefreshProperties(RefreshProperties.All)]
		public ZModemOptions ZModem
		{
			get
			{
				return _ZModem;
			}
			set
			{
				_ZModem=value;
			}
		}



		/// <summary>
		/// Runs before every Transmit and Receive; the null test comes first so the later casts
		/// never see a null port. A WinsockPort must report connected and a ComPort must be open;
		/// any other IPort implementation passes once it is non-null.
		/// </summary>
		void CheckPort()
		{
			// Make sure port was set
			if(Port==null)
			{
				throw new InvalidOperationException("Please associate the Protocol with an IPort.");
			}
			// If using winsock port, make sure connected
			if( (Port is WinsockPort) && !((WinsockPort)Port)._Connected)
			{
				throw new ProtocolException(ErrorCodes.PortClosed);
			}
			// If using com port, make sure it's open
			if( (Port is ComPort) && !((ComPort)Port).Open )
			{
				throw new ProtocolException(ErrorCodes.PortClosed);
			}
		}
    
		/// <summary>
		/// Copies the five settings shared by all engines; ReplyTimeout maps to CommTimeout. The
		/// log lines are written only when the port's log is verbose, and Port must be non-null,
		/// which CheckPort has already ensured.
		/// </summary>
		protected void SetGenericProperties(IFileTransferProtocol protocol)
		{
			if(Port.Log.Verbose)
			{
				Port.Log.AddDebugEntry(DebugLogType.Protocol,DebugLogSubType.Verbose,"SetGenericProprties");
				Port.Log.AddDebugEntry(DebugLogType.Protocol,DebugLogSubType.Verbose," CommTimeout={0}",_ReplyTimeout);
				Port.Log.AddDebugEntry(DebugLogType.Protocol,DebugLogSubType.Verbose," Filename={0}",_Filename);
				Port.Log.AddDebugEntry(DebugLogType.Protocol,DebugLogSubType.Verbose," HandshakeTimeout={0}",_HandshakeTimeout);
				Port.Log.AddDebugEntry(DebugLogType.Protocol,DebugLogSubType.Verbose," MaxErrors={0}",_MaxErrors);
				Port.Log.AddDebugEntry(DebugLogType.Protocol,DebugLogSubType.Verbose," Port assigned:{0}",(_Port!=null));

			}

			protocol.CommTimeout=_ReplyTimeout;
			protocol.Filename=_Filename;
			protocol.HandshakeTimeout=_HandshakeTimeout;
			protocol.MaxErrors=_MaxErrors;
			protocol.Port=_Port;

		}

		internal void SetServerIndex(int index)
		{
			_ServerIndex=index;
		}

		/// <summary>
		/// Called from CreateProtocolInterface before events are captured, so the engine is fully
		/// configured before any handler can run.
		/// </summary>
		internal void SetXModem(XModem X)
		{
			// set common properties
			SetGenericProperties(X);
			Port.Log.AddDebugEntry(DebugLogType.Protocol,DebugLogSubType.Verbose,"X.Mode={0}",_XModem.Mode);
			X.Mode=_XModem.Mode;
		}

		/// <summary>
		/// ReceiveDirectory from the options becomes the engine's AlternateReceiveDir and Mode
		/// becomes YMode.
		/// </summary>
		internal void SetYModem(YModem Y)
		{
			SetGenericProperties(Y);

			if(Port.Log.Verbose)
			{
				Port.Log.AddDebugEntry(DebugLogType.Protocol,DebugLogSubType.Verbose,"Y.AltReceiveDir={0}",_YModem.ReceiveDirectory);
				Port.Log.AddDebugEntry(DebugLogType.Protocol,DebugLogSubType.Verbose,"Y.YMode={0}",_YModem.Mode);
				Port.Log.AddDebugEntry(DebugLogType.Protocol,DebugLogSubType.Verbose,"Y.StripPathsOnReceive={0}",_YModem.StripPathsOnReceive);
				Port.Log.AddDebugEntry(DebugLogType.Protocol,DebugLogSubType.Verbose,"Y.StipPathsOnTransmit={0}",_YModem.StripPathsOnTransmit);
			}

			Y.AlternateReceiveDir=_YModem.ReceiveDirectory;
			Y.YMode=_YModem.Mode;
			Y.StripPathsOnReceive=_YModem.StripPathsOnReceive;
			Y.StripPathsOnTransmit=_YModem.StripPathsOnTransmit;
		}

		/// <summary>
		/// Copies the ZModem options onto the engine; UsingCRC32 is not copied here, it flows back
		/// from the engine through the event handlers instead.
		/// </summary>
		internal void SetZModem(ZModem Z)
		{
        
			SetGenericProperties(Z);

			if(Port.Log.Verbose)
			{
				Port.Log.AddDebugEntry(DebugLogType.Protocol,DebugLogSubType.Verbose,"Z.AltReceiveDir={0}",_ZModem.ReceiveDirectory);
				Port.Log.AddDebugEntry(DebugLogType.Protocol,DebugLogSubType.Verbose,"Z.AttentionString={0}",_ZModem.AttentionString);
				Port.Log.AddDebugEntry(DebugLogType.Protocol,DebugLogSubType.Verbose,"Z.FileManagement={0}",_ZModem.FileManagement);
				Port.Log.AddDebugEntry(DebugLogType.Protocol,DebugLogSubType.Verbose,"Z.ResumeTransfer={0}",_ZModem.ResumeTransfer);
				Port.Log.AddDebugEntry(DebugLogType.Protocol,DebugLogSubType.Verbose,"Z.StringPathsOnReceive={0}",_ZModem.StripPathsOnReceive);
				Port.Log.AddDebugEntry(DebugLogType.Protocol,DebugLogSubType.Verbose,"Z.StripPathsOnTransmit={0}",_ZModem.StripPathsOnTransmit);
				Port.Log.AddDebugEntry(DebugLogType.Protocol,DebugLogSubType.Verbose,"Z.EscapeControlCharacters={0}",_ZModem.EscapeControlCharacters);
				Port.Log.AddDebugEntry(DebugLogType.Protocol,DebugLogSubType.Verbose,"Z.EscapeEighthBit={0}",false);
				Port.Log.AddDebugEntry(DebugLogType.Protocol,DebugLogSubType.Verbose,"Z.CRCType={0}",_ZModem.CRCType);

			}


			Z.AlternateReceiveDir=_ZModem.ReceiveDirectory;
			Z.AttentionString=_ZModem.AttentionString;
			Z.FileManagement=_ZModem.FileManagement;
			Z.ResumeTransfer=_ZModem.ResumeTransfer;
			Z.StripPathsOnReceive=_ZModem.StripPathsOnReceive;
			Z.StripPathsOnTransmit=_ZModem.StripPathsOnTransmit;
			Z.EscapeControlCharacters=_ZModem.EscapeControlCharacters;
			// Always false regardless of the options object, and logged as the literal false so
			// the log matches what is set.
			Z.EscapeEighthBit=false;
			Z.CRCType=_ZModem.CRCType;
		}

		/// <summary>
		/// Routes all eight engine events to this component's handlers; the new delegates are
		/// stored in fields so ReleaseProtocolEvents can detach the same instances.
		/// </summary>
		protected void CaptureProtocolEvents(IFileTransferProtocol protocol)
		{
			Port.Log.AddDebugEntry(DebugLogType.Protocol,DebugLogSubType.Verbose,"CaptureProtocolEvents");
			ProtocolCompleteHandler=new CompleteEventHandler(HandleProtocolComplete);
			ProtocolErrorHandler=new ErrorEventHandler(HandleProtocolError);
			ProtocolProgressHandler=new ProgressEventHandler(HandleProtocolProgress);
			ProtocolAllowFileDownloadHandler=new AllowFileDownloadEventHandler(HandleProtocolAllowFileDownload);
			ProtocolGetFilenameToDownloadHandler=new GetFilenameToDownloadEventHandler(HandleProtocolGetFilenameToDownload);
			ProtocolNoFilesHandler=new NoFilesEventHandler(HandleNoFiles);
			ProtocolTransmitNextFileHandler=new TransmitNextFileEventHandler(HandleTransmitNextFile);
			ProtocolFileDownloadedHandler=new FileDownloadedEventHandler(HandleFileDownloaded);

			protocol.Complete+=ProtocolCompleteHandler;
			protocol.Error+=ProtocolErrorHandler;
			protocol.Progress+=ProtocolProgressHandler;
			protocol.AllowFileDownload+=ProtocolAllowFileDownloadHandler;
			protocol.GetFilenameToDownload+=ProtocolGetFilenameToDownloadHandler;
			protocol.NoFiles+=ProtocolNoFilesHandler;
			protocol.TransmitNextFile+=ProtocolTransmitNextFileHandler;
			protocol.FileDownloaded+=ProtocolFileDownloadedHandler;

		}

		/// <summary>
		/// Called with the engine as sender from HandleProtocolComplete; it removes the delegates
		/// currently held in the fields.
		/// </summary>
		protected void ReleaseProtocolEvents(IFileTransferProtocol protocol)
		{
			Port.Log.AddDebugEntry(DebugLogType.Protocol,DebugLogSubType.Verbose,"ReleaseProtocolEvents");
			protocol.Complete-=ProtocolCompleteHandler;
			protocol.Error-=ProtocolErrorHandler;
			protocol.Progress-=ProtocolProgressHandler;
			protocol.AllowFileDownload-=ProtocolAllowFileDownloadHandler;
			protocol.GetFilenameToDownload-=ProtocolGetFilenameToDownloadHandler;
			protocol.NoFiles-=ProtocolNoFilesHandler;
			protocol.TransmitNextFile-=ProtocolTransmitNextFileHandler;
			protocol.FileDownloaded-=ProtocolFileDownloadedHandler;
		}

		/// <summary>
		/// Each case creates a new engine, applies settings, then captures events, in that order;
		/// the default case logs and returns null without capturing anything.
		/// </summary>
		protected IFileTransferProtocol CreateProtocolInterface(ProtocolType typeToCreate)
		{
			switch(typeToCreate)
			{
				case ProtocolType.XModem:
					// create the class
					Port.Log.AddDebugEntry(DebugLogType.Protocol,DebugLogSubType.Verbose,"Creating XModem interface");
					XModem X=new XModem();
					// set properties
					SetXModem(X);
					// capture events
					CaptureProtocolEvents(X);
					// we're done
					return(X);
				case ProtocolType.YModem:
					// create the class
					Port.Log.AddDebugEntry(DebugLogType.Protocol,DebugLogSubType.Verbose,"Creating YModem interface");
					YModem Y=new YModem();
					// set properties
					SetYModem(Y);
					// capture events
					CaptureProtocolEvents(Y);
					// we're done
					return(Y);
				case ProtocolType.ZModem:
					// create the class
					Port.Log.AddDebugEntry(DebugLogType.Protocol,DebugLogSubType.Verbose,"Creating ZModem interface");
					ZModem Z=new ZModem();
					// set properties
					SetZModem(Z);
					// capture events
					CaptureProtocolEvents(Z);
					// we're done
					return(Z);
				default:
					Port.Log.AddDebugEntry(DebugLogType.Protocol,DebugLogSubType.Verbose,"No protocol interface created ({0})",typeToCreate);
					return(null);
			}
		}

		/// <summary>
		/// CheckPort runs before the busy test, so a missing or closed port throws even while a
		/// transfer is running. If a transfer is already active this returns false without touching
		/// it; otherwise the result is whatever the new engine's Transmit returns.
		/// </summary>
		public bool Transmit()
		{ 
			CheckPort();
			Port.Log.AddDebugEntry(DebugLogType.Protocol,DebugLogSubType.Verbose,"Protocol.Transmit()");
			// make sure we're not already running
			if(currentProtocol!=null)
				return(false);

			// create the protocol class
			currentProtocol=CreateProtocolInterface(_TransferProtocol);

			// begin transmit
			return(currentProtocol.Transmit());
		}

		/// <summary>
		/// Same sequence as Transmit: port check, busy test, new engine, then the engine's Receive
		/// result is returned.
		/// </summary>
		public bool Receive()
		{
			CheckPort();
			Port.Log.AddDebugEntry(DebugLogType.Protocol,DebugLogSubType.Verbose,"Protocol.Receive()");
			// make sure we're not already running
			if(currentProtocol!=null)
				return(false);

			// create the protocol class
			currentProtocol=CreateProtocolInterface(_TransferProtocol);

			// begin receive
			return(currentProtocol.Receive());
		}
  
  
		/// <summary>
		/// True means a running engine was asked to cancel, not that it has stopped;
		/// currentProtocol stays set until the engine raises Complete. Returns false when idle.
		/// </summary>
		public bool Cancel()
		{
			if(currentProtocol!=null)
			{
				currentProtocol.Cancel();
				return(true);
			}
			return(false);
		}  

		/// <summary>
		/// Does nothing when no transfer is active and reports no result either way.
		/// </summary>
		public void Abort()
		{
			if(currentProtocol!=null)
			{
				currentProtocol.Abort();
			}
		}

		/// <summary>
		/// Order matters: the CRC flag is copied, handlers are detached and currentProtocol is
		/// cleared before Completed is raised, so a Completed subscriber sees InProgress as false
		/// and can call Transmit or Receive again from inside its handler.
		/// </summary>
		private void HandleProtocolComplete(object sender, CompleteEventArgs e)
		{
			if(sender is ZModem)
				_ZModem.UsingCRC32=((ZModem)sender).UsingCRC32;
			// release events
			ReleaseProtocolEvents((IFileTransferProtocol)sender);
			// we're done
			currentProtocol=null;
			// let our subscribers know
			OnCompleted(e);
		}

		/// <summary>
		/// Leaves the subscriptions and currentProtocol in place, so InProgress stays true after
		/// this event; only the completion handler resets them.
		/// </summary>
		private void HandleProtocolError(object sender, ErrorEventArgs e)
		{
			if(sender is ZModem)
				_ZModem.UsingCRC32=((ZModem)sender).UsingCRC32;
			// bubble the event up
			OnFatalError(e);
		}

		/// <summary>
		/// Every handler refreshes UsingCRC32, so the ZModem options reflect the engine's CRC state
		/// as of the latest event of any kind.
		/// </summary>
		private void HandleProtocolProgress(object sender, ProgressEventArgs e)
		{
			if(sender is ZModem)
				_ZModem.UsingCRC32=((ZModem)sender).UsingCRC32;
			// bubble the event up
			OnProgress(e);
		}

		/// <summary>
		/// Forwards e as received, so subscribers act on the engine's own arguments object.
		/// </summary>
		private void HandleProtocolAllowFileDownload(object sender, AllowFileDownloadEventArgs e)
		{
			if(sender is ZModem)
				_ZModem.UsingCRC32=((ZModem)sender).UsingCRC32;
			// bubble the event up
			OnAllowFileDownload(e);
		}

		private void HandleProtocolGetFilenameToDownload(object sender, GetFilenameToDownloadEventArgs e)
		{
			if(sender is ZModem)
				_ZModem.UsingCRC32=((ZModem)sender).UsingCRC32;
			// bubble the event up
			OnFilenameOverride(e);
		}

		/// <summary>
		/// Carries plain EventArgs; no transfer data is attached to this notification.
		/// </summary>
		private void HandleNoFiles(object sender, EventArgs e)
		{
			if(sender is ZModem)
				_ZModem.UsingCRC32=((ZModem)sender).UsingCRC32;
			// bubble the event up
			OnNoFilesFound(e);
		}

		private void HandleTransmitNextFile(object sender, TransmitNextFileEventArgs e)
		{
			if(sender is ZModem)
				_ZModem.UsingCRC32=((ZModem)sender).UsingCRC32;
			// bubble the event up
			OnTransmitNextFile(e);
		}

		private void HandleFileDownloaded(object sender, FileDownloadedEventArgs e)
		{
			if(sender is ZModem)
				_ZModem.UsingCRC32=((ZModem)sender).UsingCRC32;
			// bubble the event up
			OnFileDownloaded(e);
		}

		#region event invokers 

		/// <summary> 
		/// Raises the Completed event. 
		/// </summary> 
		/// <param name="e">A CompleteEventArgs that contains the event data.</param> 
		protected virtual void OnCompleted(CompleteEventArgs e) 
		{
			// With no subscribers the event is skipped silently; the sender passed is this
			// component, never the engine that raised the original event.
			if(_completeEvent!=null) 
				_completeEvent(this, e); 
		}        
        
		/// <summary> 
		/// Raises the FatalError event. 
		/// </summary> 
		/// <param name="e">A ErrorEventArgs that contains the event data.</param> 
		protected virtual void OnFatalError(ErrorEventArgs e) 
		{
			if(_errorEvent!=null) 
				_errorEvent(this, e); 
		}        
        
		/// <summary> 
		/// Raises the Progress event. 
		/// </summary> 
		/// <param name="e">A ProgressEventArgs that contains the event data.</param> 
		protected virtual void OnProgress(ProgressEventArgs e) 
		{
			if(_progressEvent!=null) 
				_progressEvent(this, e); 
		}        
        
		/// <summary> 
		/// Raises the AllowFileDownload event. 
		/// </summary> 
		/// <param name="e">A AllowFileDownloadEventArgs that contains the event data.</param> 
		protected virtual void OnAllowFileDownload(AllowFileDownloadEventArgs e) 
		{
			if(_allowFileDownloadEvent!=null) 
				_allowFileDownloadEvent(this, e); 
		}        
        
		/// <summary> 
		/// Raises the FilenameOverride event. 
		/// </summary> 
		/// <param name="e">A GetFilenameToDownloadEventArgs that contains the event data.</param> 
		protected virtual void OnFilenameOverride(GetFilenameToDownloadEventArgs e) 
		{
			if(_getFilenameToDownloadEvent!=null) 
				_getFilenameToDownloadEvent(this, e); 
		}        
        
		/// <summary> 
		/// Raises the NoFilesFound event. 
		/// </summary> 
		/// <param name="e">A EventArgs that contains the event data.</param> 
		protected virtual void OnNoFilesFound(EventArgs e) 
		{
			if(_noFilesEvent!=null) 
				_noFilesEvent(this, e); 
		}        
        
		/// <summary> 
		/// Raises the TransmitNextFile event. 
		/// </summary> 
		/// <param name="e">A TransmitNextFileEventArgs that contains the event data.</param> 
		protected virtual void OnTransmitNextFile(TransmitNextFileEventArgs e) 
		{
			if(_transmitNextFileEvent!=null) 
				_transmitNextFileEvent(this, e); 
		}        
        
		/// <summary> 
		/// Raises the FileDownloaded event. 
		/// </summary> 
		/// <param name="e">A FileDownloadedEventArgs that contains the event data.</param> 
		protected virtual void OnFileDownloaded(FileDownloadedEventArgs e) 
		{
			if(_fileDownloadedEvent!=null) 
				_fileDownloadedEvent(this, e); 
		}        
		#endregion


		#region ICloneable Members

		/// <summary>
		/// MemberwiseClone copies every field, so the copy shares Port, event subscribers, the
		/// captured handler delegates and any running engine with the original (an in-progress
		/// original gives an in-progress clone). Filename and the three option objects are then
		/// replaced so editing the clone's options does not change the original's.
		/// </summary>
		public object Clone() 
		{
			// clone via a memberwise copy and some deep copies
			Protocol retVal=(Protocol)MemberwiseClone();
			retVal.Filename=String.Copy(Filename);
			retVal.XModem=(XModemOptions)XModem.Clone();
			retVal.YModem=(YModemOptions)YModem.Clone();
			retVal.ZModem=(ZModemOptions)ZModem.Clone();
			return(retVal);
		}

		#endregion

	
		#region IDisposable Members

		/// <summary>
		/// Calls made through the IDisposable interface reach this explicit method, which does
		/// nothing; a direct Dispose() call on a Protocol reference goes to the base component
		/// instead.
		/// </summary>
		void IDisposable.Dispose()
		{
		}

		#endregion
	}
	#endregion
}
