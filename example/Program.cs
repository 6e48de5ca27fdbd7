/*
 * Registers the service, lists firefox.exe as an application to intercept, then prints the
 * interception verdicts for firefox.exe and curl and the watchdog's applied-rule count.
 */
namespace PCProxyLib.Example
{
	using System;
	using PCProxyLib.Stubs;

	static class Program
	{
		static void Main()
		{
			PCProxyService.Register();
			PCProxyService.Applications.Add("firefox.exe");
			LSPLogic logic = new LSPLogic();
			Console.WriteLine("firefox.exe: " + logic.ShouldInterceptApplication("firefox.exe") + ", curl: " + logic.ShouldInterceptApplication("curl"));
			WatchDog dog = new WatchDog();
			dog.AddRule(_RuleType.rtProcess, "firefox.exe");
			Console.WriteLine("watchdog rules: " + dog.ApplyRules());
		}
	}
}
