// Stand-in for the PCProxy service, the Windows COM server behind the seven CLSIDs. Register() has ole32's
// stand-in create a new PCProxyService for each object; all share the static settings and state.
namespace PCProxyLib.Stubs
{
	using System;
	using System.Collections.Generic;
	using System.Diagnostics;
	using System.IO;
	using System.Linq;
	using System.Net.NetworkInformation;
	using System.Runtime.InteropServices;

	public class PCProxyService : ILSPLogic, INATDriver, IParentalControlController, IProxyChecks, IReadOnlyManager, ISSHController, IWatchDog
	{
		delegate int CreateCallback(ref Guid clsid, out IntPtr unknown);
		static CreateCallback create;

		[DllImport("ole32.dll")]
		static extern void RegisterServer(CreateCallback create);

		public static void Register()
		{
			create = (ref Guid clsid, out IntPtr unknown) => { unknown = Marshal.GetIUnknownForObject(new PCProxyService()); return 0; };
			RegisterServer(create);
		}

		public static List<string> Applications = new();
		public static List<int> Ports = new(), IPs = new(), IPsInv = new();
		public static int[] Inverse = new int[3];
		public static int RedirectIP, RedirectPort, BypassSend, SSLRedirectPort, InterceptDNS, UpdateType, UDPProxyPort;
		public static string Flags = "", Mode = "";
		public static _FirewallEmulation Firewall;
		public static _SnifferEmulation Sniffer;
		public static Dictionary<(int, int, int), int> Listeners = new(), Binds = new();
		public static HashSet<(int, int)> UDPProxies = new();

		static _InterceptType Intercept(bool listed) => listed ? _InterceptType.itAlways : _InterceptType.itNever;

		public _InterceptType ShouldInterceptApplication(string bApplication) => Intercept(Applications.Contains(bApplication));
		public _InterceptType ShouldInterceptPort(int lPort) => Intercept(Ports.Contains(lPort));
		public _InterceptType ShouldInterceptIP(int lIP) => Intercept(IPs.Contains(lIP));
		public string GetIPList() => string.Join(",", IPs);
		public string GetIPListInv() => string.Join(",", IPsInv);
		public int GetInverseType(_InverseTypeNew aType) => Inverse[(int)aType];
		public void GetRedirectPort(out int lIP, out int lPort, out int lBypassSend) { lIP = RedirectIP; lPort = RedirectPort; lBypassSend = BypassSend; }
		public int GetSSLRedirectPort() => SSLRedirectPort;
		public int ShouldInterceptDNS() => InterceptDNS;
		public void SwitchToUDP() => Mode = "UDP";
		public int GetUDPProxy(int lPID, int lSourceIP, int lSourcePort, out int pIP, out int pPort) { pIP = RedirectIP; pPort = UDPProxyPort; UDPProxies.Add((lPID, lSourcePort)); return lSourcePort; }
		public void SwitchToAccept() => Mode = "Accept";
		public int RequestListener(int lPID, int lIP, int usPort, int usInternalPort) { Listeners[(lPID, lIP, usPort)] = usInternalPort; return 1; }
		public void KillListener(int lPID, int lIP, int usPort) => Listeners.Remove((lPID, lIP, usPort));
		public int RequestBind(int lPID, int lIP, int usPort) { Binds[(lPID, lIP, usPort)] = 0; return 1; }
		public int ActivateBind(int lPID, int lIP, int usPort, int usInternalPort) { if (!Binds.ContainsKey((lPID, lIP, usPort))) return 0; Binds[(lPID, lIP, usPort)] = usInternalPort; return 1; }
		public int DoesHaveUDPProxy() => UDPProxyPort != 0 ? 1 : 0;
		public void CloseUDPProxy(int lPID, int lID) => UDPProxies.Remove((lPID, lID));
		public void SetFW(_FirewallEmulation aEmulation) => Firewall = aEmulation;
		public void GetAcceptInfo(int lPID, int lIP, int lPort, int lRemoteIP, int lRemotePort, out int lOriginalIP, out int lOriginalPort) { lOriginalIP = lRemoteIP; lOriginalPort = lRemotePort; }
		public int GetUpdateType() => UpdateType;
		public string GetFlags() => Flags;
		public void KillBind(int lPID, int lIP, int usPort) => Binds.Remove((lPID, lIP, usPort));
		public void SwitchToSniffer(_SnifferEmulation aEmulation) => Sniffer = aEmulation;

