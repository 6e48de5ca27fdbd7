/*
 * Exercises each of the seven COM interfaces against the static state of PCProxyService. Each test
 * seeds static fields, creates an object through either the CoClass interface or the coclass type,
 * calls it, and asserts on returned values and on the statics those calls change. Nothing resets
 * the statics between tests, so the expectations hold only while tests keep to their own keys and
 * fields.
 */
namespace PCProxyLib.Tests
{
	using System.IO;
	using Xunit;
	using static PCProxyLib._InterceptType;
	using static PCProxyLib.Stubs.PCProxyService;

	public class PCProxyLibTests
	{
		/// <summary>
		/// Runs before every test, because xUnit creates a new instance of the class for each Fact.
		/// </summary>
		public PCProxyLibTests() => Register();

		[Fact]
		public void InterceptionDecisions()
		{
			Applications.Add("firefox.exe");
			Ports.Add(80);
			IPs.Add(1);
			IPsInv.Add(3);
			Inverse[1] = 1;
			RedirectPort = 8080;
			SSLRedirectPort = InterceptDNS = UpdateType = 2;
			Flags = "ssl";
			LSPLogic logic = new LSPLogic();
			// IP 3 is only in IPsInv, not in IPs, so ShouldInterceptIP(3) gives itNever, while the
			// listed application and port give itAlways.
			Assert.Equal((itAlways, itAlways, itNever), (logic.ShouldInterceptApplication("firefox.exe"), logic.ShouldInterceptPort(80), logic.ShouldInterceptIP(3)));
			Assert.Equal("1|3", logic.GetIPList() + "|" + logic.GetIPListInv());
			// Expects itnPort to index slot 1 of Inverse, the slot set to 1 above.
			Assert.Equal(1, logic.GetInverseType(_InverseTypeNew.itnPort));
			logic.GetRedirectPort(out int ip, out int port, out int bypass);
			Assert.Equal((8080, 2, 2, "ssl", 2), (port, logic.GetSSLRedirectPort(), logic.ShouldInterceptDNS(), logic.GetFlags(), logic.GetUpdateType()));
		}

		[Fact]
		public void IncomingConnections()
		{
			var logic = new LSPLogicClass();
			logic.SwitchToAccept();
			Assert.Equal(1, logic.RequestListener(10, 1, 80, 8080));
			Assert.Equal(8080, Listeners[(10, 1, 80)]);
			logic.KillListener(10, 1, 80);
			// Gives 0 because no RequestBind has created the (10, 1, 21) key yet; after
			// RequestBind the same call returns 1.
			Assert.Equal(0, logic.ActivateBind(10, 1, 21, 2121));
			logic.RequestBind(10, 1, 21);
			Assert.Equal(1, logic.ActivateBind(10, 1, 21, 2121));
			logic.KillBind(10, 1, 21);
			logic.GetAcceptInfo(10, 1, 80, 5, 5000, out int ip, out int port);
			Assert.Equal(("Accept", 0, 0, 5, 5000), (Mode, Listeners.Count, Binds.Count, ip, port));
		}

		[Fact]
		public void UDPProxy()
		{
			var logic = new LSPLogicClass();
			logic.SwitchToUDP();
			UDPProxyPort = 1080;
			// Tuple elements evaluate left to right, so DoesHaveUDPProxy sees the 1080 set above.
			// GetUDPProxy returns the source port 53000, which is the id CloseUDPProxy later
			// removes.
			Assert.Equal((1, 53000), (logic.DoesHaveUDPProxy(), logic.GetUDPProxy(10, 1, 53000, out int ip, out int port)));
			Assert.Equal(1080, port);
			logic.CloseUDPProxy(10, 53000);
			Assert.Equal(("UDP", 0), (Mode, UDPProxies.Count));
		}

		[Fact]
		public void FirewallAndSnifferEmulation()
		{
			var logic = new LSPLogicClass();
			logic.SetFW(_FirewallEmulation.feUDPInc);
			logic.SwitchToSniffer(_SnifferEmulation.seTCP);
			Assert.Equal((_FirewallEmulation.feUDPInc, _SnifferEmulation.seTCP), (Firewall, Sniffer));
		}

