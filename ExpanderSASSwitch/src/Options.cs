using System.IO;
using System.Windows.Forms;

namespace ExpanderSASSwitch
{
	/// <summary>
	/// The settings kept in Settings.xml beside the program. XmlSerializer needs the class public,
	/// with a parameterless constructor and public read/write properties. The defaults are what a
	/// first start runs with before the options dialog has been confirmed.
	/// </summary>
	public class Options
	{
		private bool _HideWhenMinimized = false;
		private bool _PlaySounds = false;
		private int _ComNumber = 1;
		private SwitchViewStyle _ViewStyle = SwitchViewStyle.Text;
		/// <summary>
		/// The first logon already appends to the log file, so the default has to be a usable path.
		/// </summary>
		private string _EventLog = Path.Combine(Application.StartupPath, "EventLog.txt");

		public bool HideWhenMinimized
		{
			get { return _HideWhenMinimized; }
			set { _HideWhenMinimized = value; }
		}

		public bool PlaySounds
		{
			get { return _PlaySounds; }
			set { _PlaySounds = value; }
		}

		public int ComNumber
		{
			get { return _ComNumber; }
			set { _ComNumber = value; }
		}

		public SwitchViewStyle ViewStyle
		{
			get { return _ViewStyle; }
			set { _ViewStyle = value; }
		}

		public string EventLog
		{
			get { return _EventLog; }
			set { _EventLog = value; }
		}
	}
}
