/*
 * Defines the integer codes exchanged with the COM classes in this namespace. No enum assigns
 * explicit values, so each member takes its position counting from zero, and the COM side receives
 * that number. Reordering or inserting a member changes what is sent.
 */
namespace PCProxyLib
{
	public enum _ActionType
	{
		atNothing,
		atBlock,
		atRedirect,
		atModifiedHeader,
		atModifyBody,
		atModifyBodyAndHeader,
		atHTMLInString,
		atDontDoParental,
		atDontProcessPost,
		atDontDoParentalAndDontProcessPost,
		atSkip
	}

	public enum _Container
	{
		ctCategories,
		ctHTTPFilter,
		ctParentalControl,
		ctWatchdog,
		ctFirewall,
		ctSniffer,
		ctCentralServer,
		ctReserved
	}

	public enum _DataActionType
	{
		naAllowData,
		naDataChanged
	}

	public enum _FilteringType
	{
		ftNothing,
		ftNothingDisableParental,
		ftDataOnly,
		ftParentalOnly
	}

	public enum _FirewallEmulation
	{
		feNone,
		feTCP,
		feTCPInc,
		feUDP,
		feUDPInc
	}

	public enum _IProxyType
	{
		iptHTTP,
		iptHTTPConnect,
		iptHTTPConnectSSL,
		iptHTTPHybrid,
		iptHTTPHybridSSL,
		iptSocks4,
		iptSocks5,
		iptHTTPSSL,
		iptSocks5TCPUDP,
		iptRedirect,
		iptRedirectBypass,
		iptSSLSubst,
		iptNone
	}

	/// <summary>
	/// Returned by the ShouldIntercept* calls: itNever is 0, itNoInverse 1, itAlways 2 and
	/// itCheckMoreRules 3.
	/// </summary>
	public enum _InterceptType
	{
		itNever,
		itNoInverse,
		itAlways,
		itCheckMoreRules
	}

	public enum _InverseTypeNew
	{
		itnApplication,
		itnPort,
		itnIP
	}

	public enum _ItemType
	{
		itTable,
		itTableHolder,
		itNothing
	}

	public enum _LogType
	{
		ltNone,
		ltSingleFile,
		ltMultiFile,
		ltMultiFileStreams
	}

	public enum _RuleType
	{
		rtFileReadOnly,
		rtFileComplete,
		rtProcess,
		rtRegistryKey
	}

	public enum _SnifferEmulation
	{
		seNone,
		seTCP,
		seTCPInc,
		seUDP,
		seUDPInc
	}

	public enum _StatType
	{
		stIP,
		stPort,
		stApp
	}

	/// <summary>
	/// Holds 24 members. Entries 0 to 10 come first, then six UDP variants from dtApplicationUDP
	/// (11) to dtIPInvUDP (16), six TCPI variants from 17 to 22, and dtProxyApps at 23.
	/// </summary>
	public enum _Tables
	{
		dtApplication,
		dtPort,
		dtIP,
		dtApplicationInv,
		dtPortInv,
		dtIPInv,
		dtSSLApps,
		dtFlags,
		dtProxy,
		dtHardExclude,
		dtHardInclude,
		dtApplicationUDP,
		dtPortUDP,
		dtIPUDP,
		dtApplicationInvUDP,
		dtPortInvUDP,
		dtIPInvUDP,
		dtApplicationTCPI,
		dtPortTCPI,
		dtIPTCPI,
		dtApplicationInvTCPI,
		dtPortInvTCPI,
		dtIPInvTCPI,
		dtProxyApps
	}
}