		[Fact]
		public void NATDriverInterfaces() => Assert.Contains("lo", new NATDriverClass().GetDriverInterfaces().Split(','));

		[Fact]
		public void ParentalControl()
		{
			Blocks["g"] = new[] { "url", "game", "why" };
			Categories["a"] = Categories["b"] = "game";
			Categories["c"] = "news";
			BlockingLevels = "low";
			ParentalControlController control = new ParentalControlController();
			string url = null, category = null, reason = null;
			control.GetBlockInformation("g", ref url, ref category, ref reason);
			Assert.Equal(("url", "game", "why"), (url, category, reason));
			Assert.Equal((url, category, reason), (control.GetBlockURL("g"), control.GetBlockCategory("g"), control.GetBlockReason("g")));
			control.AddWhiteList("g", 10);
			control.AddCategoryWhiteList("g", 20);
			Assert.Equal((10, 20), (WhiteList[url], WhiteList[category]));
			// Keys a and b both map to game, so the distinct category list holds game once,
			// followed by news.
			Assert.Equal(("game,news", "news", "low"), (control.GetCategoriesList(), control.GetSiteCategory("c"), control.GetBlockingLevels()));
		}

		[Fact]
		public void ProxyCheck()
		{
			var checks = new ProxyChecksClass();
			InBypassBecauseOfProxy = 1;
			checks.SetChecks(3);
			Assert.Equal((1, 1), (checks.IsTestingProxy(), checks.IsInBypassBecauseOfProxy()));
		}

		[Fact]
		public void SnifferData()
		{
			Traffic.AddRange(new[] { "TCP a", "UDP b", "TCP c" });
			var manager = new ReadOnlyManagerClass();
			manager.SetFilter("TCP");
			manager.StartSniffer();
			// The filter is a substring match, so the two lines containing TCP are kept and joined
			// by CRLF. After StopSniffer the same Traffic yields an empty string.
			Assert.Equal("TCP a\r\nTCP c", manager.GetData());
			manager.StopSniffer();
			Assert.Equal("", manager.GetData());
		}

		[Fact]
		public void SSHSession()
		{
			string log = Path.GetTempFileName();
			var ssh = new SSHControllerClass();
			ssh.CreateSSHSession("user@host", 1000);
			ssh.SetSSHLogFile(log);
			ssh.WriteCommand("ls");
			// Evaluated left to right: GetOutput drains the buffer, the log holds the one command
			// written after SetSSHLogFile, and StopSSHSession returns 1 because a session was
			// stored.
			Assert.Equal(("ls\n", "ls\n", 1), (ssh.GetOutput(), File.ReadAllText(log), ssh.StopSSHSession(1000)));
		}

		[Fact]
		public void WatchDogProtection()
		{
			WatchDog dog = new WatchDog();
			Assert.Equal(dog.GetSeed(), dog.GetSeed());
			dog.Initialize("seed");
			dog.AddRule(_RuleType.rtFileReadOnly, "a.ini");
			// Adding a rule that is already in the set returns 0.
			Assert.Equal(0, dog.AddRule(_RuleType.rtFileReadOnly, "a.ini"));
			dog.AddRedirectorProtection();
			// AddRedirectorProtection added a process rule named after the running process, so one
			// rule remains after a.ini is removed.
			Assert.Equal((1, 1), (dog.RemoveRule(_RuleType.rtFileReadOnly, "a.ini"), dog.ApplyRules()));
			dog.ClearRules();
			dog.AddTrustedPID(42);
			// Start copies Installed into Running, and nothing is installed yet, so it returns 0.
			Assert.Equal(0, dog.Start());
			dog.Install();
			dog.Start();
			dog.GetServiceStatus(out int installed, out int running);
			Assert.Equal((1, 1), (installed, running));
			dog.Uninstall();
			dog.GetServiceStatus(out installed, out running);
			dog.LockINIFile();
			Assert.Equal(("seed", 0, 0, 0, true, true), (InitializedSeed, Rules.Count, installed, running, TrustedPIDs.Contains(42), INILocked));
		}
	}
}
