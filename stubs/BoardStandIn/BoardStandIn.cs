// BoardStandIn: a simulated stand-in for the SAS switch / expander board.
//
// This is not the board's firmware and holds nothing taken from it. It is a small console
// program that answers the serial protocol the program in ExpanderSASSwitch/src speaks,
// as read off that program's own code (GUI requests ending in LF, "%...%" replies, "%11 n%" and
// "%12 phy info%" events, CLI echo). Every reply is computed from a simulated state: device
// settings, per-PHY settings, a simulated topology of attached devices, error counters and an
// EEPROM copy. It is meant to run behind a pseudo-terminal:
//
//     socat PTY,link=COM1,rawer EXEC:"mono stubs/BoardStandIn/bin/BoardStandIn.exe <args>"
//
// Requests arrive on stdin, replies and echo go to stdout. Arguments:
//     --switch | --expander   firmware kind, logon reply "%0 0%" or "%0 1%" (default expander)
//     --product <token>       product id, picks the family (default 7150 switch, 7154 expander)
//     --fw <rev>              firmware revision string (default 01.05; 01.07 shows the slew row)
//     --phys <n>              PHY count, 1..36 (default 12)
//     --verbose               log requests and replies to stderr
// Typing "help" on the program's CLI tab lists the console commands (link, temp, errors,
// reboot, status) that change the simulated state and raise the board's events.

using System;
using System.Collections;
using System.IO;
using System.Text;
using System.Threading;

namespace BoardStandIn
{
	// Settable per-PHY values: what GUI 4, 13, B and D write and what the EEPROM copy keeps.
	class PhySettings
	{
		public bool Enabled = true;
		public int MinRate = 8, MaxRate = 9;	// rate codes: 8 1.5G, 9 3.0G, 6/7 the same with slew, 0 unknown
		public int Ppt = 7;						// partial pathway timeout
		public uint Zones = 1;					// bit i = zone i
		public int Routing;						// 0 direct, 1 subtractive, 2 table
		public uint Cfg1;						// Configuration-1 register
		public bool RxInvert, TxInvert;
		public int SasDl1 = 3, SasDl2 = 3, SataDl1 = 0x16, SataDl2 = 0x16;
		public int LinkSrc1, LinkSrc2, LinkParam, PcmSrc;

		public PhySettings Copy()
		{
			return (PhySettings)MemberwiseClone();
		}
	}

	// Settable device values plus the PHY settings: the live configuration, and the EEPROM copy.
	class Settings
	{
		public uint SasHi, SasLo;
		public int WarnTemp = 80, FailTemp = 90;
		public int MaxRoute = 0x100;
		public bool VirtualPhy;
		public string Vendor = "SELROVO", Rev = "", Product = "SAS EXPANDER";
		public PhySettings[] Phys;

		public Settings Copy()
		{
			Settings s = (Settings)MemberwiseClone();
			s.Phys = new PhySettings[Phys.Length];
			for (int i = 0; i < Phys.Length; i++)
				s.Phys[i] = Phys[i].Copy();
			return s;
		}
	}

	// What is plugged into a PHY and what its link has done; the program cannot set these.
	class PhyLink
	{
		public int DevType;						// 0 none, 1 end device, 2 edge expander, 3 fanout expander
		public uint DevHi, DevLo;
		public int DevMaxRate = 9;
		public bool Sata, SspI, SspT, StpI, StpT, SmpI, SmpT;
		public int DevPhys;						// PHY count of an attached expander
		public bool Up;							// link present (console "link n up|down")
		public int Noise;						// errors the link makes per tick, 0 = clean link
		public uint InvDword, Disparity, LossSync, ResetProb;
		public uint LinkCnt1, LinkCnt2, BadOpen, Parity;
		public int PcmRes;
		public bool BistTx;						// transmitting a BIST pattern (GUI 7 until GUI 8)
		public string Bist = "idle";

		public void ClearCounters()
		{
			InvDword = 0; Disparity = 0; LossSync = 0; ResetProb = 0;
			LinkCnt1 = 0; LinkCnt2 = 0; BadOpen = 0; Parity = 0; PcmRes = 0;
		}
	}

	class Board
	{
		const string Usage = "usage: BoardStandIn.exe [--switch|--expander] [--product <token>] [--fw <rev>] [--phys <1..36>] [--verbose]";
		const int FamilyX7150 = 0, FamilyX7154 = 1, FamilyRevC = 2;

		// Fixed by the arguments
		bool isSwitch;
		string product;
		string fw = "01.05";
		int phyCount = 12;
		int family;
		bool verbose;

		// Read-only device values
		uint ownHi = 0x5000C500, ownLo = 0x0000A000;
		int ps1 = 0x77, ps2 = 0xB2;
		int defaultMaxRoute = 0x200;
		int temperature = 45;

		// State
		Settings cfg;
		Settings eeprom;						// null = EEPROM empty
		PhyLink[] links;
		int bistDuration = 1;					// GUI 9, units of 20 s