		public string GetDriverInterfaces() => string.Join(",", NetworkInterface.GetAllNetworkInterfaces().Select(i => i.Name));

		public static Dictionary<string, string[]> Blocks = new();
		public static Dictionary<string, string> Categories = new();
		public static Dictionary<string, int> WhiteList = new();
		public static string BlockingLevels = "";

		public void GetBlockInformation(string bGUID, ref string pURL, ref string pCategory, ref string pReason) { pURL = GetBlockURL(bGUID); pCategory = GetBlockCategory(bGUID); pReason = GetBlockReason(bGUID); }
		public string GetBlockURL(string bGUID) => Blocks[bGUID][0];
		public string GetBlockReason(string bGUID) => Blocks[bGUID][2];
		public string GetBlockCategory(string bGUID) => Blocks[bGUID][1];
		public void AddWhiteList(string bGUID, int lMinutes) => WhiteList[GetBlockURL(bGUID)] = lMinutes;
		public void AddCategoryWhiteList(string bGUID, int lMinutes) => WhiteList[GetBlockCategory(bGUID)] = lMinutes;
		public string GetCategoriesList() => string.Join(",", Categories.Values.Distinct());
		public string GetSiteCategory(string bSite) => Categories.TryGetValue(bSite, out var category) ? category : "";
		public string GetBlockingLevels() => BlockingLevels;

		public static int Checks, InBypassBecauseOfProxy;

		public void SetChecks(int lCheck) => Checks = lCheck;
		public int IsTestingProxy() => Checks != 0 ? 1 : 0;
		public int IsInBypassBecauseOfProxy() => InBypassBecauseOfProxy;

		public static string Filter = "";
		public static bool Sniffing;
		public static List<string> Traffic = new();

		public void SetFilter(string bFields) => Filter = bFields;
		public string GetData() => Sniffing ? string.Join("\r\n", Traffic.Where(l => l.Contains(Filter))) : "";
		public void StartSniffer() => Sniffing = true;
		public void StopSniffer() => Sniffing = false;

		public static string SSHSession, SSHLogFile, SSHOutput = "";

		public int CreateSSHSession(string bParam, int lTimeout) { if (string.IsNullOrEmpty(bParam)) return 0; SSHSession = bParam; return 1; }
		public int StopSSHSession(int lTimeout) { int had = SSHSession != null ? 1 : 0; SSHSession = null; return had; }
		public void SetSSHLogFile(string bFile) => SSHLogFile = bFile;
		public void WriteCommand(string bCommand) { SSHOutput += bCommand + "\n"; if (SSHLogFile != null) File.AppendAllText(SSHLogFile, bCommand + "\n"); }
		public string GetOutput() { string output = SSHOutput; SSHOutput = ""; return output; }

		public static int Seed;
		public static string InitializedSeed;
		public static HashSet<(_RuleType, string)> Rules = new();
		public static HashSet<int> TrustedPIDs = new();
		public static int Installed, Running;
		public static bool INILocked;

		public int GetSeed() => Seed != 0 ? Seed : (Seed = new Random().Next(1, int.MaxValue));
		public void Initialize(string bSeed) => InitializedSeed = bSeed;
		public int AddRule(_RuleType aType, string bRule) => Rules.Add((aType, bRule)) ? 1 : 0;
		public int RemoveRule(_RuleType aType, string bRule) => Rules.Remove((aType, bRule)) ? 1 : 0;
		public int AddTrustedPID(int lPID) => TrustedPIDs.Add(lPID) ? 1 : 0;
		public int Install() => Installed = 1;
		public int Uninstall() { Installed = Running = 0; return 1; }
		public int GetServiceStatus(out int pInstalled, out int pRunning) { pInstalled = Installed; pRunning = Running; return 1; }
		public int ApplyRules() => Rules.Count;
		public int ClearRules() { Rules.Clear(); return 1; }
		public int Start() => Running = Installed;
		public int Stop() { Running = 0; return 1; }
		public void AddRedirectorProtection() => AddRule(_RuleType.rtProcess, Process.GetCurrentProcess().ProcessName);
		public void LockINIFile() => INILocked = true;
		public void UnlockINIFile() => INILocked = false;
	}
}
