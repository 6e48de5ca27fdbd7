/*
 * Declares managed views of seven dual COM interfaces, so .NET code can call the server's objects
 * through the vtable or through IDispatch. Each I-prefixed interface fixes a GUID and a member
 * layout. A second interface without the prefix repeats that GUID, adds no members and names a
 * coclass, which lets C# create the object with new on the interface. Strings cross as BSTRs, and
 * calls that yield several values return them through out or ref parameters.
 */
namespace PCProxyLib
{
	using System.Runtime.InteropServices;

	/// <summary>
	/// Covers interception verdicts, redirect targets, and listener, bind and UDP bookkeeping for
	/// sockets. For a ComImport interface the vtable slots follow declaration order, while the
	/// DispId values matter only to late-bound IDispatch callers.
	/// </summary>
	[ComImport, Guid("718F6715-7986-40AD-A742-07F03E9C7FBC"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
	public interface ILSPLogic
	{
		[DispId(1)]
		_InterceptType ShouldInterceptApplication([MarshalAs(UnmanagedType.BStr)] string bApplication);
		[DispId(2)]
		_InterceptType ShouldInterceptPort(int lPort);
		[DispId(3)]
		_InterceptType ShouldInterceptIP(int lIP);
		[DispId(4)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string GetIPList();
		[DispId(5)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string GetIPListInv();
		[DispId(6)]
		int GetInverseType(_InverseTypeNew aType);
		/// <summary>
		/// This call returns void, so all three values come back only through the out parameters.
		/// </summary>
		[DispId(7)]
		void GetRedirectPort(out int lIP, out int lPort, out int lBypassSend);
		[DispId(8)]
		int GetSSLRedirectPort();
		[DispId(9)]
		int ShouldInterceptDNS();
		[DispId(10)]
		void SwitchToUDP();
		/// <summary>
		/// Besides its int result, this call hands back an address and a port through pIP and
		/// pPort.
		/// </summary>
		[DispId(11)]
		int GetUDPProxy(int lPID, int lSourceIP, int lSourcePort, out int pIP, out int pPort);
		[DispId(12)]
		void SwitchToAccept();
		[DispId(13)]
		int RequestListener(int lPID, int lIP, int usPort, int usInternalPort);
		[DispId(14)]
		void KillListener(int lPID, int lIP, int usPort);
		[DispId(15)]
		int RequestBind(int lPID, int lIP, int usPort);
		[DispId(16)]
		int ActivateBind(int lPID, int lIP, int usPort, int usInternalPort);
		[DispId(17)]
		int DoesHaveUDPProxy();
		[DispId(18)]
		void CloseUDPProxy(int lPID, int lID);
		[DispId(19)]
		void SetFW(_FirewallEmulation aEmulation);
		[DispId(20)]
		void GetAcceptInfo(int lPID, int lIP, int lPort, int lRemoteIP, int lRemotePort, out int lOriginalIP, out int lOriginalPort);
		/// <summary>
		/// DispIds jump from 20 to 22 here; 21 belongs to SwitchToSniffer at the end of the
		/// interface.
		/// </summary>
		[DispId(22)]
		int GetUpdateType();
		[DispId(23)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string GetFlags();
		[DispId(24)]
		void KillBind(int lPID, int lIP, int usPort);
		/// <summary>
		/// This member is declared last although its DispId is 21, so it holds the final vtable
		/// slot. Moving it up to sort by DispId would shift GetUpdateType, GetFlags and KillBind by
		/// one slot for vtable-bound callers.
		/// </summary>
		[DispId(21)]
		void SwitchToSniffer(_SnifferEmulation aEmulation);
	}

	/// <summary>
	/// Shares the GUID of ILSPLogic and declares no members. The CoClass attribute makes the C#
	/// expression new LSPLogic() create LSPLogicClass and hand it back typed as this interface, as
	/// the example and tests do.
	/// </summary>
	[ComImport, Guid("718F6715-7986-40AD-A742-07F03E9C7FBC"), CoClass(typeof(LSPLogicClass))]
	public interface LSPLogic : ILSPLogic
	{
	}

	[ComImport, Guid("863541D6-03BC-4B78-B57E-A6F393E45EB5"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
	public interface INATDriver
	{
		[DispId(1)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string GetDriverInterfaces();
	}

	[ComImport, Guid("863541D6-03BC-4B78-B57E-A6F393E45EB5"), CoClass(typeof(NATDriverClass))]
	public interface NATDriver : INATDriver
	{
	}

	[ComImport, Guid("95EAFB35-6E69-4D71-8955-FEB62ECF54C2"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
	public interface IParentalControlController
	{
		/// <summary>
		/// The three ref strings are marked In and Out, so each goes to the server as a BSTR and is
		/// replaced by the value written back. C# requires the caller to assign them first, as the
		/// tests do with null.
		/// </summary>
		[DispId(1)]
		void GetBlockInformation([MarshalAs(UnmanagedType.BStr)] string bGUID, [In, MarshalAs(UnmanagedType.BStr), Out] ref string pURL, [In, Out, MarshalAs(UnmanagedType.BStr)] ref string pCategory, [In, MarshalAs(UnmanagedType.BStr), Out] ref string pReason);
		[DispId(2)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string GetBlockURL([MarshalAs(UnmanagedType.BStr)] string bGUID);
		[DispId(3)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string GetBlockReason([MarshalAs(UnmanagedType.BStr)] string bGUID);
		[DispId(4)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string GetBlockCategory([MarshalAs(UnmanagedType.BStr)] string bGUID);
		[DispId(5)]
		void AddWhiteList([MarshalAs(UnmanagedType.BStr)] string bGUID, int lMinutes);
		[DispId(6)]
		void AddCategoryWhiteList([MarshalAs(UnmanagedType.BStr)] string bGUID, int lMinutes);
		[DispId(7)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string GetCategoriesList();
		[DispId(8)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string GetSiteCategory([MarshalAs(UnmanagedType.BStr)] string bSite);
		[DispId(9)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string GetBlockingLevels();
	}

	[ComImport, Guid("95EAFB35-6E69-4D71-8955-FEB62ECF54C2"), CoClass(typeof(ParentalControlControllerClass))]
	public interface ParentalControlController : IParentalControlController
	{
	}

	[ComImport, Guid("1D8A649E-C6EA-43AC-996E-45FECB16C70A"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
	public interface IProxyChecks
	{
		[DispId(1)]
		void SetChecks(int lCheck);
		[DispId(2)]
		int IsTestingProxy();
		[DispId(3)]
		int IsInBypassBecauseOfProxy();
	}

	[ComImport, Guid("1D8A649E-C6EA-43AC-996E-45FECB16C70A"), CoClass(typeof(ProxyChecksClass))]
	public interface ProxyChecks : IProxyChecks
	{
	}

	[ComImport, Guid("7F38B260-FFD2-468D-997E-7626F5091DF5"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
	public interface IReadOnlyManager
	{
		[DispId(1)]
		void SetFilter([MarshalAs(UnmanagedType.BStr)] string bFields);
		[DispId(2)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string GetData();
		[DispId(3)]
		void StartSniffer();
		[DispId(4)]
		void StopSniffer();
	}

	[ComImport, Guid("7F38B260-FFD2-468D-997E-7626F5091DF5"), CoClass(typeof(ReadOnlyManagerClass))]
	public interface ReadOnlyManager : IReadOnlyManager
	{
	}

	[ComImport, Guid("F01AA310-369D-461B-B5D2-D9EC19A754AE"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
	public interface ISSHController
	{
		[DispId(1)]
		int CreateSSHSession([MarshalAs(UnmanagedType.BStr)] string bParam, int lTimeout);
		[DispId(2)]
		int StopSSHSession(int lTimeout);
		[DispId(3)]
		void SetSSHLogFile([MarshalAs(UnmanagedType.BStr)] string bFile);
		[DispId(4)]
		void WriteCommand([MarshalAs(UnmanagedType.BStr)] string bCommand);
		[DispId(5)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string GetOutput();
	}

	[ComImport, Guid("F01AA310-369D-461B-B5D2-D9EC19A754AE"), CoClass(typeof(SSHControllerClass))]
	public interface SSHController : ISSHController
	{
	}

	/// <summary>
	/// Manages rules, the service and the INI lock. Most calls return an int status rather than
	/// void, and GetServiceStatus also reports two values through out parameters.
	/// </summary>
	[ComImport, Guid("AE60E3AF-ACB5-4F85-9F8E-FB2EDE3A2323"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
	public interface IWatchDog
	{
		[DispId(1)]
		int GetSeed();
		[DispId(2)]
		void Initialize([MarshalAs(UnmanagedType.BStr)] string bSeed);
		[DispId(3)]
		int AddRule(_RuleType aType, [MarshalAs(UnmanagedType.BStr)] string bRule);
		[DispId(4)]
		int RemoveRule(_RuleType aType, [MarshalAs(UnmanagedType.BStr)] string bRule);
		[DispId(5)]
		int AddTrustedPID(int lPID);
		[DispId(6)]
		int Install();
		[DispId(7)]
		int Uninstall();
		[DispId(8)]
		int GetServiceStatus(out int pInstalled, out int pRunning);
		[DispId(9)]
		int ApplyRules();
		[DispId(10)]
		int ClearRules();
		[DispId(11)]
		int Start();
		[DispId(12)]
		int Stop();
		[DispId(13)]
		void AddRedirectorProtection();
		[DispId(14)]
		void LockINIFile();
		[DispId(15)]
		void UnlockINIFile();
	}

	[ComImport, Guid("AE60E3AF-ACB5-4F85-9F8E-FB2EDE3A2323"), CoClass(typeof(WatchDogClass))]
	public interface WatchDog : IWatchDog
	{
	}
}