		// I/O
		Stream stdout;
		Queue input = new Queue();
		bool eof;
		ArrayList events = new ArrayList();	// event frames waiting for an idle moment
		StringBuilder line = new StringBuilder();	// CLI line being typed (echoed)
		StringBuilder req = new StringBuilder();	// "GUI ..." request being received (not echoed)
		bool lastWasCR;
		int lastIn, lastOut, lastEvent, lastTick;
		bool eventSent;

		static int Main(string[] args)
		{
			Board board = new Board();
			if (!board.ParseArgs(args))
			{
				Console.Error.WriteLine(Usage);
				return 2;
			}
			board.Start();
			board.Run();
			return 0;
		}

		bool ParseArgs(string[] args)
		{
			try
			{
				for (int i = 0; i < args.Length; i++)
				{
					string a = args[i];
					if (a == "--switch")
						isSwitch = true;
					else if (a == "--expander")
						isSwitch = false;
					else if (a == "--product")
						product = PlainToken(args[++i]);
					else if (a == "--fw")
						fw = PlainToken(args[++i]);
					else if (a == "--phys")
					{
						phyCount = Int32.Parse(args[++i]);
						if (phyCount < 1 || phyCount > 36)
							return false;
					}
					else if (a == "--verbose")
						verbose = true;
					else
						return false;
				}
			}
			catch (Exception)
			{
				return false;
			}
			if (product == null)
				product = isSwitch ? "7150" : "7154";
			if (product == "7153" || product == "7154")
				family = FamilyX7154;
			else if (product == "7155" || product == "7153_01" || product == "7154REVC")
				family = FamilyRevC;
			else
				family = FamilyX7150;
			return true;
		}

		// A product or firmware token must stay one token in a reply.
		static string PlainToken(string s)
		{
			if (s.Length == 0 || s.IndexOfAny(new char[] { ' ', '%', '\'', '\t', '\r', '\n' }) >= 0)
				throw new FormatException();
			return s;
		}

		// ----------------------------------------------------------------------------------
		// Simulated state

		void Start()
		{
			links = new PhyLink[phyCount];
			for (int i = 0; i < phyCount; i++)
				links[i] = new PhyLink();
			// Default topology: a wide port to an HBA, a SATA drive, a SAS drive, an edge
			// expander and a SAS drive on a link that makes errors; the rest are free.
			for (int i = 0; i < 4 && i < phyCount; i++)
				Plug(i, "hba");
			if (phyCount > 4) Plug(4, "sata");
			if (phyCount > 5) Plug(5, "sas");
			if (phyCount > 6) Plug(6, "exp");
			if (phyCount > 7)
			{
				Plug(7, "sas");
				PhyLink l = links[7];
				l.DevMaxRate = 8;
				l.Noise = 2;
				l.InvDword = 0x1A; l.Disparity = 0x0D; l.LossSync = 2; l.ResetProb = 1;
				l.LinkCnt1 = 0x2A; l.LinkCnt2 = 5; l.BadOpen = 1; l.Parity = 3; l.PcmRes = 4;
			}
			cfg = Defaults();
			lastTick = Environment.TickCount;
		}

		// Puts a device of the given kind on a PHY, with its link up.
		bool Plug(int i, string kind)
		{
			PhyLink l = links[i];
			l.Sata = false; l.SspI = false; l.SspT = false; l.StpI = false; l.StpT = false; l.SmpI = false; l.SmpT = false;
			l.DevType = 1; l.DevMaxRate = 9; l.DevPhys = 0; l.DevHi = 0x5000C500;
			if (kind == "hba")
			{
				l.SspI = true; l.StpI = true; l.SmpI = true;
				l.DevLo = 0x0AB0C000;			// one address on every HBA PHY: a wide port
			}
			else if (kind == "sata")
			{
				l.Sata = true; l.DevMaxRate = 8;
				l.DevHi = ownHi; l.DevLo = ownLo + 0x80 + (uint)i;	// address the expander gives a SATA drive
			}
			else if (kind == "sas")
			{
				l.SspT = true;
				l.DevLo = 0x1ABC0000 + (uint)i * 0x10;
			}
			else if (kind == "exp")
			{
				l.DevType = 2; l.SmpT = true; l.DevPhys = 0x0C;
				l.DevLo = 0x0000B000 + (uint)i * 0x100;
			}
			else
				return false;
			l.Up = true;
			return true;
		}

		Settings Defaults()
		{
			Settings s = new Settings();
			s.SasHi = ownHi;
			s.SasLo = ownLo;
			s.Rev = fw.Replace(".", "");
			s.MaxRoute = 0x100;
			s.Phys = new PhySettings[phyCount];
			for (int i = 0; i < phyCount; i++)
			{
				PhySettings p = new PhySettings();
				// Configuration-1: OOB threshold 2, equalization 3, drive levels 3 (7150 layout) or 1/1 (7154 layout)
				p.Cfg1 = family == FamilyX7150 ? 0x00003332u : 0x00005532u;
				if (links[i].DevType == 2 || links[i].DevType == 3)
					p.Routing = 2;
				s.Phys[i] = p;
			}
			return s;
		}

