/*
 * Declares managed wrappers for seven COM classes so C# code can create and call them. Each class
 * is marked ComImport with a Guid, so `new` activates the COM object registered under that class
 * identifier. Its extern InternalCall members have no managed bodies: the runtime forwards each
 * call to the matching interface method on that object. Strings cross the boundary as BSTRs and
 * integers as 32-bit values, and the COM side writes any out or ref parameters before the call
 * returns. Enum arguments from this namespace are passed as their integer codes.
 */
namespace PCProxyLib
{
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;

	/// <summary>
	/// ClassInterfaceType.None means no class interface is generated, so callers reach these
	/// members through the implemented interfaces. The DispId on each member is the identifier used
	/// when the object is called late-bound through IDispatch.
	/// </summary>
	[TypeLibType(TypeLibTypeFlags.FCanCreate), Guid("B1A429DB-FB06-4645-B7C0-0CC405EAD3CD"), ClassInterface(ClassInterfaceType.None), ComImport]
	public class LSPLogicClass : ILSPLogic, LSPLogic
	{
		/// <summary>
		/// Returns one of the four _InterceptType codes for the named application, and the decision
		/// is made on the COM side. A null string is marshalled as a null BSTR rather than an empty
		/// one.
		/// </summary>
		[DispId(1), MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern _InterceptType ShouldInterceptApplication([MarshalAs(UnmanagedType.BStr)] string bApplication);
		[DispId(2), MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern _InterceptType ShouldInterceptPort(int lPort);
		[DispId(3), MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern _InterceptType ShouldInterceptIP(int lIP);
		[DispId(4), MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string GetIPList();
		[DispId(5), MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string GetIPListInv();
		/// <summary>
		/// Takes an _InverseTypeNew code (0 application, 1 port, 2 IP) and returns a plain int
		/// rather than an enum, so the meaning of the result is defined on the COM side.
		/// </summary>
		[DispId(6), MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern int GetInverseType(_InverseTypeNew aType);
		/// <summary>
		/// The return type is void, so there is no status code. All three results arrive only
		/// through the out parameters.
		/// </summary>
		[DispId(7), MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void GetRedirectPort(out int lIP, out int lPort, out int lBypassSend);
		[DispId(8), MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern int GetSSLRedirectPort();
		[DispId(9), MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern int ShouldInterceptDNS();
		[DispId(10), MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void SwitchToUDP();
		/// <summary>
		/// The int return is separate from the endpoint written to pIP and pPort for the given
		/// process and source address.
		/// </summary>
		[DispId(11), MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern int GetUDPProxy(int lPID, int lSourceIP, int lSourcePort, out int pIP, out int pPort);
		[DispId(12), MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void SwitchToAccept();
		/// <summary>
		/// The listener and bind calls share the (lPID, lIP, usPort) triple. KillListener and
		/// KillBind take the same three values as RequestListener and RequestBind, so a caller must
		/// keep them to undo a request. Ports travel as 32-bit ints.
		/// </summary>
		[DispId(13), MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern int RequestListener(int lPID, int lIP, int usPort, int usInternalPort);
		[DispId(14), MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void KillListener(int lPID, int lIP, int usPort);
		[DispId(15), MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern int RequestBind(int lPID, int lIP, int usPort);
		[DispId(16), MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern int ActivateBind(int lPID, int lIP, int usPort, int usInternalPort);
		[DispId(17), MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern int DoesHaveUDPProxy();
		[DispId(18), MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void CloseUDPProxy(int lPID, int lID);
		[DispId(19), MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void SetFW(_FirewallEmulation aEmulation);
		[DispId(20), MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void GetAcceptInfo(int lPID, int lIP, int lPort, int lRemoteIP, int lRemotePort, out int lOriginalIP, out int lOriginalPort);
		[DispId(22), MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern int GetUpdateType();
		[DispId(23), MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string GetFlags();
		[DispId(24), MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void KillBind(int lPID, int lIP, int usPort);
		/// <summary>
		/// SwitchToSniffer keeps DispId 21 even though it is declared last. Late-bound calls are
		/// resolved by id, not by position in this class, so changing an id here breaks IDispatch
		/// callers.
		/// </summary>
		[DispId(21), MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void SwitchToSniffer(_SnifferEmulation aEmulation);
	}

	/// <summary>
	/// Exposes a single call that returns the driver interface list as one BSTR. Any splitting of
	/// that string is left to the caller.
	/// </summary>
	[TypeLibType(TypeLibTypeFlags.FCanCreate), Guid("0019EEAA-4521-4984-8328-96946022A409"), ClassInterface(ClassInterfaceType.None), ComImport]
	public class NATDriverClass : INATDriver, NATDriver
	{
		[DispId(1), MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string GetDriverInterfaces();
	}

	[ComImport, ClassInterface(ClassInterfaceType.None), Guid("FA0F8507-CE4B-45AE-B3E3-2C5F8F9D960C"), TypeLibType(TypeLibTypeFlags.FCanCreate)]
	public class ParentalControlControllerClass : IParentalControlController, ParentalControlController
	{
		[DispId(1), MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void GetBlockInformation([MarshalAs(UnmanagedType.BStr)] string bGUID, [In, MarshalAs(UnmanagedType.BStr), Out] ref string pURL, [In, Out, MarshalAs(UnmanagedType.BStr)] ref string pCategory, [In, MarshalAs(UnmanagedType.BStr), Out] ref string pReason);
		[DispId(2), MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string GetBlockURL([MarshalAs(UnmanagedType.BStr)] string bGUID);
		[DispId(3), MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string GetBlockReason([MarshalAs(UnmanagedType.BStr)] string bGUID);
		[DispId(4), MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string GetBlockCategory([MarshalAs(UnmanagedType.BStr)] string bGUID);
		[DispId(5), MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void AddWhiteList([MarshalAs(UnmanagedType.BStr)] string bGUID, int lMinutes);
		[DispId(6), MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void AddCategoryWhiteList([MarshalAs(UnmanagedType.BStr)] string bGUID, int lMinutes);
		[DispId(7), MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string GetCategoriesList();
		[DispId(8), MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string GetSiteCategory([MarshalAs(UnmanagedType.BStr)] string bSite);
		[DispId(9), MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string GetBlockingLevels();
	}

	/// <summary>
	/// SetChecks takes an int, and the two queries return ints rather than bool, so the meaning of
	/// each value comes from the COM side.
	/// </summary>
	[Guid("74137531-80F7-406F-9543-7D11385FA8C8"), ClassInterface(ClassInterfaceType.None), ComImport, TypeLibType(TypeLibTypeFlags.FCanCreate)]
	public class ProxyChecksClass : IProxyChecks, ProxyChecks
	{
		[DispId(1), MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void SetChecks(int lCheck);
		[DispId(2), MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern int IsTestingProxy();
		[DispId(3), MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern int IsInBypassBecauseOfProxy();
	}

	/// <summary>
	/// SetFilter takes the field list as one BSTR, and GetData returns a BSTR. StartSniffer and
	/// StopSniffer take no arguments and return nothing, so there is no result to check after them.
	/// </summary>
	[Guid("F62A4AF9-58B4-4FEC-89CC-D717A547D8E8"), TypeLibType(TypeLibTypeFlags.FCanCreate), ClassInterface(ClassInterfaceType.None), ComImport]
	public class ReadOnlyManagerClass : IReadOnlyManager, ReadOnlyManager
	{
		[DispId(1), MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void SetFilter([MarshalAs(UnmanagedType.BStr)] string bFields);
		[DispId(2), MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string GetData();
		[DispId(3), MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void StartSniffer();
		[DispId(4), MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void StopSniffer();
	}

	/// <summary>
	/// CreateSSHSession and StopSSHSession each take a timeout and return an int. WriteCommand
	/// sends text and GetOutput reads text, both as BSTRs.
	/// </summary>
	[Guid("D6EB42E8-ED8C-460E-84F1-4C9B54AEAADF"), TypeLibType(TypeLibTypeFlags.FCanCreate), ClassInterface(ClassInterfaceType.None), ComImport]
	public class SSHControllerClass : ISSHController, SSHController
	{
		[DispId(1), MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern int CreateSSHSession([MarshalAs(UnmanagedType.BStr)] string bParam, int lTimeout);
		[DispId(2), MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern int StopSSHSession(int lTimeout);
		[DispId(3), MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void SetSSHLogFile([MarshalAs(UnmanagedType.BStr)] string bFile);
		[DispId(4), MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void WriteCommand([MarshalAs(UnmanagedType.BStr)] string bCommand);
		[DispId(5), MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string GetOutput();
	}

	/// <summary>
	/// GetSeed returns an int while Initialize takes its seed as a string, so callers convert
	/// between the two forms. Rules are added and removed per _RuleType, and ApplyRules and
	/// ClearRules are separate calls from AddRule and RemoveRule.
	/// </summary>
	[Guid("9B7B034B-944A-4261-B487-862F642F7615"), ClassInterface(ClassInterfaceType.None), ComImport, TypeLibType(TypeLibTypeFlags.FCanCreate)]
	public class WatchDogClass : IWatchDog, WatchDog
	{
		[DispId(1), MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern int GetSeed();
		[DispId(2), MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void Initialize([MarshalAs(UnmanagedType.BStr)] string bSeed);
		[DispId(3), MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern int AddRule(_RuleType aType, [MarshalAs(UnmanagedType.BStr)] string bRule);
		[DispId(4), MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern int RemoveRule(_RuleType aType, [MarshalAs(UnmanagedType.BStr)] string bRule);
		[DispId(5), MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern int AddTrustedPID(int lPID);
		[DispId(6), MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern int Install();
		[DispId(7), MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern int Uninstall();
		[DispId(8), MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern int GetServiceStatus(out int pInstalled, out int pRunning);
		[DispId(9), MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern int ApplyRules();
		[DispId(10), MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern int ClearRules();
		[DispId(11), MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern int Start();
		[DispId(12), MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern int Stop();
		[DispId(13), MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void AddRedirectorProtection();
		[DispId(14), MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void LockINIFile();
		[DispId(15), MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void UnlockINIFile();
	}
}