		// Reboot: the live configuration comes back from the EEPROM copy (or the defaults),
		// counters and BIST states are cleared; what is plugged in stays.
		void Reboot()
		{
			cfg = eeprom != null ? eeprom.Copy() : Defaults();
			bistDuration = 1;
			for (int i = 0; i < phyCount; i++)
			{
				links[i].ClearCounters();
				links[i].BistTx = false;
				links[i].Bist = "idle";
			}
		}

		static int RateOf(int code, int dflt)
		{
			if (code == 8 || code == 6) return 8;
			if (code == 9 || code == 7) return 9;
			return dflt;
		}

		// Negotiated rate code: 1 PHY disabled, 0 nothing attached, 2 speed negotiation failed, else 8/9.
		int NegRate(int i)
		{
			PhySettings p = cfg.Phys[i];
			PhyLink l = links[i];
			if (!p.Enabled)
				return 1;
			if (!l.Up || l.DevType == 0)
				return 0;
			int max = RateOf(p.MaxRate, 9);
			int min = RateOf(p.MinRate, 8);
			int r = l.DevMaxRate < max ? l.DevMaxRate : max;
			return r < min ? 2 : r;
		}

		bool Attached(int i)
		{
			int r = NegRate(i);
			return r == 8 || r == 9;
		}

		// PHY event info: 1 Ready/Link Not Enabled, 2 Not Ready/Link Not Enabled, 3 Ready/Link Enabled, 4 Not Ready/Link Enabled
		int PhyInfo(int i)
		{
			if (!cfg.Phys[i].Enabled)
				return links[i].Up && links[i].DevType != 0 ? 1 : 2;
			return Attached(i) ? 3 : 4;
		}

		uint ErrorSum(int i)
		{
			PhyLink l = links[i];
			return l.InvDword + l.Disparity + l.LossSync + l.ResetProb;
		}

		// Every 10 s a link that makes errors adds some to its counters; clean links stay at zero.
		void Tick()
		{
			for (int i = 0; i < phyCount; i++)
			{
				PhyLink l = links[i];
				if (l.Noise == 0 || !Attached(i))
					continue;
				uint n = (uint)l.Noise;
				l.InvDword += n;
				l.Disparity += (n + 1) / 2;
				l.LinkCnt1 += n;
				l.LinkCnt2 += (n + 1) / 2;
				l.Parity += n / 2;
				l.PcmRes += l.Noise;
			}
		}

		// Errors a BIST run sees: only a link that makes errors has any; more at 3 Gbps and for longer runs.
		uint BistErrors(int i, int rate)
		{
			return (uint)(links[i].Noise * 16 * (bistDuration > 0 ? bistDuration : 1) * (rate == 9 ? 2 : 1));
		}

		string DeviceName(int i)
		{
			PhyLink l = links[i];
			if (l.DevType == 0) return "nothing";
			if (l.DevType == 2) return "edge expander";
			if (l.DevType == 3) return "fanout expander";
			if (l.Sata) return "SATA drive";
			if (l.SspI) return "SAS HBA";
			if (l.SspT) return "SAS drive";
			return "end device";
		}

		// ----------------------------------------------------------------------------------
		// Input and output

		void ReadLoop()
		{
			Stream s = Console.OpenStandardInput();
			byte[] buf = new byte[1];
			while (true)
			{
				int n;
				try
				{
					n = s.Read(buf, 0, 1);
				}
				catch (Exception)
				{
					n = 0;
				}
				lock (input)
				{
					if (n <= 0)
						eof = true;
					else
						input.Enqueue(buf[0]);
					Monitor.Pulse(input);
				}
				if (n <= 0)
					return;
			}
		}

		// Next input byte, -1 at end of input, -2 when nothing came within the timeout.
		int NextByte(int timeout)
		{
			lock (input)
			{
				if (input.Count == 0 && !eof)
					Monitor.Wait(input, timeout);
				if (input.Count > 0)
					return (byte)input.Dequeue();
				return eof ? -1 : -2;
			}
		}

		void Run()
		{
			stdout = Console.OpenStandardOutput();
			Thread reader = new Thread(new ThreadStart(ReadLoop));
			reader.IsBackground = true;
			reader.Start();
			while (true)
			{
				int b = NextByte(50);
				if (b == -1)
					break;
				if (b == -2)
				{
					Idle();
					continue;
				}
				lastIn = Environment.TickCount;
				Feed((char)b);
			}
		}

		// Sends one queued event when nothing has come in or gone out for 300 ms.
		void Idle()
		{
			int now = Environment.TickCount;
			if (now - lastTick >= 10000)
			{
				lastTick = now;
				Tick();
			}
			if (events.Count == 0 || req.Length > 0 || now - lastIn < 300 || now - lastOut < 300)
				return;
			string frame = (string)events[0];
			events.RemoveAt(0);
			Send(frame);
			Log(">> event " + frame);
			lastEvent = Environment.TickCount;
			eventSent = true;
		}

		// Every write is flushed at once; nothing is written within 300 ms after an event frame,
		// so the frame reaches the program alone.
		void Send(string s)
		{
			if (eventSent)
			{
				int wait = 300 - (Environment.TickCount - lastEvent);
				if (wait > 0)
					Thread.Sleep(wait);
			}
			byte[] data = Encoding.ASCII.GetBytes(s);
			stdout.Write(data, 0, data.Length);
			stdout.Flush();
			lastOut = Environment.TickCount;
		}

		// Terminal text: '%' would open an event frame in the program, so it never goes out.
		void Text(string s)
		{
			Send(s.Replace('%', '?'));
		}

		void Reply(ArrayList tokens)
		{
			StringBuilder sb = new StringBuilder("%");
			for (int i = 0; i < tokens.Count; i++)
			{
				if (i > 0)
					sb.Append(' ');
				sb.Append((string)tokens[i]);
			}
			sb.Append('%');
			Log(">> " + sb.ToString());
			Send(sb.ToString());
		}

		void Reply(string single)
		{
			ArrayList t = new ArrayList();
			t.Add(single);
			Reply(t);
		}

		void Log(string s)
		{
			if (verbose)
				Console.Error.WriteLine(s);
		}

		// Requests ("GUI ..." up to LF) are collected in req without echo; everything else is a
		// keystroke of the CLI tab. A typed 'G' is held back until the next characters show it
		// is not the start of "GUI ".
		void Feed(char c)
		{
			string s = req.ToString();
			if (s.StartsWith("GUI "))
			{
				if (c == '\n')
				{
					req.Length = 0;
					Log("<< " + s);
					Request(s);
				}
				else if (c == '\r')
				{
					// typed by hand on the CLI: show it and answer as a console line
					req.Length = 0;
					foreach (char x in s)
						TypedChar(x);
					TypedChar(c);
				}
				else if (c == (char)8)
					req.Length--;
				else if (req.Length < 1000)
					req.Append(c);
				return;
			}
			if (req.Length == 0 && c != 'G')
			{
				TypedChar(c);
				return;
			}
			if (c == (char)8)
			{
				req.Length--;
				return;
			}
			s = s + c;
			int k = 0;
			while (k < s.Length && !"GUI ".StartsWith(s.Substring(k)))
				k++;
			req.Length = 0;
			req.Append(s.Substring(k));
			for (int j = 0; j < k; j++)
				TypedChar(s[j]);
		}

		void TypedChar(char c)
		{
			if (c == '\n' && lastWasCR)
			{
				lastWasCR = false;
				return;
			}
			lastWasCR = c == '\r';
			if (c == '\r' || c == '\n')
			{
				Text("\n");
				string cmd = line.ToString();
				line.Length = 0;
				RunConsole(cmd);
			}
			else if (c == (char)8 || c == (char)0x7F)
			{
				if (line.Length > 0)
				{
					line.Length--;
					Send("\b");
				}
			}
			else if (c >= ' ' && c <= '~' && c != '%')
			{
				line.Append(c);
				Send(c.ToString());
			}
		}

		// ----------------------------------------------------------------------------------
		// Console commands typed on the program's CLI tab

		const string Help =
			"Board stand-in console (a simulation, not the real firmware). PHY numbers are decimal.\n" +
			"  link <phy> up|down [sas|sata|hba|exp]  link up or down, sends a PHY event\n" +
			"  temp <celsius>                         set the temperature, sends threshold events\n" +
			"  errors <phy> <n>                       add n link errors (0 makes the link clean)\n" +
			"  reboot                                 reboot from the EEPROM copy, sends event 11 1\n" +
			"  status                                 show the simulated state\n";

		void RunConsole(string cmdLine)
		{
			string[] t = Split(cmdLine);
			if (t.Length == 0)
				return;
			string cmd = t[0].ToLower();
			try
			{
				if (cmd == "link" && (t.Length == 3 || t.Length == 4))
					LinkCommand(Phy(t[1], false), t[2].ToLower(), t.Length == 4 ? t[3].ToLower() : null);
				else if (cmd == "temp" && t.Length == 2)
					TempCommand(Int32.Parse(t[1]));
				else if (cmd == "errors" && t.Length == 3)
					ErrorsCommand(Phy(t[1], false), Int32.Parse(t[2]));
				else if (cmd == "reboot" && t.Length == 1)
				{
					Text("Rebooting: settings from the " + (eeprom != null ? "EEPROM copy" : "defaults (EEPROM empty)") + ", counters cleared.\n");
					Reboot();
					events.Add("%11 1%");
				}
				else if (cmd == "status" && t.Length == 1)
					Text(Status());
				else
					Text((cmd == "help" || cmd == "?" ? "" : "Unknown command: " + cmdLine + "\n") + Help);
			}
			catch (Exception)
			{
				Text("Bad argument: " + cmdLine + "\n" + Help);
			}
		}

		void LinkCommand(int i, string dir, string kind)
		{
			PhyLink l = links[i];
			if (dir == "up")
			{
				if (kind != null || l.DevType == 0)
				{
					if (!Plug(i, kind != null ? kind : "sas"))
						throw new FormatException();
				}
				else if (l.Up)
				{
					Text("PHY " + i + " link is already up.\n");
					return;
				}
				l.Up = true;
			}
			else if (dir == "down" && kind == null)
			{
				if (!l.Up)
				{
					Text("PHY " + i + " link is already down.\n");
					return;
				}
				l.Up = false;
			}
			else
				throw new FormatException();
			int info = PhyInfo(i);
			Text("PHY " + i + " link " + dir + ": " + DeviceName(i) + ", event info " + info + "\n");
			events.Add("%12 " + i.ToString("X2") + " " + info.ToString("X2") + "%");
		}

		void TempCommand(int t)
		{
			int old = temperature;
			temperature = t;
			string s = "Temperature " + old + " C -> " + t + " C (warning " + cfg.WarnTemp + ", failure " + cfg.FailTemp + ")";
			if (old < cfg.WarnTemp && t >= cfg.WarnTemp)
			{
				s += ", warning threshold reached";
				events.Add("%11 2%");
			}
			if (old < cfg.FailTemp && t >= cfg.FailTemp)
			{
				s += ", failure threshold reached";
				events.Add("%11 3%");
			}
			Text(s + ".\n");
		}

		void ErrorsCommand(int i, int n)
		{
			PhyLink l = links[i];
			if (n < 0)
				throw new FormatException();
			if (n == 0)
				l.Noise = 0;
			else
			{
				uint u = (uint)n;
				l.InvDword += u;
				l.Disparity += u / 2;
				l.LossSync += u / 16;
				l.LinkCnt1 += u;
				l.Parity += u / 4;
				if (l.Noise < 8)
					l.Noise++;
			}
			Text("PHY " + i + ": invalid dwords " + l.InvDword + ", disparity " + l.Disparity + ", loss of sync " + l.LossSync +
				", reset problems " + l.ResetProb + ", link " + (l.Noise == 0 ? "clean" : "makes errors") + ".\n");
		}

		string Status()
		{
			StringBuilder sb = new StringBuilder();
			sb.Append((isSwitch ? "Switch" : "Expander") + " firmware, product " + product + ", fw " + fw + ", " + phyCount + " PHYs\n");
			sb.Append("SAS address " + cfg.SasHi.ToString("X8") + " " + cfg.SasLo.ToString("X8") + ", temperature " + temperature +
				" C (warning " + cfg.WarnTemp + ", failure " + cfg.FailTemp + "), power raw " + ps1.ToString("X") + " " + ps2.ToString("X") + "\n");
			if (!isSwitch)
				sb.Append("Vendor '" + cfg.Vendor + "', product '" + cfg.Product + "', rev '" + cfg.Rev + "', max route indexes " +
					cfg.MaxRoute.ToString("X4") + ", virtual PHY " + (cfg.VirtualPhy ? "on" : "off") + "\n");
			sb.Append("BIST duration " + (bistDuration * 20) + " s, EEPROM copy " + (eeprom != null ? "saved" : "empty") + "\n");
			for (int i = 0; i < phyCount; i++)
			{
				PhySettings p = cfg.Phys[i];
				PhyLink l = links[i];
				int r = NegRate(i);
				sb.Append("PHY " + i + ": " + (p.Enabled ? "enabled" : "disabled") + ", link " + (l.Up ? "up" : "down") +
					(r == 8 ? " 1.5G" : r == 9 ? " 3.0G" : "") + ", " + DeviceName(i) +
					(l.DevType != 0 ? " " + l.DevHi.ToString("X8") + " " + l.DevLo.ToString("X8") : "") +
					", errors " + ErrorSum(i) + (l.Noise > 0 ? " (noisy)" : "") +
					", routing " + p.Routing + ", zones " + p.Zones.ToString("X") + ", BIST " + (l.BistTx ? "transmitting" : l.Bist) + "\n");
			}
			return sb.ToString();
		}

		// ----------------------------------------------------------------------------------
		// GUI requests

		static string[] Split(string s)
		{
			return s.Split(new char[] { ' ', '\t', '\r' }, StringSplitOptions.RemoveEmptyEntries);
		}

		static uint Hex(string s)
		{
			return Convert.ToUInt32(s, 16);
		}

		static int HexInt(string s)
		{
			return Convert.ToInt32(s, 16);
		}

		static string Flag(bool b)
		{
			return b ? "1" : "0";
		}

		static bool IsOne(string s)
		{
			if (s == "1") return true;
			if (s == "0") return false;
			throw new FormatException();
		}

		// A PHY number: hex on the GUI wire, decimal on the console; FF (all) where allowed.
		int Phy(string s, bool hex)
		{
			int i = hex ? HexInt(s) : Int32.Parse(s);
			if (i < 0 || i >= phyCount)
				throw new FormatException();
			return i;
		}

		static void Need(string[] a, int n)
		{
			if (a.Length != n)
				throw new FormatException();
		}

		void NeedStatistics()
		{
			if (family == FamilyX7150)
				throw new FormatException();
		}

		void Request(string raw)
		{
			string[] t = Split(raw);
			if (t.Length < 2)
			{
				Reply("1");
				return;
			}
			string cmd = t[1].ToUpper();
			string[] a = new string[t.Length - 2];
			Array.Copy(t, 2, a, 0, a.Length);
			try
			{
				ArrayList r = new ArrayList();
				r.Add("0");
				switch (cmd)
				{
					case "0":
						Need(a, 1);
						if (a[0] == "0")
							return;		// logoff: no reply
						if (a[0] != "1")
							throw new FormatException();
						r.Add(isSwitch ? "0" : "1");
						break;
					case "1": Need(a, 0); DeviceStatus(r); break;
					case "2": SetDevice(a); break;
					case "12": SetIdentity(raw, a); break;
					case "3": Need(a, 1); PhyStatus(Phy(a[0], true), r); break;
					case "4": SetPhy(a); break;
					case "13": SetPhyAdvanced(a); break;
					case "14": Need(a, 1); PhyDisplay(Phy(a[0], true), r); break;
					case "5":
					case "6":
						if (cmd == "6" && a.Length == 2)
							RemoteStatus(a, r);
						else
							BistTest(cmd == "5" ? "loopback" : "receive", a, r);
						break;
					case "7": BistTransmit(a); break;
					case "8": BistReset(a); break;
					case "9":
						Need(a, 1);
						int d = HexInt(a[0]);
						if (d < 0 || d > 0xFF)
							throw new FormatException();
						bistDuration = d;
						break;
					case "A": Need(a, 1); NeedStatistics(); PhyCounters(Phy(a[0], true), r); break;
					case "B": SetLinkCounters(a); break;
					case "C": Need(a, 1); NeedStatistics(); LinkCounters(Phy(a[0], true), r); break;
					case "D": SetPcmCounter(a); break;
					case "E": Need(a, 1); NeedStatistics(); PcmCounters(Phy(a[0], true), r); break;
					case "F": ResetCounters(a); break;
					case "10": Need(a, 0); eeprom = cfg.Copy(); break;
					case "11": Need(a, 0); eeprom = null; break;
					default: throw new FormatException();
				}
				Reply(r);
			}
			catch (Exception)
			{
				Reply("1");
			}
		}

		// GUI 1: switch 14 tokens, expander 16 tokens.
		void DeviceStatus(ArrayList r)
		{
			string vpHi = ownHi.ToString("X8"), vpLo = (ownLo + 0xFF).ToString("X8");
			r.AddRange(new string[] { product, fw, phyCount.ToString("X2") });
			if (isSwitch)
				r.AddRange(new string[] { cfg.SasHi.ToString("X8"), cfg.SasLo.ToString("X8"), Flag(cfg.VirtualPhy), vpHi, vpLo,
					ps1.ToString("X2"), ps2.ToString("X2"), temperature.ToString("X2"), cfg.WarnTemp.ToString("X2"), cfg.FailTemp.ToString("X2") });
			else
				r.AddRange(new string[] { ownHi.ToString("X8"), ownLo.ToString("X8"), cfg.SasHi.ToString("X8"), cfg.SasLo.ToString("X8"),
					Flag(cfg.VirtualPhy), vpHi, vpLo, "'" + cfg.Product + "'", "'" + cfg.Rev + "'", "'" + cfg.Vendor + "'",
					cfg.MaxRoute.ToString("X4"), defaultMaxRoute.ToString("X4") });
		}

		// GUI 2: switch "hi lo warn fail", expander "hi lo maxRoute vp".
		void SetDevice(string[] a)
		{
			Need(a, 4);
			uint hi = Hex(a[0]), lo = Hex(a[1]);
			int n = HexInt(a[2]);
			if (isSwitch)
			{
				int fail = HexInt(a[3]);
				cfg.WarnTemp = n;
				cfg.FailTemp = fail;
			}
			else
			{
				bool vp = IsOne(a[3]);
				cfg.MaxRoute = n;
				cfg.VirtualPhy = vp;
			}
			cfg.SasHi = hi;
			cfg.SasLo = lo;
		}

		// GUI 12: "GUI 12  <vendor>  <rev>  <product>  ", every field followed by two spaces.
		void SetIdentity(string raw, string[] a)
		{
			if (isSwitch)
				throw new FormatException();
			string rest = raw.Substring(raw.IndexOf("12") + 2);
			if (rest.StartsWith("  "))
				rest = rest.Substring(2);
			if (rest.EndsWith("  "))
				rest = rest.Substring(0, rest.Length - 2);
			string[] f = rest.Split(new string[] { "  " }, StringSplitOptions.None);
			if (f.Length != 3)
				f = a;
			Need(f, 3);
			cfg.Vendor = CleanText(f[0]);
			cfg.Rev = CleanText(f[1]);
			cfg.Product = CleanText(f[2]);
		}

		// Quotes and '%' would break the GUI 1 reply, so they are not kept.
		static string CleanText(string s)
		{
			StringBuilder sb = new StringBuilder();
			foreach (char c in s)
				if (c >= ' ' && c <= '~' && c != '%' && c != '\'')
					sb.Append(c);
			return sb.ToString().Trim();
		}

		// GUI 3: switch 25 tokens; expander 29, or 33 for the 7154RevC family.
		void PhyStatus(int i, ArrayList r)
		{
			PhySettings p = cfg.Phys[i];
			PhyLink l = links[i];
			bool att = Attached(i);
			r.AddRange(new string[] { i.ToString("X2"), Flag(p.Enabled), att ? l.DevType.ToString("X") : "0", NegRate(i).ToString("X"),
				(att ? l.DevHi : 0).ToString("X8"), (att ? l.DevLo : 0).ToString("X8"), p.MinRate.ToString("X"), p.MaxRate.ToString("X"),
				"8", "9",			// hardware minimum 1.5 Gbps, maximum 3.0 Gbps
				"0",				// not a virtual PHY
				p.Ppt.ToString("X"), p.Zones.ToString("X8"),
				Flag(att && l.Sata), Flag(att && l.SspI), Flag(att && l.SspT), Flag(att && l.StpI), Flag(att && l.StpT),
				Flag(att && l.SmpI), Flag(att && l.SmpT), p.Routing.ToString(), p.Cfg1.ToString("X8") });
			if (!isSwitch)
				r.AddRange(new string[] { l.InvDword.ToString("X"), l.Disparity.ToString("X"), l.LossSync.ToString("X"), l.ResetProb.ToString("X") });
			r.AddRange(new string[] { Flag(p.RxInvert), Flag(p.TxInvert) });
			if (!isSwitch && family == FamilyRevC)
				r.AddRange(new string[] { p.SasDl1.ToString("X2"), p.SasDl2.ToString("X2"), p.SataDl1.ToString("X2"), p.SataDl2.ToString("X2") });
		}

		// GUI 4: switch "phy en min max ppt zones routing cfg1 rx tx",
		// expander "phy en min max ppt zones routing cfg1 reset rx tx".
		void SetPhy(string[] a)
		{
			Need(a, isSwitch ? 10 : 11);
			int i = Phy(a[0], true);
			PhySettings p = cfg.Phys[i].Copy();
			p.Enabled = IsOne(a[1]);
			p.MinRate = HexInt(a[2]);
			p.MaxRate = HexInt(a[3]);
			p.Ppt = HexInt(a[4]);
			p.Zones = Hex(a[5]);
			p.Routing = Int32.Parse(a[6]);
			p.Cfg1 = Hex(a[7]);
			int k = 8;
			bool reset = false;
			if (!isSwitch)
				reset = IsOne(a[k++]);
			p.RxInvert = IsOne(a[k++]);
			p.TxInvert = IsOne(a[k]);
			if (p.Routing < 0 || p.Routing > 2)
				throw new FormatException();
			cfg.Phys[i] = p;
			if (reset)
			{
				PhyLink l = links[i];
				l.InvDword = 0; l.Disparity = 0; l.LossSync = 0; l.ResetProb = 0;
			}
		}

		// GUI 13: "phy cfg1 sasDl1 sasDl2 sataDl1 sataDl2" (expander).
		void SetPhyAdvanced(string[] a)
		{
			if (isSwitch)
				throw new FormatException();
			Need(a, 6);
			int i = Phy(a[0], true);
			uint cfg1 = Hex(a[1]);
			int d1 = HexInt(a[2]), d2 = HexInt(a[3]), d3 = HexInt(a[4]), d4 = HexInt(a[5]);
			PhySettings p = cfg.Phys[i];
			p.Cfg1 = cfg1;
			p.SasDl1 = d1; p.SasDl2 = d2; p.SataDl1 = d3; p.SataDl2 = d4;
		}

		// GUI 14: "phy enable link subtractive notifyEnabled notifySent speed errors address".
		void PhyDisplay(int i, ArrayList r)
		{
			PhySettings p = cfg.Phys[i];
			PhyLink l = links[i];
			bool att = Attached(i);
			int rate = NegRate(i);
			bool notify = p.Enabled && l.DevType == 1 && l.SspT;	// SAS drives get NOTIFY (ENABLE SPINUP)
			r.AddRange(new string[] { i.ToString("X2"), Flag(p.Enabled), Flag(att), Flag(p.Routing == 1), Flag(notify), Flag(notify && att),
				rate == 8 ? "1.5" : rate == 9 ? "3.0" : "-", ErrorSum(i).ToString("X"),
				(att ? l.DevHi : 0).ToString("X8") + (att ? l.DevLo : 0).ToString("X8") });
		}

		// GUI 6 hi lo: status of an attached expander (the program never sends it).
		void RemoteStatus(string[] a, ArrayList r)
		{
			uint hi = Hex(a[0]), lo = Hex(a[1]);
			int count = hi == ownHi && lo == ownLo ? phyCount : -1;
			for (int i = 0; i < phyCount && count < 0; i++)
				if (Attached(i) && links[i].DevType >= 2 && links[i].DevHi == hi && links[i].DevLo == lo)
					count = links[i].DevPhys;
			if (count < 0)
				throw new FormatException();
			r.AddRange(new string[] { hi.ToString("X8"), lo.ToString("X8"), count.ToString("X2") });
		}

		// BIST request: "phy pattern rate [user pattern] key".
		string BistArgs(string[] a, out int rate)
		{
			if (a.Length < 4)
				throw new FormatException();
			int pattern = HexInt(a[1]);
			rate = HexInt(a[2]);
			int key = HexInt(a[a.Length - 1]);
			string user = "";
			for (int k = 3; k < a.Length - 1; k++)
				user += (user.Length > 0 ? " " : "") + a[k];
			if (pattern < 0 || pattern > 0xC)
				throw new FormatException();
			return "pattern " + pattern.ToString("X") + (user.Length > 0 ? " user " + CleanText(user) : "") +
				" at " + (rate == 8 ? "1.5G" : rate == 9 ? "3.0G" : "rate " + rate) + " key " + key.ToString("X");
		}

		// GUI 5 / GUI 6: "0 <fail 1|0> <errors hex>".
		void BistTest(string kind, string[] a, ArrayList r)
		{
			int rate;
			string what = BistArgs(a, out rate);
			int i = Phy(a[0], true) & 0xFF;
			if (!cfg.Phys[i].Enabled)
			{
				r[0] = "2";				// cannot test a disabled PHY
				return;
			}
			uint errors = BistErrors(i, rate);
			links[i].Bist = "last " + kind + " " + what + ": " + (errors > 0 ? "FAIL, " + errors + " errors" : "PASS");
			r.Add(Flag(errors > 0));
			r.Add(errors.ToString("X"));
		}

		// GUI 7: start transmitting a pattern on a PHY, FF = all PHYs.
		void BistTransmit(string[] a)
		{
			int rate;
			string what = BistArgs(a, out rate);
			int phy = HexInt(a[0]) & 0xFF;
			if (phy != 0xFF && phy >= phyCount)
				throw new FormatException();
			for (int i = 0; i < phyCount; i++)
				if (phy == 0xFF || phy == i)
				{
					links[i].BistTx = true;
					links[i].Bist = "transmitting " + what;
				}
		}

		// GUI 8: stop BIST on a PHY, FF = all PHYs.
		void BistReset(string[] a)
		{
			Need(a, 1);
			int phy = HexInt(a[0]) & 0xFF;
			if (phy != 0xFF && phy >= phyCount)
				throw new FormatException();
			for (int i = 0; i < phyCount; i++)
				if (phy == 0xFF || phy == i)
				{
					links[i].BistTx = false;
					links[i].Bist = "idle";
				}
		}

		// GUI A: "0 invalidDword disparity lossOfSync phyResetProblem".
		void PhyCounters(int i, ArrayList r)
		{
			PhyLink l = links[i];
			r.AddRange(new string[] { l.InvDword.ToString("X"), l.Disparity.ToString("X"), l.LossSync.ToString("X"), l.ResetProb.ToString("X") });
		}

		// GUI B: "phy src1 src2 param"; a new source starts its counter from zero.
		void SetLinkCounters(string[] a)
		{
			NeedStatistics();
			if (a.Length != 3 && a.Length != 4)
				throw new FormatException();
			int i = Phy(a[0], true);
			int s1 = HexInt(a[1]), s2 = HexInt(a[2]);
			int param = a.Length == 4 ? HexInt(a[3]) : 0;
			if (s1 < 0 || s1 > 0xF || s2 < 0 || s2 > 0xF)
				throw new FormatException();
			PhySettings p = cfg.Phys[i];
			PhyLink l = links[i];
			if (p.LinkSrc1 != s1) l.LinkCnt1 = 0;
			if (p.LinkSrc2 != s2) l.LinkCnt2 = 0;
			p.LinkSrc1 = s1;
			p.LinkSrc2 = s2;
			p.LinkParam = param;
		}

		// GUI C: "0 count1 count2 src1 src2 param".
		void LinkCounters(int i, ArrayList r)
		{
			PhySettings p = cfg.Phys[i];
			PhyLink l = links[i];
			r.AddRange(new string[] { l.LinkCnt1.ToString("X8"), l.LinkCnt2.ToString("X8"), p.LinkSrc1.ToString("X"), p.LinkSrc2.ToString("X"), p.LinkParam.ToString("X") });
		}

		// GUI D: "phy src".
		void SetPcmCounter(string[] a)
		{
			NeedStatistics();
			Need(a, 2);
			int i = Phy(a[0], true);
			int s = HexInt(a[1]);
			if (s < 0 || s > 0xF)
				throw new FormatException();
			if (cfg.Phys[i].PcmSrc != s)
				links[i].PcmRes = 0;
			cfg.Phys[i].PcmSrc = s;
		}

		// GUI E: "0 badOpen parityErrors counterResult src".
		void PcmCounters(int i, ArrayList r)
		{
			PhyLink l = links[i];
			r.AddRange(new string[] { l.BadOpen.ToString("X"), l.Parity.ToString("X"), l.PcmRes.ToString("X"), cfg.Phys[i].PcmSrc.ToString("X") });
		}

		// GUI F: "phy phyFlag linkFlag pcmFlag", each 1 clears that group of counters.
		void ResetCounters(string[] a)
		{
			NeedStatistics();
			Need(a, 4);
			int i = Phy(a[0], true);
			bool phy = IsOne(a[1]), link = IsOne(a[2]), pcm = IsOne(a[3]);
			PhyLink l = links[i];
			if (phy)
			{
				l.InvDword = 0; l.Disparity = 0; l.LossSync = 0; l.ResetProb = 0;
			}
			if (link)
			{
				l.LinkCnt1 = 0; l.LinkCnt2 = 0;
			}
			if (pcm)
			{
				l.BadOpen = 0; l.Parity = 0; l.PcmRes = 0;
			}
		}
	}
}
